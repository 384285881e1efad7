namespace MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe
{
    /// <summary>
    /// Tax codes written by number. Member order is not numeric.
    /// </summary>
    public enum EnumTributoBancoSergipe
    {
        /// <summary>
        /// Tributo FGTS
        /// </summary>
        TributoFgts = 1,

        /// <summary>
        /// Darf Normal
        /// </summary>
        TributoDarfNormal = 16,

        /// <summary>
        /// GPS
        /// </summary>
        TributoGps = 17,

        /// <summary>
        /// Darf Simples
        /// </summary>
        TributoDarfSimples = 18,

        /// <summary>
        /// IPTU
        /// </summary>
        TributoIptu = 19,

        /// <summary>
        /// Darj
        /// </summary>
        TributoDarj = 21,

        /// <summary>
        /// Tributo IPVA
        /// </summary>
        TributoIpva = 25,

        /// <summary>
        /// Tributos Licenciamento
        /// </summary>
        TributoLicenciamento = 26,

        /// <summary>
        /// Tributo DPVAT
        /// </summary>
        TributoDpvat = 27,

        /// <summary>
        /// Gare Sp ICMS
        /// </summary>
        TributoGareSpIcms = 22,

        /// <summary>
        /// Gare Sp DR
        /// </summary>
        TributoGareSpDr = 23,

        /// <summary>
        /// Gare Sp ITCMD
        /// </summary>
        TributoGareSpItcmd = 24
    }
}
