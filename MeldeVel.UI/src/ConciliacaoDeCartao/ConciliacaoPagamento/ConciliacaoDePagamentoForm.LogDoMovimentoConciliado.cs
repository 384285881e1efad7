/*
 * Shows the change log for the reconciled card movement focused in the grid: it looks up that
 * movement's receipt in _todosComprovanteDeCartaoDoSap by its receipt line id and opens a
 * ComprovanteLogsForm for it.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoVenda;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoPagamento
{
    public partial class ConciliacaoDePagamentoForm : Obberel.UI.Form
    {

        private void VisualizarLogMovimentoConciliado_Click(object sender, EventArgs e)
        {
            var movimentoSelecionado = ViewMovimentoConciliado.GetRow(ViewMovimentoConciliado.FocusedRowHandle) as MovimentoDeCartao;
            // GetRow yields null when no row is focused, and the cast yields null for other row
            // types, so the click does nothing.
            if (movimentoSelecionado == null) return;

            var comprovanteSelecionado = _todosComprovanteDeCartaoDoSap.ObterPor(movimentoSelecionado.ComprovanteDeCartaoLinhaId);
            // If no receipt matches the line id, the click ends silently.
            if (comprovanteSelecionado == null) return;

            ComprovanteLogsForm comprovanteLog = this.Resolve<ComprovanteLogsForm>(new KeyValuePair<string, object>("comprovanteSelecionado", comprovanteSelecionado));
            // Modal with this form as owner; the method waits until the log window closes.
            comprovanteLog.ShowDialog(this);
        }

    }
}
