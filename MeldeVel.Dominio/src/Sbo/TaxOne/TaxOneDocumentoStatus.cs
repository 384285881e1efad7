/*
 * Wraps TaxOneDocumentoStatusEnum through BaseParaEnumerador and adds no members.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.Sbo.TaxOne
{
    public class TaxOneDocumentoStatus : BaseParaEnumerador<TaxOneDocumentoStatusEnum>
    {
    }
}
