namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.Enumeradores
{
    /// <summary>
    /// Tax codes written by number. The member order is not numeric.
    /// </summary>
    public enum EnumTributoBradesco
    {
        /// <summary>
        /// TRIBUTO FGTS
        /// </summary>
        TributoFgts = 1,

        /// <summary>
        /// DARF NORMAL
        /// </summary>
        TributoDarfNormal = 16,

        /// <summary>
        /// GPS
        /// </summary>
        TributoGps = 17,

        /// <summary>
        /// DARF SIMPLES
        /// </summary>
        TributoDarfSimples = 18,

        /// <summary>
        /// IPTU
        /// </summary>
        TributoIptu = 19,

        /// <summary>
        /// DARJ
        /// </summary>
        TributoDarj = 21,

        /// <summary>
        /// IPVA
        /// </summary>
        TributoIpva = 25,

        /// <summary>
        /// LICENCIAMENTO
        /// </summary>
        TributoLicenciamento = 26,

        /// <summary>
        /// DPVAT
        /// </summary>
        TributoDpvat = 27,

        /// <summary>
        /// GARE-SP ICMS
        /// </summary>
        TributoGareSpIcms = 22,

        /// <summary>
        /// GARE-SP DR
        /// </summary>
        TributoGareSpDr = 23,

        /// <summary>
        /// GARE-SP ITCMD
        /// </summary>
        TributoGareSpItcmd = 24
    }
}
