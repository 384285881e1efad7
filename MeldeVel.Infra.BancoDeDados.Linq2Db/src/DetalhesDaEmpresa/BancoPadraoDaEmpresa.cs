using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.DetalhesDaEmpresa
{
    /// <summary>
    /// The company's default house bank account as SAP keeps it in the company details (OADM): the bank and the
    /// account chosen among the house bank accounts (DSC1), which a bank's account number names.
    /// </summary>
    [Table("OADM")]
    public class BancoPadraoDaEmpresa
    {
        [Column("DflBnkCode")]
        public string CodigoDoBanco { get; set; }

        [Column("DflBnkAcct")]
        public string NumeroDaConta { get; set; }
    }
}
