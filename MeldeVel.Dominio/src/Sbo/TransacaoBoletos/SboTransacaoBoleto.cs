/*
 * Links a boleto to its transaction ids, with the posting and transaction dates and a status
 * string.
 */
using System;

namespace MeldeVel.Dominio.Sbo.TransacaoBoletos
{
    public class SboTransacaoBoleto
    {
        public int BoletoId { get; set; }

        public int TransacaoId { get; set; }

        public int TransacaoLcmId { get; set; }

        /// <summary>
        /// Both dates are nullable, so either may be absent.
        /// </summary>
        public DateTime? DataLancamento { get; set; }

        public DateTime? DataTransacao { get; set; }

        public string Status { get; set; }
    }
}
