/*
 * Adds a nullable int column MovimentoId to AdministracaoDeCreditoRemessaLinha and drops it again
 * on rollback. Rows that existed before the migration hold NULL until something writes a value.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20240319085701, "Criação campo [MovimentoId] na tabela de [AdministracaoDeCreditoRemessaLinha]")]
    public class _20240319085701_Criacao_Coluna_MovimentoId_Na_Tabela_AdministracaoDeCreditoRemessaLinha : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoDeCreditoRemessaLinha");

        public override void Up()
        {
            Alter.Table(_nomeDaTabela)
                    .AddColumn("MovimentoId")
                        .AsInt32()
                        .Nullable();
        }

        public override void Down()
        {
            // Dropping the column discards any MovimentoId values stored since Up ran.
            Delete.Column("MovimentoId").FromTable(_nomeDaTabela);
        }
    }
}
