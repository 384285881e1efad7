/*
 * Creates a table of return occurrence codes for each bank, each with a description and the
 * payment status it maps to, and drops it on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20151102160814)]
    public class _20151102160814_Criacao_de_tabela_de_ocorrencia_de_retorno : Migration
    {
        public static readonly string NomeDaTabelaDeOcorrenciasDeRetorno = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OcorrenciasDeRetorno");

        public override void Up()
        {
            // The shared constraint name makes CodigoDoBanco and Codigo one composite key.
            // CodigoDoStatus is 16-bit like the Codigo of the status table, though no foreign key
            // is declared.
            Create.Table(NomeDaTabelaDeOcorrenciasDeRetorno)
                .WithColumn("CodigoDoBanco").AsString(3).PrimaryKey("PK_" + NomeDaTabelaDeOcorrenciasDeRetorno + "_CodigoDoBanco")
                .WithColumn("Codigo").AsString(10).PrimaryKey("PK_" + NomeDaTabelaDeOcorrenciasDeRetorno + "_CodigoDoBanco")
                .WithColumn("Descricao").AsString(200)
                .WithColumn("CodigoDoStatus").AsInt16();
        }

        public override void Down()
        {
            Delete.Table(NomeDaTabelaDeOcorrenciasDeRetorno);
        }
    }
}
