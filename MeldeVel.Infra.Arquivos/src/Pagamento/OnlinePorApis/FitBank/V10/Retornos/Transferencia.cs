/*
 * Holds one FitBank bank-transfer record, parsed from
 * RetornoSucessoConsultaTransferenciaFitBankV10.Transferencia.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.FitBank.V10.Retornos
{
    public class Transferencia
    {
        public decimal PrincipalValue { get; set; }

        public string BankNumber { get; set; }
        public string BankAgency { get; set; }
        public string BankAccount { get; set; }
        public string BankAccountDigit { get; set; }
        public int Status { get; set; }
        /// <summary>
        /// Nullable, so a missing or null date stays null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? PaymentDate { get; set; }
        public decimal RateValue { get; set; }
        public string PaymentAuthentication { get; set; }
        public string ReceiptUrl { get; set; }
        public string ReturnMessage { get; set; }
        public string ReturnCode { get; set; }
        public string SenderNameBank { get; set; }
        public string SenderCodeBank { get; set; }
        public string SenderBranch { get; set; }
        public string SenderAccount { get; set; }
        public string SenderAccountDigit { get; set; }
    }
}
