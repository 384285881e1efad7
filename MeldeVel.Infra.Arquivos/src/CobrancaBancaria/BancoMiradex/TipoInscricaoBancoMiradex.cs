/*
 * Single-character registration type codes: not informed, CPF (individual) or CNPJ (company).
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMiradex
{
    public class TipoInscricaoBancoMiradex
    {
        public const string NaoInformado = "0";
        public const string Cpf = "1";
        public const string Cnpj = "2";
    }
}
