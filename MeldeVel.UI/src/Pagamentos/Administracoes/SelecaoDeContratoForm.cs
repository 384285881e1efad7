using System;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.UI.Comum;

namespace MeldeVel.UI.Pagamentos.Administracoes
{
    /// <summary>
    /// Lets the user pick the payment contract the selected payments move to; the caller reads
    /// ContratoSelecionado after an OK result (null when no row was focused).
    /// </summary>
    public class SelecaoDeContratoForm : Obberel.UI.Form
    {
        private readonly GridControl grid = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView = new GridView();

        public ContratoBancarioDePagamento ContratoSelecionado { get; private set; }

        public SelecaoDeContratoForm(IServicoDoContrato servicoDoContrato)
        {
            Text = "Seleção de Contrato";
            Size = new System.Drawing.Size(600, 350);
            grid.MainView = gridView;
            gridView.GridControl = grid;
            gridView.OptionsBehavior.Editable = false;
            Controls.Add(grid);
            Controls.Add(this.BotoesOkCancelar(cmdOK_Click));
            grid.DataSource = servicoDoContrato.ObterTodos();
            gridView.BestFitColumns();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            ContratoSelecionado = gridView.GetFocusedRow() as ContratoBancarioDePagamento;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
