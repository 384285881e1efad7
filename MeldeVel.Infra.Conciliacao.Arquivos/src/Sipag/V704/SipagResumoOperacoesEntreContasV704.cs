/*
 * Maps one summary line of operations between accounts to eleven string fields by position. It
 * gives the payment summary, the card brand and product, and the amount to be paid, all as raw
 * text.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    [DelimitedRecord(",")]
    public class SipagResumoOperacoesEntreContasV704
    {
        public String TipoDeRegistro;
        public String BandeiraDoCartao;
        public String ProdutoBandeira;
        public String DataDoPagamento;
        public String CodigoDoCliente;
        public String CodigoDaCentralizadoraPagto;
        public String ResumoDePagamento;
        public String TipoDoComprovante;
        public String ValorASerPago;
        public String DescricaoDoPagamento;
        public String NumeroDeSequenciaDoRegistro;
    }
}
