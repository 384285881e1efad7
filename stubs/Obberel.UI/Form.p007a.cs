// Stand-in for Obberel.UI's Form (added for 007's collection screens): whether the window is the active one, and the
// confirm button's caption for a form mode.
namespace Obberel.UI
{
    public partial class Form
    {
        /// <summary>True while this window is the application's active window.</summary>
        public bool IsActive => ActiveForm == this;

        /// <summary>Gives the confirm button the caption of the mode (OK, Adicionar, Atualizar, Procurar).</summary>
        public void SetTextButton(System.Windows.Forms.Control button, BoFormMode mode) => UpdateFormMode(button, mode);
    }
}
