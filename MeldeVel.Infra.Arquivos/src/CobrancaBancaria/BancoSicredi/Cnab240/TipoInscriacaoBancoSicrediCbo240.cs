/*
 * Codes for the one-column registration-type field of the header records: not informed, CPF or
 * CNPJ.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab240
{
    public class TipoInscriacaoBancoSicrediCbo240
    {
        public const string NaoInformado = "0";
        public const string Cpf = "1";
        public const string Cnpj = "2";
    }
}
