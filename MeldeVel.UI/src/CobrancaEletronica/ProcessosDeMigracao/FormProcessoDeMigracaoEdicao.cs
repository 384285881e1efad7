/*
 * Shows one migration process in a dialog and lets the user edit it. The constructor builds the
 * controls and applies the requested mode to the OK button. It then registers a two-way map
 * between model properties and controls, fills the combos and the account lookups, and copies the
 * model onto the screen. On a confirmed OK click the controls are copied back into the same
 * ProcessoDeMigracao instance, the BankSync description is regenerated and the instance goes to
 * the repository. The settlement checkbox is the only control whose effects run outside that map:
 * it sets the account fields' visibility, the model flag and the description.
 */
#nullable disable
using System;
using System.ComponentModel;
using System.Drawing;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Sbo;
using Obberel.Framework;
using Obberel.UI;
using DialogResult = System.Windows.Forms.DialogResult;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace MeldeVel.UI.CobrancaEletronica.ProcessosDeMigracao
{
    /// <summary>
    /// Edit dialog for one migration process. Changes go straight into the instance passed in, and
    /// the repository is written only when the user confirms in cmdOk_Click.
    /// </summary>
    public class FormProcessoDeMigracaoEdicao : Form
    {
        /// <summary>
        /// Shared by every handler in the form. PreencherControles reads it, while the checkbox
        /// handler, PreencherDescricaoProcesso and cmdOk_Click write to it.
        /// </summary>
        private readonly ProcessoDeMigracao _processoDeMigracao;
        /// <summary>
        /// Used only by cmdOk_Click, once for each confirmed save.
        /// </summary>
        private readonly ITodosOsProcessoDeMigracao _todosOsProcessoDeMigracao;
        /// <summary>
        /// Built in FormatarControles and null until then, so nothing may call PreencherTela or
        /// PreencherPropriedades before that step runs.
        /// </summary>
        private IFormulario<ProcessoDeMigracao> _processoDeMigracaoForm;
        /// <summary>
        /// Description given to a BankSync process when BaixarBoletoSap is true.
        /// PreencherDescricaoProcesso chooses between this constant and the next.
        /// </summary>
        private const string MensagemBankSyncBaixa = "Faz a baixa dos boletos de cobrança em aberto do SAP, gera LCMs, importa os boletos do SAP para o Integration Bank, e vincula os boletos importados nos LCMs gerados";
        /// <summary>
        /// Description given to a BankSync process when BaixarBoletoSap is false.
        /// </summary>
        private const string MensagemBankSyncCancelar = "Faz o cancelamento dos boletos de cobrança em aberto no SAP e  importa os boletos para o IntegrationBank.";

        /// <summary>
        /// The formMode argument goes to UpdateFormMode before any control is filled. cmdOk_Click
        /// later compares FormMode with fm_OK_MODE to decide between closing and saving.
        /// </summary>
        public FormProcessoDeMigracaoEdicao(ProcessoDeMigracao processoDeMigracao, BoFormMode formMode, ITodosOsProcessoDeMigracao todosOsProcessoDeMigracao)
        {
            _processoDeMigracao = processoDeMigracao;
            _todosOsProcessoDeMigracao = todosOsProcessoDeMigracao;
            // The steps run in a fixed order. Controls must exist before the mode is applied, and
            // the binding map and combo lists must be built before PreencherControles pushes
            // values into them.
            InitializeComponent();
            UpdateFormMode(cmdOk, formMode);
            FormatarControles();
            PreencherControles();
        }

        /// <summary>
        /// Builds the binding map, then the account lookups and both combo lists. Each combo
        /// selects the model's current value as soon as its list is filled.
        /// </summary>
        private void FormatarControles()
        {
            // This map is the single source for both directions. PreencherTela and
            // PreencherProperties only touch properties listed here.
            _processoDeMigracaoForm = this.DefinirControlesPara<ProcessoDeMigracao>()
                .Para(c => c.Codigo, edCodigo)
                .Para(c => c.Processo, edProcesso)
                .Para(c => c.Origem, cboOrigem)
                .Para(c => c.Descricao, edDescricao)
                .Para(c => c.ContaContabil, edContaContabil)
                .Para(c => c.ContaContabilDescricao, edContaContabilNome)
                .Para(c => c.SituacaoBoleto, cboSituacaoBoleto)
                .Para(c => c.BaixarBoletoSap, chkBaixarBoletoSap)
                .Para(c => c.ImportarCarteiraB1Bank, chkImportarCarteiraB1Bank);

            // Any edit to a mapped control switches the button to update mode, so the next click
            // saves instead of just closing.
            _processoDeMigracaoForm.AdicionarControleDeAlteracao(AlterarFormularioParaModoAtualizacao);
            FormatarListaDeSelecaoParaContaContabil();
            FormatarComboOrigem();
            FormatarComboSituacaoBoleto();
            // This is subscribed after the binding and the combo setup. A handler firing during
            // setup would otherwise overwrite the model's BaixarBoletoSap and description.
            chkBaixarBoletoSap.CheckStateChanged += chkBaixarBoletoSap_CheckStateChanged;
        }

        /// <summary>
        /// Keeps three things in step with the checkbox: the account fields' visibility, the model
        /// flag and, for BankSync only, the generated description. Example: ticking it on a
        /// BankSync process shows the account fields and sets Descricao to MensagemBankSyncBaixa;
        /// unticking hides them and switches it to MensagemBankSyncCancelar.
        /// </summary>
        private void chkBaixarBoletoSap_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                var checkBox = (CheckBox)sender;
                // The cast is direct, so this only catches a null sender. A wrong sender type
                // throws and ends up in ShowMessageError.
                if(checkBox == null) return;
                ExibirEsconderContaContabil(checkBox.Checked);
                // This writes to the model immediately rather than waiting for save. Cancelling
                // the dialog still leaves the passed-in instance changed.
                _processoDeMigracao.BaixarBoletoSap = checkBox.Checked;
                PreencherDescricaoProcesso(_processoDeMigracao);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Loads the slip statuses from the resolved repository, keyed by Id and showing Descricao.
        /// Because the list is cleared first, a repeated call does not duplicate entries.
        /// </summary>
        private void FormatarComboSituacaoBoleto()
        {
            var situacoes = this.Resolve<ITodasAsBoletoDeCobrancaSituacao>().ObterTodos();
            cboSituacaoBoleto.ValidValues.Clear();
            foreach (var tipoNegociacao in situacoes)
            {
                cboSituacaoBoleto.ValidValues.Add(tipoNegociacao.Id, tipoNegociacao.Descricao);
            }
            // The list must be filled before Select, or the stored status has no entry to match.
            cboSituacaoBoleto.Select(_processoDeMigracao.SituacaoBoleto);
        }

        /// <summary>
        /// Uses the same pattern for OrigemProcessoMigracaoEnum, adding one entry per value
        /// returned by ITodosOsEnumeradores. InitializeComponent makes this combo disabled and
        /// read-only, so the origin is shown here but never changed.
        /// </summary>
        private void FormatarComboOrigem()
        {
            var origens = this.Resolve<ITodosOsEnumeradores>().ObterTodos<OrigemProcessoMigracaoEnum>();
            cboOrigem.ValidValues.Clear();
            foreach (var tipoNegociacao in origens)
            {
                // Enum ids are converted to int so the combo keys line up with the model's Origem
                // value.
                cboOrigem.ValidValues.Add(tipoNegociacao.ID.To<int>(), tipoNegociacao.Description);
            }
            cboOrigem.Select(_processoDeMigracao.Origem);
        }

        /// <summary>
        /// Binds the two-argument overload to this form's account code and account name fields.
        /// </summary>
        private void FormatarListaDeSelecaoParaContaContabil()
        {
            FormatarListaDeSelecaoParaContaContabil(edContaContabil, edContaContabilNome);
        }

        /// <summary>
        /// Gives each field a selection list over the same SAP account source. One list searches by
        /// the Codigo parameter and the other by Nome.
        /// </summary>
        private void FormatarListaDeSelecaoParaContaContabil(EditTextButton txtContaCodigo, EditTextButton txtNome)

        {
            ITodasListaDeSelecao<ContaContabilDoSap> todasListaDeSelecao = this.Resolve<ITodasListaDeSelecao<ContaContabilDoSap>>();
            ListaDeSelecaoParametroSboContaContabil listaDeSelecaoParametroCodigoContaContabil = new ListaDeSelecaoParametroSboContaContabil("Codigo");
            ListaDeSelecaoParametroSboContaContabil listaDeSelecaoParametroNomeContaContabil = new ListaDeSelecaoParametroSboContaContabil("Nome");
            // Both lookups fill code and name together, so the two fields always describe the same
            // account whichever one was searched.
            txtContaCodigo.CriarListaDeSelecaoPara(this, todasListaDeSelecao, listaDeSelecaoParametroCodigoContaContabil, null, (_, s) =>
            {
                try
                {
                    // A lookup closed without a choice leaves both fields as they were.
                    if(s.ObjetoSelecionado == null) return;
                    txtContaCodigo.EditValue = s.ObjetoSelecionado.Codigo;
                    txtNome.EditValue = s.ObjetoSelecionado.Nome;
                }
                catch (Exception exception)
                {
                    ShowMessageError(exception);
                }
            });

            txtNome.CriarListaDeSelecaoPara(this, todasListaDeSelecao, listaDeSelecaoParametroNomeContaContabil, null, (_, s) =>
            {
                try
                {
                    if(s.ObjetoSelecionado == null) return;
                    txtContaCodigo.EditValue = s.ObjetoSelecionado.Codigo;
                    txtNome.EditValue = s.ObjetoSelecionado.Nome;
                }
                catch (Exception exception)
                {
                    ShowMessageError(exception);
                }
            });
        }

        /// <summary>
        /// Change handler registered on the binding map. It only moves the form to update mode, and
        /// any error is shown instead of propagating into the control's event.
        /// </summary>
        private void AlterarFormularioParaModoAtualizacao(object sender, EventArgs e)
        {
            try
            {
                AtualizarModoParaUpdate();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Puts cmdOk in update mode so the next click passes the OK-mode branch in cmdOk_Click and
        /// asks to save.
        /// </summary>
        private void AtualizarModoParaUpdate()
        {
            try
            {
                UpdateFormMode(cmdOk, BoFormMode.fm_UPDATE_MODE);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Runs once from the constructor, after the combos have already selected their values.
        /// </summary>
        private void PreencherControles()
        {
            _processoDeMigracaoForm.PreencherTela(_processoDeMigracao);
            // The account fields only matter when open slips are settled in SAP, so they follow
            // that flag.
            ExibirEsconderContaContabil(_processoDeMigracao.BaixarBoletoSap);
            // Each checkbox applies to a single origin. Only the BancoDeDados origin shows the
            // portfolio import option, and only BankSync shows the SAP settlement option.
            chkImportarCarteiraB1Bank.Visible = _processoDeMigracao.OrigemEnum == OrigemProcessoMigracaoEnum.BancoDeDados;
            chkBaixarBoletoSap.Visible = _processoDeMigracao.OrigemEnum == OrigemProcessoMigracaoEnum.BankSync;
        }

        /// <summary>
        /// Toggles the label and both account fields together, so no part of the account row stays
        /// visible on its own.
        /// </summary>
        private void ExibirEsconderContaContabil(bool exibir)
        {
            edContaContabil.Visible = edContaContabilNome.Visible = lbContaContabil.Visible = exibir;
        }

        /// <summary>
        /// A save and a close take two clicks. A click in update mode saves and returns to OK mode,
        /// and the next click closes.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                // After a save the form is back in OK mode, so a second click closes it with OK
                // instead of saving again.
                if (FormMode == BoFormMode.fm_OK_MODE)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }

                // Answering No keeps the form in update mode with the edits still on screen.
                if (MessageBox("Deseja salvar as alterações do processo selecionado?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

                // The screen values are copied into the model first. The BankSync description is
                // then regenerated so it always matches the settlement flag, whatever the memo
                // held.
                _processoDeMigracaoForm.PreencherPropriedades(_processoDeMigracao);
                PreencherDescricaoProcesso(_processoDeMigracao);
                // Atualizar runs before the mode switch. If it throws, the form stays in update
                // mode and the user can click again to retry.
                _todosOsProcessoDeMigracao.Atualizar(_processoDeMigracao);
                UpdateFormMode(cmdOk, BoFormMode.fm_OK_MODE);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Errors are reported inside this method, so the checkbox handler and cmdOk_Click carry on
        /// even if it fails.
        /// </summary>
        private void PreencherDescricaoProcesso(ProcessoDeMigracao processoDeMigracao)
        {
            try
            {
                // Other origins keep whatever description they already have. Only BankSync derives
                // its description from BaixarBoletoSap.
                if (processoDeMigracao.OrigemEnum != OrigemProcessoMigracaoEnum.BankSync) return;
                processoDeMigracao.Descricao = processoDeMigracao.BaixarBoletoSap
                    ? MensagemBankSyncBaixa
                    : MensagemBankSyncCancelar;
                // Only the description control is repainted from the model.
                edDescricao.EditValue = processoDeMigracao.Descricao;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }
        /// <summary>
        /// Closes with DialogResult.Cancel without calling the repository.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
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

        /// <summary>
        /// Controls created by InitializeComponent. The controls listed in FormatarControles are
        /// bound to model properties; the labels and buttons are not.
        /// </summary>
        private Button cmdOk;
        private StaticText staticText3;
        private EditText edCodigo;
        private EditText edProcesso;
        private Button cmdCancel;
        private StaticText staticText1;
        private StaticText staticText2;
        private EditMemo edDescricao;
        private EditTextButton edContaContabil;
        private EditTextButton edContaContabilNome;
        private ComboBox cboOrigem;
        private StaticText staticText5;
        private ComboBox cboSituacaoBoleto;
        private CheckBox chkBaixarBoletoSap;
        private StaticText lbContaContabil;
        private CheckBox chkImportarCarteiraB1Bank;
        /// <summary>
        /// Stays null unless something assigns it, which is why Dispose checks it before use.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Disposes the container only on an explicit Dispose call and only when it exists, then
        /// lets the base form release its own resources.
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
        /// Creates every control and wraps the DevExpress property setup in BeginInit/EndInit, with
        /// layout suspended until all controls are added. edCodigo, edProcesso, edDescricao and
        /// cboOrigem are read-only, so user input comes only through the status combo, the two
        /// checkboxes and the account fields.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdOk = new Button();
            this.staticText3 = new StaticText();
            this.edCodigo = new EditText();
            this.edProcesso = new EditText();
            this.cmdCancel = new Button();
            this.staticText1 = new StaticText();
            this.cboOrigem = new ComboBox();
            this.staticText2 = new StaticText();
            this.edDescricao = new EditMemo();
            this.lbContaContabil = new StaticText();
            this.edContaContabil = new EditTextButton();
            this.edContaContabilNome = new EditTextButton();
            this.staticText5 = new StaticText();
            this.cboSituacaoBoleto = new ComboBox();
            this.chkBaixarBoletoSap = new CheckBox();
            this.chkImportarCarteiraB1Bank = new CheckBox();
            ((ISupportInitialize)(this.edCodigo.Properties)).BeginInit();
            ((ISupportInitialize)(this.edProcesso.Properties)).BeginInit();
            ((ISupportInitialize)(this.cboOrigem.Properties)).BeginInit();
            ((ISupportInitialize)(this.edDescricao.Properties)).BeginInit();
            ((ISupportInitialize)(this.edContaContabil.Properties)).BeginInit();
            ((ISupportInitialize)(this.edContaContabilNome.Properties)).BeginInit();
            ((ISupportInitialize)(this.cboSituacaoBoleto.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdOk.Location = new Point(6, 280);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new Size(75, 23);
            this.cmdOk.TabIndex = 6;
            this.cmdOk.Text = "Ok";
            this.cmdOk.Click += new EventHandler(this.cmdOk_Click);
            // 
            // staticText3
            // 
            this.staticText3.LinkedTo = this.edCodigo;
            this.staticText3.Location = new Point(11, 12);
            this.staticText3.Name = "staticText3";
            this.staticText3.Size = new Size(117, 17);
            this.staticText3.TabIndex = 13;
            this.staticText3.Text = "Processo";
            // 
            // edCodigo
            // 
            this.edCodigo.DataSourceInformation = null;
            this.edCodigo.Enabled = false;
            this.edCodigo.Location = new Point(128, 12);
            this.edCodigo.Name = "edCodigo";
            this.edCodigo.Properties.Appearance.Font = new Font("Tahoma", 7.25F);
            this.edCodigo.Properties.Appearance.Options.UseFont = true;
            this.edCodigo.Properties.Appearance.Options.UseTextOptions = true;
            this.edCodigo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edCodigo.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
            this.edCodigo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edCodigo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edCodigo.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
            this.edCodigo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edCodigo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edCodigo.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
            this.edCodigo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edCodigo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edCodigo.Properties.AutoHeight = false;
            this.edCodigo.Properties.DisplayFormat.FormatString = "f0";
            this.edCodigo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edCodigo.Properties.EditFormat.FormatString = "f0";
            this.edCodigo.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edCodigo.Properties.ReadOnly = true;
            this.edCodigo.Size = new Size(101, 17);
            this.edCodigo.TabIndex = 0;
            // 
            // edProcesso
            // 
            this.edProcesso.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.edProcesso.DataSourceInformation = null;
            this.edProcesso.Enabled = false;
            this.edProcesso.Location = new Point(232, 12);
            this.edProcesso.Name = "edProcesso";
            this.edProcesso.Properties.Appearance.Font = new Font("Tahoma", 7.25F);
            this.edProcesso.Properties.Appearance.Options.UseFont = true;
            this.edProcesso.Properties.Appearance.Options.UseTextOptions = true;
            this.edProcesso.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edProcesso.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
            this.edProcesso.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edProcesso.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edProcesso.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
            this.edProcesso.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edProcesso.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edProcesso.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
            this.edProcesso.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edProcesso.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edProcesso.Properties.AutoHeight = false;
            this.edProcesso.Properties.DisplayFormat.FormatString = "f0";
            this.edProcesso.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edProcesso.Properties.EditFormat.FormatString = "f0";
            this.edProcesso.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edProcesso.Properties.ReadOnly = true;
            this.edProcesso.Size = new Size(597, 17);
            this.edProcesso.TabIndex = 1;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdCancel.Location = new Point(87, 280);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 7;
            this.cmdCancel.Text = "Cancelar";
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            // 
            // staticText1
            // 
            this.staticText1.LinkedTo = this.cboOrigem;
            this.staticText1.Location = new Point(11, 32);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new Size(117, 17);
            this.staticText1.TabIndex = 13;
            this.staticText1.Text = "Origem";
            // 
            // cboOrigem
            // 
            this.cboOrigem.DataSourceInformation = null;
            this.cboOrigem.Enabled = false;
            this.cboOrigem.Location = new Point(128, 32);
            this.cboOrigem.Name = "cboOrigem";
            this.cboOrigem.Properties.Appearance.Font = new Font("Tahoma", 7.25F);
            this.cboOrigem.Properties.Appearance.Options.UseFont = true;
            this.cboOrigem.Properties.AutoHeight = false;
            this.cboOrigem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboOrigem.Properties.ReadOnly = true;
            this.cboOrigem.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboOrigem.ShowTextCombo = default(eShowTextCombo);
            this.cboOrigem.Size = new Size(332, 17);
            this.cboOrigem.TabIndex = 2;
            this.cboOrigem.ValueAlign = default(eValueAlign);
            // 
            // staticText2
            // 
            this.staticText2.LinkedTo = this.edDescricao;
            this.staticText2.Location = new Point(11, 58);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new Size(117, 92);
            this.staticText2.TabIndex = 13;
            this.staticText2.Text = "Descrição";
            // 
            // edDescricao
            // 
            this.edDescricao.DataSourceInformation = null;
            this.edDescricao.Location = new Point(128, 58);
            this.edDescricao.Name = "edDescricao";
            this.edDescricao.Properties.Appearance.Font = new Font("Tahoma", 7.25F);
            this.edDescricao.Properties.Appearance.Options.UseFont = true;
            this.edDescricao.Properties.Appearance.Options.UseTextOptions = true;
            this.edDescricao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edDescricao.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
            this.edDescricao.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edDescricao.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edDescricao.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
            this.edDescricao.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edDescricao.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edDescricao.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
            this.edDescricao.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edDescricao.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edDescricao.Properties.DisplayFormat.FormatString = "f0";
            this.edDescricao.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edDescricao.Properties.EditFormat.FormatString = "f0";
            this.edDescricao.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edDescricao.Properties.ReadOnly = true;
            this.edDescricao.Size = new Size(701, 92);
            this.edDescricao.TabIndex = 3;
            // 
            // lbContaContabil
            // 
            this.lbContaContabil.LinkedTo = this.edContaContabil;
            this.lbContaContabil.Location = new Point(12, 212);
            this.lbContaContabil.Name = "lbContaContabil";
            this.lbContaContabil.Size = new Size(116, 17);
            this.lbContaContabil.TabIndex = 13;
            this.lbContaContabil.Text = "Conta Contábil";
            // 
            // edContaContabil
            // 
            this.edContaContabil.DataSourceInformation = null;
            this.edContaContabil.Location = new Point(128, 212);
            this.edContaContabil.Name = "edContaContabil";
            this.edContaContabil.Properties.Appearance.Font = new Font("Tahoma", 7.25F);
            this.edContaContabil.Properties.Appearance.Options.UseFont = true;
            this.edContaContabil.Properties.Appearance.Options.UseTextOptions = true;
            this.edContaContabil.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edContaContabil.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
            this.edContaContabil.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edContaContabil.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edContaContabil.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
            this.edContaContabil.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edContaContabil.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edContaContabil.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
            this.edContaContabil.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edContaContabil.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edContaContabil.Properties.AutoHeight = false;
            this.edContaContabil.Properties.DisplayFormat.FormatString = "f0";
            this.edContaContabil.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edContaContabil.Properties.EditFormat.FormatString = "f0";
            this.edContaContabil.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edContaContabil.Size = new Size(101, 17);
            this.edContaContabil.TabIndex = 4;
            // 
            // edContaContabilNome
            // 
            this.edContaContabilNome.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.edContaContabilNome.DataSourceInformation = null;
            this.edContaContabilNome.Location = new Point(232, 212);
            this.edContaContabilNome.Name = "edContaContabilNome";
            this.edContaContabilNome.Properties.Appearance.Font = new Font("Tahoma", 7.25F);
            this.edContaContabilNome.Properties.Appearance.Options.UseFont = true;
            this.edContaContabilNome.Properties.Appearance.Options.UseTextOptions = true;
            this.edContaContabilNome.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edContaContabilNome.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
            this.edContaContabilNome.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edContaContabilNome.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edContaContabilNome.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
            this.edContaContabilNome.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edContaContabilNome.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edContaContabilNome.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
            this.edContaContabilNome.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edContaContabilNome.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edContaContabilNome.Properties.AutoHeight = false;
            this.edContaContabilNome.Properties.DisplayFormat.FormatString = "f0";
            this.edContaContabilNome.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edContaContabilNome.Properties.EditFormat.FormatString = "f0";
            this.edContaContabilNome.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edContaContabilNome.Size = new Size(597, 17);
            this.edContaContabilNome.TabIndex = 5;
            // 
            // staticText5
            // 
            this.staticText5.LinkedTo = this.cboSituacaoBoleto;
            this.staticText5.Location = new Point(11, 162);
            this.staticText5.Name = "staticText5";
            this.staticText5.Size = new Size(116, 17);
            this.staticText5.TabIndex = 13;
            this.staticText5.Text = "Situação dos Boletos";
            // 
            // cboSituacaoBoleto
            // 
            this.cboSituacaoBoleto.DataSourceInformation = null;
            this.cboSituacaoBoleto.Location = new Point(127, 162);
            this.cboSituacaoBoleto.Name = "cboSituacaoBoleto";
            this.cboSituacaoBoleto.Properties.Appearance.Font = new Font("Tahoma", 7.25F);
            this.cboSituacaoBoleto.Properties.Appearance.Options.UseFont = true;
            this.cboSituacaoBoleto.Properties.AutoHeight = false;
            this.cboSituacaoBoleto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSituacaoBoleto.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboSituacaoBoleto.ShowTextCombo = default(eShowTextCombo);
            this.cboSituacaoBoleto.Size = new Size(332, 17);
            this.cboSituacaoBoleto.TabIndex = 6;
            this.cboSituacaoBoleto.ValueAlign = default(eValueAlign);
            // 
            // chkBaixarBoletoSap
            // 
            this.chkBaixarBoletoSap.DataSourceInformation = null;
            this.chkBaixarBoletoSap.Location = new Point(127, 185);
            this.chkBaixarBoletoSap.Name = "chkBaixarBoletoSap";
            this.chkBaixarBoletoSap.Size = new Size(584, 21);
            this.chkBaixarBoletoSap.TabIndex = 14;
            this.chkBaixarBoletoSap.Text = "Baixar os boletos em aberto no SAP e gerar um novo LCM para cada boleto\r\n";
            this.chkBaixarBoletoSap.UseVisualStyleBackColor = true;
            // 
            // chkImportarCarteiraB1Bank
            // 
            this.chkImportarCarteiraB1Bank.DataSourceInformation = null;
            this.chkImportarCarteiraB1Bank.Location = new Point(127, 235);
            this.chkImportarCarteiraB1Bank.Name = "chkImportarCarteiraB1Bank";
            this.chkImportarCarteiraB1Bank.Size = new Size(584, 21);
            this.chkImportarCarteiraB1Bank.TabIndex = 14;
            this.chkImportarCarteiraB1Bank.Text = "Importar Carteiras B1Bank durante a Migração do boletos\r\n";
            this.chkImportarCarteiraB1Bank.UseVisualStyleBackColor = true;
            // 
            // FormProcessoDeMigracaoEdicao
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(851, 308);
            this.Controls.Add(this.chkImportarCarteiraB1Bank);
            this.Controls.Add(this.chkBaixarBoletoSap);
            this.Controls.Add(this.cboSituacaoBoleto);
            this.Controls.Add(this.cboOrigem);
            this.Controls.Add(this.edContaContabilNome);
            this.Controls.Add(this.edProcesso);
            this.Controls.Add(this.edContaContabil);
            this.Controls.Add(this.edCodigo);
            this.Controls.Add(this.lbContaContabil);
            this.Controls.Add(this.staticText2);
            this.Controls.Add(this.staticText5);
            this.Controls.Add(this.staticText1);
            this.Controls.Add(this.staticText3);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.edDescricao);
            this.MaximizeBox = false;
            this.Name = "FormProcessoDeMigracaoEdicao";
            this.Text = "Configuração de Processo de Migração de Dados";
            ((ISupportInitialize)(this.edCodigo.Properties)).EndInit();
            ((ISupportInitialize)(this.edProcesso.Properties)).EndInit();
            ((ISupportInitialize)(this.cboOrigem.Properties)).EndInit();
            ((ISupportInitialize)(this.edDescricao.Properties)).EndInit();
            ((ISupportInitialize)(this.edContaContabil.Properties)).EndInit();
            ((ISupportInitialize)(this.edContaContabilNome.Properties)).EndInit();
            ((ISupportInitialize)(this.cboSituacaoBoleto.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
