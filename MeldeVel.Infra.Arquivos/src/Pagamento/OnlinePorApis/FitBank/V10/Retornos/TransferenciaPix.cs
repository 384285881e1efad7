/*
 * Holds one FitBank Pix-out transfer. Every field is a string, including the amounts, date and
 * status, so deserialization never fails on format and callers must parse the values themselves.
 */
using System.Diagnostics.CodeAnalysis;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.FitBank.V10.Retornos
{
    public class TransferenciaPix
    {
        public string DocumentNumber { get; set; }
        public string Identifier { get; set; }
        public string EndToEndId { get; set; }
        public string FromName { get; set; }
        public string FromTaxNumber { get; set; }
        public string FromISPB { get; set; }
        public string FromBankCode { get; set; }
        public string FromBankBranch { get; set; }
        public string FromBankAccount { get; set; }
        public string FromBankAccountDigit { get; set; }
        public string ToName { get; set; }
        public string ToTaxNumber { get; set; }
        public string ToISPB { get; set; }
        public string ToBankCode { get; set; }
        public string ToBankBranch { get; set; }
        public string ToBankAccount { get; set; }
        public string ToBankAccountDigit { get; set; }
        /// <summary>
        /// This raw status text is what TabelaStatusTransferenciaPixFitBankApi maps to an internal
        /// situation.
        /// </summary>
        public string Status { get; set; }
        public string RateValue { get; set; }
        public string TotalValue { get; set; }
        public string ReceiptValue { get; set; }
        public string PaymentDate { get; set; }
    }
}
