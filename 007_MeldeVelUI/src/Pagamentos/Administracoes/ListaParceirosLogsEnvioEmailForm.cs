using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.Parceiros;

namespace MeldeVel.UI.Pagamentos.Administracoes
{
    /// <summary>
    /// Lists the partners whose receipts were not e-mailed because they have no e-mail address.
    /// </summary>
    public class ListaParceirosLogsEnvioEmailForm : Obberel.UI.Form
    {
        private readonly GridControl grid = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView = new GridView();

        public ListaParceirosLogsEnvioEmailForm(List<Parceiro> listaParceirosSemEmail)
        {
            Text = "Parceiros sem e-mail";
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
            grid.DataSource = listaParceirosSemEmail;
            gridView.BestFitColumns();
        }
    }
}
