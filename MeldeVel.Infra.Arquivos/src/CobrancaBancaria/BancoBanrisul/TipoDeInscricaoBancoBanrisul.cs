/*
 * Inscription type codes; the remittance maps Cnpj to "2" and every other type to "1".
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul
{
    public class TipoDeInscricaoBancoBanrisul
    {
        public const string NaoInformado = "99";
        public const string Cpf = "1";
        public const string Cnpj = "2";
    }
}
