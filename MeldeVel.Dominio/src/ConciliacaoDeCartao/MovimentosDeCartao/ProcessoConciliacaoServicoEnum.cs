/*
 * Enum with two process values whose display labels come from Description attributes.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao
{
    public enum ProcessoConciliacaoServicoEnum
    {
        /// <summary>
        /// Because this member is 0, an enum field that was never assigned reads as NaoInformado.
        /// </summary>
        [Description("Não informado")]
        NaoInformado = 0,
        [Description("Serviço Conciliação Automática")]
        ServicoConciliacaoAutomatica = 1,
    }
}
