/*
 * Creates the bank configuration table, keyed by a three-character bank code so each bank has one
 * row, and drops it on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20151102161550)]
    public class _20151102161550_Criacao_de_tabela_de_configuracao_de_banco : Migration
    {
        public static string NomeDaTabelaConfiguracaoDeBanco = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ConfiguracaoDeBanco");

        public override void Up()
        {
            // The TED minimum and the DOC maximum default to 0 when an insert omits them.
            // FinalidadeDocOuTed is 10 characters like the Codigo of the purpose table, and
            // CodigoDeMultiplasOcorrencias is 16-bit like the key of the occurrence-resolution
            // table. No foreign keys are declared.
            Create.Table(NomeDaTabelaConfiguracaoDeBanco)
                .WithColumn("CodigoDoBanco").AsString(3).PrimaryKey("PK_" + NomeDaTabelaConfiguracaoDeBanco + "_CodigoDoBanco")
                .WithColumn("ValorMinimoDoTed").AsDecimal(18, 2).WithDefaultValue(0)
                .WithColumn("ValorMaximoDoDoc").AsDecimal(18, 2).WithDefaultValue(0)
                .WithColumn("FinalidadeDocOuTed").AsString(10).NotNullable()
                .WithColumn("CodigoDeMultiplasOcorrencias").AsInt16()
                ;
        }

        public override void Down()
        {
            Delete.Table(NomeDaTabelaConfiguracaoDeBanco);
        }
    }
}
