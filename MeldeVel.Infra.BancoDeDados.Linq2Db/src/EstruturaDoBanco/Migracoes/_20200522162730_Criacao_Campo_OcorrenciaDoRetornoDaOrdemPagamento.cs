/*
 * Adds a nullable boolean column Validado to the OcorrenciaDoRetornoDeOrdemDePagamento table
 * through Alter.Table, and Down drops it again.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20200522162730, "Criação de Campos[Validado] Nas Ocorrencias do Retorno da Ordem de Pagamento")]
    public class _20200522162730_Criacao_Campo_OcorrenciaDoRetornoDaOrdemPagamento : Migration
    {
        readonly string _nomeDaTabelaOcorrenciaDeRetornoDeOrdemDePagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OcorrenciaDoRetornoDeOrdemDePagamento");

        public override void Up()
        {
            // Nullable with no default means existing rows keep no value in Validado until
            // something writes one.
            Alter.Table(_nomeDaTabelaOcorrenciaDeRetornoDeOrdemDePagamento).
                AddColumn("Validado").AsBoolean().Nullable();
        }

        public override void Down()
        {
            Delete.Column("Validado").FromTable(_nomeDaTabelaOcorrenciaDeRetornoDeOrdemDePagamento);
        }
    }
}
