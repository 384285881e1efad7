/*
 * Holds filter criteria for cheque custody remittances: a contract id, a nullable remittance-date
 * range and a list of status ids.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas.Filtros
{
    using System;
    using System.Collections.Generic;

    public class FiltroCustodiaDeChequeRemessa
    {
        /// <summary>
        /// StatusIds starts as an empty list so callers can add ids without creating it first.
        /// </summary>
        public FiltroCustodiaDeChequeRemessa()
        {
            this.StatusIds = new List<int>();
        }
        public int ContratoId { get; set; }

        public DateTime? DataRemessaDe { get; set; }

        public DateTime? DataRemessaAte { get; set; }

        public List<int> StatusIds { get; set; }
    }
}
