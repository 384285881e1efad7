/*
 * Holds one-letter document-type codes: "J" for CNPJ and "F" for CPF.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab600
{
    public class TipoDocumentoCitibank
    {
        public const string TipoDocumentoCnpj = "J";
        public const string TipoDocumentoCpf = "F";
    }
}
