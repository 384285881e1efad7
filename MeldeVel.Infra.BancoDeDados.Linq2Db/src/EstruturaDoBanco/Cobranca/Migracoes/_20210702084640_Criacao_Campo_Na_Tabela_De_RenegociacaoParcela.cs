/*
 * Adds a nullable integer CodigoVendedor column to the prefixed RenegociacaoParcela table, and
 * Down drops it so the migration can be rolled back.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20210702084640, "Criação campos [CodigoVendedor] na tabela de [RenegociacaoParcela]")]
    public class _20210702084640_Criacao_Campo_Na_Tabela_De_RenegociacaoParcela : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("RenegociacaoParcela");

        public override void Up()
        {
            // The column is nullable with no default, so rows already in the table hold null here
            // until they are written.
            Alter.Table(_nomeDaTabela)
                .AddColumn("CodigoVendedor").AsInt32().Nullable();
        }

        public override void Down()
        {
            Delete.Column("CodigoVendedor").FromTable(_nomeDaTabela);
        }
    }
}
