/*
 * String codes for the kind of registration number given, with "9" for others and "0" when none is
 * given.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc
{
    public class TipoInscriacaoBancoAbc
    {
        public const string NaoInformado = "0";
        public const string Cpf = "1";
        public const string Cnpj = "2";
        public const string PisPasep = "3";
        public const string Outros = "9";
    }
}
