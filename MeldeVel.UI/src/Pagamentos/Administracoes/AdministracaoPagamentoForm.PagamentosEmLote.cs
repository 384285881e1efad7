/*
 * Turns the parcelas selected in the grid into payments in batches, one menu handler for each
 * payment kind: ordem de pagamento à disposição, boleto, transferência and tributo sem código de
 * barras. Each of the four handlers runs the same sequence: an insert-permission check, rounding
 * of the selected parcelas, a parameter dialog, a preview list built by _servicoDePagamento under
 * a waiting message, a confirmation dialog, and then generation on a BackgroundWorker behind a
 * modal progress form. Each handler ends by showing the parcelas the service did not generate and
 * reapplying the parcela search filter. A small helper adds payment-method entries to a ToolStrip
 * menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.OrdensDePagamentoADisposicao;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Administracoes.TributosSemCodigoDeBarras;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Infra.Arquivos;
using MeldeVel.Infra.Tipos;
using Obberel.UI;
using Obberel.UI.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraRichEdit;
using MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Transferencia;
using MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Boletos;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento;
using MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.OrdensDePagamentoADisposicao;
using MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.TributosSemCodigoDeBarras;
using System.Security.Policy;
using MeldeVel.Dominio.Pagamentos;
using MeldeVel.Dominio;
using Obberel.DI;
using DevExpress.XtraEditors.Repository;

namespace MeldeVel.UI.Pagamentos.Administracoes
{
    public partial class AdministracaoPagamentoForm : Obberel.UI.Form
    {
        /// <summary>
        /// Builds ordens de pagamento à disposição for the selected parcelas. Every early return
        /// leaves nothing generated: no selection, a cancelled parameter or confirmation dialog, or
        /// an empty preview list.
        /// </summary>
        private void MenuItemOrDemADisposicaoEmLote_Click(object sender, EventArgs e)
        {
            try
            {
                // The return value is not used, so this call can stop the flow only by throwing.
                // Any exception it raises reaches the outer catch and is shown as an error
                // message.
                _permissao.TemPermisssao(MeldeVel.Dominio.AutorizacoesDeUsuario.Seguranca.PagamentoAdmPagamentoPrevisaoAddOrdemPagDisp, TipoDePermissaoEnum.Insercao, geraExcessao: true);

                // The copy loop below fills a fresh list, so the list passed on is separate from
                // the one returned here. It still holds the same Parcela objects.
                List<Parcela> parcelasSelecionadas = ObtemParcelasSeleciondas();

                List<Parcela> parcelas = new List<Parcela>();

                foreach (Parcela parcela in parcelasSelecionadas)
                {
                    // Parcela is a reference type, since assigning a property through a foreach
                    // variable would not compile for a struct. The rounded total is therefore
                    // written back onto the selected object itself. decimal.Round with two places
                    // uses banker's rounding, so 10.125 becomes 10.12 and 10.135 becomes 10.14.
                    parcela.TotalDoPagamento = decimal.Round(parcela.TotalDoPagamento, 2);
                    parcelas.Add(parcela);
                }

                // With no selection the handler stops silently, before any dialog opens.
                if (parcelas.Count() == 0)
                    return;

                int filialSelecionada = ObterFilialSelecionadaNoFiltro();

                // These name/value pairs are handed to Resolve as the parameter dialog's inputs.
                // Here the suggested date goes in as the editor's raw DateTime, even when unset;
                // the boleto handler passes null in that case.
                var paramsOp = new List<KeyValuePair<String, Object>>
                {
                    new KeyValuePair<string, object>("listaDeParcelas",  parcelas),
                    new KeyValuePair<string, object>("dataPagamentoSugestao",  dataPagamentoSugestaoEdit.DateTime),
                    new KeyValuePair<string, object>("projeto",    projetoEdit.Text),
                    new KeyValuePair<string, object>("filialSelecionada",    filialSelecionada)
                };

                var opADisposicaoEmLoteForm = this.Resolve<ParametrosParaOpADisposicaoEmLoteForm>(paramsOp.ToArray());
                // Any result other than OK, including closing the window, cancels the whole batch.
                if (!(opADisposicaoEmLoteForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK))
                    return;

                // The payment settings the user chose are read from the dialog only after it
                // returned OK. They feed both the preview and nothing else here.
                ParametroDaOrdemDePagamentoADisposicao parametroDaOrdemDePagamentoADisposicao = opADisposicaoEmLoteForm.ParametroDaOrdemDePagamentoADisposicao;

                // Starts empty so that, if the preview call throws inside the lambda, the error is
                // shown there and this local keeps an empty list.
                var listaDePrevisaoDePagamento = new List<Boleto>();
                WaitingStatusHelper.WaintigFor(() =>
                {
                    try
                    {
                        listaDePrevisaoDePagamento = _servicoDePagamento.ObterListaDePrevisaoPorOrdemDePagamentoADisposicaoEmLote(parcelas, parametroDaOrdemDePagamentoADisposicao);
                    }
                    catch (Exception exception)
                    {
                        this.ShowMessageError(exception);
                    }
                }, "[MeldeVel] Preparando as parcelas selecionadas para as Ordens de Pagamento ...");

                // Reached both when the service returned no previews and when it failed, so no
                // confirmation dialog appears in either case.
                if (!listaDePrevisaoDePagamento.Any())
                    return;

                // The confirmation form gets the same list instance that is later passed to the
                // generation call.
                var confirmacaoDeOpADisposicaoEmLoteForm = this.Resolve<ConfirmacaoDeOpADisposicaoEmLoteForm>(
                            new KeyValuePair<string, object>("listaDePrevisao", listaDePrevisaoDePagamento)
                        );

                if (!(confirmacaoDeOpADisposicaoEmLoteForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK))
                    return;

                // Count is read again after the confirmation dialog closed, on the list that
                // dialog received.
                if (listaDePrevisaoDePagamento.Count == 0)
                    return;

                // Generation runs on a BackgroundWorker, with progress measured in preview items:
                // for 5 previews the bar goes from 0 to 5.
                var worker = new BackgroundWorker();
                var tamanhoMaximo = listaDePrevisaoDePagamento.Count;
                var formBarraDeProgresso = new FormBarraDeProgresso(worker, tamanhoMaximo);
                worker.WorkerReportsProgress = true;
                // Stays empty if the generation call throws, so in that case no "not generated"
                // form is shown afterwards.
                var listaParcelaNaoGerada = new List<Parcela>();

                // DoWork runs off the UI thread. The lambda writes the service's result into the
                // captured local listaParcelaNaoGerada, which the UI thread reads after the
                // progress dialog closes.
                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        var msgExibida = "[MeldeVel] Realizando as Ordens de Pagamento selecionadas ...";
                        worker.StepProgress(0, tamanhoMaximo, msgExibida);
                        // The callback passes the service's progress value straight through
                        // against tamanhoMaximo. The returned list holds the parcelas the service
                        // reports as not generated.
                        listaParcelaNaoGerada = _servicoDePagamento.GeraOrdemDePagamentoADisposicaoEmLote(
                            listaDePrevisaoDePagamento,
                            (progresso) => worker.StepProgress(progresso, tamanhoMaximo, msgExibida));
                        // After generation the bar is set to full and relabelled for the filter
                        // refresh that follows the dialog.
                        worker.StepProgress(tamanhoMaximo, tamanhoMaximo, "[MeldeVel] Aplicando os filtros de parcelas novamente...");
                    }
                    catch (Exception exception)
                    {
                        this.ShowMessageError(exception);
                    }
                };

                worker.RunWorkerAsync();
                // ShowDialog blocks this handler until the progress form closes, which keeps the
                // next steps from reading listaParcelaNaoGerada before the worker's result is
                // used.
                formBarraDeProgresso.ShowDialog(this);

                MostraParcelasNaoGeradasCasoNecessario(listaParcelaNaoGerada);

                // The grid is refiltered even when some parcelas failed, so it reflects what the
                // batch changed.
                AplicarFiltroDeBuscaDeParcelas();
            }
            catch (Exception exception)
            {
                // Catches the permission check, the dialogs and the steps after the progress form.
                // Failures inside the two lambdas are shown there and do not reach this catch.
                this.ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Saves the chosen suggestion date into DataDePagamentoSugestao before opening the
        /// button's context menu, so the date is already stored when a menu item is clicked.
        /// </summary>
        private void PrevisaoDePagamentoButton_Click(object sender, EventArgs e)
        {
            DataDePagamentoSugestao = dataPagamentoSugestaoEdit.DateTime;
            // The menu opens at the mouse position and unfolds above and to the left of it.
            previsaoDePagamentoButton.ContextMenuStrip.Show(Cursor.Position, ToolStripDropDownDirection.AboveLeft);
        }

        /// <summary>
        /// Boleto variant of the batch flow. It differs from the ordem de pagamento handler in its
        /// permission, its service calls, the nullable suggested date and the extra parameter given
        /// to the confirmation form.
        /// </summary>
        private void MenuItemBoletoEmLote_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(MeldeVel.Dominio.AutorizacoesDeUsuario.Seguranca.PagamentoAdmPagamentoPrevisaoAddBarraL, TipoDePermissaoEnum.Insercao, geraExcessao: true);

                List<Parcela> parcelasSelecionadas = ObtemParcelasSeleciondas();

                List<Parcela> parcelas = new List<Parcela>();

                foreach (Parcela parcela in parcelasSelecionadas)
                {
                    parcela.TotalDoPagamento = decimal.Round(parcela.TotalDoPagamento, 2);
                    parcelas.Add(parcela);
                }

                if (parcelas.Count() == 0)
                    return;

                int filialSelecionada = ObterFilialSelecionadaNoFiltro();

                // An editor with no date reports DateTime.MinValue. That case becomes null, so the
                // parameter dialog gets "no suggestion" instead of year 1; any other value keeps
                // only its date part.
                DateTime? dataPagamentoSugestao = null;
                if (dataPagamentoSugestaoEdit.DateTime.Date != DateTime.MinValue)
                    dataPagamentoSugestao = dataPagamentoSugestaoEdit.DateTime.Date;

                var paramsOp = new List<KeyValuePair<String, Object>>
                {
                    new KeyValuePair<string, object>("listaDeParcelas",  parcelas),
                    new KeyValuePair<string, object>("projeto",    projetoEdit.Text),
                    new KeyValuePair<string, object>("filialSelecionada",    filialSelecionada),
                    new KeyValuePair<string, object>("dataPagamentoSugestao",    dataPagamentoSugestao),
                };

                var parametrosParaBoletoEmLoteForm = this.Resolve<ParametrosParaBoletoEmLoteForm>(paramsOp.ToArray());
                if (!(parametrosParaBoletoEmLoteForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK))
                    return;

                ParametroParaBoletoEmLote parametroParaBoletoEmLote = parametrosParaBoletoEmLoteForm.ParametroParaBoletoEmLote;

                var listaDePrevisaoDePagamento = new List<Boleto>();

                WaitingStatusHelper.WaintigFor(() =>
                {
                    try
                    {
                        listaDePrevisaoDePagamento = _servicoDePagamento.ObterListaDePrevisaoPorBoletoEmLote(parcelas, parametroParaBoletoEmLote);
                    }
                    catch (Exception exception)
                    {
                        this.ShowMessageError(exception);
                    }
                }, "[MeldeVel] Preparando as parcelas selecionadas para os Documentos com Código de Barras ...");

                if (!listaDePrevisaoDePagamento.Any())
                    return;

                // Besides the preview list, the confirmation form also receives the chosen boleto
                // parameters.
                var confirmaBoletoEmLoteForm = this.Resolve<ConfirmaBoletoEmLoteForm>(
                            new KeyValuePair<string, object>("listaDePrevisao", listaDePrevisaoDePagamento),
                            new KeyValuePair<string, object>("parametroParaBoletoEmLote", parametroParaBoletoEmLote)
                            );

                if (!(confirmaBoletoEmLoteForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK))
                    return;

                if (listaDePrevisaoDePagamento.Count == 0)
                    return;

                var worker = new BackgroundWorker();
                var tamanhoMaximo = listaDePrevisaoDePagamento.Count;
                var formBarraDeProgresso = new FormBarraDeProgresso(worker, tamanhoMaximo);
                worker.WorkerReportsProgress = true;
                var listaParcelaNaoGerada = new List<Parcela>();

                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        var msgExibida = "[MeldeVel] Realizando a geração dos boletos selecionadas ...";
                        worker.StepProgress(0, tamanhoMaximo, msgExibida);
                        // The service returns the parcelas it could not turn into boletos; they
                        // are shown after the progress dialog closes.
                        listaParcelaNaoGerada = _servicoDePagamento.GeraBoletoEmLote(
                            listaDePrevisaoDePagamento,
                            (progresso) => worker.StepProgress(progresso, tamanhoMaximo, msgExibida));
                        worker.StepProgress(tamanhoMaximo, tamanhoMaximo, "[MeldeVel] Aplicando os filtros de parcelas novamente...");
                    }
                    catch (Exception exception)
                    {
                        this.ShowMessageError(exception);
                    }
                };

                worker.RunWorkerAsync();
                formBarraDeProgresso.ShowDialog(this);

                // An empty result skips the extra form entirely.
                MostraParcelasNaoGeradasCasoNecessario(listaParcelaNaoGerada);


                AplicarFiltroDeBuscaDeParcelas();
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Transferência variant of the batch flow, the same sequence with the transfer parameter
        /// dialog, preview and generation calls.
        /// </summary>
        private void MenuItemTransferenciaEmLote_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the transfer-specific insert permission; a throw ends the handler in its
                // outer catch.
                _permissao.TemPermisssao(MeldeVel.Dominio.AutorizacoesDeUsuario.Seguranca.PagamentoAdmPagamentoPrevisaoAddTransL, TipoDePermissaoEnum.Insercao, geraExcessao: true);

                List<Parcela> parcelasSelecionadas = ObtemParcelasSeleciondas();

                List<Parcela> parcelas = new List<Parcela>();

                foreach (Parcela parcela in parcelasSelecionadas)
                {
                    parcela.TotalDoPagamento = decimal.Round(parcela.TotalDoPagamento, 2);
                    parcelas.Add(parcela);
                }

                if (parcelas.Count() == 0)
                    return;

                int filialSelecionada = ObterFilialSelecionadaNoFiltro();

                var paramsOp = new List<KeyValuePair<String, Object>>
                {
                    new KeyValuePair<string, object>("listaDeParcelas",  parcelas),
                    new KeyValuePair<string, object>("dataPagamentoSugestao",  dataPagamentoSugestaoEdit.DateTime),
                    new KeyValuePair<string, object>("projeto",    projetoEdit.Text),
                    new KeyValuePair<string, object>("filialSelecionada",    filialSelecionada)
                };

                var transferenciaEmLoteForm = this.Resolve<ParametrosParaTransferenciaEmLoteForm>(paramsOp.ToArray());
                if (!(transferenciaEmLoteForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK))
                    return;

                ParametroDaTransferenciaEmLote parametroDaTransferenciaEmLote = transferenciaEmLoteForm.ParametroDaTransferenciaEmLote;

                var listaDePrevisaoDePagamento = new List<Boleto>();

                WaitingStatusHelper.WaintigFor(() =>
                {
                    try
                    {
                        listaDePrevisaoDePagamento = _servicoDePagamento.ObterListaDePrevisaoPorTransferenciaEmLote(parcelas, parametroDaTransferenciaEmLote);
                    }
                    catch (Exception exception)
                    {
                        this.ShowMessageError(exception);
                    }
                }, "[MeldeVel] Preparando as parcelas selecionadas para as transferências ...");

                if (!listaDePrevisaoDePagamento.Any())
                    return;

                // The transfer confirmation form receives the chosen transfer parameters along
                // with the previews.
                var confirmaBoletoEmLoteForm = this.Resolve<ConfirmacaoDeTransferenciaEmLoteForm>(
                            new KeyValuePair<string, object>("listaDePrevisao", listaDePrevisaoDePagamento),
                            new KeyValuePair<string, object>("parametroDaTransferenciaEmLote", parametroDaTransferenciaEmLote)
                            );

                if (!(confirmaBoletoEmLoteForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK))
                    return;

                if (listaDePrevisaoDePagamento.Count == 0)
                    return;

                var worker = new BackgroundWorker();
                var tamanhoMaximo = listaDePrevisaoDePagamento.Count;
                var formBarraDeProgresso = new FormBarraDeProgresso(worker, tamanhoMaximo);
                worker.WorkerReportsProgress = true;
                var listaParcelasNaoGeradas = new List<Parcela>();

                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        var msgExibida = "[MeldeVel] Realizando as transferêcias selecionadas ...";
                        worker.StepProgress(0, tamanhoMaximo, msgExibida);
                        // Progress values from the service are forwarded against the preview
                        // count, as in the other handlers.
                        listaParcelasNaoGeradas = _servicoDePagamento.GeraTransferenciaEmLote(
                            listaDePrevisaoDePagamento,
                            progresso => worker.StepProgress(progresso, tamanhoMaximo, msgExibida)
                        );
                        worker.StepProgress(tamanhoMaximo, tamanhoMaximo, "[MeldeVel] Aplicando os filtros de parcelas novamente...");
                    }
                    catch (Exception exception)
                    {
                        this.ShowMessageError(exception);
                    }
                };

                worker.RunWorkerAsync();
                formBarraDeProgresso.ShowDialog(this);

                MostraParcelasNaoGeradasCasoNecessario(listaParcelasNaoGeradas);

                AplicarFiltroDeBuscaDeParcelas();
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Tributo sem código de barras variant. It is the only handler that drops some selected
        /// parcelas before anything else.
        /// </summary>
        private void menuItemTributosSemCodigoDeBarrasEmLote_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(MeldeVel.Dominio.AutorizacoesDeUsuario.Seguranca.PagamentoAdmPagamentoPrevisaoAddDarfSb, TipoDePermissaoEnum.Insercao, geraExcessao: true);

                // Parcelas whose document type is FolhaDePagamento are excluded. If every selected
                // parcela has that type, the list ends up empty and the handler returns without a
                // dialog.
                var parcelasSelecionadas = ObtemParcelasSeleciondas()
                    .Where(c => c.TipoDeDocumento != TiposDeDocumentosDaParcelaEnum.FolhaDePagamento);

                List<Parcela> parcelas = new List<Parcela>();

                foreach (Parcela parcela in parcelasSelecionadas)
                {
                    // Where is lazy, so the filter and this rounding both happen during this
                    // single loop.
                    parcela.TotalDoPagamento = decimal.Round(parcela.TotalDoPagamento, 2);
                    parcelas.Add(parcela);
                }

                if (parcelas.Count() == 0)
                    return;

                int filialSelecionada = ObterFilialSelecionadaNoFiltro();

                var paramsOp = new List<KeyValuePair<String, Object>>
                {
                    new KeyValuePair<string, object>("listaDeParcelas",  parcelas),
                    new KeyValuePair<string, object>("dataPagamentoSugestao",  dataPagamentoSugestaoEdit.DateTime),
                    new KeyValuePair<string, object>("projeto",    projetoEdit.Text),
                    new KeyValuePair<string, object>("filialSelecionada",    filialSelecionada)
                };

                // The parameter dialog sees only the filtered parcelas, not the whole selection.
                var parametrosTributosSemBarrasEmLoteForm = this.Resolve<ParametrosTributoSemBarrasEmLoteForm>(paramsOp.ToArray());
                if (!(parametrosTributosSemBarrasEmLoteForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK))
                    return;

                ParametroDaTributoSemCodigoDeBarraEmLote parametroTributosSemCodigoDeBarraEmLote = parametrosTributosSemBarrasEmLoteForm.ParametroDoTributosSemCodigoDeBarraEmLote;

                var listaDePrevisaoDePagamento = new List<Boleto>();

                WaitingStatusHelper.WaintigFor(() =>
                {
                    try
                    {
                        listaDePrevisaoDePagamento = _servicoDePagamento.ObterListaDePrevisaoPorTributosSemCodigoDeBarrasEmLote(parcelas, parametroTributosSemCodigoDeBarraEmLote);
                    }
                    catch (Exception exception)
                    {
                        this.ShowMessageError(exception);
                    }
                }, "[MeldeVel] Preparando as parcelas selecionadas para as Darfs ...");

                if (!listaDePrevisaoDePagamento.Any())
                    return;

                // The chosen tributo parameters go to the confirmation form under their own key,
                // next to the previews.
                var confirmarTributoSemBarrasEmLoteForm = this.Resolve<ConfirmarTributoSemBarrasEmLoteForm>(
                            new KeyValuePair<string, object>("listaDePrevisao", listaDePrevisaoDePagamento),
                            new KeyValuePair<string, object>("parametroDeTributoSemCodigodeBarraEmLote", parametroTributosSemCodigoDeBarraEmLote)
                            );

                if (!(confirmarTributoSemBarrasEmLoteForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK))
                    return;

                if (listaDePrevisaoDePagamento.Count == 0)
                    return;

                var worker = new BackgroundWorker();
                var tamanhoMaximo = listaDePrevisaoDePagamento.Count;
                var formBarraDeProgresso = new FormBarraDeProgresso(worker, tamanhoMaximo);
                worker.WorkerReportsProgress = true;
                var listaParcelasNaoGeradas = new List<Parcela>();

                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        var msgExibida = "[MeldeVel] Gerando os Tributos selecionados ...";
                        worker.StepProgress(0, tamanhoMaximo, msgExibida);
                        // Returns the parcelas for which no tributo was generated.
                        listaParcelasNaoGeradas = _servicoDePagamento.GeraTributosSemCodigoDeBarrasEmEmLote(
                            listaDePrevisaoDePagamento,
                            (progresso) => worker.StepProgress(progresso, tamanhoMaximo, msgExibida));
                        worker.StepProgress(tamanhoMaximo, tamanhoMaximo, "[MeldeVel] Aplicando os filtros de parcelas novamente...");
                    }
                    catch (Exception exception)
                    {
                        this.ShowMessageError(exception);
                    }
                };

                worker.RunWorkerAsync();
                formBarraDeProgresso.ShowDialog(this);

                MostraParcelasNaoGeradasCasoNecessario(listaParcelasNaoGeradas);

                AplicarFiltroDeBuscaDeParcelas();
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Shared by all four batch handlers to report leftovers once the progress form has closed.
        /// </summary>
        private void MostraParcelasNaoGeradasCasoNecessario(List<Parcela> listaParcelaNaoGeradas)
        {
            // Shows the list modally, owned by this form, only when at least one parcela was left
            // out.
            if (listaParcelaNaoGeradas.Any())
                new ListaParcelasNaoGeradasForm(listaParcelaNaoGeradas).ShowDialog(this);
        }

        /// <summary>
        /// Adds one entry for a payment type to the given menu, using the type's description and
        /// image.
        /// </summary>
        private void IncluirMeioDePagamentoNoMenu(ToolStrip menuDeMeioDePagamento, ItemDeTipoDePagamento tipoDePrevisao)
        {
            // Every entry added here uses the same click handler, vincularMeioPagamentoMenu_Click.
            ToolStripItem menuMeioPagamento = menuDeMeioDePagamento.Items.Add(tipoDePrevisao.Descricao, tipoDePrevisao.Imagem, this.vincularMeioPagamentoMenu_Click);
            // The Tag holds the ItemDeTipoDePagamento itself, the only data attached to an entry
            // that tells it apart from the other entries.
            menuMeioPagamento.Tag = tipoDePrevisao;
        }
    }
}
