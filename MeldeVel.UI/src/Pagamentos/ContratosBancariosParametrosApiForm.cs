/*
 * Edits a payment contract's API parameters in a grid bound to a working copy of the contract's
 * list. Incluir and Excluir add and remove rows in that copy. Only OK writes the copy back to the
 * contract, and it leaves out rows without a name, so closing any other way leaves the contract's
 * list as it was.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.UI.Pagamentos.Extensoes;
using static MeldeVel.UI.Comum.BotoesDeDialogo;

namespace MeldeVel.UI.Pagamentos
{
    /// <summary>
    /// The extra API parameters (name and value) of a payment contract: rows are added, edited and deleted in a
    /// grid; OK puts them back on the contract, which the contract screen saves.
    /// </summary>
    public class ContratosBancariosParametrosApiForm : Obberel.UI.Form
    {
        private readonly ContratoBancarioDePagamento _contratoBancarioDePagamento;
        private readonly BindingList<ContratoBancarioDePagamentoParametroApi> _parametros;
        private readonly Obberel.UI.DataGrid grdParametros = new Obberel.UI.DataGrid { Dock = DockStyle.Fill };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView viewParametros = new DevExpress.XtraGrid.Views.Grid.GridView();

        public ContratosBancariosParametrosApiForm(ContratoBancarioDePagamento contratoBancarioDePagamento)
        {
            _contratoBancarioDePagamento = contratoBancarioDePagamento;
            Text = "Parâmetros da API";
            Size = new System.Drawing.Size(500, 300);
            grdParametros.MainView = viewParametros;
            viewParametros.Columns.IncluirCampo(nameof(ContratoBancarioDePagamentoParametroApi.Nome), "Nome", true);
            viewParametros.Columns.IncluirCampo(nameof(ContratoBancarioDePagamentoParametroApi.Valor), "Valor", true);
            // ToList gives a new list, so rows added or removed here reach the contract only
            // through OK. A contract with no list starts with an empty grid.
            _parametros = new BindingList<ContratoBancarioDePagamentoParametroApi>(
                (contratoBancarioDePagamento.ParametrosApi ?? new List<ContratoBancarioDePagamentoParametroApi>()).ToList())
            { AllowNew = true, AllowRemove = true };
            grdParametros.DataSource = _parametros;
            // A new row carries the contract's code, so it stays tied to this contract when the
            // contract is saved.
            var cmdIncluir = Botao("Incluir", (s, e) => _parametros.Add(new ContratoBancarioDePagamentoParametroApi { ContratoCodigo = _contratoBancarioDePagamento.Codigo }));
            var cmdExcluir = Botao("Excluir", (s, e) =>
            {
                // Nothing is removed when no row is focused or the focused row is of another type.
                if (viewParametros.GetFocusedRow() is ContratoBancarioDePagamentoParametroApi parametro) _parametros.Remove(parametro);
            });
            Controls.Add(grdParametros);
            Controls.Add(this.BotoesOkCancelar(cmdOK_Click, cmdIncluir, cmdExcluir));
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Commits the value still being typed in a cell. Without it, the last edit would be
            // missing from the list read below.
            viewParametros.PostEditor();
            // Replaces the contract's whole list. A row whose name is empty or blank is dropped,
            // whatever its value.
            _contratoBancarioDePagamento.ParametrosApi = _parametros.Where(p => !string.IsNullOrWhiteSpace(p.Nome)).ToList();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
