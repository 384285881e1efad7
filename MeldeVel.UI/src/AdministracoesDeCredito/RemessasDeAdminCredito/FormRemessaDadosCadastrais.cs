/*
 * Manages batches of partner registration data for one credit-administration agreement at a time.
 * Choosing an agreement in the combo loads its open and its processed batches into two master
 * grids, and focusing a batch loads that batch's partner lines into the grid below it. On open
 * batches the user can create a batch from a per-layout menu, add partners, remove lines, delete
 * the batch, or process it on a background worker behind a progress dialog. On processed batches
 * the user can cancel the batch or save its file to a folder. The selected agreement and the add
 * menu are rebuilt by the combo handler and read by the button handlers, and each action checks a
 * permission and reports failures on the status bar.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas.DadosCadastrais;
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas.DadosCadastrais;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.DadosCadastraisXml;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.AdministracoesDeCredito.Configuracoes;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using MeldeVel.UI.Parceiros;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.AdministracoesDeCredito.RemessasDeAdminCredito
{
    public partial class FormRemessaDadosCadastrais : Obberel.UI.Form
    {
        /// <summary>
        /// Eligible agreements, loaded once in CarregarDadosAuxiliares; the combo's values come
        /// only from this list.
        /// </summary>
        private List<ConvenioAdminCredito> _convenioAdminCredito;
        /// <summary>
        /// Set by the combo handler and read by cmdNovo_Click, convenioLinkedButton_Click and
        /// CriarRemessa_Click; it stays null until a selection has been handled.
        /// </summary>
        private ConvenioAdminCredito _convenioSelecionado;
        private IServicoDeConvenioAdminCredito _servicoDeConvenioAdminCredito;
        private ITodosOsEnumeradores _todosOsEnumeradores;
        private IServicoRemessaDadosParceiros _servicoAdminCreditoRemessa;
        /// <summary>
        /// Supplies CodigoDoLayout, which is the filter both for agreement eligibility and for the
        /// add-menu entries.
        /// </summary>
        private LayoutDadosCadastraisXml _layoutDadosCadastraisXml;

        /// <summary>
        /// Rebuilt on every agreement change, so "Nova" always offers the layouts of the current
        /// agreement; it is null until the first change.
        /// </summary>
        private ContextMenuStrip AddMenu { get; set; }

        private readonly IPermissao _permissao;

        /// <summary>
        /// Order matters: controls must exist before events are hooked, and the services and
        /// agreement list must be loaded before PrepararTela fills the combo.
        /// </summary>
        public FormRemessaDadosCadastrais()
        {
            InitializeComponent();
            _permissao = AppExtentions.Resolve<IPermissao>(this);
            // No try surrounds this check, so if it throws, the form is never constructed.
            _permissao.TemPermisssao(Seguranca.AdminCreditoRem, TipoDePermissaoEnum.Total, true);
            CarregarDadosAuxiliares();
            PrepararTela();
        }

        private void CarregarDadosAuxiliares()
        {
            _servicoDeConvenioAdminCredito = AppExtentions.Resolve<IServicoDeConvenioAdminCredito>(this);
            _servicoAdminCreditoRemessa = AppExtentions.Resolve<IServicoRemessaDadosParceiros>(this);
            _todosOsEnumeradores = AppExtentions.Resolve<ITodosOsEnumeradores>(this);
            _layoutDadosCadastraisXml = new LayoutDadosCadastraisXml();

            // An agreement qualifies only if it is not inactive and has at least one active layout
            // whose Layout text contains the XML layout code as a substring.
            _convenioAdminCredito = _servicoDeConvenioAdminCredito.ObterTodos().Where(f => !f.Inativo && f.LayoutsDoConvenio.Any(x => x.Ativo && x.Layout.Contains(_layoutDadosCadastraisXml.CodigoDoLayout))).ToList();
        }

        private void PrepararTela()
        {
            // Events are hooked before the combo is filled, so any SelectedValueChanged raised by
            // selecting the first code reaches cboConvenio_OnSelectedValueChanged and loads the
            // grids.
            AssinarEventos();
            FormatarGridRemessa(viewRemessaEmAberto, viewLinhasEmAberto);
            FormatarGridRemessa(viewRemessaProcessado, viewLinhasProcessadas);
            FormatarGridLinhaRemessa(viewLinhasEmAberto);
            FormatarGridLinhaRemessa(viewLinhasProcessadas);
            PreencherComboConvenio();
        }

        private void PreencherComboConvenio()
        {
            try
            {
                // On an empty list the throw comes before Clear, so the combo keeps whatever it
                // held, and the message goes only to the status bar.
                if (!_convenioAdminCredito.Any()) throw new Exception("Não há nenhum Convênio disponível!");

                cboConvenio.ValidValues.Clear();
                _convenioAdminCredito.ForEach(c => { cboConvenio.ValidValues.Add(c.Codigo, c.Descricao); });
                // Preselects the first eligible agreement; the null-conditional only matters if
                // the list were empty, which the check above already rules out.
                cboConvenio.Select(_convenioAdminCredito.FirstOrDefault()?.Codigo);
            }
            catch (Exception ex)
            {
                ApplicationSAP.GetInstance().StatusBar(ex.Message);
            }
        }

        private void AssinarEventos()
        {
            cboConvenio.SelectedValueChanged += cboConvenio_OnSelectedValueChanged;
        }

        private void PreencherGridDeTransacoes(GridView viewAdminDeCreditoRemessa, GridView viewDeRemessas)
        {
            // The lines grid is reset to an empty list first, so a stale batch's lines never
            // remain when nothing valid is focused.
            viewDeRemessas.GridControl.DataSource = new List<RemessaDadosParceirosLinha>();

            // A negative or out-of-range handle, meaning no row or a non-data row, leaves the
            // lines grid empty.
            if (!viewAdminDeCreditoRemessa.IsValidRowHandle(viewAdminDeCreditoRemessa.FocusedRowHandle)) return;

            var remessaCobranca =
                viewAdminDeCreditoRemessa.GetRow(viewAdminDeCreditoRemessa.FocusedRowHandle)
                    as AdminCreditoRemessaDadosParceiros;
            if (remessaCobranca == null) return;

            PreencherLinhas(remessaCobranca.Codigo, viewDeRemessas);
        }

        /// <summary>
        /// Columns of a batch grid; focusing a batch fills its lines grid.
        /// </summary>
        private void FormatarGridRemessa(GridView viewRemessa, GridView viewLinhas)
        {
            viewRemessa.DefinirColunasCom<AdminCreditoRemessaDadosParceiros>()
                .IncluirCampo(c => c.Codigo, "Código")
                .IncluirCampo(c => c.Descricao, "Descrição")
                .IncluirCampo(c => c.DataRemessa, "Data da Remessa").ComoData()
                .IncluirCampo(c => c.SequenciaRemessa, "Sequência")
                .IncluirCampo(c => c.StatusEnum, "Status")
                .IncluirCampo(c => c.Usuario, "Usuário");
            // A focused row that is not a batch, including no focus at all, sets the lines grid's
            // DataSource to null rather than to an empty list.
            viewRemessa.FocusedRowChanged += (s, e) =>
            {
                if (viewRemessa.GetFocusedRow() is AdminCreditoRemessaDadosParceiros remessa)
                    PreencherLinhas(remessa.Codigo, viewLinhas);
                else
                    viewLinhas.GridControl.DataSource = null;
            };
            viewRemessa.CreateMenuExport();
        }

        private void FormatarGridLinhaRemessa(GridView viewAdminDeCreditoLinhas)
        {
            #region Configuração da Grid de linhas

            // The partner code column gets the orange link arrow to the business-partner object.
            viewAdminDeCreditoLinhas.DefinirColunasCom<RemessaDadosParceirosLinha>()
                .IncluirCampo(c => c.ParceiroCodigo, "Código Parceiro").ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo(c => c.ParceiroNome, "Nome Paceiro")
                .IncluirCampo(c => c.NomeFantasia, "Nome Fantasia")
                .IncluirCampo(c => c.CpfCnpj, "CPF/CNPJ")
                .IncluirCampo(c => c.EstadoUf, "UF");
            // Check-box multi-selection feeds GetSelectedRows in cmdRemoverBoleto_Click.
            viewAdminDeCreditoLinhas.MultiSelecaoComCheckoBox();
            viewAdminDeCreditoLinhas.CreateMenuExport();

            #endregion
        }

        private void cmdNovo_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.AdminCreditoRemAdicionar, TipoDePermissaoEnum.Total, true);
                // Rejects both a missing agreement and one whose Codigo is zero.
                if (_convenioSelecionado == null || _convenioSelecionado.Codigo == decimal.Zero) throw new Exception("Nenhum convênio selecionado!");
                // Nothing is shown if no agreement change has built AddMenu yet; a non-Control
                // sender raises InvalidOperationException, which ends up on the status bar.
                AddMenu?.Show(sender as Control ?? throw new InvalidOperationException(), new Point(10, 10));
            }
            catch (Exception ex)
            {
                ApplicationSAP.GetInstance().StatusBar(ex.Message);
            }
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.AdminCreditoRemCancelar, TipoDePermissaoEnum.Total, true);
                // Requires a focused data row in the processed grid before asking for
                // confirmation.
                if (!viewRemessaProcessado.IsValidRowHandle(viewRemessaProcessado.FocusedRowHandle))
                    throw new Exception("Não há linha selecionada!");

                if (MessageBox("Deseja cancelar a remessa processada?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) !=
                    DialogResult.Yes) return;

                var remessaDadosParceirosArquivo =
                    viewRemessaProcessado.GetRow(viewRemessaProcessado.FocusedRowHandle) as
                        AdminCreditoRemessaDadosParceiros;
                if (remessaDadosParceirosArquivo == null) return;

                // A false result from Cancelar leaves both grids untouched.
                if (!_servicoAdminCreditoRemessa.Cancelar(remessaDadosParceirosArquivo)) return;

                // Both grids are reloaded for the batch's own ConvenioId, so each shows the status
                // the service now holds.
                PreencherRemessa(remessaDadosParceirosArquivo.ConvenioId, RemessaCobrancaStatusEnum.Aberta, viewRemessaEmAberto);
                PreencherRemessa(remessaDadosParceirosArquivo.ConvenioId, RemessaCobrancaStatusEnum.Processada, viewRemessaProcessado);
            }
            catch (Exception ex)
            {
                ApplicationSAP.GetInstance().StatusBar(ex.Message);
            }
        }

        private void cmdProcessar_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.AdminCreditoRemProcessar, TipoDePermissaoEnum.Total, true);
                // Any negative handle, meaning nothing focused or a non-data row, is rejected.
                if (viewRemessaEmAberto.FocusedRowHandle < 0) throw new Exception("Não há linha selecionada!");

                if (MessageBox("Essa operação irá gerar o arquivo de remessa para o Convenio selecionado. Deseja continuar?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

                Cursor = Cursors.WaitCursor;
                object remessaSelecionadaGridRow = viewRemessaEmAberto.GetRow(viewRemessaEmAberto.FocusedRowHandle);

                var remessaCobranca = remessaSelecionadaGridRow as AdminCreditoRemessaDadosParceiros;
                if (remessaCobranca == null) return;
                var processado = false;

                // The service call runs on a worker thread while the modal progress form blocks
                // this handler.
                var worker = new System.ComponentModel.BackgroundWorker();
                var frmWorker = new FormBarraDeProgresso(worker, 1.To<int>());
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;

                Exception excessao = null;
                DateTime horaInicial = DateTime.Now;

                // Exceptions are caught inside DoWork into excessao, because they would otherwise
                // surface only in the worker's completion arguments, and are rethrown after the
                // dialog closes.
                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        // Progress reports from the service are relayed to the worker so the
                        // progress form can show them.
                        processado = _servicoAdminCreditoRemessa.Processar(remessaCobranca, default, default,
                             (progresso, totalProgresso, msg) =>
                                 worker.StepProgress(progresso, totalProgresso, msg));
                    }
                    catch (Exception ex)
                    {
                        excessao = ex;
                    }
                };
                worker.RunWorkerAsync();
                // processado and excessao are read only after ShowDialog returns.
                frmWorker.ShowDialog(this);
                if (excessao != null)
                    throw excessao;
                // A run that returns false without an exception ends silently, with no message and
                // no refresh.
                if (!processado)
                    return;

                DateTime horaFinal = DateTime.Now;
                // These are the TimeSpan components, so days are dropped; a run of 1 h 2 min 5 s
                // is shown as "01:02:05".
                int horas = (horaFinal - horaInicial).Hours;
                int minutos = (horaFinal - horaInicial).Minutes;
                int segundos = (horaFinal - horaInicial).Seconds;
                string mensagemDeAviso = $"Operação realizada com sucesso, Tempo gasto: {horas:00}:{minutos:00}:{segundos:00}";

                ShowSucessfullMessage(mensagemDeAviso);

                PreencherRemessa(remessaCobranca.ConvenioId, RemessaCobrancaStatusEnum.Aberta, viewRemessaEmAberto);
                PreencherRemessa(remessaCobranca.ConvenioId, RemessaCobrancaStatusEnum.Processada, viewRemessaProcessado);
            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
            finally
            {
                // The cursor is reset on every exit, including the early returns after it was set.
                Cursor = Cursors.Default;
            }
        }

        private void cmdSalvarArquivo_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.AdminCreditoRemSalvar, TipoDePermissaoEnum.Total, true);
                if (!viewRemessaProcessado.IsValidRowHandle(viewRemessaProcessado.FocusedRowHandle))
                    throw new Exception("Não há linha selecionada!");

                AdminCreditoRemessaDadosParceiros adminCreditoRemessa =
                    viewRemessaProcessado.GetRow(viewRemessaProcessado.FocusedRowHandle) as
                    AdminCreditoRemessaDadosParceiros;

                if (adminCreditoRemessa == null) return;

                // Cancelling the folder dialog aborts without calling the service.
                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                if (folderBrowserDialog.ShowDialog() != DialogResult.OK) return;

                // Only the chosen folder is passed; the file name and contents are left to the
                // service.
                _servicoAdminCreditoRemessa.SalvarArquivo(adminCreditoRemessa, folderBrowserDialog.SelectedPath);

                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        private void cmdAdicionarBoleto_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.AdminCreditoRemAdicionar, TipoDePermissaoEnum.Total, true);
                // Lines can only be added to a focused open batch.
                if (!viewRemessaEmAberto.IsValidRowHandle(viewRemessaEmAberto.FocusedRowHandle))
                    throw new Exception("Não há remessa selecionada!");

                AdminCreditoRemessaDadosParceiros remessaSelecionada = viewRemessaEmAberto.GetRow(viewRemessaEmAberto.FocusedRowHandle) as AdminCreditoRemessaDadosParceiros;
                if (remessaSelecionada == null) return;

                // After the helper returns, and even if the partner dialog was cancelled, the
                // lines are reloaded and a success message is shown here.
                AdicionarLinhasNaRemessa(remessaSelecionada);
                PreencherLinhas(remessaSelecionada.Codigo, viewLinhasEmAberto);

                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        /// <summary>
        /// This method has no try, so a service failure propagates to the caller's catch, which
        /// both callers provide.
        /// </summary>
        private void AdicionarLinhasNaRemessa(AdminCreditoRemessaDadosParceiros remessaSelecionada)
        {
            var formSelecionarUtilizacao = new FormSelecaoDeParceiro(FormularioOrigemEnum.RemessaDadosFiscais);
            // Cancelling the partner selection returns without touching the batch.
            if (formSelecionarUtilizacao.ShowDialog(this) != DialogResult.OK) return;

            _servicoAdminCreditoRemessa.AdicionarParceirosNaRemessa(remessaSelecionada, formSelecionarUtilizacao.Parceiros);
            PreencherLinhas(remessaSelecionada.Codigo, viewLinhasEmAberto);
            ShowSucessfullMessage("Operação realizada com sucesso.");
        }

        private void cmdRemoverBoleto_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.AdminCreditoRemRemover, TipoDePermissaoEnum.Total, true);
                string mensagem = "Deseja excluir a linha selecionada da remessa?";
                // The confirmation is asked before the focused batch and the selected lines are
                // checked.
                if (MessageBox(mensagem, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

                var remessa = viewRemessaEmAberto.GetRow(viewRemessaEmAberto.FocusedRowHandle) as AdminCreditoRemessaDadosParceiros;
                if (remessa == null) return;

                // Selected row handles from the lines grid are mapped to line objects; the focused
                // open batch is used only to reload its lines afterwards.
                List<RemessaDadosParceirosLinha> linhasDaRemessa = viewLinhasEmAberto.GetSelectedRows()
                    .Select(row => viewLinhasEmAberto.GetRow(row) as RemessaDadosParceirosLinha).ToList();
                // An empty selection is refused before the service is called.
                if (linhasDaRemessa.IsEmpty()) throw new Exception("Para remover selecione uma ou mais linhas");

                _servicoAdminCreditoRemessa.RemoverRemessaLinhas(linhasDaRemessa);
                PreencherLinhas(remessa.Codigo, viewLinhasEmAberto);
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        private void convenioLinkedButton_Click(object sender, EventArgs e)
        {
            try
            {
                // With no agreement handled yet, the button does nothing.
                if (_convenioSelecionado == null) return;

                // Opens the agreement's form non-modally, so this form stays usable.
                FormAdminCreditoConvenio formularioConvenioAdminCredito = new FormAdminCreditoConvenio(_convenioSelecionado);
                formularioConvenioAdminCredito.Show();
            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        private void cboConvenio_OnSelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Only a Obberel ComboBox sender is handled. Other senders are ignored.
                if (!(sender is Obberel.UI.ComboBox)) return;

                // A null selected value becomes 0 before the conversion to int.
                var convenioId = ((object)cboConvenio.Selected.Value ?? 0).To<int>();
                _convenioSelecionado = _servicoDeConvenioAdminCredito.ObterPor(convenioId);

                // The menu is built before the grids load, so if it throws because the agreement
                // has no layouts, the grids are not reloaded and AddMenu is left as a new empty
                // strip.
                CriarMenuParaAdicionarRemessa(_convenioSelecionado);
                PreencherRemessa(convenioId, RemessaCobrancaStatusEnum.Aberta, viewRemessaEmAberto);
                PreencherRemessa(convenioId, RemessaCobrancaStatusEnum.Processada, viewRemessaProcessado);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Each menu item represents one active layout matching the XML layout code, the same
        /// filter as in CarregarDadosAuxiliares.
        /// </summary>
        private void CriarMenuParaAdicionarRemessa(ConvenioAdminCredito convenio)
        {
            AddMenu = new ContextMenuStrip();

            // Only an agreement with no layouts at all throws; one with no matching active layout
            // gets an empty menu.
            if (!convenio.LayoutsDoConvenio.Any()) throw new Exception("Não há ações de remessas para o contrato");

            foreach (var layout in convenio.LayoutsDoConvenio.Where(f => f.Ativo && f.Layout.Contains(_layoutDadosCadastraisXml.CodigoDoLayout)))
            {
                var menuItem = AddMenu.Items.Add(layout.Descricao);
                menuItem.Click += CriarRemessa_Click;
                // The tag packs the layout and the movement type separated by one space, for
                // example layout "ABC" with type 2 gives "ABC 2". CriarRemessa_Click splits on
                // that space, so a layout containing a space would not be recovered.
                menuItem.Tag = $"{layout.Layout} {layout.TipoMovimento}";
            }
        }

        private void CriarRemessa_Click(object sender, EventArgs e)
        {
            try
            {
                var menuItem = sender as ToolStripItem;

                // The tag set in CriarMenuParaAdicionarRemessa is split back into layout (index 0)
                // and movement type (index 1).
                var menuTag = menuItem.Tag.ToString();
                var splittedMenuTag = menuTag.Split(' ');
                var layoutCnab = splittedMenuTag[0];
                var tipoMovimento = splittedMenuTag[1].To<int>();

                // The batch is created for the currently selected agreement, not for one stored on
                // the menu item.
                var remessa = _servicoAdminCreditoRemessa.AdicionarRemessa(_convenioSelecionado, layoutCnab, tipoMovimento);

                PreencherRemessa(_convenioSelecionado.Codigo, RemessaCobrancaStatusEnum.Aberta, viewRemessaEmAberto);
                // Right after creation, the user is taken straight to partner selection for the
                // new batch.
                AdicionarLinhasNaRemessa(remessa);
                PreencherLinhas(remessa.Codigo, viewLinhasEmAberto);
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        private void cmdFechar_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        private void cmdRemoverRemessa_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the same permission as removing lines.
                _permissao.TemPermisssao(Seguranca.AdminCreditoRemRemover, TipoDePermissaoEnum.Total, true);
                if (!viewRemessaEmAberto.IsValidRowHandle(viewRemessaEmAberto.FocusedRowHandle))
                    throw new Exception("Não há remessas selecionada!");

                if (MessageBox("Deseja excluir a(s) remessa(s) de dados cadastrais selecionada(s)?",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                var remessa = viewRemessaEmAberto.GetRow(viewRemessaEmAberto.FocusedRowHandle) as AdminCreditoRemessaDadosParceiros;
                if (remessa == null) return;

                // Only the open grid is reloaded, since the removed batch came from there.
                _servicoAdminCreditoRemessa.Remover(remessa);
                PreencherRemessa(remessa.ConvenioId, RemessaCobrancaStatusEnum.Aberta, viewRemessaEmAberto);

                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        /// <summary>
        /// This method has no catch; service failures propagate to the calling handler, and the
        /// finally block still restores the grid.
        /// </summary>
        private void PreencherRemessa(int contratoId, RemessaCobrancaStatusEnum statusEnum, GridView pView)
        {
            try
            {
                var remessas = _servicoAdminCreditoRemessa.ObterPor(contratoId, statusEnum);
                // Sorts newest first by descending Codigo.
                var listaDeRemessas = remessas.OrderByDescending(r => r.Codigo).ToList();
                pView.BeginDataUpdate();
                // Clearing to null first detaches the previous list before the new one is bound.
                pView.GridControl.DataSource = null;
                pView.GridControl.DataSource = listaDeRemessas;
                pView.BestFitColumns();
            }
            finally
            {
                // Forcing an invalid handle leaves no batch focused; if this changes the focus,
                // the FocusedRowChanged handler from FormatarGridRemessa clears the lines grid.
                pView.EndDataUpdate();
                pView.FocusedRowHandle = -100; // nada selecionado
            }
        }

        private void PreencherLinhas(int remessaId, GridView viewBoletosEmAberto)
        {
            try
            {
                // BeginDataUpdate runs before the service call, so the EndDataUpdate in finally
                // always has a matching begin.
                viewBoletosEmAberto.BeginDataUpdate();
                var remessaLinhas = _servicoAdminCreditoRemessa.ObterRemessaLinhasPor(remessaId);
                viewBoletosEmAberto.GridControl.DataSource = null;
                viewBoletosEmAberto.GridControl.DataSource = remessaLinhas;
                // Rebinds the fetched lines and refreshes them even when the same grid was already
                // showing this batch.
                viewBoletosEmAberto.RefreshData();
                viewBoletosEmAberto.BestFitColumns();
            }
            finally
            {
                viewBoletosEmAberto.EndDataUpdate();
            }
        }
    }
}
