/*
 * Holds the header fields of a payable document, with document keys, dates, business partner,
 * branch, project and transaction id.
 */
using System;

namespace MeldeVel.Dominio.Sbo
{
    public class SboContasAPagar
    {
        public int DocEntry { get; set; }
        public int DocNum { get; set; }
        public string DocType { get; set; }
        public string Canceled { get; set; }
        public DateTime DocDate { get; set; }
        public DateTime DocDueDate { get; set; }
        public string CardCode { get; set; }
        public string CardName { get; set; }
        public string Address { get; set; }
        public int BPLId { get; set; }
        public string BPLName { get; set; }
        /// <summary>
        /// DocTotal is a double, unlike the decimal amounts in the other classes here, so convert
        /// it before mixing the two.
        /// </summary>
        public double DocTotal { get; set; }
        public string PrjCode { get; set; }
        public int TransId { get; set; }
    }
}
