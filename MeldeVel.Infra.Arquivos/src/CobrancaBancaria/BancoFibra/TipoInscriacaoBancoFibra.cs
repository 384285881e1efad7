/*
 * String codes for a party's registration type: none, CPF or CNPJ, and CPF or CNPJ of the sacador.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoFibra
{
    public class TipoInscriacaoBancoFibra
    {
        public const string NaoInformado = "0";

        public const string Cpf = "1";

        public const string Cnpj = "2";

        public const string CpfDoSacador = "3";

        public const string CnpjDoSacador = "4";
    }
}
