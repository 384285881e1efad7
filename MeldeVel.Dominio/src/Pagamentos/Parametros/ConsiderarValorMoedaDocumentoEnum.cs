/*
 * Chooses which currency values are taken from a document; MoedaCorrente is 0 and therefore the
 * default of an unset field.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.Pagamentos.Parametros
{
    public enum ConsiderarValorMoedaDocumentoEnum
    {
        [Description("Moeda corrente")]
        MoedaCorrente,
        [Description("Moeda do documento")]
        MoedaDocumento,
        [Description("Moeda do documento e converter para corrente")]
        MoedaDocumentoConverterMoedaCorrente,
        [Description("Moeda do documento com Taxa do documento")]
        MoedaDocumentoComTaxaDoDocumento
    }
}
