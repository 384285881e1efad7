/*
 * Adds a nullable integer CodigoVendedor column to the prefixed Renegociacao table, matching the
 * column of the same name that the migration numbered 20210702084640 adds to RenegociacaoParcela.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20210702132935, "Criação campos [CodigoVendedor] na tabela de [Renegociacao]")]
    public class _20210702132935_Criacao_Campo_Na_Tabela_De_Renegociacao : Migration
    {
        public readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("Renegociacao");

        public override void Up()
        {
            Alter.Table(_nomeDaTabela)
                .AddColumn("CodigoVendedor").AsInt32().Nullable();
        }

        public override void Down()
        {
            // Only this table's column is dropped; the RenegociacaoParcela column of the same name
            // has its own rollback.
            Delete.Column("CodigoVendedor").FromTable(_nomeDaTabela);
        }
    }
}
