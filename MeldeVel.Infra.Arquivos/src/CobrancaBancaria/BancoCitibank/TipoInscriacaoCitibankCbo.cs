/*
 * Inscription type codes for CNPJ, CPF, or not informed.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCitibank
{
    public class TipoInscriacaoCitibankCbo
    {
        public const string NaoInformado = "0";
        public const string Cpf = "1";
        public const string Cnpj = "2";
    }
}
