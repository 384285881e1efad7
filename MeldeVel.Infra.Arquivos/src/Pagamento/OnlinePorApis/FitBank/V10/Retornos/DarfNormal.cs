/*
 * Holds a FitBank DARF tax-payment record, read from the DARF string of
 * RetornoSucessoConsultaDarfFitBankV10. Amounts are Double here, whereas Boleto and Gps use
 * decimal. Several facts appear twice under different JSON names, such as CalculationPeriod and
 * PeriodCalculation or ReferenceNumber and NumberReference. Each property is bound only to its own
 * name, so either copy may be empty when the other is filled.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.FitBank.V10.Retornos
{
    public class DarfNormal
    {
        public string TaxNumber { get; set; }
        public int DarfType { get; set; }
        public DateTime CalculationPeriod { get; set; }
        public string ReferenceNumber { get; set; }
        public DateTime DueDate { get; set; }
        public Double GrossRevenueValue { get; set; }
        /// <summary>
        /// This gross-revenue percentage is kept as text, while PercentageRecipeGrossAccumulated
        /// holds a number.
        /// </summary>
        public string GrossRevenuePercentage { get; set; }
        public Double PrincipalValue { get; set; }
        public Double FineValue { get; set; }
        public Double InterestValue { get; set; }
        public int Status { get; set; }
        public bool WasAuthorized { get; set; }
        public DateTime PaymentDate { get; set; }
        public string CodeRevenue { get; set; }
        public string NumberCompanyInscription { get; set; }
        public DateTime PeriodCalculation { get; set; }
        public string NumberReference { get; set; }
        public Double ValueInterestCharges { get; set; }
        public string NameContributor { get; set; }
        public Double ValueRecipeGrossAccumulated { get; set; }
        public Double PercentageRecipeGrossAccumulated { get; set; }
        public string PaymentAuthentication { get; set; }
        public string ReceiptUrl { get; set; }
        /// <summary>
        /// Return code and message are typed object, so they accept any JSON shape, such as a
        /// string, number or object.
        /// </summary>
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
