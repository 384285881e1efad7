/*
 * Undoes the reconciliation of the statement processings selected in the grid on a background
 * worker with progress reporting. It also reloads the lines grid whenever the focused processing
 * row changes.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using System;
using DevExpress.XtraGrid.Columns;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using System.Windows.Forms;
using MeldeVel.Infra.Arquivos;
using MeldeVel.UI.ConciliacaoBancaria.Configuracoes;
using System.Linq;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Comum.ListaDeSelecao;
using MeldeVel.Infra.Tipos;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
namespace MeldeVel.UI.ConciliacaoBancaria.Processamentos
{
    public partial class ExtratoBancarioProcessamentoForm : Obberel.UI.Form
    {
        private void btnDesfazer_Click(object sender, EventArgs e)
        {
            // When validation fails, the handler returns before any progress worker is set up.
            if (!ValidarDesfazerProcessamento())
            {
                return;
            }

            backgRoundWorker1 = this.InicializarProgress("Desfazendo conciliação...", backgRoundWorker1_ProgressChanged, backgRoundWorker1_RunWorkerCompleted, out var process, out var processReturnBackGround);

            Exception excessao = null;
            // The selection is copied into a list on the UI thread, so the worker body reads this
            // list rather than the grid.
            var extratoProcessamentoSelecionados = PopulaGridProcessamento.GetSelecionados().ToList();

            processReturnBackGround.DoWork += (workSender, workEvent) =>
            {
                try
                {
                    // Each progress callback from the service (position, total, message) is passed
                    // straight to the progress worker's StepProgress.
                    _servicoDeProcessamentoDeExtrato.DesfazerReconciliacao(extratoProcessamentoSelecionados, (posicao, total, msg) => processReturnBackGround.StepProgress(posicao, total, msg));
                    this.ShowSucessfullMessage("Operação realizada com sucesso.");
                }
                catch (Exception val)
                {
                    excessao = val;
                    // BeginInvoke posts the error display to the UI thread, since this catch runs
                    // on the worker thread.
                    BeginInvoke(new Action(() => ShowMessageError(val, false)));
                }
            };
        }

        private void viewProcessamento_FocusedRowChanged(object s, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                // A failure while reloading the lines is shown to the user instead of leaving the
                // event handler.
                PreencheGridExtratoProcessamentoLinha(viewProcessamento, viewProcessamentoLinhas);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }
    }
}
