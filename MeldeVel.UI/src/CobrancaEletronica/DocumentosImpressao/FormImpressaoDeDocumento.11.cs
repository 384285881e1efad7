using Obberel.UI;

namespace MeldeVel.UI.CobrancaEletronica.DocumentosImpressao
{
    public partial class FormImpressaoDeDocumento : Form
    {
    }
}
