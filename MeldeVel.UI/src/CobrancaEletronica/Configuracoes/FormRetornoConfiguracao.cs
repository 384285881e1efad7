/*
 * Edits, per bank, how return-file occurrences and their reasons map to a boleto situation,
 * modality and status, then saves them through IServicoDeRetornoBancoConfiguracao. The constructor
 * loads the reference lists once, defines the two grids and fills the bank combo. Choosing a bank
 * loads that bank's configurations into _configuracaoOcorrencias, the occurrence grid's data
 * source, and the focused occurrence's Motivos list becomes the reason grid's data source. Grid
 * edits and bank-layout imports switch the form to update mode; OK saves and reloads, while
 * closing or changing bank in update mode asks before discarding. The reason panel is shown only
 * when the general configuration allows reasons.
 */
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Button = Obberel.UI.Button;
using ComboBox = Obberel.UI.ComboBox;
using DataGrid = Obberel.UI.DataGrid;
using Form = Obberel.UI.Form;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.Configuracoes
{
    public partial class FormRetornoConfiguracao : Form
    {
        /// <summary>
        /// Sentinel situation Id meaning "do not change": SituacoesComNaoAlterar lists it first as
        /// "Não Alterar", and every row created from a new-item row starts with it.
        /// </summary>
        readonly int _boletoCobrancaSituacaoNaoAlterar = -1;
        readonly ITodosOsBancos _todosOsBancos;
        readonly IServicoDeRetornoBancoConfiguracao _servicoDeRetornoBancoConfiguracao;
        readonly IEmpresaLocalLogada _empresaLocalLogada;
        readonly List<BoletoDeCobrancaSituacao> _situacoesBoletoCobranca;
        readonly List<BaseParaEnumerador<ModalidadeDeBoletoEnum>> _modalidadesBoletoCobranca;
        readonly List<BaseParaEnumerador<StatusDeBoletoEnum>> _statusBoletoCobranca;
        readonly List<ContratoBancario> _contratosBancarios;
        readonly List<EmpresaLocal> _empresasLocal;
        /// <summary>
        /// Not readonly because it is replaced on each bank load, import and save; whatever list it
        /// holds is the occurrence grid's data source and the list passed to Salvar.
        /// </summary>
        List<RetornoBancoConfiguracao> _configuracaoOcorrencias;
        readonly ConfiguracaoGeral _configuracaoGeral;
        readonly IPermissao _permissao;
        private Button cmdOK;
        private StaticText lblBank;
        private ComboBox cboBank;
        private Button cmdCancel;
        private SpliContainer splitContainer;
        private DataGrid grdOccr;
        private GridView ViewOccr;
        private DataGrid reasonGrid;
        private GridView reasonView;
        private Button cmdImportarDoBanco;
        private IContainer components = null;


        public FormRetornoConfiguracao
            (
                ITodasConfiguracoesGerais todasConfiguracoesGerais
                , ITodosOsEnumeradores todosOsEnumeradores
                , ITodasAsBoletoDeCobrancaSituacao todasAsBoletoDeCobrancaSituacao
                , IServicoDeContratoBancario servicoDeContratoBancario
                , ITodosOsBancos todosOsBancos
                , IServicoDeEmpresaLocal servicoDeEmpresaLocal
                , IServicoDeRetornoBancoConfiguracao servicoDeRetornoBancoConfiguracao
                , IEmpresaLocalLogada empresaLocalLogada
            )
        {
            InitializeComponent();
            _permissao = this.Resolve<IPermissao>();
            _permissao.TemPermisssao(Seguranca.CobrancaConfiguracaoParamRetorno, TipoDePermissaoEnum.Consultar);

            _todosOsBancos = todosOsBancos;
            _servicoDeRetornoBancoConfiguracao = servicoDeRetornoBancoConfiguracao;
            _empresaLocalLogada = empresaLocalLogada;
            _configuracaoGeral = todasConfiguracoesGerais.Obter();
            _situacoesBoletoCobranca = todasAsBoletoDeCobrancaSituacao.ObterTodos();
            _modalidadesBoletoCobranca = todosOsEnumeradores.ObterTodos<ModalidadeDeBoletoEnum>();
            _statusBoletoCobranca = todosOsEnumeradores.ObterTodos<StatusDeBoletoEnum>();
            _empresasLocal = servicoDeEmpresaLocal.ObterTodas();
            // Contracts are fetched for the local company whose BancoDeDados matches the logged-in
            // one; this list feeds the bank combo and decides which banks may import from their
            // layout.
            _contratosBancarios = servicoDeContratoBancario
                .ObterTodosComLicenca(_empresasLocal.FirstOrDefault(x => x.BancoDeDados == _empresaLocalLogada.BancoDeDados));

            // Grid columns are defined before the combo is filled and its first bank selected, so
            // any grid loading that the selection sets off finds the columns in place.
            FormataOcorrencia();
            FormataMotivos();
            FormataComboBancos();

            // With reasons disabled the reason grid's panel stays hidden;
            // ViewOcorrencia_FocusedRowChanged repeats this check so focus changes never reopen
            // it.
            if (!_configuracaoGeral.PermiteUsarMotivoNaConfiguracaoDeRetorno)
            {
                splitContainer.PanelVisibility = SplitPanelVisibility.Panel1;
            }
            // Starts with no pending edits; the change-confirmation and close handlers are
            // attached only after this, and both act only in update mode.
            AlteraParaNovoFormMode(BoFormMode.fm_OK_MODE);
            cboBank.EditValueChanging += CboBancoEditValueChanging;
            Closing += FormRetornoConfiguracao_Closing;
            cmdImportarDoBanco.Click += CmdImportarDoBanco_Click;
        }

        private void CmdImportarDoBanco_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Only the first contract of the selected bank whose license comes from the bank
                // is used; without one, the exception below is caught and shown as an error
                // message.
                int bancoId = ObterBancoSelecionado();
                var contratoBancario = _contratosBancarios.FirstOrDefault(x => x.BancoId == bancoId && x.OrigemDaLicencaEnum == OrigemDaLicencaDoContratoEnum.Banco);
                if (contratoBancario is null)
                    throw new Exception($"Não foram encontrados contratos bancarios para esse banco [{bancoId}] com licença origem Banco configurada!");

                var copy = _servicoDeRetornoBancoConfiguracao.ObterDoLayoutDoBanco(contratoBancario);
                if (!copy.Any())
                {
                    MessageBox("Nenhuma ocorrência foi encontrada para ser configuada!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Nothing changes until the user agrees; on Yes the layout list replaces the grid
                // contents through PreencherGrids, and update mode is set so the import is stored
                // only after OK.
                if (MessageBox("Deseja carregar ocorrências do banco. As ocorrências que já foram configuradas serão substituidas.\nContinuar?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                PreencherGrids(copy);
                AlterModoParaAtualizacao();
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }

        }

        private void FormRetornoConfiguracao_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                // Only update mode has unsaved edits, so only then does closing ask, and answering
                // No cancels the close. Cancel, and OK pressed in OK mode, also pass through here
                // via Close.
                if (FormMode == BoFormMode.fm_UPDATE_MODE)
                {
                    DialogResult dialogResult =
                        MessageBox("Se continuar irá perder os dados não salvos, deseja continuar?"
                            , MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        void FormataComboBancos()
        {
            try
            {
                // With no contracts the combo stays empty and the message goes to the status bar
                // in the catch below.
                if (!_contratosBancarios.Any()) throw new Exception("Não há contratos cadastrado.");

                List<Banco> bancos = new List<Banco>();
                foreach (var contrato in _contratosBancarios)
                {
                    // Contracts whose EmpresaId matches no local company are skipped, but a
                    // contract whose bank is missing from that company's database aborts the whole
                    // fill before any combo item is added.
                    var empresaLocal = _empresasLocal
                        .FirstOrDefault(e => e.Codigo == contrato.EmpresaId);
                    if (empresaLocal is null) continue;
                    var banco = _todosOsBancos.ObterPor(contrato.BancoId, empresaLocal.BancoDeDados);
                    if (banco is null) throw new Exception($"Não foi encontrado banco com o Código do SAP [{contrato.BancoId}], no banco de dados [{empresaLocal.BancoDeDados}] informado.");
                    bancos.Add(banco);
                }

                // Banks from several contracts or companies collapse to one entry per Codigo,
                // keeping the first met; e.g. two contracts for the same bank Codigo in different
                // databases give a single combo item whose value is the first bank's Id.
                var bancosEditar = bancos
                    .GroupBy(c => c.Codigo)
                    .Select(c => c.FirstOrDefault());


                foreach (var b in bancosEditar)
                {
                    // The item value is the bank Id that ObterBancoSelecionado reads back; the
                    // shown text is "Codigo - Nome".
                    cboBank.ValidValues.Add(b?.Id, b?.Codigo + " - " + b?.Nome);
                }

                this.cboBank.Select(0, BoSearchKey.psk_Index);
            }
            catch (Exception exception)
            {
                // Errors while filling the combo go to the application status bar rather than a
                // message box.
                ApplicationSAP.GetInstance()
                    .StatusBar(exception.Message, BoMessageTime.bmt_Long, BoStatusBarMessageType.smt_Error);
            }
        }


        void CboBancoEditValueChanging(object sender, ChangingEventArgs e)
        {
            // Runs before the bank changes. In update mode, No cancels the change so the current
            // bank and its unsaved rows stay; Yes drops to OK mode, and the new bank's load then
            // replaces the rows.
            if (FormMode == BoFormMode.fm_UPDATE_MODE)
            {
                var confirm = this.ConfirmQuertion("Deseja não salvar as configurações de retorno?");
                if (!confirm)
                {
                    e.Cancel = true;
                }
                else AlteraParaNovoFormMode(BoFormMode.fm_OK_MODE);
            }
        }

        void AlterModoParaAtualizacao()
        {
            try
            {
                if (FormMode != BoFormMode.fm_UPDATE_MODE)
                    AlteraParaNovoFormMode(BoFormMode.fm_UPDATE_MODE);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// The occurrence grid is edited in place; its new-item row builds a configuration
        /// (ViewOcorrencia_CellValueChanged), and the focused occurrence shows its reasons.
        /// </summary>
        private void FormataOcorrencia()
        {
            ViewOccr.DefinirColunasCom<RetornoBancoConfiguracao>()
                .IncluirCampo(o => o.OcorrenciaCodigo, "Código Ocorrência", true)
                .IncluirCampo(o => o.OcorrenciaNome, "Ocorrência", true)
                .IncluirCampo(o => o.Situacao, "Situação", true).ComoCombo(SituacoesComNaoAlterar(), s => s.Id, s => s.Descricao)
                .IncluirCampo(o => o.ModalidadeId, "Modalidade", true).ComoCombo(_modalidadesBoletoCobranca, m => m.Value, m => m.Description)
                .IncluirCampo(o => o.BoletoStatus, "Status do Boleto", true).ComoCombo(_statusBoletoCobranca, s => s.Value, s => s.Description);
            ViewOccr.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            ViewOccr.CellValueChanged += ViewOcorrencia_CellValueChanged;
            ViewOccr.FocusedRowChanged += ViewOcorrencia_FocusedRowChanged;
        }

        private void FormataMotivos()
        {
            // Same editable columns as the occurrence grid plus Prioridade, bound to the Motivos
            // list of whichever occurrence is focused.
            reasonView.DefinirColunasCom<RetornoBancoConfiguracaoMotivo>()
                .IncluirCampo(m => m.Prioridade, "Prioridade", true)
                .IncluirCampo(m => m.MotivoCodigo, "Código Motivo", true)
                .IncluirCampo(m => m.MotivoDescricao, "Motivo", true)
                .IncluirCampo(m => m.Situacao, "Situação", true).ComoCombo(SituacoesComNaoAlterar(), s => s.Id, s => s.Descricao)
                .IncluirCampo(m => m.ModalidadeId, "Modalidade", true).ComoCombo(_modalidadesBoletoCobranca, m => m.Value, m => m.Description)
                .IncluirCampo(m => m.BoletoStatus, "Status do Boleto", true).ComoCombo(_statusBoletoCobranca, s => s.Value, s => s.Description);
            reasonView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            reasonView.CellValueChanged += ViewMotivoCellValueChanged;
        }

        /// <summary>The situations a row may set, headed by the "do not change" value new rows start with.</summary>
        private List<BoletoDeCobrancaSituacao> SituacoesComNaoAlterar()
        {
            // A new list on each call, so the "Não Alterar" entry is never added to
            // _situacoesBoletoCobranca itself.
            var situacoes = new List<BoletoDeCobrancaSituacao> { new BoletoDeCobrancaSituacao { Id = _boletoCobrancaSituacaoNaoAlterar, Descricao = "Não Alterar" } };
            situacoes.AddRange(_situacoesBoletoCobranca);
            return situacoes;
        }

        void ViewMotivoCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                // Any edit, to an existing row or to the new-item row, marks the form as having
                // unsaved changes.
                AlteraParaNovoFormMode(BoFormMode.fm_UPDATE_MODE);

                // Existing rows are bound objects whose property the grid has already set, so
                // nothing more is needed; only an edit in the new-item row, which has no object
                // behind it yet, goes on.
                if (reasonView.GetRow(e.RowHandle) is RetornoBancoConfiguracaoMotivo) return;

                BaseEdit editor = (sender as GridView)?.ActiveEditor;
                // The data source is the focused occurrence's Motivos list, so adding here changes
                // that occurrence directly; the cast requires that list to be a List.
                var motivos = (List<RetornoBancoConfiguracaoMotivo>)reasonView.DataSource;
                RetornoBancoConfiguracaoMotivo motivo = new RetornoBancoConfiguracaoMotivo { Situacao = _boletoCobrancaSituacaoNaoAlterar };
                motivos.Add(motivo);

                // The edited column's FieldName names the property that receives the active
                // editor's value; e.g. typing "05" under Código Motivo sets MotivoCodigo on the
                // new motivo.
                PropertyInfo info = motivo.GetType().GetProperty(e.Column.FieldName);

                if (info == null) return;
                info.SetPropertyValue(motivo, editor?.EditValue);
                reasonView.RefreshData();
                // After the refresh the new motivo is the last list item, so focus moves to it and
                // later edits reach it as an existing row.
                reasonView.FocusedRowHandle = motivos.Count - 1;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        void ViewOcorrencia_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                AlteraParaNovoFormMode(BoFormMode.fm_UPDATE_MODE);

                // As in ViewMotivoCellValueChanged, a bound configuration is already updated; the
                // rest turns a new-item row edit into a configuration appended to
                // _configuracaoOcorrencias.
                if (ViewOccr.GetRow(e.RowHandle) is RetornoBancoConfiguracao) return;

                BaseEdit editor = (sender as GridView)?.ActiveEditor;
                RetornoBancoConfiguracao retornoBancoConfiguracao = new RetornoBancoConfiguracao { Situacao = _boletoCobrancaSituacaoNaoAlterar };
                var configuracoes = (List<RetornoBancoConfiguracao>)ViewOccr.DataSource;
                configuracoes.Add(retornoBancoConfiguracao);

                PropertyInfo info = retornoBancoConfiguracao.GetType().GetProperty(e.Column.FieldName);

                if (info == null) return;
                info.SetPropertyValue(retornoBancoConfiguracao, editor?.EditValue);
                ViewOccr.RefreshData();
                ViewOccr.FocusedRowHandle = configuracoes.Count - 1;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        void ViewOcorrencia_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                // Hides the reason panel when no valid row is focused, e.g. in an empty grid, or
                // when reasons are disabled.
                if (!ViewOccr.IsValidRowHandle(e.FocusedRowHandle)
                    || !_configuracaoGeral.PermiteUsarMotivoNaConfiguracaoDeRetorno)
                {
                    splitContainer.PanelVisibility = SplitPanelVisibility.Panel1;
                    return;
                }

                var retornoBancoConfiguracao = ViewOccr.GetRow(e.FocusedRowHandle) as RetornoBancoConfiguracao;
                // A handle with no configuration behind it also hides the panel.
                if (retornoBancoConfiguracao is null)
                {
                    splitContainer.PanelVisibility = SplitPanelVisibility.Panel1;
                    return;
                }
                // Binds the reason grid to the occurrence's own list, so reason edits live inside
                // that occurrence and are saved with it.
                reasonGrid.DataSource = retornoBancoConfiguracao.Motivos;
                reasonView.BestFitColumns();
                splitContainer.PanelVisibility = SplitPanelVisibility.Both;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }

        }
        
        
        private void cboBank_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Reloads from the service for the new bank, discarding rows not saved;
                // CboBancoEditValueChanging has already asked about them when in update mode.
                PreencherGrids();
                HabilitarImportacaoDoBanco();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void HabilitarImportacaoDoBanco()
        {
            var bancoId = ObterBancoSelecionado();
            // Import is offered only for banks with a contract whose license comes from the bank,
            // the same test CmdImportarDoBanco repeats before importing.
            cmdImportarDoBanco.Visible =
                _contratosBancarios.Exists(x => x.BancoId == bancoId && x.OrigemDaLicencaEnum == OrigemDaLicencaDoContratoEnum.Banco);
        }

        void PreencherGrids(List<RetornoBancoConfiguracao> retornoBancoConfiguracao = null)
        {
            // Without a list, the selected bank's saved configurations are loaded; with one, the
            // grid works on the result of Copy instead of the argument itself.
            if (retornoBancoConfiguracao is null)
            {
                int bancoId = ObterBancoSelecionado();
                _configuracaoOcorrencias = _servicoDeRetornoBancoConfiguracao.ObterPor(bancoId);
            }
            else
            {
                _configuracaoOcorrencias = retornoBancoConfiguracao.Copy();
            }

            grdOccr.DataSource = _configuracaoOcorrencias;
            ViewOccr.BestFitColumns();
            // Called directly with the current handle because rebinding may leave the focused
            // handle unchanged, in which case no focus event would refresh the reason panel.
            ViewOcorrencia_FocusedRowChanged(ViewOccr,
                new FocusedRowChangedEventArgs(ViewOccr.FocusedRowHandle, ViewOccr.FocusedRowHandle));
        }

        void AlteraParaNovoFormMode(BoFormMode boFormMode)
        {
            // Only a real change of mode reaches UpdateFormMode, so the repeated calls from each
            // cell edit leave the mode as it is.
            if (FormMode != boFormMode)
            {
                UpdateFormMode(cmdOK, boFormMode);
            }
        }

        void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.CobrancaConfiguracaoParamRetornoAtualizar, TipoDePermissaoEnum.Consultar);
                // In OK mode there is nothing to save, so OK just closes like Cancel.
                if (FormMode == BoFormMode.fm_OK_MODE)
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                    return;
                }

                DialogResult dialogResult =
                    MessageBox("Deseja salvar as alterações ?"
                        , MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dialogResult == DialogResult.No) return;

                Cursor = Cursors.WaitCursor;

                // Rebinding after the reload may move focus, so the focused row is remembered here
                // and restored afterwards.
                int linhaSelecionada = ViewOccr.FocusedRowHandle;
                int bancoId = ObterBancoSelecionado();
                // Saves the whole list for the bank, then reloads it so the grid shows what the
                // service stored; PreencherGrids binds a Copy of that reload.
                _servicoDeRetornoBancoConfiguracao
                    .Salvar(bancoId, _configuracaoOcorrencias);

                _configuracaoOcorrencias = _servicoDeRetornoBancoConfiguracao
                    .ObterPor(bancoId);

                PreencherGrids(_configuracaoOcorrencias);
                ViewOccr.FocusedRowHandle = linhaSelecionada;

                ShowSucessfullMessage("Operação realizada com sucesso.");
                // Back to OK mode only after a successful save; if Salvar throws, the catch leaves
                // update mode and the edits in place.
                AlteraParaNovoFormMode(BoFormMode.fm_OK_MODE);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        int ObterBancoSelecionado()
        {
            // Unboxes the bank Id placed as the item value in FormataComboBancos.
            return (int)cboBank.Selected.Value;
        }

        void ViewOccr_RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
                if (!_configuracaoGeral.PermiteUsarMotivoNaConfiguracaoDeRetorno
                    || !ViewOccr.IsValidRowHandle(e.RowHandle)) return;

                var retornoBancoConfiguracao
                    = ViewOccr.GetRow(e.RowHandle) as RetornoBancoConfiguracao;

                if (retornoBancoConfiguracao is not null
                    && !retornoBancoConfiguracao.Motivos.IsEmpty())
                {
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                }
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Releases the component container when one exists, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the split container puts the occurrence grid in Panel1 above the
        /// reason grid in Panel2, the panel the code hides when reasons are off. OK, Cancel and the
        /// combo's SelectedValueChanged are wired here, while the import click and
        /// EditValueChanging are wired in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            cmdOK = new Button();
            lblBank = new StaticText();
            cboBank = new ComboBox();
            cmdCancel = new Button();
            splitContainer = new SpliContainer();
            grdOccr = new DataGrid();
            ViewOccr = new GridView();
            reasonGrid = new DataGrid();
            reasonView = new GridView();
            cmdImportarDoBanco = new Button();
            ((ISupportInitialize)cboBank.Properties).BeginInit();
            ((ISupportInitialize)splitContainer).BeginInit();
            splitContainer.SuspendLayout();
            ((ISupportInitialize)grdOccr).BeginInit();
            ((ISupportInitialize)ViewOccr).BeginInit();
            ((ISupportInitialize)reasonGrid).BeginInit();
            ((ISupportInitialize)reasonView).BeginInit();
            SuspendLayout();
            // 
            // cmdOK
            // 
            cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdOK.Location = new Point(9, 530);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new Size(75, 23);
            cmdOK.TabIndex = 7;
            cmdOK.Text = "OK";
            cmdOK.Click += cmdOK_Click;
            // 
            // lblBank
            // 
            lblBank.ForeColor = Color.FromArgb(40, 40, 40);
            lblBank.LinkedTo = cboBank;
            lblBank.Location = new Point(12, 7);
            lblBank.Name = "lblBank";
            lblBank.Size = new Size(134, 17);
            lblBank.TabIndex = 37;
            lblBank.Text = "Banco";
            // 
            // cboBank
            // 
            cboBank.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cboBank.DataSourceInformation = null;
            cboBank.Location = new Point(146, 7);
            cboBank.Name = "cboBank";
            cboBank.Properties.Appearance.Font = new Font("Tahoma", 7.25f);
            cboBank.Properties.Appearance.Options.UseFont = true;
            cboBank.Properties.AutoHeight = false;
            cboBank.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            cboBank.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            cboBank.ShowTextCombo = eShowTextCombo.Description;
            cboBank.Size = new Size(274, 17);
            cboBank.TabIndex = 38;
            cboBank.ValueAlign = eValueAlign.Left;
            cboBank.SelectedValueChanged += cboBank_SelectedValueChanged;
            // 
            // cmdCancel
            // 
            cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdCancel.Location = new Point(90, 530);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new Size(75, 23);
            cmdCancel.TabIndex = 39;
            cmdCancel.Text = "Cancelar";
            cmdCancel.Click += cmdCancel_Click;
            // 
            // splitContainer
            // 
            splitContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            splitContainer.CollapsePanel = SplitCollapsePanel.Panel2;
            splitContainer.FixedPanel = SplitFixedPanel.None;
            splitContainer.Horizontal = false;
            splitContainer.Location = new Point(9, 32);
            splitContainer.Name = "splitContainer";
            splitContainer.Panel1.Controls.Add(grdOccr);
            splitContainer.Panel1.Text = "Panel1";
            splitContainer.Panel2.Controls.Add(reasonGrid);
            splitContainer.Panel2.Text = "Teste";
            splitContainer.Size = new Size(763, 492);
            splitContainer.SplitterPosition = 246;
            splitContainer.TabIndex = 40;
            splitContainer.Text = "spliContainer1";
            // 
            // grdOccr
            // 
            grdOccr.Dock = DockStyle.Fill;
            grdOccr.DontSavePosition = false;
            grdOccr.Font = new Font("Tahoma", 7.25f);
            grdOccr.Location = new Point(0, 0);
            grdOccr.MainView = ViewOccr;
            grdOccr.Name = "grdOccr";
            grdOccr.Size = new Size(763, 246);
            grdOccr.TabIndex = 9;
            grdOccr.ViewCollection.AddRange(new BaseView[] { ViewOccr });
            // 
            // ViewOccr
            // 
            ViewOccr.Appearance.FocusedCell.BackColor = Color.FromArgb(244, 231, 156);
            ViewOccr.Appearance.FocusedCell.ForeColor = Color.Black;
            ViewOccr.Appearance.FocusedRow.BackColor = Color.FromArgb(244, 231, 156);
            ViewOccr.Appearance.FocusedRow.ForeColor = Color.Black;
            ViewOccr.Appearance.HideSelectionRow.BackColor = Color.FromArgb(244, 231, 156);
            ViewOccr.Appearance.HideSelectionRow.ForeColor = Color.Black;
            ViewOccr.Appearance.SelectedRow.BackColor = Color.FromArgb(244, 231, 156);
            ViewOccr.Appearance.SelectedRow.ForeColor = Color.Black;
            ViewOccr.GridControl = grdOccr;
            ViewOccr.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            ViewOccr.Name = "ViewOccr";
            ViewOccr.OptionsBehavior.AllowAddRows = DefaultBoolean.True;
            ViewOccr.OptionsBehavior.AllowDeleteRows = DefaultBoolean.True;
            ViewOccr.OptionsCustomization.AllowSort = false;
            ViewOccr.OptionsDetail.AllowZoomDetail = false;
            ViewOccr.OptionsDetail.EnableMasterViewMode = false;
            ViewOccr.OptionsDetail.ShowDetailTabs = false;
            ViewOccr.OptionsDetail.SmartDetailExpand = false;
            ViewOccr.OptionsView.ColumnAutoWidth = false;
            ViewOccr.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            ViewOccr.OptionsView.ShowDetailButtons = false;
            ViewOccr.OptionsView.ShowGroupPanel = false;
            // 
            // reasonGrid
            // 
            reasonGrid.Dock = DockStyle.Fill;
            reasonGrid.DontSavePosition = false;
            reasonGrid.Font = new Font("Tahoma", 7.25f);
            reasonGrid.Location = new Point(0, 0);
            reasonGrid.MainView = reasonView;
            reasonGrid.Name = "reasonGrid";
            reasonGrid.Size = new Size(763, 240);
            reasonGrid.TabIndex = 10;
            reasonGrid.ViewCollection.AddRange(new BaseView[] { reasonView });
            // 
            // reasonView
            // 
            reasonView.Appearance.FocusedCell.BackColor = Color.FromArgb(244, 231, 156);
            reasonView.Appearance.FocusedCell.ForeColor = Color.Black;
            reasonView.Appearance.FocusedRow.BackColor = Color.FromArgb(244, 231, 156);
            reasonView.Appearance.FocusedRow.ForeColor = Color.Black;
            reasonView.Appearance.HideSelectionRow.BackColor = Color.FromArgb(244, 231, 156);
            reasonView.Appearance.HideSelectionRow.ForeColor = Color.Black;
            reasonView.Appearance.SelectedRow.BackColor = Color.FromArgb(244, 231, 156);
            reasonView.Appearance.SelectedRow.ForeColor = Color.Black;
            reasonView.GridControl = reasonGrid;
            reasonView.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            reasonView.Name = "reasonView";
            reasonView.OptionsBehavior.AllowAddRows = DefaultBoolean.True;
            reasonView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.True;
            reasonView.OptionsCustomization.AllowFilter = false;
            reasonView.OptionsCustomization.AllowSort = false;
            reasonView.OptionsDetail.AllowZoomDetail = false;
            reasonView.OptionsDetail.EnableMasterViewMode = false;
            reasonView.OptionsDetail.ShowDetailTabs = false;
            reasonView.OptionsDetail.SmartDetailExpand = false;
            reasonView.OptionsView.ColumnAutoWidth = false;
            reasonView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            reasonView.OptionsView.ShowDetailButtons = false;
            reasonView.OptionsView.ShowGroupPanel = false;
            // 
            // cmdImportarDoBanco
            // 
            cmdImportarDoBanco.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdImportarDoBanco.Location = new Point(461, 4);
            cmdImportarDoBanco.Name = "cmdImportarDoBanco";
            cmdImportarDoBanco.Size = new Size(112, 23);
            cmdImportarDoBanco.TabIndex = 39;
            cmdImportarDoBanco.Text = "Importar do Banco";
            cmdImportarDoBanco.ToolTip = "Importar Ocorrências / Motivos do Banco";
            // 
            // FormRetornoConfiguracao
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(784, 561);
            Controls.Add(splitContainer);
            Controls.Add(cmdImportarDoBanco);
            Controls.Add(cmdCancel);
            Controls.Add(cboBank);
            Controls.Add(lblBank);
            Controls.Add(cmdOK);
            Name = "FormRetornoConfiguracao";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Configuração do Retorno Bancário";
            ((ISupportInitialize)cboBank.Properties).EndInit();
            ((ISupportInitialize)splitContainer).EndInit();
            splitContainer.ResumeLayout(false);
            ((ISupportInitialize)grdOccr).EndInit();
            ((ISupportInitialize)ViewOccr).EndInit();
            ((ISupportInitialize)reasonGrid).EndInit();
            ((ISupportInitialize)reasonView).EndInit();
            ResumeLayout(false);
        }

        void EditorDeOcorrencia_Changed(object sender, EventArgs e) => AlterModoParaAtualizacao();

        void EditorDeMotivo_Changed(object sender, EventArgs e) => AlterModoParaAtualizacao();
    }
}
