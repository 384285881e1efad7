/*
 * Derives from BaseParaEnumerador over OrigemNrDocumentoEnum and adds no members.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public class OrigemNrDocumento : BaseParaEnumerador<OrigemNrDocumentoEnum>
    {
    }
}
