using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.WebHook.Cobrancas.FitBankV1
{
    /// <summary>
    /// Payment-slip payload sent by the bank inside each relay message body. Money fields mix
    /// Int32, Decimal and String, so the JSON must fit each declared type.
    /// </summary>
    public class RetornoFitBankWebHook
    {
        public String BoletoDocumentNumber { get; set; }
        public Decimal InterestValue { get; set; }
        public Int32 FineValue { get; set; }
        public String Barcode { get; set; }
        public String DueDate { get; set; }
        public String DigitableLine { get; set; }
        public List<String> ReturnCodes { get; set; }
        public String PayerBankCode { get; set; }
        public String PayerBankBranchCode { get; set; }
        public String ReceiverTaxNumber { get; set; }
        public String ReceiverName { get; set; }
        public String ReceiverBank { get; set; }
        public String ReceiverBankBranch { get; set; }
        public String ReceiverBankAccount { get; set; }
        public String ReceiverBankDigit { get; set; }
        public String CustomerMail { get; set; }
        public String CustomerName { get; set; }
        public String CustomerPhone { get; set; }
        public String CustomerTaxNumber { get; set; }
        public Int32 RateValue { get; set; }
        public String AddressLine1 { get; set; }
        public String AddressLine2 { get; set; }
        public String AddressCity { get; set; }
        public String AddressState { get; set; }
        public String AddressNeighborhood { get; set; }
        public List<ProdutosFitBankWebHook> Products { get; set; }
        public List<String> Tags { get; set; }
        public Int32 PartnerId { get; set; }
        public String DocumentNumber { get; set; }
        public String Identifier { get; set; }
        public Int32 EntryId { get; set; }
        public String Status { get; set; }
        public Decimal TotalValue { get; set; }
        public String PaymentDate { get; set; }
        public Decimal FineInterest { get; set; }
        public Decimal DiscountValue { get; set; }
        public Decimal DiscountValue2 { get; set; }
        public Decimal DiscountValue3 { get; set; }
        public String DiscountDate { get; set; }
        public String DiscountDate2 { get; set; }
        public String DiscountDate3 { get; set; }
        public Decimal RebateValue { get; set; }
        public String IofValue { get; set; }
        /// <summary>
        /// String here and converted to decimal when the slip is settled.
        /// </summary>
        public String PaidValue { get; set; }
        public Int32 OtherValues { get; set; }
        /// <summary>
        /// ISO-style text such as "yyyy-MM-ddThh:mm:ss", cut down to the date before parsing.
        /// </summary>
        public String CreditDate { get; set; }
        public String OccurrenceDate { get; set; }
        public String URL { get; set; }
        public String BankCode { get; set; }
        public String BankBranch { get; set; }
        public String BankAccount { get; set; }
        public String BankAccountDigit { get; set; }
        public String ReturnCode { get; set; }
        public String ReturnMessage { get; set; }
        public String PaymentProtocol { get; set; }
        public String Method { get; set; }
        public Int32 BusinessUnitId { get; set; }
    }

    public class ProdutosFitBankWebHook
    {
        public Int32 SellerPersonType { get; set; }
        public String SellerName { get; set; }
        public String SellerTaxNumber { get; set; }
        public Int32 ReceiverPersonType { get; set; }
        public String ReceiverName { get; set; }
        public String ReceiverTaxNumber { get; set; }
        public String Reference { get; set; }
        public String ProductName { get; set; }
        public Int32 ProductQty { get; set; }
        public Int32 ProductValue { get; set; }
    }
}
