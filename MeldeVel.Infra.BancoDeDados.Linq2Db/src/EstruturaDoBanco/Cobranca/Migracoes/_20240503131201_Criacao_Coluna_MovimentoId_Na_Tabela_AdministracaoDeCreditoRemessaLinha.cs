/*
 * Adds a nullable decimal column SaldoDaParcela to the collection-prefixed
 * AdministracaoDeCreditoRemessaLinha table on Up, and drops it on Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20240503131201, "Criação campo [SaldoDaParcela] na tabela de [AdministracaoDeCreditoRemessaLinha]")]

    public class _20240503131201_Criacao_Coluna_MovimentoId_Na_Tabela_AdministracaoDeCreditoRemessaLinha : Migration
    {
        private readonly string _nomeDaTabela = "AdministracaoDeCreditoRemessaLinha".PrefixoDaCobranca();

        public override void Up()
        {
            // Nullable, so the column can be added to a table that already has rows without
            // supplying a value for them.
            Alter.Table(_nomeDaTabela)
                .AddColumn("SaldoDaParcela").AsDecimal().Nullable();
        }

        public override void Down()
        {
            Delete.Column("SaldoDaParcela").FromTable(_nomeDaTabela);
        }
    }
}
