/*
 * Two-digit tax-type codes for tax payments, one per tax kind, held as strings that keep both
 * characters exactly as written; the values are not in declaration order.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Enumeradores
{
    public class TiposDeTributoBancoAbc
    {
        public const string DARF_NORMAL = "16";
        public const string DARF_SIMPLESS = "18";
        public const string GPS = "17";
        public const string DARJ = "21";
        public const string IPVA = "25";
        public const string LICENCIAMENTO = "26";
        public const string DPVAT = "27";
        public const string GARE_SP_ICMS = "22";
        public const string GARE_SP_DR = "23";
        public const string GARE_SP_ITCMD = "24";
        public const string IPTU_PREFEITURAS = "19";
    }
}
