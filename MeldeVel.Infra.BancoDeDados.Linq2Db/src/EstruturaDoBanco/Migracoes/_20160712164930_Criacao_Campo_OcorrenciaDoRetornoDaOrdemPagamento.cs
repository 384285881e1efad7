/*
 * Replaces the NumeroDoControle column of the table PrefixoDeTabela names for
 * "OcorrenciaDoRetornoDeOrdemDePagamento" with a nullable NossoNumero string of up to 15
 * characters. Up adds the new column first and then drops the old one, and Down does the reverse.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20160712164930, "Criação de Campos[NossoNumero] Nas Ocorrencias do Retorno da Ordem de Pagamento")]
    public class _20160712164930_Criacao_Campo_OcorrenciaDoRetornoDaOrdemPagamento : Migration
    {
        readonly string _nomeDaTabelaOcorrenciaDeRetornoDeOrdemDePagamento =
           ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OcorrenciaDoRetornoDeOrdemDePagamento");

        public override void Up()
        {
            Alter.Table(_nomeDaTabelaOcorrenciaDeRetornoDeOrdemDePagamento)
             .AddColumn("NossoNumero").AsString(15).Nullable();

            // Nothing copies NumeroDoControle into NossoNumero before this drop. The new column
            // therefore starts empty on every existing row, and the old values are gone once Up
            // completes.
            Delete.Column("NumeroDoControle").FromTable(_nomeDaTabelaOcorrenciaDeRetornoDeOrdemDePagamento);
        }


        /// <summary>
        /// Down removes NossoNumero and recreates NumeroDoControle, nullable and empty: the values
        /// Up dropped are not restored.
        /// </summary>
        public override void Down()
        {
            Delete.Column("NossoNumero").FromTable(_nomeDaTabelaOcorrenciaDeRetornoDeOrdemDePagamento);

            Alter.Table(_nomeDaTabelaOcorrenciaDeRetornoDeOrdemDePagamento)
             .AddColumn("NumeroDoControle").AsInt32().Nullable();
        }
    }
}
