/*
 * Plain data holder for one card sale movement, with payment type, received and deducted amounts,
 * processing and due dates, instalment count, and several terminal, authoriser and card
 * identifiers as strings; it has no behaviour or validation.
 */
using System;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato
{
    public class MovimentoDeVendaEExtrato
    {
        public string Code { get; set; }
        public int Id { get; set; }
        public int FilialId { get; set; }
        public int Serial { get; set; }
        public string SerieStr { get; set; }
        public string ChaveAcesso { get; set; }
        public string TipoPagamento { get; set; }
        /// <summary>
        /// The received and deducted amounts are stored separately; no net value is worked out
        /// here.
        /// </summary>
        public decimal ValorRecebido { get; set; }
        public decimal ValorDeduzido { get; set; }
        public DateTime DataProcessamento { get; set; }
        public DateTime DataVencimento { get; set; }
        public int Parcelas { get; set; }
        public string NoTef { get; set; }
        public string NoAutorizador { get; set; }
        public string NoCartao { get; set; }
        public string NuOperacao { get; set; }
        public string NsuTef { get; set; }
        public string NsuAutorizadora { get; set; }
        public string NuAutorizacao { get; set; }
        public string Bandeira { get; set; }
        public string Operadora { get; set; }
        public string Operacao { get; set; }
    }
}
