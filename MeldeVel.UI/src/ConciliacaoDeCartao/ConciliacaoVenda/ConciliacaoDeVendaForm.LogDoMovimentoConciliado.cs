/*
 * Opens a modal log window for the card movement focused in the reconciled-movements grid, found
 * through its SAP receipt.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.UI.ConciliacaoDeCartao;
using Obberel.UI;
using System;
using System.Collections.Generic;

namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoVenda
{
    public partial class ConciliacaoDeVendaForm : Obberel.UI.Form
    {
        private void VisualizarLogMovimentoConciliado_Click(object sender, EventArgs e)
        {
            // A null row or a row of another type makes the cast yield null, so the click does
            // nothing.
            var movimentoCartao = ViewMovimentoConciliado.GetRow(ViewMovimentoConciliado.FocusedRowHandle) as MovimentoDeCartao;
            if (movimentoCartao == null)
                return;

            var comprovanteDeCartao = _todosComprovanteDeCartaoDoSap.ObterPor(movimentoCartao.ComprovanteDeCartaoLinhaId);
            if (comprovanteDeCartao == null)
                return;

            // The receipt goes to the resolved form under the name comprovanteSelecionado, and
            // ShowDialog blocks until the window closes.
            var frm = this.Resolve<ComprovanteLogsForm>(new KeyValuePair<string, object>("comprovanteSelecionado", comprovanteDeCartao));
            frm.ShowDialog(this);
        }
    }
}
