/*
 * Maps a company bank account row of table DSC1 through LinqToDB attributes, with two properties
 * marked NotColumn. Branch and account numbers are stored raw and joined with their check digits
 * only when read.
 */
namespace MeldeVel.Dominio.DetalhesDaEmpresas
{
    [LinqToDB.Mapping.Table("DSC1")]
    public class ContaBancariaDaEmpresa
    {
        [LinqToDB.Mapping.Column("Country")]
        public string CodigoDoPais { get; set; }

        /// <summary>
        /// Marks the company's default account for payments: the house bank account the company details (OADM) name as
        /// the default bank account; the repository's query fills it.
        /// </summary>
        [LinqToDB.Mapping.NotColumn]
        public bool ContaPadrao { get; set; }

        [LinqToDB.Mapping.Column("BankCode")]
        public string CodigoDoBanco { get; set; }

        private string _numeroDaAgencia;

        [LinqToDB.Mapping.Column("Branch")]
        public string NumeroDaAgencia
        {
            get
            {
                // A number that already holds a hyphen, such as "1234-5", is returned unchanged,
                // so the check digit is never appended twice.
                var dados = _numeroDaAgencia?.Trim().Split('-');
                if (dados?.Length > 1)
                {
                    return _numeroDaAgencia;
                }

                // Otherwise "1234" with BranchChk "5" reads "1234-5", and with a null or empty
                // digit it reads "1234"; a null number with digit "5" reads "-5".
                return !string.IsNullOrEmpty(DigitoVerificadoDaAgencia) ? _numeroDaAgencia + "-" + DigitoVerificadoDaAgencia : _numeroDaAgencia;
            }
            set => _numeroDaAgencia = value;
        }

        [LinqToDB.Mapping.Column("BranchChk")]
        public string DigitoVerificadoDaAgencia { get; set; }

        private string _numeroDaConta;

        [LinqToDB.Mapping.Column("Account")]
        public string NumeroDaConta
        {
            get
            {
                // Same rule as the branch: "98765-0" stays as it is, and "98765" with AccountChk
                // "0" reads "98765-0".
                var dados = _numeroDaConta?.Trim().Split('-');

                if (dados?.Length > 1)
                {
                    return _numeroDaConta;
                }

                return !string.IsNullOrEmpty(DigitoVerificadoDaConta) ? _numeroDaConta + "-" + DigitoVerificadoDaConta : _numeroDaConta;
            }
            set => _numeroDaConta = value;
        }

        [LinqToDB.Mapping.Column("AccountChk")]
        public string DigitoVerificadoDaConta { get; set; }

        [LinqToDB.Mapping.Column("AcctName")]
        public string NomeDaConta { get; set; }

        [LinqToDB.Mapping.Column("GLAccount")]
        public string ContaContabil { get; set; }

        /// <summary>
        /// Not mapped, so LinqToDB neither loads nor saves it; it stays null unless code sets it.
        /// </summary>
        [LinqToDB.Mapping.NotColumn]
        public string ContaContabilNome { get; set; }

        [LinqToDB.Mapping.Column("GLIntriAct")]
        public string ContaContabilProvisoria { get; set; }

        [LinqToDB.Mapping.Column("U_IB_Operacao")]
        public string Operacao { get; set; }
    }
}
