/*
 * Adds an integer column NrTentativaProcessamentoRetorno to the prefixed ParametrosGerais table,
 * and Down drops it again.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20201103133901, "Criação de Campo [NrTentativaProcessamentoRetorno] na Tabela Parâmetros Gerais")]
    public class _20201103133901_Criacao_De_Campo_Na_Tabela_Parametro_Geral : Migration
    {
        readonly string _nomeDaTabela = "ParametrosGerais".PrefixoDaCobranca();

        public override void Up()
        {

            // The column accepts null but defaults to 1, so an insert that leaves it out stores 1
            // rather than null.
            Create.Column("NrTentativaProcessamentoRetorno")
                   .OnTable(_nomeDaTabela)
                   .AsInt32()
                   .WithDefaultValue(1)
                   .Nullable();
        }

        public override void Down()
        {
            Delete.Column("NrTentativaProcessamentoRetorno").FromTable(_nomeDaTabela);
        }

    }
}
