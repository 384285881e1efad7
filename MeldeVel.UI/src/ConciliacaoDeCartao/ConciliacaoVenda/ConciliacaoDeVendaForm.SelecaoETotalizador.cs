/*
 * Keeps a count-and-sum label in step with the rows selected in the acquirer statement grid. It
 * also reloads the open-sales grid when the focused row of the files grid changes. Both handlers
 * show any exception through ShowMessageError instead of letting it escape the grid event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using Obberel.UI;

namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoVenda
{
    public partial class ConciliacaoDeVendaForm : Form
    {
        private void ViewExtratoAdquirente_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                SomarTotalizador();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }
        private void SomarTotalizador()
        {
            // Above this many selected rows the sum is skipped and only the count is shown, so
            // huge selections are not looped over.
            var registroMinimoSelecionados = 5000;
            var tipoAjustes = new List<TipoDeMovimentoCartaoEnum>()
                           {TipoDeMovimentoCartaoEnum.Ajuste,
                            TipoDeMovimentoCartaoEnum.AjusteCredito,
                            TipoDeMovimentoCartaoEnum.AjusteDebito,
                            TipoDeMovimentoCartaoEnum.Chargeback};

            // For example, 5001 selected rows shows the "too many" text and returns, so the sum
            // and visibility logic below is not run.
            if (ViewExtratoAdquirente.SelectedRowsCount > registroMinimoSelecionados)
            {
                lblExtratoAdquirenteSelecionado.Visible = true;
                lblExtratoAdquirenteSelecionado.Text = $"Muitos Registros Selecionados: {ViewExtratoAdquirente.SelectedRowsCount}";
                return;
            }
            var collection = new List<MovimentoDeCartao>();
            for (var i = 0; i < ViewExtratoAdquirente.SelectedRowsCount; i++)
            {
                // Selected rows whose object is not a MovimentoDeCartao are skipped, so the
                // counted total can be lower than SelectedRowsCount.
                if (!(ViewExtratoAdquirente.GetRow(ViewExtratoAdquirente.GetSelectedRows()[i]) is MovimentoDeCartao item)) { continue; }
                collection.Add(item);
            }

            // Adjustment and chargeback types add ValorDoAjuste and every other type adds
            // ValorDaParcela; an empty collection sums to 0.
            var sumTotal = collection.Sum(x => tipoAjustes.Contains(x.TipoDeMovimentoEnum) ? x.ValorDoAjuste : x.ValorDaParcela);
            AtualizarLabelExtratoAdquirenteSelecionados(collection.Count(), sumTotal);
        }

        private void AtualizarLabelExtratoAdquirenteSelecionados(int totalDocSel, decimal sumTotal = 0)
        {
            // The label is hidden when no movement was counted, though its text is still updated.
            lblExtratoAdquirenteSelecionado.Visible = totalDocSel > 0;
            lblExtratoAdquirenteSelecionado.Text = $"Registros Selecionados: {totalDocSel} Total R$ :  {sumTotal:N2} ";
        }

        private void ViewArquivosFocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                var view = sender as GridView;
                // An invalid handle returns here; a null sender passes this check but fails the
                // type test below.
                if (view != null && !view.IsValidRowHandle(e.FocusedRowHandle)) { return; }
                if (!(view?.GetRow(e.FocusedRowHandle) is ImportacaoDeMovimentoDeCartao)) return;

                // Reloads from the form's own two views rather than from sender.
                PreencheGridVendasAbertos(ViewArquivos, ViewArquivoLinhas);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }
    }
}
