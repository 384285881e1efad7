/*
 * Holds the two-digit codes for each tax type used with Citibank CNAB 240 files; as const strings,
 * their values are compiled into every caller that reads them.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240
{
    public class TiposDeTributosCitiBank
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
