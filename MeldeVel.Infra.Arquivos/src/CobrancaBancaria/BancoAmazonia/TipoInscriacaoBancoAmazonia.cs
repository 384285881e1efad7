/*
 * String codes for the inscrição type: 0 not informed, 1 CPF, 2 CNPJ, 3 PIS/PASEP, 9 other.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAmazonia
{
    public class TipoInscriacaoBancoAmazonia
    {
        public const string NaoInformado = "0";
        public const string Cpf = "1";
        public const string Cnpj = "2";
        public const string PisPasep = "3";
        public const string Outros = "9";
    }
}
