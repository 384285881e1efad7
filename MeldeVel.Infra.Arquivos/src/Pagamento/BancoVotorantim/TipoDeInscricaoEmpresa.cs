/*
 * Single-character codes for the kind of registration number: exempt or not given, CPF, CNPJ,
 * PIS/PASEP, or other.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoVotorantim
{
    public class TipoDeInscricaoEmpresa
    {
        public static readonly string IsentoNaoInformado = "0";

        public static readonly string Cpf = "1";

        public static readonly string CgcCnpj = "2";

        public static readonly string PisPasep = "3";

        public static readonly string Outros = "9";
    }
}
