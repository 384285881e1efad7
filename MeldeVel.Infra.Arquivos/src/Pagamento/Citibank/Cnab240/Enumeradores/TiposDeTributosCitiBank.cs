namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240.Enumeradores
{
    /// <summary>
    ///   Essa classe trata sobre o tipo de tributo, para pagamentos de guias.
    /// </summary>
    public class TiposDeTributosCitiBank
    {
        /// <summary>
        /// Values are strings and not in numeric order; keep them as written, since each constant
        /// is matched by its code, not by position. Adding a tribute means adding a new unused code
        /// here.
        /// </summary>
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
