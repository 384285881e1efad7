using System.Windows.Forms;
using MeldeVel.UI.CobrancaEletronica;

namespace MeldeVel.UI.Pagamentos
{
    /// <summary>
    /// Asks for the reason of a cancellation (payments, DDAs); the caller reads Comments after an OK
    /// result.
    /// </summary>
    public class MotivoDeCancelamento : FormDeMotivo
    {
        public MotivoDeCancelamento() : base("Motivo do Cancelamento", "Informe o motivo do cancelamento.", DialogResult.OK) { }

        public string Comments => Motivo;
    }
}
