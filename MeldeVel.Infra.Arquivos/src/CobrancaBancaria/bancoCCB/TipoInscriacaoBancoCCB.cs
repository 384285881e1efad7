/*
 * Two-character registration-type codes: "01" for CPF, "02" for CNPJ and "00" when none is given.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.bancoCCB
{
    public class TipoInscriacaoBancoCCB
    {
        public const string Cpf = "01";
        public const string Cnpj = "02";
        public const string NaoInformado = "00";
    }
}
