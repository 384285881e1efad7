/*
 * Reads one line of payments of suspended values with FileHelpers into 21 string fields, matched
 * to columns by declaration order. Unlike most records here, it uses its own names for shared
 * data, such as CodigoMID and NumeroSequenciaRegistro. It carries the installment number and total
 * next to the origin payment date.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    [DelimitedRecord(",")]
    public class SipagPagamentosValoresSuspensosV704
    {
        public String TipoDeRegistro;
        public String CodigoMID;
        public String DataPagamento;
        public String TransacaoPagamento;
        public String DescricaoTipoTransacao;
        public String DescricaoSOC;
        public String QuantidadeROCs;
        public String TipoPagamento;
        public String TransacaoReferenciaOnHold;
        public String ComprovanteReferencia;
        public String ReferenciaVenda;
        public String StatusPagamento;
        public String DescricaoTipoPagamento;
        public String DataGeracaoSOC;
        public String DataPagamentoSOC;
        public String DC;
        public String ValorNETFee;
        public String DataOrigemPagamento;
        public String NrParcela;
        public String TotalParcelas;
        public String NumeroSequenciaRegistro;
    }
}
