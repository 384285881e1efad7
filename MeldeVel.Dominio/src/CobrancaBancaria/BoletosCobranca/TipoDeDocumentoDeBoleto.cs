/*
 * Adds no members; all behaviour comes from BaseParaEnumerador over TipoDeDocumentoDeBoletoEnum.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public class TipoDeDocumentoDeBoleto : BaseParaEnumerador<TipoDeDocumentoDeBoletoEnum>
    {
    }
}
