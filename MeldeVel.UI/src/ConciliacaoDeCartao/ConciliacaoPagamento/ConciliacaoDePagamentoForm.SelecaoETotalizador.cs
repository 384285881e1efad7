/*
 * Shows a running total for the rows selected in the acquirer statement grid, and refills the
 * open-sales grid when focus moves in the file grid. A selection change re-sums the selected card
 * movements into one label, but past 5000 selected rows it shows only the count. Both handlers
 * report exceptions through ShowMessageError instead of letting them propagate.
 */
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoPagamento;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoPagamento
{
    public partial class ConciliacaoDePagamentoForm : Obberel.UI.Form
    {
        private void ViewExtratoAdquirente_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            try
            {
                SomarTotalizador();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void SomarTotalizador()
        {
            const int maximoDeRegistros = 5000;
            // Movements of these types add ValorDoAjuste to the total, and all others add
            // ValorDaParcela. So a CHARGEBACK row counts its adjustment, not its installment
            // value.
            var tipoAjustes = new List<TipoDeMovimentoCartaoEnum> {
                TipoDeMovimentoCartaoEnum.CANCELAMENTO, TipoDeMovimentoCartaoEnum.CHARGEBACK,
                TipoDeMovimentoCartaoEnum.COMPENSACAO_DE_TARIFA_DE_CHARGEBACK,
                TipoDeMovimentoCartaoEnum.SUCESSO
            };
            // Over the cap, no rows are read or summed, and the label shows only the selected
            // count.
            if (ViewExtratoAdquirente.SelectedRowsCount > maximoDeRegistros)
            {
                lblExtratoAdquirenteSelecionado.Visible = true;
                lblExtratoAdquirenteSelecionado.Text = $"Muitos Registros Selecionados: {ViewExtratoAdquirente.SelectedRowsCount}";
            }
            else
            {
                var movimentos = new List<MovimentoDeCartao>();
                for (var i = 0; i < ViewExtratoAdquirente.SelectedRowsCount; i++)
                {
                    // Selected rows whose object is not a MovimentoDeCartao are skipped, so the
                    // count shown can be lower than SelectedRowsCount.
                    if (ViewExtratoAdquirente.GetRow(ViewExtratoAdquirente.GetSelectedRows()[i]) is not MovimentoDeCartao item) continue;
                    movimentos.Add(item);
                }
                var total = movimentos.Sum(x => tipoAjustes.Contains(x.TipoDeMovimentoEnum)
                        ? x.ValorDoAjuste
                        : x.ValorDaParcela);
                AtualizarLabelExtratoAdquirenteSelecionados(movimentos.Count(), total);
            }
        }

        private void AtualizarLabelExtratoAdquirenteSelecionados(int totalDocSel, decimal sumTotal = 0)
        {
            // With zero rows the label is hidden, though its text is still set with a total of
            // 0,00.
            lblExtratoAdquirenteSelecionado.Visible = totalDocSel > 0;
            lblExtratoAdquirenteSelecionado.Text = $@"Registros Selecionados: {totalDocSel} Total R$ :  {sumTotal:N2} ";
        }

        private void ViewArquivosFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                if (sender is GridView view && !view.IsValidRowHandle(e.FocusedRowHandle))
                    return;

                // Continues only for an import-record row; a sender that is not a GridView yields
                // null here and also returns.
                if ((sender as GridView)?.GetRow(e.FocusedRowHandle) is not ImportacaoDeMovimentoDeCartao grupo) return;
                PreencheGridVendasAbertos(ViewArquivos, ViewArquivoLinhas);

            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }
    }
}
