/*
 * Generates accounts receivable from the acquirer-statement movements selected on the
 * sale-reconciliation form, and saves notes on imported file lines or card movements. Generation
 * goes through several steps in order: a permission check, validation by the card-movement
 * service, a confirmation dialog, and processing. Progress is reported through AtualizarProgresso,
 * which the processing service also receives as a callback. Both note handlers open the note
 * dialog, collect the selected rows, call their service and refresh the affected grids. Exceptions
 * are shown through ShowMessageError rather than rethrown.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Infra.Tipos.Extensoes;

using MeldeVel.UI.ConciliacaoDeCartao.Extensoes;
using Microsoft.Extensions.DependencyInjection;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using Ninject;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;

namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoVenda
{
    public partial class ConciliacaoDeVendaForm : Obberel.UI.Form
    {
        /// <summary>
        /// Uses nested try blocks. The inner try blocks isolate validation, processing and
        /// refiltering. The middle catch shows any exception thrown directly in the body, including
        /// the two "nothing found" exceptions.
        /// </summary>
        private void cmdGerarContaReceber_Click(object sender, EventArgs e)
        {
            // The finally restores the button, hides the label and resets the cursor on every
            // exit, including the early returns after the dialog.
            try
            {
                try
                {
                    // Any exception from the permission check lands in the catch at the end of the
                    // method, so nothing else runs.
                    _permissao.TemPermisssao(MeldeVel.Dominio.AutorizacoesDeUsuario.Seguranca.ConciliacaoDeVendasGerarContaReceber, (TipoDePermissaoEnum)2, true);
                    var movimentosDeExtratoDaAdquirente = ObterExtratosDaAdquirenteSelecionados();
                    if (!movimentosDeExtratoDaAdquirente.Any())
                    {
                        throw new Exception("Não foi selecionado nenhum extrato disponível para gerar contas a receber!");
                    }

                    var codigoFilial = filialCombo.ObterCodigoGenerico<int>(0);

                    lblMsgProcessamento.Text = string.Empty;
                    lblMsgProcessamento.Visible = true;

                    Cursor.Current = Cursors.WaitCursor;


                    // Starts empty, so a validation exception caught below leaves it empty. The
                    // check that follows then throws again, and the user sees two error messages.
                    List<MovimentoDeCartao> listMovimentoDeCartao = new List<MovimentoDeCartao>();

                    try
                    {
                        if (movimentosDeExtratoDaAdquirente.Any())
                        {
                            AtualizarProgresso("[BankPlus] Realizando a validação dos comprovantes do extrato da adquirente ...");

                            listMovimentoDeCartao = _servicoDeMovimentoDeCartao.ValidaGeracaoAutomaticaContasReceberDeVenda(movimentosDeExtratoDaAdquirente.ToList(), codigoFilial);

                        }
                    }
                    catch (Exception ex)
                    {
                        ShowMessageError(ex);
                    }

                    if (!listMovimentoDeCartao.Any())
                    {
                        throw new Exception("Nenhum movimento de extrato da foi encontrato para geração de Contas a receber");
                    }

                    // The confirmation form is built with named arguments: the validated
                    // movements, the reconciliation type and the process type.
                    var confirmacaoDeContasReceberForm = this.Resolve<ConfirmacaoDeContasReceberForm>(
                         new KeyValuePair<string, object>("movimentos", listMovimentoDeCartao),
                         new KeyValuePair<string, object>("tipoConciliacao", "Venda"),
                         new KeyValuePair<string, object>("tipoProcesso", "Contas a Receber")
                         );

                    var result = confirmacaoDeContasReceberForm.ShowDialog(this);

                    // A cancelled dialog returns here, and the finally still restores the
                    // controls.
                    if (result != DialogResult.OK)
                        return;

                    if (!listMovimentoDeCartao.Any())
                        return;

                    // Processing receives the list returned by Copy, not the instance passed to
                    // the confirmation form.
                    var listaMovimentosCartao = listMovimentoDeCartao.Copy();
                   
                    try
                    {
                        DateTime horaInicial = DateTime.Now;
                        // Hides the button so it can't be clicked again while the synchronous
                        // processing runs on the UI thread.
                        cmdGerarContaReceber.Visible = false;
                        lblMsgProcessamento.Text = "Aguarde a geração dos contas a Receber!!!!!";
                        lblMsgProcessamento.Visible = true;
                        // Repaints the label before the blocking service call.
                        Application.DoEvents();

                        _servicoDeMovimentoDeCartao.ProcessarGeracaoDeContasReceberDeVenda(listaMovimentosCartao, AtualizarProgresso);

                        DateTime horaFinal = DateTime.Now;
                        TimeSpan duracao = horaFinal - horaInicial;

                        // The duration format prints days, hours, minutes and seconds. For
                        // example, 1 hour 2 minutes 3 seconds prints as 00.01:02:03.
                        var mensagemStatusBar = $@"Geração de Contas a Receber de Venda de cartão, Inicio [{horaInicial}], termino [{horaFinal}], tempo gasto [{duracao.ToString(@"dd\.hh\:mm\:ss")}]";

                        ApplicationSAP.GetInstance().StatusBar(mensagemStatusBar, BoMessageTime.SuccessShortTime);

                    }
                    catch (Exception ex)
                    {
                        ShowMessageError(ex);
                    }

                    // Runs even when processing failed, because the previous catch swallows that
                    // error, so the grid is always refreshed after a confirmed run.
                    try
                    {
                        AtualizarProgresso("[BankPlus] Aplicando os filtros novamente ...");
                        AplicarFiltroDeMovimentoDeCartao();
                    }
                    catch (Exception ex)
                    {
                        ShowMessageError(ex);
                    }
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex);
                }
            }
            finally
            {
                cmdGerarContaReceber.Visible = true;
                lblMsgProcessamento.Visible = false;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Used both directly and as the service's progress callback. The label gets the message
        /// prefixed with "Aguarde...", and the status bar gets the raw message. DoEvents lets the
        /// window repaint during long work on the UI thread.
        /// </summary>
        private void AtualizarProgresso(string mensagemProgresso)
        {
            lblMsgProcessamento.Text = "Aguarde..." + mensagemProgresso;

            ApplicationSAP.GetInstance().StatusBar(mensagemProgresso, BoMessageTime.SuccessShortTime);

            Application.DoEvents();
        }

        /// <summary>
        /// Saves one note on every selected imported file line. The note dialog opens before the
        /// selection is checked, so an empty selection is reported only after the note is entered.
        /// </summary>
        private void btObservacao_Click(object sender, System.EventArgs e)
        {
            try
            {
                var form = this.Resolve<ObservacaoConciliacaoCartaoForm>();

                if (form.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    return;

             

                var arquivosSelecionados = ObterTodosOsMovimentosDeCartaoLinhaSelecionados();
                if (!arquivosSelecionados.Any())
                    throw new Exception("Nenhum Registro Selecionado!");

                _servicoDeImportacaoDeMovimentoDeCartao.SalvarObservacaoMovimentoDeCartao(arquivosSelecionados, form.Observacao);

               

                // Reloads the open-sales grids so the saved note appears.
                PreencheGridVendasAbertos(ViewArquivos, ViewArquivoLinhas);

                
            }
            catch (System.Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private List<ImportacaoDeMovimentoDeCartaoLinha> ObterTodosOsMovimentosDeCartaoLinhaSelecionados()
        {
            return ViewArquivoLinhas.GetRowsSelected<ImportacaoDeMovimentoDeCartaoLinha>();
        }

        /// <summary>
        /// Saves one note on the selected card movements, gathered from both the reconciled view
        /// and the acquirer-statement view.
        /// </summary>
        private void btnObservacaoMovimento_Click(object sender, System.EventArgs e)
        {

            try
            {
                var form = this.Resolve<ObservacaoConciliacaoCartaoForm>();

                if (form.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    return;

                var movimentoCartaoParaAtualizarObservacao = ObterMovimentoCartaoParaAtualizarObservacao();
                if (!movimentoCartaoParaAtualizarObservacao.Any())
                    throw new Exception("Nenhum Movimento Selecionado!");

                _servicoDeMovimentoDeCartao.AtuazarObservacaoDosMovimentos(movimentoCartaoParaAtualizarObservacao, form.Observacao);

             
                // Refreshes the movement grids through the same filter used after receivable
                // generation.
                AplicarFiltroDeMovimentoDeCartao();
                

            }
            catch (System.Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Reconciled selections come first, then rows selected in the acquirer-statement grid. The
        /// result is empty only when both views have no selection.
        /// </summary>
        private List<MovimentoDeCartao> ObterMovimentoCartaoParaAtualizarObservacao()
        {
            var listaDeMovimentoDeCartao = new List<MovimentoDeCartao>();
            listaDeMovimentoDeCartao.AddRange(ObterMovimentosConciliadosSelecionados());
            listaDeMovimentoDeCartao.AddRange(ViewExtratoAdquirente.GetRowsSelected<MovimentoDeCartao>());
            return listaDeMovimentoDeCartao;
        }


        #region Components
        /// <summary>
        /// Releases the designer's component container only on explicit disposal, then lets the
        /// base form dispose its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
