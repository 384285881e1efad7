/*
 * Handles cell edits in the receivables grid: for the focused installment with a positive balance,
 * it sets the write-off date, has the service and a calculation step rework the installment from
 * the edited column, then redraws the grid and puts the form in update mode.
 */
using MeldeVel.Dominio.CobrancaBancaria.BaixarContasARebers;
using Obberel.UI;

namespace MeldeVel.UI.CobrancaEletronica.BaixarDeContasAReceber
{
    public partial class FormContaAReceber : Obberel.UI.Form
    {
        #region Chamadas de eventos

        private void GridView_CellValueChanged(object s, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) {

            var gridView = s as DevExpress.XtraGrid.Views.Grid.GridView;

            if (gridView == null)
                return;

            // A change in the row-selection checkbox column hides the summed document total.
            if (e.Column.FieldName == "DX$CheckboxSelectorColumn") {
                lblSumDocTotal.Visible = false;
            }

            var parcela = gridView?.GetFocusedRow() as BaixarContaAReceberParcela;
            if (parcela == null)
                return;

            // Installments with zero or negative balance stay unchanged.
            if (parcela.SaldoParcela <= 0)
                return;

            // Runs before _baixarContaAReceber.DataLancamento is read on the next line.
            PreencherPropriedadeBaixaContaAReceber();

            parcela.DataDaBaixa = _baixarContaAReceber.DataLancamento;

            _servicoDeBaixarContaAReceber.ObtemNovaParcelaPeloCampo(parcela, e.Column.FieldName);

            CalcularValoresparcelaCasoNecessario(parcela, e.Column.FieldName);

            gridView.RefreshData();
            AtualizarStatusFormulario(BoFormMode.Update);
        }

        #endregion

    }
}
