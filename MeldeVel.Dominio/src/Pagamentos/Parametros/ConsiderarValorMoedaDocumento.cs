/*
 * Declares an enumerator type over ConsiderarValorMoedaDocumentoEnum that adds no members beyond
 * its base.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.Pagamentos.Parametros
{
    public class ConsiderarValorMoedaDocumento : BaseParaEnumerador<ConsiderarValorMoedaDocumentoEnum>
    {
    }
}
