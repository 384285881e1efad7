/*
 * Tax-type codes for CNAB240 tax payments, kept as two-digit strings so the leading zero is
 * written as is.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.CNAB240
{
    public class TiposDeTributo
    {
        public const string GPS = "01";

        public const string DARF = "02";

        public const string DARF_SIMP = "03";

        public const string DARJ = "04";

        public const string ICMS = "05";

        public const string IPVA = "07";

        public const string DPVAT = "08";

        public const string FGTS_GFIP = "11";
    }
}
