/*
 * Binds ExtratoTipoOperacaoEnum to the shared BaseParaEnumerador base and adds no members.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Enums
{
    public class ExtratoTipoOperacao : BaseParaEnumerador<ExtratoTipoOperacaoEnum>
    {
    }
}
