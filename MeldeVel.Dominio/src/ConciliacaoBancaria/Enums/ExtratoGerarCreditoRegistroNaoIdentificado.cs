/*
 * Binds ExtratoGerarCreditoRegistroNaoIdentificadoEnum to the shared BaseParaEnumerador base and
 * adds no members.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Enums
{
    public class ExtratoGerarCreditoRegistroNaoIdentificado : BaseParaEnumerador<ExtratoGerarCreditoRegistroNaoIdentificadoEnum>
    {
    }
}
