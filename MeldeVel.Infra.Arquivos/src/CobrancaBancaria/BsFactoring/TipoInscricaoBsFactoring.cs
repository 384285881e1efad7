/*
 * Holds string codes for the kind of registration number: CPF, CNPJ, PIS/PASEP, and 98 or 99 for
 * none or other.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BsFactoring
{
    public class TipoInscricaoBsFactoring
    {
        public const string Cpf = "01";
        public const string Cnpj = "02";
        public const string PisPasep = "03";
        public const string NaoInformado = "98";
        public const string Outros = "99";
    }
}
