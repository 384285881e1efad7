/*
 * Adds an optional ConvenioId integer column to the credit score table on upgrade and drops it on
 * rollback. It reuses the creation migration's base name, so both target one table.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230628153401, "Criação do campo [ConvenioId] tabela IV_IB_AdministracaoCreditoScore")]
    public class _20230628153401_Criacao_De_Campo_Na_Tabela_AdministracaoDeCreditoScore : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDaCobranca("AdministracaoCreditoScore");

        public override void Up()
        {
            Alter
                .Table(_nomeDaTabela)
                .AddColumn("ConvenioId").AsInt32().Nullable();
        }

        public override void Down()
        {
            Delete
                .Column("ConvenioId")
                .FromTable(_nomeDaTabela);
        }
    }
}
