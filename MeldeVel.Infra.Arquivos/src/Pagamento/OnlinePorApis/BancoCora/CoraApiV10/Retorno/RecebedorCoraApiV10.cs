/*
 * Describes a receiving bank account: RecebedorCoraApiV10 holds the bank, branch and account
 * fields and nests a Holder. The Holder nests a Document that has an identity and a type.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoCora.CoraApiV10.Retorno
{
    public class RecebedorCoraApiV10
    {
        public string bank_code { get; set; }
        public string account_number { get; set; }
        public string account_number_digit { get; set; }
        public string branch_number { get; set; }
        /// <summary>
        /// The transfer reply reaches the holder's name and document through this property.
        /// </summary>
        public Holder holder { get; set; }
        public string account_type { get; set; }
    }

    public class Document
    {
        public string identity { get; set; }
        public string type { get; set; }
    }

    public class Holder
    {
        public string name { get; set; }
        public Document document { get; set; }
    }

}
