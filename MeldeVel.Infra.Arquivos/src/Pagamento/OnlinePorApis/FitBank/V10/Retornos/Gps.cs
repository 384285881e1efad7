/*
 * Holds a FitBank GPS social-security payment record, read from the GPS string of
 * RetornoSucessoConsultaGpsFitBankV10. Amounts are decimal, and the return and tag fields are
 * object so they accept any JSON shape.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.FitBank.V10.Retornos
{
    public class Gps
    {
        public string TaxNumber { get; set; }
        /// <summary>
        /// The reference is an int here, so a non-numeric reference makes deserialization fail.
        /// </summary>
        public int ReferenceNumber { get; set; }
        public decimal PrincipalValue { get; set; }
        public decimal FineInterestValue { get; set; }
        public decimal InterestValue { get; set; }
        public decimal TotalValue { get; set; }
        public decimal OtherValues { get; set; }
        public int Status { get; set; }
        public bool WasAuthorized { get; set; }
        public DateTime PaymentDate { get; set; }
        public string ContributorTaxNumber { get; set; }
        public string NameContributor { get; set; }
        public string PaymentAuthentication { get; set; }
        public string ReceiptUrl { get; set; }
        public object ReturnMessage { get; set; }
        public object ReturnCode { get; set; }
        public string SenderNameBank { get; set; }
        public string SenderCodeBank { get; set; }
        public string SenderBranch { get; set; }
        public string SenderAccount { get; set; }
        public string SenderAccountDigit { get; set; }

        public List<object> Returns { get; set; }
        public string ProtocolId { get; set; }
        public int DocumentNumber { get; set; }
        public DateTime CreationDate { get; set; }
        public object Tags { get; set; }
        public object Description { get; set; }
    }
}
