/*
 * Binds ExtratoTipoDeInscricaoEnum to the shared BaseParaEnumerador base and adds no members.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Enums
{
    public class ExtratoTipoDeInscricao : BaseParaEnumerador<ExtratoTipoDeInscricaoEnum>
    {
    }
}
