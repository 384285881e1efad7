using System.Windows.Forms;
using MeldeVel.UI.CobrancaEletronica;

namespace MeldeVel.UI.ConciliacaoDeCartao
{
    /// <summary>
    /// Asks for the note that the card reconciliation screens write on the selected movements; the caller reads
    /// Observacao after an OK result.
    /// </summary>
    public class ObservacaoConciliacaoCartaoForm : FormDeMotivo
    {
        public ObservacaoConciliacaoCartaoForm() : base("Observação", "Informe a observação.", DialogResult.OK) { }

        public string Observacao => Motivo;
    }
}
