/*
 * Binds ExtratoTransacaoIdentificadaEnum to the shared BaseParaEnumerador base and adds no
 * members.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Enums
{
    public class ExtratoTransacaoIdentificada : BaseParaEnumerador<ExtratoTransacaoIdentificadaEnum>
    {
    }
}
