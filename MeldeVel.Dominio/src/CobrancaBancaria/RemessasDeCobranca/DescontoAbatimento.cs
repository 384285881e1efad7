/*
 * Exposes DescontoAbatimentoEnum as a class by deriving from BaseParaEnumerador, adding no members
 * of its own.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca
{
    public class DescontoAbatimento : BaseParaEnumerador<DescontoAbatimentoEnum>
    {
    }
}
