/*
 * Lists every payment-method type with its linked payment form in an editable grid and saves the
 * links on OK. The constructor builds the two columns, fills the form column's combo from
 * ObterTodasAsFormas and binds the grid to ObterTodos. The OK handler commits the open cell, keeps
 * only rows that have a form, and hands them to Atualizar before closing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.Dominio.Pagamentos.VinculosDeFormaDePgotEMeioDePgto;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using static MeldeVel.UI.Comum.BotoesDeDialogo;

namespace MeldeVel.UI.Pagamentos
{
    /// <summary>
    /// The links between payment-method types and SAP payment forms, opened by the menu: one row per type, whose
    /// payment form is picked from SAP's forms; OK saves the rows through the service.
    /// </summary>
    public class VinculosMeiosPagamentoForm : Obberel.UI.Form
    {
        private readonly ServicoDeVinculoDeFormaPgtoEMeioPgto _servicoDeVinculo;
        private readonly Obberel.UI.DataGrid grdVinculos = new Obberel.UI.DataGrid { Dock = DockStyle.Fill };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView viewVinculos = new DevExpress.XtraGrid.Views.Grid.GridView();

        public VinculosMeiosPagamentoForm(ServicoDeVinculoDeFormaPgtoEMeioPgto servicoDeVinculo)
        {
            _servicoDeVinculo = servicoDeVinculo;
            Text = "Vínculo de Tipos de Meios de Pagamento c/ Formas e Pagamento";
            Size = new System.Drawing.Size(700, 450);
            grdVinculos.MainView = viewVinculos;
            viewVinculos.Columns.IncluirCampo(nameof(VinculoDeFormaDePgtoEMeioDePgto.TipoDoMeioPagamento), "Tipo de Meio de Pagamento");
            // The combo's choices are read once, here, so forms added while the window is open do
            // not appear until it is reopened.
            viewVinculos.Columns.IncluirCampo(nameof(VinculoDeFormaDePgtoEMeioDePgto.FormaDePagamento), "Forma de Pagamento", true)
                .ComoCombo("Codigo", "Descricao", _servicoDeVinculo.ObterTodasAsFormas());
            Controls.Add(grdVinculos);
            Controls.Add(this.BotoesOkCancelar(cmdOK_Click));
            grdVinculos.DataSource = _servicoDeVinculo.ObterTodos();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits the value still being typed in the active cell; without it the last
                // change would not reach the list.
                viewVinculos.PostEditor();
                // The grid's data source must be the List returned by ObterTodos; any other type
                // gives null here and the next line throws, which the catch shows.
                var vinculos = viewVinculos.DataSource as System.Collections.Generic.List<VinculoDeFormaDePgtoEMeioDePgto>;
                // Rows with a null or empty form are dropped: with 5 rows of which 2 are blank,
                // only 3 reach Atualizar.
                _servicoDeVinculo.Atualizar(vinculos.Where(v => !string.IsNullOrEmpty(v.FormaDePagamento)).ToArray());
                ShowSucessfullMessage();
                Close();
            }
            catch (Exception exception)
            {
                // The window stays open with the user's edits, so OK can be pressed again.
                ShowMessageError(exception);
            }
        }
    }
}
