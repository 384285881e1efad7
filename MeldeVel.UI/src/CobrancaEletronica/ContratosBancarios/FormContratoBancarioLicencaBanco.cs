/*
 * Lets the user pick one of the bank licences offered for a contract's company and add it to that
 * contract. The constructor resolves the services, fills the slip-type combo and sets up the grid,
 * then loads the grid if the contract already has a company. Choosing a company by code or by name
 * updates the contract and reloads the grid for it. On OK, PreencherLicenca checks the focused row
 * and the slip type, rejects duplicates, appends the licence to the contract and applies the
 * default layouts and document type from the service. The combo is enabled only for rows that have
 * no slip type of their own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.CobrancaEletronica.EmpresasLocal;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using Obberel.UI;
using Button = Obberel.UI.Button;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    public partial class FormContratoBancarioLicencaBanco : Form
    {
        /// <summary>
        /// The contract passed to the constructor; company picks and new licences change this
        /// instance in place, so Cancel does not undo a company already picked.
        /// </summary>
        private readonly ContratoBancario _contratoBancario;
        /// <summary>
        /// Supplies both the licence list for the grid and the layout and document properties of a
        /// new licence.
        /// </summary>
        private readonly IServicoDeContaCorrente _servicoDeContaCorrente;
        /// <summary>
        /// Slip types loaded once; they fill the combo used when a bank row leaves its type unset.
        /// </summary>
        private readonly List<BaseParaEnumerador<ModalidadeDeBoletoEnum>> _modalidades;

        private Button botaoCancelar;
        private Button botaoOk;
        private EditTextButton txtEmpresaNome;
        private EditTextButton txtEmpresaCodigo;
        private StaticText lblCompany;
        private DataGrid grdLicenca;
        private GridView ViewLicenca;
        private ComboBox cboMode;
        private StaticText lblMode;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set only by a successful OK; stays null after Cancel or a failed attempt.
        /// </summary>
        public ContratoBancarioLicenca LicencaSelecionada { get; set; }

        public FormContratoBancarioLicencaBanco(ContratoBancario contratoBancario)
        {
            // The controls must exist before FormatarControles and PreencherControles touch them,
            // so this runs first.
            InitializeComponent();

            _contratoBancario = contratoBancario;

            // Both services come from AppExtentions.Resolve, with this form passed to it.
            _servicoDeContaCorrente =
                AppExtentions.Resolve<IServicoDeContaCorrente>(this);

            _modalidades = AppExtentions.Resolve<ITodosOsEnumeradores>(this)
                    .ObterTodos<ModalidadeDeBoletoEnum>();

            // Formatting runs before filling, so the grid columns and the focused-row handler are
            // already in place when PreencherControles binds the grid.
            FormatarControles();
            PreencherControles();
        }

        private void FormatarControles()
        {
            FormatarListaDeSelecaoDeEmpresa();

            // Clearing first keeps the combo from holding duplicates if it is filled again.
            cboMode.ValidValues.Clear();
            _modalidades.ForEach(AdicionarModalidade);

            // The columns are declared for ContratoBancarioLicencaBanco, the type that
            // PreencherLicenca and the row handler cast each row to.
            ViewLicenca
                .DefinirColunasCom<ContratoBancarioLicencaBanco>()
                .IncluirCampo(l => l.BancoCodigo, "Banco")
                .IncluirCampo(l => l.BancoNome, "Nome do Banco")
                .IncluirCampo(l => l.Carteira, "Carteira")
                .IncluirCampo(l => l.CarteiraNome, "Nome da Carteira")
                .IncluirCampo(l => l.LayoutCodigo, "Layout")
                .IncluirCampo(l => l.LayoutNome, "Nome do Layout")
                .IncluirCampo(l => l.FormatoBoleto, "Formato do Boleto")
                .IncluirCampo(l => l.ModalidadeBoletoDescricao, "Modalidade");
            ViewLicenca.FocusedRowChanged += ViewLicenca_FocusedRowChanged;
        }

        private void FormatarListaDeSelecaoDeEmpresa()
        {
            // Both lookup fields share one company source and one callback; they differ only in
            // the field they search, code or name.
            var todasEmpresas = AppExtentions.Resolve<ITodasListaDeSelecao<EmpresaLocal>>(this);

            var parametroCodigo = new ListaDeSelecaoParametroEmpresaLocal("Codigo");
            var parametroNome = new ListaDeSelecaoParametroEmpresaLocal("NomeDaEmpresa");

            txtEmpresaCodigo.CriarListaDeSelecaoPara(this, todasEmpresas,
                parametroCodigo, null, AposSelecionarUmaEmpresa);

            txtEmpresaNome.CriarListaDeSelecaoPara(this, todasEmpresas,
                parametroNome, null, AposSelecionarUmaEmpresa);
        }

        /// <summary>
        /// Because both lookups use this callback, picking by code or by name ends in the same
        /// contract update and grid reload.
        /// </summary>
        private void AposSelecionarUmaEmpresa(object arg1, ListaDeSelecaoEventArg<EmpresaLocal> empresaArg)
        {
            try
            {
                // A cancelled pick leaves the contract and fields unchanged.
                if (empresaArg.ObjetoSelecionado == null) return;
                _contratoBancario.EmpresaLocal = empresaArg.ObjetoSelecionado;
                // Keeps the denormalised id and name in step with the chosen company before the
                // grid is reloaded for it.
                _contratoBancario.EmpresaId = _contratoBancario.EmpresaLocal.Codigo;
                _contratoBancario.EmpresaNome = _contratoBancario.EmpresaLocal.NomeDaEmpresa;

                // Both fields are written back, so the field not used for the search shows the
                // same company.
                txtEmpresaCodigo.EditValue = _contratoBancario.EmpresaLocal.Codigo;
                txtEmpresaNome.EditValue = _contratoBancario.EmpresaLocal.NomeDaEmpresa;

                PreencherGridLicencaBanco();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Rebinds the grid to the service's licences for the contract's current company, then
        /// sizes the columns to fit their content.
        /// </summary>
        private void PreencherGridLicencaBanco()
        {
            // The bank comes from the first existing licence, so once a contract has one, only
            // that bank's licences are listed; with none, null is passed.
            var banco = _contratoBancario.Licencas.FirstOrDefault()?.BancoCodigo;
            // On the constructor path, EmpresaLocal is whatever the contract already holds; after
            // a pick, it is the chosen company.
            var licencaBanco = _servicoDeContaCorrente.ObterLicencaBanco(_contratoBancario.EmpresaLocal, banco);
            grdLicenca.DataSource = licencaBanco;
            ViewLicenca.BestFitColumns();
        }

        private void PreencherControles()
        {
            // A contract with no company yet (EmpresaId zero or less) opens with empty fields and
            // an empty grid until one is picked.
            if (_contratoBancario.EmpresaId <= 0) return;

            // The fields are filled through Text, from the contract's stored id and name, not from
            // EmpresaLocal.
            txtEmpresaCodigo.Text = _contratoBancario?.EmpresaId.ToString();
            txtEmpresaNome.Text = _contratoBancario?.EmpresaNome;
            PreencherGridLicencaBanco();
        }

        /// <summary>
        /// Closes with Cancel; no licence is added by this path.
        /// </summary>
        private void botaoCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void botaoOk_Click(object sender, EventArgs e)
        {
            try
            {
                // OK is set only when the licence was added; any exception keeps the dialog open
                // and shows the message.
                PreencherLicenca();
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Exceptions thrown here carry the messages that botaoOk_Click shows to the user.
        /// </summary>
        private void PreencherLicenca()
        {
            // Reads the focused row, not a multi-selection; a null result (no row or a non-licence
            // row) is rejected as "no row selected".
            var linha = ViewLicenca.GetRow(ViewLicenca.FocusedRowHandle) as ContratoBancarioLicencaBanco;

            if (linha == null) throw new Exception("Não há nenhuma linha selecionada");

            var modalidade = linha.ModalidadeBoleto;

            // A zero ModalidadeBoleto means the bank row does not fix a slip type, so the user's
            // combo choice is required; an empty combo yields 0 and is rejected.
            if (modalidade == 0)
            {
                // The combo's selected value, or 0 when nothing is chosen, is converted with
                // To<int>; for example, a row with ModalidadeBoleto 0 and combo value 3 gives
                // modalidade 3.
                modalidade = (cboMode.Selected?.Value ?? (object) 0).To<int>();

                if (modalidade == 0) throw new Exception("Selecione a modalidade");
            }

            // At most one licence per slip type per contract: a duplicate throws before anything
            // is added, so the contract is left unchanged.
            if (_contratoBancario.Licencas.Count(l => l.ModalidadeId == modalidade) > 0)
                throw new Exception("A Modalidade selecionada já está cadastrada para esse contrato");

            // Bank, portfolio and layout come from the focused row, and OrigemBanco is set to true
            // for every licence created here.
            LicencaSelecionada = new ContratoBancarioLicenca
            {
                BancoCodigo = linha.BancoCodigo,
                ModalidadeId = modalidade,
                OrigemBanco = true,
                CarteiraCodigo = linha.Carteira,
                LayoutRemessa = linha.LayoutCodigo,
                CarteiraNome = linha.CarteiraNome
            };

            // The licence must be in the contract before ObterPropriedadeDaLicenca is called,
            // since the contract is passed to it along with the new licence.
            _contratoBancario.Licencas.Add(LicencaSelecionada);

            // The lists returned here decide the contract's default layouts and document type
            // below.
            var propriedadeLicenca =
                _servicoDeContaCorrente
                    .ObterPropriedadeDaLicenca(_contratoBancario, null, LicencaSelecionada);

            // The first layout of each kind becomes the default; an empty list sets the field to
            // null.
            _contratoBancario.LayoutDeRetorno = propriedadeLicenca.LayoutsDeRetorno.FirstOrDefault();

            // Each list is read on its own, so an empty list nulls only its own field.
            _contratoBancario.LayoutDeRemessa = propriedadeLicenca.LayoutsDeRemessa.FirstOrDefault();
            _contratoBancario.LayoutDoBoleto = propriedadeLicenca.LayoutsDeBoleto.FirstOrDefault();
            // With no documents the type becomes null; an empty non-null list gives the default
            // pair, whose Key is taken as is.
            _contratoBancario.EspecieDeDocumento = propriedadeLicenca.Documentos?.FirstOrDefault().Key;
        }

        /// <summary>
        /// Adds one combo item whose value is the enum id as an int and whose text is its
        /// description; PreencherLicenca reads that value back.
        /// </summary>
        private void AdicionarModalidade(BaseParaEnumerador<ModalidadeDeBoletoEnum> m)
        {
            cboMode.ValidValues.Add((int) m.ID, m.Description);
        }

        private void ViewLicenca_FocusedRowChanged(object s, FocusedRowChangedEventArgs e)
        {
            try
            {
                // When there is no row or the row is not a ContratoBancarioLicencaBanco, the combo
                // keeps its current enabled state.
                var linha = ViewLicenca.GetRow(e.FocusedRowHandle) as ContratoBancarioLicencaBanco;

                if (linha == null) return;

                // The combo only matters when the row has no slip type, so it is disabled
                // otherwise; PreencherLicenca still ignores it for such rows.
                cboMode.Enabled = linha.ModalidadeBoleto == 0;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Disposes the designer container, when present, before the base form's own disposal.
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
        /// Designer layout: the grid fills the middle and stretches with the form, while the
        /// "Selecionar" (OK) and "Cancelar" buttons, the slip-type combo and its label stay
        /// anchored to the bottom left. Each label is linked to the field beside it.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.botaoOk = new Obberel.UI.Button();
            this.botaoCancelar = new Obberel.UI.Button();
            this.txtEmpresaNome = new Obberel.UI.EditTextButton();
            this.txtEmpresaCodigo = new Obberel.UI.EditTextButton();
            this.lblCompany = new Obberel.UI.StaticText();
            this.grdLicenca = new Obberel.UI.DataGrid();
            this.ViewLicenca = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cboMode = new Obberel.UI.ComboBox();
            this.lblMode = new Obberel.UI.StaticText();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaCodigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLicenca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewLicenca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // botaoOk
            // 
            this.botaoOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.botaoOk.Location = new System.Drawing.Point(12, 463);
            this.botaoOk.Name = "botaoOk";
            this.botaoOk.Size = new System.Drawing.Size(75, 23);
            this.botaoOk.TabIndex = 2;
            this.botaoOk.Text = "Selecionar";
            this.botaoOk.Click += new System.EventHandler(this.botaoOk_Click);
            // 
            // botaoCancelar
            // 
            this.botaoCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.botaoCancelar.Location = new System.Drawing.Point(93, 463);
            this.botaoCancelar.Name = "botaoCancelar";
            this.botaoCancelar.Size = new System.Drawing.Size(75, 23);
            this.botaoCancelar.TabIndex = 2;
            this.botaoCancelar.Text = "Cancelar";
            this.botaoCancelar.Click += new System.EventHandler(this.botaoCancelar_Click);
            // 
            // txtEmpresaNome
            // 
            this.txtEmpresaNome.DataSourceInformation = null;
            this.txtEmpresaNome.Location = new System.Drawing.Point(301, 9);
            this.txtEmpresaNome.Name = "txtEmpresaNome";
            this.txtEmpresaNome.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtEmpresaNome.Properties.Appearance.Options.UseFont = true;
            this.txtEmpresaNome.Properties.Appearance.Options.UseTextOptions = true;
            this.txtEmpresaNome.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtEmpresaNome.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtEmpresaNome.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtEmpresaNome.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtEmpresaNome.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtEmpresaNome.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtEmpresaNome.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtEmpresaNome.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtEmpresaNome.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtEmpresaNome.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtEmpresaNome.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtEmpresaNome.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtEmpresaNome.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtEmpresaNome.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtEmpresaNome.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtEmpresaNome.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtEmpresaNome.Properties.AutoHeight = false;
            this.txtEmpresaNome.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtEmpresaNome.Properties.DisplayFormat.FormatString = "f0";
            this.txtEmpresaNome.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtEmpresaNome.Properties.EditFormat.FormatString = "f0";
            this.txtEmpresaNome.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtEmpresaNome.Size = new System.Drawing.Size(418, 17);
            this.txtEmpresaNome.TabIndex = 77;
            // 
            // txtEmpresaCodigo
            // 
            this.txtEmpresaCodigo.DataSourceInformation = null;
            this.txtEmpresaCodigo.Location = new System.Drawing.Point(173, 9);
            this.txtEmpresaCodigo.Name = "txtEmpresaCodigo";
            this.txtEmpresaCodigo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtEmpresaCodigo.Properties.Appearance.Options.UseFont = true;
            this.txtEmpresaCodigo.Properties.Appearance.Options.UseTextOptions = true;
            this.txtEmpresaCodigo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtEmpresaCodigo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtEmpresaCodigo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtEmpresaCodigo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtEmpresaCodigo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtEmpresaCodigo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtEmpresaCodigo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtEmpresaCodigo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtEmpresaCodigo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtEmpresaCodigo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtEmpresaCodigo.Properties.AutoHeight = false;
            this.txtEmpresaCodigo.Properties.DisplayFormat.FormatString = "n0";
            this.txtEmpresaCodigo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtEmpresaCodigo.Properties.EditFormat.FormatString = "n0";
            this.txtEmpresaCodigo.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtEmpresaCodigo.Size = new System.Drawing.Size(123, 17);
            this.txtEmpresaCodigo.TabIndex = 76;
            // 
            // lblCompany
            // 
            this.lblCompany.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompany.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblCompany.LinkedTo = this.txtEmpresaCodigo;
            this.lblCompany.Location = new System.Drawing.Point(12, 9);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(161, 17);
            this.lblCompany.TabIndex = 75;
            this.lblCompany.Text = "Empresa";
            // 
            // grdLicenca
            // 
            this.grdLicenca.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdLicenca.DontSavePosition = false;
            this.grdLicenca.Font = new System.Drawing.Font("Tahoma", 7.25F);
            gridLevelNode1.RelationName = "Level1";
            this.grdLicenca.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grdLicenca.Location = new System.Drawing.Point(12, 43);
            this.grdLicenca.MainView = this.ViewLicenca;
            this.grdLicenca.Name = "grdLicenca";
            this.grdLicenca.Size = new System.Drawing.Size(851, 358);
            this.grdLicenca.TabIndex = 90;
            this.grdLicenca.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewLicenca});
            // 
            // ViewLicenca
            // 
            this.ViewLicenca.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLicenca.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewLicenca.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLicenca.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLicenca.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLicenca.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLicenca.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLicenca.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLicenca.GridControl = this.grdLicenca;
            this.ViewLicenca.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewLicenca.Name = "ViewLicenca";
            this.ViewLicenca.OptionsFind.AlwaysVisible = true;
            this.ViewLicenca.OptionsView.ShowDetailButtons = false;
            this.ViewLicenca.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.ViewLicenca.OptionsView.ShowGroupPanel = false;
            // 
            // cboMode
            // 
            this.cboMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboMode.DataSourceInformation = null;
            this.cboMode.Location = new System.Drawing.Point(102, 425);
            this.cboMode.Name = "cboMode";
            this.cboMode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cboMode.Properties.Appearance.Options.UseFont = true;
            this.cboMode.Properties.AutoHeight = false;
            this.cboMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboMode.ShowTextCombo = Obberel.UI.eShowTextCombo.ShowDescription;
            this.cboMode.Size = new System.Drawing.Size(359, 17);
            this.cboMode.TabIndex = 91;
            this.cboMode.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // lblMode
            // 
            this.lblMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMode.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblMode.LinkedTo = this.cboMode;
            this.lblMode.Location = new System.Drawing.Point(12, 425);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(90, 17);
            this.lblMode.TabIndex = 92;
            this.lblMode.Text = "Modalidade";
            // 
            // FormContratoBancarioLicencaBanco
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(875, 498);
            this.Controls.Add(this.cboMode);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.grdLicenca);
            this.Controls.Add(this.txtEmpresaNome);
            this.Controls.Add(this.txtEmpresaCodigo);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.botaoCancelar);
            this.Controls.Add(this.botaoOk);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormContratoBancarioLicencaBanco";
            this.Text = "Licenças do Banco";
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaCodigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLicenca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewLicenca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMode.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
