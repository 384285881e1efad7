using System;
using System.Windows.Forms;

namespace MeldeVel.UI.Comum
{
    /// <summary>
    /// The row of buttons docked at the bottom of the small dialogs and lists: each button 75 wide, in the order given.
    /// </summary>
    public static class BotoesDeDialogo
    {
        public static Obberel.UI.Button Botao(string texto, EventHandler click)
        {
            var botao = new Obberel.UI.Button { Text = texto, Width = 75 };
            botao.Click += click;
            return botao;
        }

        public static FlowLayoutPanel BarraDeBotoes(params Control[] botoes)
        {
            var barra = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
            barra.Controls.AddRange(botoes);
            return barra;
        }

        /// <summary>OK calls the given handler; Cancelar closes the dialog with a Cancel result; then the other buttons.</summary>
        public static FlowLayoutPanel BotoesOkCancelar(this Form form, EventHandler ok, params Control[] outros)
        {
            var barra = BarraDeBotoes(Botao("OK", ok), Botao("Cancelar", (s, e) => { form.DialogResult = DialogResult.Cancel; form.Close(); }));
            barra.Controls.AddRange(outros);
            return barra;
        }
    }
}
