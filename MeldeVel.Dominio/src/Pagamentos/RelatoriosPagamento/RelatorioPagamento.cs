/*
 * A flat report row for one payment, holding due and payment dates, contract, partner, branch,
 * amounts and currency. Two read-only properties turn the stored integer codes for payment means
 * and situation into text by casting them to their enums and calling GetDescription.
 */
using System;

using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;

namespace MeldeVel.Dominio.Pagamentos.RelatoriosPagamento
{
    public class RelatorioPagamento
    {
        public DateTime DataVencimento { get; set; }
        /// <summary>
        /// Nullable, unlike DataVencimento, so a row can carry no payment date.
        /// </summary>
        public DateTime? DataPagamento { get; set; }
        public int ContratoCodigo { get; set; }
        public string ContratoNome { get; set; }
        public string ParceiroCodigo { get; set; }
        public string ParceiroNome { get; set; }
        public int MeioDePagamento { get; set; }
        /// <summary>
        /// Computed on each read from MeioDePagamento, so changing that code changes this text.
        /// </summary>
        public string MeioDePagamentoDescricao => ((TiposDeMeioPagamento)this.MeioDePagamento).GetDescription();
        public string NumeroBoleto { get; set; }
        public int Situacao { get; set; }
        /// <summary>
        /// Computed on each read from Situacao through the boleto situation enum.
        /// </summary>
        public string SituacaoNome => ((BoletoSituacao)this.Situacao).GetDescription();
        public decimal ValorTotal { get; set; }
        public decimal ValorDeJuros { get; set; }
        public decimal ValorDeMulta { get; set; }
        public decimal ValorDeDesconto { get; set; }
        public string NumeroNotas { get; set; }
        public int FilialCodigo { get; set; }
        public string FilialNome { get; set; }
        public string Moeda { get; set; }
    }
}
