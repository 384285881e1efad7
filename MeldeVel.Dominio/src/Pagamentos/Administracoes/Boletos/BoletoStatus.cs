/*
 * Four stored slip statuses, plus aliases onto Gerado or Pago that repeat its description.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos
{
    /// <summary>
    /// Starts at 1, so 0 is not a valid status.
    /// </summary>
    public enum BoletoStatus : int
    {
        [Description("Gerado")]
        Gerado = 1,
        [Description("Pago")]
        Pago = 2,
        [Description("Cancelado")]
        Cancelado = 3,
        [Description("Enviado")]
        Enviado = 4,
        /// <summary>
        /// Value 1 has three names, so a name read back from 1 may be any of them; compare values.
        /// </summary>
        [Description("Gerado")]
        AguardandoProcessamento = Gerado,
        [Description("Pago")]
        Concluido = Pago,
        [Description("Gerado")]
        NaoEnviado = Gerado,
        [Description("Pago")]
        Autorizado = Pago
    }
}
