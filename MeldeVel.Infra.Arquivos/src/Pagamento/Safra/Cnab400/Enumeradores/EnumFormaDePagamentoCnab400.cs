/*
 * Payment-form codes for the detail field documented below, set explicitly from 1 to 10 and then
 * 99. The leading zeros in 01 to 09 are plain integer literals in C# and don't change the values.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400.Enumeradores
{
    /// <summary>
    /// Registro Detalhe > campo [305 - 306 c 02] Forma de pagamento
    /// </summary>
    public enum EnumFormaDePagamentoCnab400
    {
        Gps = 01,
        Darf = 02,
        DarfSimples = 03,
        GareDrSP = 04,
        GareIcmsSP = 05,
        TributoFederalCodigoBarras = 06,
        DareSP = 07,
        Fgts = 08,
        GareIcmsImportacaoSP = 09,
        TributoMunicipal = 10,
        ContaDeConcessionaria = 99
    }
}
