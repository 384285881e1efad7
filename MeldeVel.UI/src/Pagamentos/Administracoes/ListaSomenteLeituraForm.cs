using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using static MeldeVel.UI.Comum.BotoesDeDialogo;

namespace MeldeVel.UI.Pagamentos.Administracoes
{
    /// <summary>
    /// A list shown read-only under a title and closed with OK: what a batch of the payment administration left
    /// behind (installments not turned into payments, e-mails not sent).
    /// </summary>
    public class ListaSomenteLeituraForm : Obberel.UI.Form
    {
        private readonly GridControl grid = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView = new GridView();

        public ListaSomenteLeituraForm(string titulo, object lista)
        {
            Text = titulo;
            Size = new System.Drawing.Size(700, 400);
            grid.MainView = gridView;
            gridView.GridControl = grid;
            gridView.OptionsBehavior.Editable = false;
            Controls.Add(grid);
            Controls.Add(BarraDeBotoes(Botao("OK", (s, e) => { DialogResult = DialogResult.OK; Close(); })));
            grid.DataSource = lista;
            gridView.BestFitColumns();
        }
    }
}
