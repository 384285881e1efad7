/*
 * String codes for a party's registration type: "0" not given, "1" CPF, "2" CNPJ and "9" other.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa
{
    public class TipoInscriacaoBancoCaixa
    {
        public const string NaoInformado = "0";
        public const string Cpf = "1";
        public const string Cnpj = "2";
        public const string Outros = "9";
    }
}
