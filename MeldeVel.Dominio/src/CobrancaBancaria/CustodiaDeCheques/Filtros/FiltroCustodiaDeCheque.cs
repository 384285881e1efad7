/*
 * Groups the criteria for searching cheque custody entries, with nullable cheque-date bounds and
 * list-valued status and cheque-number filters.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Filtros
{
    using System;
    using System.Collections.Generic;

    public class FiltroCustodiaDeCheque
    {
        /// <summary>
        /// Creating both lists here lets callers Add ids straight away; the public setters can
        /// still replace them, even with null.
        /// </summary>
        public FiltroCustodiaDeCheque()
        {
            this.StatusIds = new List<int>();
            this.NumerosCheques = new List<int>();
        }
        public string CodigoParceiro { get; set; }

        public int ContratoId { get; set; }

        public DateTime? DataChequeDe { get; set; }

        public DateTime? DataChequeAte { get; set; }

        public List<int> StatusIds { get; set; }

        public int FilialId { get; set; }

        public List<int> NumerosCheques { get; set; }
    }
}
