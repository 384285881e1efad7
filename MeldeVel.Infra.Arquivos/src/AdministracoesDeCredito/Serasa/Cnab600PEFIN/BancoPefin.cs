/*
 * Single-character string codes for PEFIN records: document type (0, 1, 2) and person type (F, J).
 */
namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab600PEFIN
{
    public class TipoDocumentoBancoPefin
    {
        public const string NaoInformado = "0";
        public const string Cnpj = "1";
        public const string Cpf = "2";
    }

    public class TipoPessoaBancoPefin
    {
        public const string Fisica = "F";
        public const string Juridica = "J";
    }
 
}
