/*
 * Maps the link between a bank contract and a company to the table IV_IB_ContractBankCompany
 * through LinqToDB attributes. It carries the payment method, the bank agency and account, and the
 * ledger accounts for settlement and discount.
 */
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    [Table(Name = "IV_IB_ContractBankCompany")]
    public class ContratoBancarioEmpresa
    {
        /// <summary>
        /// ContractBank and CompanyID together form a composite primary key, so each contract and
        /// company pair can appear only once.
        /// </summary>
        [Column("ContractBank", IsPrimaryKey = true)]
        public int ContratoCodigo { get; set; }

        [Column("CompanyID", IsPrimaryKey = true)]
        public int EmpresaCodigo { get; set; }

        /// <summary>
        /// LinqToDB neither reads nor writes NotColumn properties such as this one, so these name
        /// fields must be filled separately.
        /// </summary>
        [NotColumn]
        public string EmpresaNome { get; set; }


        [NotColumn]
        public string EmpresaDescricao { get; set; }

        [Column("PayMethCode")]
        public string FormaDePagamentoCodigo { get; set; }

        [NotColumn]
        public string FormaDePagamentoNome { get; set; }

        [Column("AccountDown")]
        public string ContaContabilParaBaixa { get; set; }

        [NotColumn]
        public string ContaContabilParaBaixaNome { get; set; }

        [Column("AccountDiscount")]
        public string ContaContabilParaDesconto { get; set; }

        [NotColumn]
        public string ContaContabilParaDescontoNome { get; set; }

        /// <summary>
        /// An empty Column attribute maps the property to a column with the same name as the
        /// property.
        /// </summary>
        [Column()]
        public string AgenciaBanco { get; set; }

        [Column()]
        public string ContaBanco { get; set; }

        [Column()]
        public string ContaContabilBanco { get; set; }

        [NotColumn]
        public string ContaContabilBancoNome { get; set; }

    }
}
