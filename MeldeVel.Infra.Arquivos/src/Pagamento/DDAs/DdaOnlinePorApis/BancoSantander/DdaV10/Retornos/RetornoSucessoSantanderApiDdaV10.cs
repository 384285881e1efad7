/*
 * Shapes of a successful available-slips query: paging data plus a list of slips. Each slip has a
 * due date, barcode, limit date, document number, nominal value, beneficiary and final
 * beneficiary.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis.BancoSantander.DdaV10.Retornos
{
    internal class RetornoSucessoSantanderApiDdaV10
    {
        public Pageable _pageable { get; set; }
        public List<Content> _content { get; set; }
    }
    public class Beneficiary
    {
        public string beneficiaryType { get; set; }
        public string beneficiaryDocument { get; set; }
        public string beneficiaryName { get; set; }
    }

    public class Content
    {
        public string dueDate { get; set; }
        public string code { get; set; }
        public string paymentLimitDate { get; set; }
        public string payerDocumentNumber { get; set; }
        public string nominalValue { get; set; }
        /// <summary>
        /// Parses the string with To&lt;decimal&gt;; a null nominalValue gives 0.
        /// </summary>
        public decimal ValorNominal => nominalValue != null ? nominalValue.To<decimal>() : 0m;
        public Beneficiary beneficiary { get; set; }
        public FinalBeneficiary finalBeneficiary { get; set; }
    }

    public class FinalBeneficiary
    {
        public string finalBeneficiaryType { get; set; }
        public string finalBeneficiaryDocument { get; set; }
        public string finalBeneficiaryName { get; set; }
    }

    public class Pageable
    {
        public int _limit { get; set; }
        public int _offset { get; set; }
        /// <summary>
        /// Kept as a string; the query code stores it as the last record number and sends it as
        /// _offset on the next query.
        /// </summary>
        public string _pageNumber { get; set; }
        public int _pageElements { get; set; }
        public int _totalPages { get; set; }
        public int _totalElements { get; set; }
    }
}
