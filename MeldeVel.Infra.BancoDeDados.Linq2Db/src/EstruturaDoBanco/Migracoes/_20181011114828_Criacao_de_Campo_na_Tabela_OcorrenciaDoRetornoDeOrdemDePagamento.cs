/*
 * Adds a nullable text column LogDoProcessamento, with room for up to 500 characters, to
 * OcorrenciaDoRetornoDeOrdemDePagamento. Down removes it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20181011114828L, "Criacao de Campo [LogDoProcessamento]  na Tabela OcorrenciaDoRetornoDeOrdemDePagamento")]
    public class _20181011114828_Criacao_de_Campo_na_Tabela_OcorrenciaDoRetornoDeOrdemDePagamento : Migration
    {
        public override void Up()
        {
            // The 500-character limit is fixed here, so longer text written to this column later
            // needs another migration to widen it.
            Create.Column("LogDoProcessamento")
                        .OnTable(_nomeDaTabela)
                        .AsString(500)
                        .Nullable();
        }

        public override void Down()
        {
            // Down drops the column and any log text stored in it.
            Delete.Column("LogDoProcessamento").FromTable(_nomeDaTabela);
        }

        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OcorrenciaDoRetornoDeOrdemDePagamento");
    }
}
