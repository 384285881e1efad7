/*
 * Runs the form's bulk actions on the selected billing slips and fills its filter combos. The send
 * menu sends slips by e-mail or WhatsApp. Other handlers register, query or alter slips online
 * through the billing service, from either docView or lanView. Every action handler follows one
 * sequence: check permission, require a selected company, reset the service's ChamadoPeloServico
 * flag, run the service call in a BackgroundWorker behind a modal progress form, then list
 * per-slip errors in FormBoletoExcecao or reload the grid and confirm success. Exceptions thrown
 * on the worker are kept in a captured local and rethrown on the UI thread, so the outer catch
 * reports them through ShowMessageError. Choosing a state in cboUf rebuilds the municipality
 * combo.
 */
namespace MeldeVel.UI.CobrancaEletronica.DocumentosImpressao
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using MeldeVel.UI.Properties;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Layout;
    using MeldeVel.Dominio.AutorizacoesDeUsuario;
    using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
    using MeldeVel.Dominio.CobrancaBancaria.Empresa;
    using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
    using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
    using MeldeVel.Dominio.CobrancaBancaria.WhatsApps;
    using MeldeVel.Dominio.Parceiros;
    using MeldeVel.Dominio.Sbo.Municipios;
    using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.Enums;
    using MeldeVel.Infra.Tipos.Extensoes;
    using MeldeVel.UI.Comum.BarrasDeProgesso;
    using MeldeVel.UI.CobrancaEletronica.BoletosBancarios;
    using MeldeVel.UI.CobrancaEletronica.WhatsApps;
    using Obberel.UI;
    using static MeldeVel.UI.Comum.BarrasDeProgesso.ExtensoesDaBarraDeProgresso;
    using static System.Enum;
    using static System.IntPtr;
    using static System.Windows.Forms.DialogResult;
    using static MeldeVel.Dominio.AutorizacoesDeUsuario.Seguranca;
    using static MeldeVel.Dominio.AutorizacoesDeUsuario.TipoDePermissaoEnum;
    using Form = Obberel.UI.Form;
    using ComboBox = Obberel.UI.ComboBox;

    public partial class FormImpressaoDeDocumento : Form
    {
        /// <summary>
        /// Shared handler for the send menu items, where the clicked item's Tag chooses the
        /// channel. A Tag equal to TemplateTipoEnvioEnum.Email as an int sends by e-mail. Any other
        /// value, including the 0 used when sender is not a ToolStripItem, sends by WhatsApp.
        /// </summary>
        private void EnvioMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Checked first and inside the try, so whatever it throws is shown by
                // ShowMessageError before any work starts, and the finally still restores the
                // cursor.
                _permissao.TemPermisssao(CentroImpressaoEnviar, Alterar);
                Cursor = Cursors.WaitCursor;

                var menu = sender as ToolStripItem;
                var tipoEnvio = menu?.Tag.To<int>() ?? 0;

                var enviarEmail = tipoEnvio == TemplateTipoEnvioEnum.Email.To<int>();
                var worker = new BackgroundWorker();
                var form = new FormBarraDeProgresso(worker, decimal.One.To<int>());
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;

                // Captured by the DoWork delegate below. An exception on the worker thread is
                // stored here instead of escaping the worker, so it can be rethrown on the UI
                // thread once the progress dialog returns.
                Exception excessao = null;

                // Checked before any work is queued, so a missing company ends the handler through
                // the catch with no progress dialog shown.
                if (_empresaLocalSelecionada == null)
                    throw new Exception(Resources.Mensagens_SelecioneaEmpresa);

                // Reset on the shared service object before every run started from this form.
                _servicoDeBoletoDeCobranca.ChamadoPeloServico = false;
                // Starts empty and is replaced only by the service's return value. If the service
                // throws, the list stays empty and only the stored exception is reported.
                var envioDeBoletosExcecao = new List<Dominio.CobrancaBancaria.Emails.BoletoExcecao>();

                if (enviarEmail)
                {
                    worker.DoWork += delegate (object workSender, DoWorkEventArgs workEvent)
                    {
                        try
                        {
                            // The selection is collected when the worker runs. The installment
                            // check box decides what is read from docView, and the same flag is
                            // passed on to the service.
                            var documentoOuParcelas = ObterDocumentoOuLancamentoContabilSelecionados(docView, showInstallmentChecked.Checked);
                            // The progress lambda passes each step, its message and the number of
                            // collected items to StepProgress on this worker.
                            envioDeBoletosExcecao = _servicoDeBoletoDeCobranca.EnviarBoletoPorEmail(
                                _empresaLocalSelecionada,
                                documentoOuParcelas,
                                ObterParametroCobranca(),
                                null,
                                showInstallmentChecked.Checked,
                                (progresso, mensagem) => worker.StepProgress(progresso, documentoOuParcelas.Count, mensagem),
                                null
                                );
                        }
                        catch (Exception ex)
                        {
                            excessao = ex;
                        }
                    };
                }
                else
                {
                    worker.DoWork += delegate (object workSender, DoWorkEventArgs workEvent)
                    {
                        try
                        {
                            var documentoOuParcelas = ObterDocumentoOuLancamentoContabilSelecionados(docView, showInstallmentChecked.Checked);
                            // Unlike the e-mail branch, this call also receives
                            // SeHouveParceirosComErrosTelefone, which shows partners without phone
                            // numbers and can cancel the send.
                            envioDeBoletosExcecao = _servicoDeBoletoDeCobranca.EnviarBoletoPorWhatsApp(
                                _empresaLocalSelecionada,
                                documentoOuParcelas,
                                ObterParametroCobranca(),
                                SeHouveParceirosComErrosTelefone,
                                showInstallmentChecked.Checked,
                                (progresso, mensagem) => worker.StepProgress(progresso, documentoOuParcelas.Count, mensagem),
                                null
                                );
                        }
                        catch (Exception ex)
                        {
                            excessao = ex;
                        }
                    };
                }

                worker.RunWorkerAsync();
                // ShowDialog blocks this handler while the progress form is open. The checks below
                // read envioDeBoletosExcecao and excessao as the DoWork delegate left them, so
                // they rely on the dialog returning only after the work has ended.
                form.ShowDialog(this);

                // Per-slip failures win here: they are listed and the grid is not reloaded, but a
                // stored worker exception is still rethrown at the end.
                if (envioDeBoletosExcecao.Any())
                {
                    var erroGeral = enviarEmail
                                        ? "Erros ocorridos no envio dos títulos por e-mail"
                                        : "Erros ocorridos no envio dos títulos por WhatsApp";

                    var exceptionForm = new FormBoletoExcecao(envioDeBoletosExcecao, erroGeral);
                    exceptionForm.ShowDialog(this);
                }
                else
                {
                    // Without per-slip errors the grid is reloaded keeping the selection. The
                    // success message appears only when nothing was thrown on the worker.
                    PreencherDocumentosEManterSelecionados();
                    if (excessao == null)
                        ShowSucessfullMessage(Resources.Mensagens_Operacaorealizadacomsucesso);
                }

                // Rethrown only after the error list or the refresh, so the outer catch displays
                // it last.
                if (excessao != null) throw excessao;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Callback given to the WhatsApp send. An empty ParceiroSemTelefones list returns at once
        /// and leaves Cancelar untouched. Otherwise the partners are listed, and any dialog result
        /// other than OK sets Cancelar on the args object, which is how the user's choice reaches
        /// the service.
        /// </summary>
        private void SeHouveParceirosComErrosTelefone(object arg1, EnviarWhatsAppArgs parceiroArq)
        {
            if (!parceiroArq.ParceiroSemTelefones.Any()) return;

            var formTelefone = new FormInformacaoTelefoneParceiro(parceiroArq.ParceiroSemTelefones);
            if (formTelefone.ShowDialog() != OK)
                parceiroArq.Cancelar = true;
        }

        private void PreencherComboUf()
        {
            // The empty first entry lets the state stay unset, and it is the entry selected at the
            // end.
            cboUf.ValidValues.Clear();
            cboUf.ValidValues.Add(string.Empty, string.Empty);

            // Both key and display text are the state code. Entries whose code is "EX" are left
            // out.
            _listaEstadosSbo
                .Where(c => c.Codigo != "EX")
                .ToList()
                .ForEach(estado => cboUf.ValidValues.Add(estado.Codigo, estado.Codigo));

            // Subscribed only after the entries are added. From then on, every change of state
            // reloads cboMunicipio through CboUf_SelectedValueChanged.
            cboUf.SelectedValueChanged += CboUf_SelectedValueChanged;
            cboUf.Select(string.Empty);
        }

        private void PreencherComboGrupoDeParceiros()
        {
            // Both partner-group combos get the same list: an empty entry first, then each group
            // keyed by Codigo and shown by Nome, with the empty entry selected.
            cboGrupoPn.ValidValues.Clear();
            cboGrupoPn.ValidValues.Add(string.Empty, string.Empty);

            _listaGrupoDeParceiros.ForEach(grupo => cboGrupoPn.ValidValues.Add(grupo.Codigo, grupo.Nome));
            cboGrupoPn.Select(string.Empty);

            cboGrupoPnLcm.ValidValues.Clear();
            cboGrupoPnLcm.ValidValues.Add(string.Empty, string.Empty);

            _listaGrupoDeParceiros.ForEach(grupo => cboGrupoPnLcm.ValidValues.Add(grupo.Codigo, grupo.Nome));
            cboGrupoPnLcm.Select(string.Empty);
        }

        private void CboUf_SelectedValueChanged(object sender, EventArgs e)
        {
            // Senders that are not the Obberel ComboBox are ignored. Otherwise the selected
            // value's text is the state code used to filter municipalities.
            if (!(sender is ComboBox combo)) return;
            PreencherComboMunicipios(combo.Selected.Value.ToString());
        }

        /// <summary>
        /// Rebuilds the municipality combo for one state. Only municipalities whose CodigoUf equals
        /// codigoUf by ordinal string equality are added, keyed by their code as text. For example,
        /// "SP" keeps only entries with CodigoUf "SP", and an empty code keeps only those whose
        /// CodigoUf is also empty.
        /// </summary>
        private void PreencherComboMunicipios(string codigoUf)
        {
            cboMunicipio.ValidValues.Clear();
            // The empty key, labelled "Não Definido", is always first and is the entry left
            // selected.
            cboMunicipio.ValidValues.Add(string.Empty, "Não Definido");
            _listaMunicipiosSbo
                .Where(c => c.CodigoUf == codigoUf)
                .ToList()
                .ForEach(m => cboMunicipio.ValidValues.Add(m.Codigo.ToString(), m.Nome));

            cboMunicipio.Select(string.Empty);
        }

        /// <summary>
        /// Attaches a Registrar/Consultar menu to cmdRegistrar, and a left click opens it at the
        /// mouse pointer. Cursor.Position is in screen coordinates, which
        /// ContextMenuStrip.Show(Point) expects. A right click also opens the menu, because it is
        /// the button's ContextMenuStrip.
        /// </summary>
        private void CriarMenuRegistrar()
        {
            ContextMenuStrip menu = new ContextMenuStrip();

            menu.Items.Add("Registrar", null, menuRegistrarApi_click);
            menu.Items.Add("Consultar", null, menuConsultarApi_click);
            cmdRegistrar.ContextMenuStrip = menu;

            cmdRegistrar.Click += ((sender, args) =>
                cmdRegistrar.ContextMenuStrip.Show(Cursor.Position)
            );
        }

        /// <summary>
        /// Applies an online alteration to the slips selected in docView. The kind of alteration is
        /// unboxed from the clicked menu item's Tag as EnumTipoAlteracaoCobrancaOnline; a Tag of
        /// another type makes the cast throw, and the catch reports it.
        /// </summary>
        private void AlteracaoDeCobrancaApi_CLick(object sender, EventArgs e)
        {
            EnumTipoAlteracaoCobrancaOnline tipoOperacao;
            try
            {
                _permissao.TemPermisssao(CentroImpressaoRegistrar, Alterar);
                Cursor = Cursors.WaitCursor;

                var worker = new BackgroundWorker();
                var form = new FormBarraDeProgresso(worker, decimal.One.To<int>());
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;

                Exception excessao = null;
                var control = (ToolStripMenuItem)sender;

                // Returning here still runs the finally, so the wait cursor is reset.
                if (control == null) return;

                tipoOperacao = (EnumTipoAlteracaoCobrancaOnline)control.Tag;

                if (_empresaLocalSelecionada == null)
                    throw new Exception("Selecione a Empresa");

                _servicoDeBoletoDeCobranca.ChamadoPeloServico = false;
                var envioDeBoletosExcecao = new List<Dominio.CobrancaBancaria.Emails.BoletoExcecao>();

                worker.DoWork += delegate (object workSender, DoWorkEventArgs workEvent)
                {
                    try
                    {
                        var documentoOuParcelas = ObterDocumentoOuLancamentoContabilSelecionados(docView,
                            showInstallmentChecked.Checked);
                        // Here the progress total comes from the service's callback, whereas the
                        // send handler uses the count of collected items.
                        envioDeBoletosExcecao = _servicoDeBoletoDeCobranca.AlteracaoCobrancaOnline(_servicoDeRetornoDeCobranca,
                            documentoOuParcelas,
                            tipoOperacao,
                            (total, progresso, mensagem) => worker.StepProgress(progresso, total, mensagem));
                    }
                    catch (Exception ex)
                    {
                        excessao = ex;
                    }
                };


                worker.RunWorkerAsync();
                form.ShowDialog(this);

                // A worker exception is rethrown before the error list is checked. When the
                // service throws, only the error message is shown, with no per-slip list and no
                // refresh.
                if (excessao != null) throw excessao;
                if (envioDeBoletosExcecao.Any())
                {
                    // The title embeds the operation's description: an operation described as X
                    // yields "Erros ocorridos no processo de [X] de cobrança online API".
                    var errosOnline = "Erros ocorridos no processo de [" + tipoOperacao.GetDescription() + "] de cobrança online API";

                    var exceptionForm = new FormBoletoExcecao(envioDeBoletosExcecao, errosOnline);
                    exceptionForm.ShowDialog();
                }
                else
                {
                    // Reloads through PreencherDocumentos rather than the variant that keeps the
                    // selection, which the register and query handlers use.
                    PreencherDocumentos();
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        //cobrança online registro / consulta
        private void menuConsultarApi_click(object sender, EventArgs e)
        {
            // Queries the online status of the slips selected in docView through the billing and
            // return services. It uses the same worker, rethrow and error-list order as the
            // alteration handler, and on success reloads the grid keeping the selection.
            try
            {
                _permissao.TemPermisssao(CentroImpressaoRegistrar, Alterar);
                Cursor = Cursors.WaitCursor;

                var worker = new BackgroundWorker();
                var form = new FormBarraDeProgresso(worker, decimal.One.To<int>());
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;

                Exception excessao = null;

                if (_empresaLocalSelecionada == null)
                    throw new Exception("Selecione a Empresa");

                _servicoDeBoletoDeCobranca.ChamadoPeloServico = false;
                var envioDeBoletosExcecao = new List<Dominio.CobrancaBancaria.Emails.BoletoExcecao>();

                worker.DoWork += delegate (object workSender, DoWorkEventArgs workEvent)
                {
                    try
                    {
                        var documentoOuParcelas = ObterDocumentoOuLancamentoContabilSelecionados(docView, showInstallmentChecked.Checked);
                        envioDeBoletosExcecao = _servicoDeBoletoDeCobranca.ConsultarCobrancaOnline(_servicoDeRetornoDeCobranca, documentoOuParcelas, (total, progresso, mensagem) => worker.StepProgress(progresso, total, mensagem));
                    }
                    catch (Exception ex)
                    {
                        excessao = ex;
                    }
                };


                worker.RunWorkerAsync();
                form.ShowDialog(this);

                if (excessao != null) throw excessao;
                if (envioDeBoletosExcecao.Any())
                {
                    var exceptionForm = new FormBoletoExcecao(envioDeBoletosExcecao, "Erros ocorridos na consulta online da API");
                    exceptionForm.ShowDialog();
                }
                else
                {
                    PreencherDocumentosEManterSelecionados();
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void menuRegistrarApi_click(object sender, EventArgs e)
        {
            try
            {
                // Registers the slips selected in docView online. Only the selection and the
                // progress callback reach the service; the return service is not passed, unlike in
                // the query and alteration calls.
                _permissao.TemPermisssao(CentroImpressaoRegistrar, Alterar);
                Cursor = Cursors.WaitCursor;

                var worker = new BackgroundWorker();
                var form = new FormBarraDeProgresso(worker, decimal.One.To<int>());
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;

                Exception excessao = null;

                if (_empresaLocalSelecionada == null)
                    throw new Exception("Selecione a Empresa");

                _servicoDeBoletoDeCobranca.ChamadoPeloServico = false;
                var envioDeBoletosExcecao = new List<Dominio.CobrancaBancaria.Emails.BoletoExcecao>();

                worker.DoWork += delegate (object workSender, DoWorkEventArgs workEvent)
                {
                    try
                    {
                        var documentoOuParcelas = ObterDocumentoOuLancamentoContabilSelecionados(docView, showInstallmentChecked.Checked);
                        envioDeBoletosExcecao = _servicoDeBoletoDeCobranca.RegistrarCobrancaOnline(documentoOuParcelas, (total, progresso, mensagem) => worker.StepProgress(progresso, total, mensagem));
                    }
                    catch (Exception ex)
                    {
                        excessao = ex;
                    }
                };


                worker.RunWorkerAsync();
                form.ShowDialog(this);

                // As in the other API handlers, a worker exception is reported before any per-slip
                // list, so the two never appear together.
                if (excessao != null) throw excessao;
                if (envioDeBoletosExcecao.Any())
                {
                    var exceptionForm = new FormBoletoExcecao(envioDeBoletosExcecao, "Erros ocorridos no registro online");
                    exceptionForm.ShowDialog();
                }
                else
                {
                    PreencherDocumentosEManterSelecionados();
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same menu wiring as CriarMenuRegistrar, applied to cmdRegistrarLc with the lanView
        /// handlers.
        /// </summary>
        private void CriarMenuRegistrarLc()
        {
            ContextMenuStrip menu = new ContextMenuStrip();

            menu.Items.Add("Registrar", null, menuRegistrarLcApi_click);
            menu.Items.Add("Consultar", null, menuConsultarLcApi_click);
            cmdRegistrarLc.ContextMenuStrip = menu;

            cmdRegistrarLc.Click += ((sender, args) =>
                cmdRegistrarLc.ContextMenuStrip.Show(Cursor.Position)
            );
        }

        /// <summary>
        /// Counterpart of AlteracaoDeCobrancaApi_CLick for lanView. Apart from the grid read and
        /// the fixed flag used when collecting the selection, the flow and messages are the same.
        /// </summary>
        private void AlteracaoDeCobrancaApiLc_CLick(object sender, EventArgs e)
        {
            EnumTipoAlteracaoCobrancaOnline tipoOperacao;
            try
            {
                _permissao.TemPermisssao(CentroImpressaoRegistrar, Alterar);
                Cursor = Cursors.WaitCursor;

                var worker = new BackgroundWorker();
                var form = new FormBarraDeProgresso(worker, decimal.One.To<int>());
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;

                Exception excessao = null;
                var control = (ToolStripMenuItem)sender;

                if (control == null) return;

                tipoOperacao = (EnumTipoAlteracaoCobrancaOnline)control.Tag;

                if (_empresaLocalSelecionada == null)
                    throw new Exception("Selecione a Empresa");

                _servicoDeBoletoDeCobranca.ChamadoPeloServico = false;
                var envioDeBoletosExcecao = new List<Dominio.CobrancaBancaria.Emails.BoletoExcecao>();

                worker.DoWork += delegate (object workSender, DoWorkEventArgs workEvent)
                {
                    try
                    {
                        // Reads from lanView and always passes true, where the docView handlers
                        // pass showInstallmentChecked.Checked.
                        var documentoOuParcelas = ObterDocumentoOuLancamentoContabilSelecionados(lanView, true);
                        envioDeBoletosExcecao = _servicoDeBoletoDeCobranca.AlteracaoCobrancaOnline(_servicoDeRetornoDeCobranca,
                            documentoOuParcelas,
                            tipoOperacao,
                            (total, progresso, mensagem) => worker.StepProgress(progresso, total, mensagem));
                    }
                    catch (Exception ex)
                    {
                        excessao = ex;
                    }
                };


                worker.RunWorkerAsync();
                form.ShowDialog(this);

                if (excessao != null) throw excessao;
                if (envioDeBoletosExcecao.Any())
                {
                    var errosOnline = "Erros ocorridos no processo de [" + tipoOperacao.GetDescription() + "] de cobrança online API";

                    var exceptionForm = new FormBoletoExcecao(envioDeBoletosExcecao, errosOnline);
                    exceptionForm.ShowDialog();
                }
                else
                {
                    // Reloads through PreencherDocumentos, the same refresh the docView alteration
                    // handler uses.
                    PreencherDocumentos();
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        //cobrança online registro / consulta
        private void menuConsultarLcApi_click(object sender, EventArgs e)
        {
            // Queries the online status of the entries selected in lanView, always collected with
            // the flag set to true. It follows the same worker and error flow as the docView query
            // handler.
            try
            {
                _permissao.TemPermisssao(CentroImpressaoRegistrar, Alterar);
                Cursor = Cursors.WaitCursor;

                var worker = new BackgroundWorker();
                var form = new FormBarraDeProgresso(worker, decimal.One.To<int>());
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;

                Exception excessao = null;

                if (_empresaLocalSelecionada == null)
                    throw new Exception("Selecione a Empresa");

                _servicoDeBoletoDeCobranca.ChamadoPeloServico = false;
                var envioDeBoletosExcecao = new List<Dominio.CobrancaBancaria.Emails.BoletoExcecao>();

                worker.DoWork += delegate (object workSender, DoWorkEventArgs workEvent)
                {
                    try
                    {
                        var documentoOuParcelas = ObterDocumentoOuLancamentoContabilSelecionados(lanView, true);
                        envioDeBoletosExcecao = _servicoDeBoletoDeCobranca.ConsultarCobrancaOnline(_servicoDeRetornoDeCobranca, documentoOuParcelas, (total, progresso, mensagem) => worker.StepProgress(progresso, total, mensagem));
                    }
                    catch (Exception ex)
                    {
                        excessao = ex;
                    }
                };


                worker.RunWorkerAsync();
                form.ShowDialog(this);

                if (excessao != null) throw excessao;
                if (envioDeBoletosExcecao.Any())
                {
                    var exceptionForm = new FormBoletoExcecao(envioDeBoletosExcecao, "Erros ocorridos na consulta online pela API");
                    exceptionForm.ShowDialog();
                }
                else
                {
                    // On success the lanView entries are reloaded with the selection kept, instead
                    // of the document grid.
                    PreencherLancamentosEManterSelecionados();
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
