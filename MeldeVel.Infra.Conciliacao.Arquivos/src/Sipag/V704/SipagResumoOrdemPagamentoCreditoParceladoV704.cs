/*
 * Reads the summary line of an installment-credit payment order into 14 string fields in
 * declaration order. It holds the paid amount, bank, branch, account type, account and a count of
 * SOCs, all kept as text.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    [DelimitedRecord(",")]
    public class SipagResumoOrdemPagamentoCreditoParceladoV704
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
        public String NumDeSeqDoRegistro;
    }
}
