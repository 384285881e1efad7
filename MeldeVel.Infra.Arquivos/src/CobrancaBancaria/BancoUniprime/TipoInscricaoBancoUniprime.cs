/*
 * Two-digit payer registration type codes: not informed, CPF, CNPJ.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime
{
    public class TipoInscricaoBancoUniprime
    {
        public const string NaoInformado = "00";
        public const string Cpf = "01";
        public const string Cnpj = "02";
    }
}
