namespace MeldeVel.Infra.Arquivos.Pagamento.Ixmevik
{
    public enum EnumTributoIxmevik
    {
        /// <summary>
        /// Ixmevik numbers 1 to 5 in sequence, unlike the FEBRABAN codes (DarfNormal is 2 here, not
        /// 16).
        /// </summary>
        TributoFgts = 01,
        TributoDarfNormal = 02,
        TributoDarfSimples = 03,
        TributoDarj = 04,
        TributoGareSpIcms = 05
    }
}
