/*
 * Adds a nullable integer column CodigoDaFilial to the prefixed
 * OcorrenciaDoRetornoDeOrdemDePagamento table and drops it on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180214103537, "Criacao_de_Campo_na_Tabela_OcorrenciaDoRetornoDeOrdemDePagamento")]

    public class _20180214103537_Criacao_de_Campo_na_Tabela_OcorrenciaDoRetornoDeOrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OcorrenciaDoRetornoDeOrdemDePagamento");

        public override void Up()
        {
            // Create.Column with OnTable alters the existing table, and because the column is
            // nullable with no default, rows already present get null.
            Create.Column("CodigoDaFilial").OnTable(_nomeDaTabela).AsInt32().Nullable();
        }

        public override void Down()
        {
            Delete.Column("CodigoDaFilial").FromTable(_nomeDaTabela);
        }
    }
}
