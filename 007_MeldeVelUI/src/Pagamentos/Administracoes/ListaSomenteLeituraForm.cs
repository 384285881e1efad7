using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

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
            var cmdOK = new Obberel.UI.Button { Text = "OK", Width = 75 };
            cmdOK.Click += (s, e) => { DialogResult = DialogResult.OK; Close(); };
            var botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
            botoes.Controls.Add(cmdOK);
            Controls.Add(grid);
            Controls.Add(botoes);
            grid.DataSource = lista;
            gridView.BestFitColumns();
        }
    }
}
