/*
 * Plain data holder with no behavior of its own. It stores the boleto key, contract, partner, due
 * date, amount and status codes for one payment, along with an error message, a protocol string,
 * and the JSON sent to and returned by an API.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes;
using System;

namespace MeldeVel.Dominio.Pagamentos.PagamentosOnline

{
    public class PagamentoExcessao
    {
        public int ChaveDoBoleto { get; set; }

        public int TecId { get; set; }

        public string NrTransferencia { get; set; }
        public int ContratoId { get; set; }
        public int Status { get; set; }
        public int Situacao { get; set; }
        public string ParceiroCodigo { get; set; }
        public string ParceiroNome { get; set; }
        public DateTime Vencimento { get; set; }

        public decimal ValorDocumento { get; set; }

        public string MensagemErro { get; set; }
        public string ProtocoloPagamentoOnline { get; set; }
        /// <summary>
        /// Both JSON payloads are kept as raw strings, and nothing here parses or checks them.
        /// </summary>
        public string JsonEnviadoNaApi { get; set; }

        public string JsonRetornoApi { get; set; }



    }
}
