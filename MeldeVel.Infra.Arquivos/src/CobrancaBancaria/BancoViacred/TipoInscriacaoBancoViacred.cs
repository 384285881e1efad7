/*
 * String codes for a party's registration type: not informed, CPF or CNPJ, or the CPF or CNPJ of
 * the sacador.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoViacred
{
    public class TipoInscriacaoBancoViacred
    {
        public const string NaoInformado = "0";

        public const string Cpf = "1";

        public const string Cnpj = "2";

        public const string CpfDoSacador = "3";

        public const string CnpjDoSacador = "4";
    }
}
