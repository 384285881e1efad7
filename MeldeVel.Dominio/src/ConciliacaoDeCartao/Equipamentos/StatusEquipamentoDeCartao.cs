/*
 * Binds BaseParaEnumerador to StatusEquipamentoDeCartaoEnum and adds nothing.
 */
namespace MeldeVel.Dominio.ConciliacaoDeCartao.Equipamentos
{
    public class StatusEquipamentoDeCartao : Comum.Enumeradores.BaseParaEnumerador<StatusEquipamentoDeCartaoEnum>
    {
    }
}
