/*
 * Registers the grid's selected score rows as partners through the credit score service, once a
 * convenio is chosen and the user confirms. The click handler collects the selected rows, fills
 * the selected convenio and asks for confirmation. It then runs the service call on a
 * BackgroundWorker behind a modal progress form, forwarding the service's progress callbacks to
 * the worker. A service exception is held in a local, reported after the form closes, and the grid
 * is refilled afterwards. Earlier errors go to the SAP status bar.
 */
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.Scores;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using Obberel.Framework;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace MeldeVel.UI.AdministracoesDeCredito.Scores
{
  public partial class FormAdministracaoDeCreditoScores : Obberel.UI.Form
  {
    private void cmdCadastrar_Click(object sender, EventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.Default;

        List<AdministracaoCreditoScore> scores = ObterScoresSelecionados();
        // An empty selection throws into the outer catch, so its message shows on the status bar
        // rather than in a dialog.
        if (scores == null || !scores.Any()) 
          throw new Exception("Para cadastrar um parceiro selecione uma ou mais linhas!");

        PreencherConvenioSelecionado();
        // Returns silently when no convenio is chosen or its code is zero.
        if (_convenioSelecionado == null || _convenioSelecionado?.Codigo == default(decimal)) return;

        // Any row that already has a partner code switches the prompt to a warning; for example,
        // three selected rows with one coded show the warning.
        var message = scores.Count(x => !string.IsNullOrEmpty(x.ParceiroCodigo)) > default(decimal) ?
          $"Parceiros já cadastrados não serão cadastrados novamente!\n deseja continuar mesmo assim?"
          : $"Cadastrar parceiro(s) da(s) linha(s) selecionada(s)?";

        if (MessageBox(message, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

        var worker = new BackgroundWorker();
        var formBarraDeProgresso = new FormBarraDeProgresso(worker, decimal.One.To<int>());
        worker.WorkerReportsProgress = true;
        worker.WorkerSupportsCancellation = true;

        // Set on the worker thread and read only after the modal form returns, because exceptions
        // thrown in DoWork do not reach this handler.
        Exception excessao = null;

        worker.DoWork += (workSender, workEvent) =>
        {
          try
          {
            _servicoDeAdministracaoDeCreditoScore.CadastarParceiroNoSap(
            scores,
            _convenioSelecionado,
            (total, progresso, mensagem) =>
            {
              worker.StepProgress(progresso, total, mensagem);
            });
          }
          catch (Exception error)
          {
            excessao = error;
          }
        };

        worker.RunWorkerAsync();
        // Modal, so the result check below runs only after the progress form closes.
        formBarraDeProgresso.ShowDialog(this);

        if (excessao != null)
          ShowMessageError(excessao);
        else
        {
          ShowSucessfullMessage("Operação realizada com sucesso.");
        }

        PreencherGrdScore();
      }
      catch (Exception error)
      {
        ApplicationSAP.GetInstance().StatusBar(error.Message);
      }
    }
    private List<AdministracaoCreditoScore> ObterScoresSelecionados()
    {
      List<AdministracaoCreditoScore> scores = new();
      for (int i = 0; i < viewAdministracoesScore.SelectedRowsCount; i++)
      {
        // Rows whose object is not an AdministracaoCreditoScore are skipped, so the list can be
        // shorter than the selection count.
        if (viewAdministracoesScore.GetRow(viewAdministracoesScore.GetSelectedRows()[i]) is not AdministracaoCreditoScore administracaoCreditoScore) continue;
        scores.Add(administracaoCreditoScore);
      }
      return scores;
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
