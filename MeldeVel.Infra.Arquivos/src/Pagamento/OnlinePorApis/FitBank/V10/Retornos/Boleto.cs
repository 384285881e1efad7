/*
 * Holds one FitBank boleto payment as read back from a query: amounts, dates, status and sender
 * account. RetornoSucessoConsultaBoletoFitBankV10.Boleto fills it by deserializing the Titulo
 * string.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.FitBank.V10.Retornos
{
    public class Boleto
    {
        public string Barcode { get; set; }
        /// <summary>
        /// Both dates are non-nullable, so a date absent from the JSON keeps DateTime.MinValue.
        /// </summary>
        public DateTime DueDate { get; set; }
        public DateTime PaymentDate { get; set; }
        public decimal PrincipalValue { get; set; }
        public decimal InterestValue { get; set; }
        public decimal FineValue { get; set; }
        public decimal TotalValue { get; set; }
        public decimal DiscountValue { get; set; }
        public decimal ExtraValue { get; set; }
        public decimal PaymentValue { get; set; }
        public int Status { get; set; }
        public bool WasAuthorized { get; set; }
        public string PaymentAuthentication { get; set; }
        public string ReceiptUrl { get; set; }
        public string ReturnCode { get; set; }
        public string ReturnMessage { get; set; }
        public string BankAccountDigit { get; set; }
        public string SenderBranch { get; set; }
        /// <summary>
        /// Unlike the other sender fields, this one is an int, so a non-numeric account value makes
        /// deserialization fail.
        /// </summary>
        public int SenderAccount { get; set; }
        public string SenderAccountDigit { get; set; }
        public string SenderCodeBank { get; set; }
        public string SenderNameBank { get; set; }
    }
}
