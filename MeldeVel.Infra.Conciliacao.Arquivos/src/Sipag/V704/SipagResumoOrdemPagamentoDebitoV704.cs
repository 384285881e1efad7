/*
 * Reads the summary line of a debit payment order into 16 string fields in declaration order. It
 * repeats the first 13 columns of the installment-credit summary. It then adds the debit-only
 * ValorCompraComSaque and ReversaoIntercambio before the sequence number.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    [DelimitedRecord(",")]
    public class SipagResumoOrdemPagamentoDebitoV704
    {
        public String TipoDeRegistro;
        public String BandeiraDoCartao;
        public String DataDoPagamento;
        public String CodigoDoCliente;
        public String CodigoDaCentralizadoraPagto;
        public String OCDOC;
        public String ValorDePagamento;
        public String Banco;
        public String Agencia;
        public String TipoDeConta;
        public String Conta;
        public String DataDaGeracaoDaTransacao;
        public String Qtde_SOC;
        public String ValorCompraComSaque;
        public String ReversaoIntercambio;
        public String NumDeSeqDoRegistro;
    }
}
