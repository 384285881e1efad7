/*
 * Edits one Certificado in a dialog. The constructor resolves the services, binds entity
 * properties to controls, shows the entity and locks the branch combo when a branch is set.
 * Validar Senha copies the controls into the entity, checks the password rule set, reads subject,
 * serial and expiry from the loaded X509 certificate and redisplays them. OK copies and validates
 * for inclusion, then closes with DialogResult.OK so the caller can read Certificado.
 */
using MeldeVel.Dominio.Comum.Validacoes;
namespace MeldeVel.UI.ParametrosGerais.Certificados
{
	using System;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;
	using MeldeVel.Dominio.Filiais;
	using MeldeVel.Dominio.ParametroGerais.Certificados;
	using MeldeVel.Dominio.Sbo;
	using MeldeVel.Infra.Tipos.Extensoes;
	using MeldeVel.UI.Filiais;
	using MeldeVel.UI.Pagamentos.Extensoes;
	using FluentValidation;
	using System.ComponentModel;

	public class DetalhesCertificadoForm : Obberel.UI.Form
	{
		/// <summary>
		/// Binding map built in FormatarControles: PreencherTela copies entity to controls and
		/// PreencherPropriedades copies controls to entity. It is null until FormatarControles
		/// runs.
		/// </summary>
		private IFormulario<Certificado> _formularioCertificado;
		private ITodosOsCertificado _todosOSCertificado;
		private IValidator<Certificado> _validadorDeCertificado;
		private ITodasAsFiliais _todasAsFiliais;
		private IServicoDeConfiguracoesDoSap _servicoDeConfiguracoesDoSap;
		private Obberel.UI.StaticText staticText1;
		private Obberel.UI.EditText dataExpiracaoEdit;
		private Obberel.UI.Button validarSenhaButton;
		private Obberel.UI.StaticText confirmacaoLabel;
		private Obberel.UI.EditText confirmacaoDaSenhaEdit;
		private Obberel.UI.StaticText senhaDoCertificadoLabel;
		private Obberel.UI.EditText senhaDescriptogravadaEdit;
		private Obberel.UI.StaticText arquivoStatic;
		private Obberel.UI.EditMemo arquivoEdit;
		private Obberel.UI.StaticText certificadoStatic;
		private Obberel.UI.EditMemo certificadoEdit;
		private Obberel.UI.Button cancelButton;
		private Obberel.UI.Button cmdOk;
		private Obberel.UI.ComboBoxSimple filialCombo;
		private Obberel.UI.StaticText filialStatic;
		/// <summary>
		/// The instance passed to the constructor, changed in place; edits copied by Validar Senha
		/// stay on it even when the dialog is cancelled.
		/// </summary>
		public Certificado Certificado { get; private set; }

		public DetalhesCertificadoForm(Certificado certificado)
		{
			this.InitializeComponent();
			this.Certificado = certificado;

			// Services must be resolved before FormatarControles, which fills the branch combo
			// from _todasAsFiliais.
			this.CarregarDadosAuxiliares();
			this.FormatarControles();
			// PreencherControles needs the bindings FormatarControles creates, and
			// DesabilitarControles runs last so the combo lock follows the branch code the entity
			// arrived with.
			this.PreencherControles();
			this.DesabilitarControles();
		}

		private void DesabilitarControles()
		{
			// The branch can be chosen only while the certificate has no branch (code 0 or less);
			// once one is set it stays fixed.
			this.filialCombo.Enabled = this.Certificado.FilialCodigo <= 0;
		}

		private void PreencherControles()
		{
			// A certificate with Codigo 0 or less is treated as new: there is no stored
			// certificate to open yet, so its subject, serial and expiry are not read until the
			// password is validated.
			if(this.Certificado.Codigo> 0) 
				this.PreencherDadosCertificado();
			_formularioCertificado.PreencherTela(this.Certificado);
			// PreencherTela has just written the entity's branch code into the combo, so with
			// multi-branch off, branch 1 is set again for a certificate without a branch.
			if(this.Certificado.FilialCodigo <= 0 && !this._servicoDeConfiguracoesDoSap.MultiFilialEstaHabilitado())
				this.filialCombo.AtribuirElementoPorCodigo(1.To<int>());
		}

		private void PreencherDadosCertificado()
		{
			// Called both from the constructor, where nothing catches a load or cast failure, and
			// from the password click handler, where it is shown as an error.
			var certificadoX509 = ((System.Security.Cryptography.X509Certificates.X509Certificate2)_todosOSCertificado.CarregarX509Certificado(this.Certificado));
			this.Certificado.Descricao = certificadoX509.Subject;
			// SerialNumber is the certificate's serial as a hexadecimal string.
			this.Certificado.SerieCertificado = certificadoX509.SerialNumber;
			// The expiry string from GetExpirationDateString is in local time and current culture,
			// so parsing it depends on the machine's date format.
			this.Certificado.DataDeExpiracao =certificadoX509.GetExpirationDateString().To<DateTime>();		
		}

		private  void CarregarDadosAuxiliares()
		{
			_todosOSCertificado = this.Resolve<ITodosOsCertificado>();
			_validadorDeCertificado = this.Resolve<IValidator<Certificado>>();
			_todasAsFiliais = this.Resolve<ITodasAsFiliais>();
			_servicoDeConfiguracoesDoSap = this.Resolve<IServicoDeConfiguracoesDoSap>();
		}

		private void FormatarControles()
		{
			this._formularioCertificado = this.DefinirControlesPara<Certificado>()
				.Para(p=>p.Descricao,certificadoEdit)
				.Para(p=>p.NomeDoArquivo,arquivoEdit)
				.Para(p=>p.DataDeExpiracao,dataExpiracaoEdit)
				.Para(p=>p.SenhaCertificado,senhaDescriptogravadaEdit)
				.Para(p=>p.ConfirmacaoSenhaCertificado,confirmacaoDaSenhaEdit)
				.Para(p=>p.FilialCodigo,filialCombo);

			this._formularioCertificado.AdicionarControleDeAlteracao(this.AposAlteracaoDosControles);
			this.filialCombo.PreencherComboDeFilial(this._todasAsFiliais);
			// With multi-branch off, branch code 1 is preselected so the certificate always ends
			// up with a branch.
			if(!this._servicoDeConfiguracoesDoSap.MultiFilialEstaHabilitado())
				this.filialCombo.AtribuirElementoPorCodigo(1.To<int>());
		}

		private void AposAlteracaoDosControles(object sender, EventArgs e)
		{
			try
			{
				// Any edit switches the form to update mode once; later edits leave it as it is.
				if(this.FormMode != Obberel.UI.BoFormMode.UpdateMode)
					this.UpdateFormMode(this.cmdOk, Obberel.UI.BoFormMode.UpdateMode);
			}
			catch(Exception erro)
			{
				this.ShowMessageError(erro);
			}
		}

		private void validarSenhaButton_Click(object sender, EventArgs e)
		{
			try
			{
				// The fields must be copied into Certificado before validation and before the X509
				// load, since both read the password from the entity rather than from the
				// controls.
				this.PreencherClasse();
				this.ValidarSenha();
				// For a stored certificate (Codigo above 0), the PreencherControles call that
				// follows reads the X509 data a second time before redisplaying.
				this.PreencherDadosCertificado();
				this.PreencherControles();
				this.ShowSucessfullMessage("A senha foi confirmada com sucesso.");
			}
			catch(Exception erro)
			{
				this.ShowMessageError(erro);
			}
		}

		private void ValidarSenha()
		{		
			// ValidateAndThrow runs only the VALIDARSENHA rule set and throws on the first failed
			// check, so the steps after it in the click handler never run with an unconfirmed
			// password.
			this._validadorDeCertificado.ValidateAndThrow(this.Certificado , RulesSetNames.VALIDARSENHA);
		}

		private void PreencherClasse()
		{
			this._formularioCertificado.PreencherPropriedades(this.Certificado);
			
			// The password fields are copied again after the generic binding so the entity gets
			// the typed text as it stands, whatever formatting the bound editors apply.
			this.Certificado.SenhaCertificado = this.senhaDescriptogravadaEdit.Text;
			this.Certificado.ConfirmacaoSenhaCertificado = this.confirmacaoDaSenhaEdit.Text;
		}

		private void cmdOk_Click(object sender, EventArgs e)
		{
			try
			{
				this.PreencherClasse();
				// The dialog closes with OK only if inclusion validation passes; otherwise it
				// stays open and shows the error.
				this._validadorDeCertificado.ValideParaIncluir(this.Certificado);
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			catch(Exception erro)
			{
				this.ShowMessageError(erro);
			}

		}

		/// <summary>
		/// Only the dialog result changes; the Certificado is not restored to its state before
		/// editing.
		/// </summary>
		private void cancelButton_Click(object sender, EventArgs e)
		{
			try
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
			catch(Exception erro)
			{
				this.ShowMessageError(erro);
			}

		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is never assigned in this class, so only the base disposal does work.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private IContainer components = null;
		/// <summary>
		/// Creates and lays out the controls and wires the three button clicks. The password
		/// editors mask input and allow 60 characters; the file, subject and expiry editors are
		/// read-only, so they change only through the entity.
		/// </summary>
		private void InitializeComponent()
		{
			this.staticText1 = new Obberel.UI.StaticText();
			this.dataExpiracaoEdit = new Obberel.UI.EditText();
			this.validarSenhaButton = new Obberel.UI.Button();
			this.confirmacaoLabel = new Obberel.UI.StaticText();
			this.confirmacaoDaSenhaEdit = new Obberel.UI.EditText();
			this.senhaDoCertificadoLabel = new Obberel.UI.StaticText();
			this.senhaDescriptogravadaEdit = new Obberel.UI.EditText();
			this.arquivoStatic = new Obberel.UI.StaticText();
			this.arquivoEdit = new Obberel.UI.EditMemo();
			this.certificadoStatic = new Obberel.UI.StaticText();
			this.certificadoEdit = new Obberel.UI.EditMemo();
			this.cancelButton = new Obberel.UI.Button();
			this.cmdOk = new Obberel.UI.Button();
			this.filialCombo = new Obberel.UI.ComboBoxSimple();
			this.filialStatic = new Obberel.UI.StaticText();
			((System.ComponentModel.ISupportInitialize)(this.dataExpiracaoEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.confirmacaoDaSenhaEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.senhaDescriptogravadaEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.arquivoEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.certificadoEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.filialCombo.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// staticText1
			// 
			this.staticText1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
			this.staticText1.LinkedTo = this.dataExpiracaoEdit;
			this.staticText1.Location = new System.Drawing.Point(15, 148);
			this.staticText1.Name = "staticText1";
			this.staticText1.Size = new System.Drawing.Size(98, 17);
			this.staticText1.TabIndex = 10067;
			this.staticText1.Text = "Data de Expiração";
			// 
			// dataExpiracaoEdit
			// 
			this.dataExpiracaoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataExpiracaoEdit.DataSourceInformation = null;
			this.dataExpiracaoEdit.Location = new System.Drawing.Point(113, 148);
			this.dataExpiracaoEdit.Name = "dataExpiracaoEdit";
			this.dataExpiracaoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
			this.dataExpiracaoEdit.Properties.Appearance.Options.UseFont = true;
			this.dataExpiracaoEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.dataExpiracaoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.dataExpiracaoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			this.dataExpiracaoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.dataExpiracaoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.dataExpiracaoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
			this.dataExpiracaoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
			this.dataExpiracaoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
			this.dataExpiracaoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			this.dataExpiracaoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.dataExpiracaoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			this.dataExpiracaoEdit.Properties.AutoHeight = false;
			this.dataExpiracaoEdit.Properties.DisplayFormat.FormatString = "d";
			this.dataExpiracaoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.dataExpiracaoEdit.Properties.EditFormat.FormatString = "d";
			this.dataExpiracaoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.dataExpiracaoEdit.Properties.MaxLength = 60;
			this.dataExpiracaoEdit.Properties.ReadOnly = true;
			this.dataExpiracaoEdit.Size = new System.Drawing.Size(121, 17);
			this.dataExpiracaoEdit.TabIndex = 10066;
			// 
			// validarSenhaButton
			// 
			this.validarSenhaButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.validarSenhaButton.Location = new System.Drawing.Point(498, 125);
			this.validarSenhaButton.Name = "validarSenhaButton";
			this.validarSenhaButton.Size = new System.Drawing.Size(91, 20);
			this.validarSenhaButton.TabIndex = 10065;
			this.validarSenhaButton.Text = "Validar Senha";
			this.validarSenhaButton.Click += new System.EventHandler(this.validarSenhaButton_Click);
			// 
			// confirmacaoLabel
			// 
			this.confirmacaoLabel.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
			this.confirmacaoLabel.LinkedTo = this.confirmacaoDaSenhaEdit;
			this.confirmacaoLabel.Location = new System.Drawing.Point(264, 127);
			this.confirmacaoLabel.Name = "confirmacaoLabel";
			this.confirmacaoLabel.Size = new System.Drawing.Size(69, 17);
			this.confirmacaoLabel.TabIndex = 10064;
			this.confirmacaoLabel.Text = "Confirmação";
			// 
			// confirmacaoDaSenhaEdit
			// 
			this.confirmacaoDaSenhaEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.confirmacaoDaSenhaEdit.DataSourceInformation = null;
			this.confirmacaoDaSenhaEdit.Location = new System.Drawing.Point(333, 127);
			this.confirmacaoDaSenhaEdit.Name = "confirmacaoDaSenhaEdit";
			this.confirmacaoDaSenhaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
			this.confirmacaoDaSenhaEdit.Properties.Appearance.Options.UseFont = true;
			this.confirmacaoDaSenhaEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.confirmacaoDaSenhaEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.confirmacaoDaSenhaEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			this.confirmacaoDaSenhaEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.confirmacaoDaSenhaEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.confirmacaoDaSenhaEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
			this.confirmacaoDaSenhaEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
			this.confirmacaoDaSenhaEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
			this.confirmacaoDaSenhaEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			this.confirmacaoDaSenhaEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.confirmacaoDaSenhaEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			this.confirmacaoDaSenhaEdit.Properties.AutoHeight = false;
			this.confirmacaoDaSenhaEdit.Properties.DisplayFormat.FormatString = "n0";
			this.confirmacaoDaSenhaEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.confirmacaoDaSenhaEdit.Properties.EditFormat.FormatString = "n0";
			this.confirmacaoDaSenhaEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.confirmacaoDaSenhaEdit.Properties.MaxLength = 60;
			this.confirmacaoDaSenhaEdit.Properties.UseSystemPasswordChar = true;
			this.confirmacaoDaSenhaEdit.Size = new System.Drawing.Size(147, 17);
			this.confirmacaoDaSenhaEdit.TabIndex = 10058;
			// 
			// senhaDoCertificadoLabel
			// 
			this.senhaDoCertificadoLabel.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
			this.senhaDoCertificadoLabel.LinkedTo = this.senhaDescriptogravadaEdit;
			this.senhaDoCertificadoLabel.Location = new System.Drawing.Point(15, 127);
			this.senhaDoCertificadoLabel.Name = "senhaDoCertificadoLabel";
			this.senhaDoCertificadoLabel.Size = new System.Drawing.Size(98, 17);
			this.senhaDoCertificadoLabel.TabIndex = 10063;
			this.senhaDoCertificadoLabel.Text = "Senha";
			// 
			// senhaDescriptogravadaEdit
			// 
			this.senhaDescriptogravadaEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.senhaDescriptogravadaEdit.DataSourceInformation = null;
			this.senhaDescriptogravadaEdit.Location = new System.Drawing.Point(113, 127);
			this.senhaDescriptogravadaEdit.Name = "senhaDescriptogravadaEdit";
			this.senhaDescriptogravadaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
			this.senhaDescriptogravadaEdit.Properties.Appearance.Options.UseFont = true;
			this.senhaDescriptogravadaEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.senhaDescriptogravadaEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.senhaDescriptogravadaEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			this.senhaDescriptogravadaEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.senhaDescriptogravadaEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.senhaDescriptogravadaEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
			this.senhaDescriptogravadaEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
			this.senhaDescriptogravadaEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
			this.senhaDescriptogravadaEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			this.senhaDescriptogravadaEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.senhaDescriptogravadaEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			this.senhaDescriptogravadaEdit.Properties.AutoHeight = false;
			this.senhaDescriptogravadaEdit.Properties.DisplayFormat.FormatString = "n0";
			this.senhaDescriptogravadaEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.senhaDescriptogravadaEdit.Properties.EditFormat.FormatString = "n0";
			this.senhaDescriptogravadaEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.senhaDescriptogravadaEdit.Properties.MaxLength = 60;
			this.senhaDescriptogravadaEdit.Properties.UseSystemPasswordChar = true;
			this.senhaDescriptogravadaEdit.Size = new System.Drawing.Size(121, 17);
			this.senhaDescriptogravadaEdit.TabIndex = 10057;
			// 
			// arquivoStatic
			// 
			this.arquivoStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
			this.arquivoStatic.LinkedTo = this.arquivoEdit;
			this.arquivoStatic.Location = new System.Drawing.Point(15, 80);
			this.arquivoStatic.Name = "arquivoStatic";
			this.arquivoStatic.Size = new System.Drawing.Size(98, 39);
			this.arquivoStatic.TabIndex = 10061;
			this.arquivoStatic.Text = "Arquivo";
			// 
			// arquivoEdit
			// 
			this.arquivoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.arquivoEdit.DataSourceInformation = null;
			this.arquivoEdit.Location = new System.Drawing.Point(113, 80);
			this.arquivoEdit.Name = "arquivoEdit";
			this.arquivoEdit.Properties.ReadOnly = true;
			this.arquivoEdit.Size = new System.Drawing.Size(476, 39);
			this.arquivoEdit.TabIndex = 10056;
			// 
			// certificadoStatic
			// 
			this.certificadoStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
			this.certificadoStatic.LinkedTo = this.certificadoEdit;
			this.certificadoStatic.Location = new System.Drawing.Point(15, 36);
			this.certificadoStatic.Name = "certificadoStatic";
			this.certificadoStatic.Size = new System.Drawing.Size(98, 39);
			this.certificadoStatic.TabIndex = 10062;
			this.certificadoStatic.Text = "Certificado";
			// 
			// certificadoEdit
			// 
			this.certificadoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.certificadoEdit.DataSourceInformation = null;
			this.certificadoEdit.Location = new System.Drawing.Point(113, 36);
			this.certificadoEdit.Name = "certificadoEdit";
			this.certificadoEdit.Properties.ReadOnly = true;
			this.certificadoEdit.Size = new System.Drawing.Size(476, 39);
			this.certificadoEdit.TabIndex = 10055;
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cancelButton.Location = new System.Drawing.Point(97, 183);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 21);
			this.cancelButton.TabIndex = 10060;
			this.cancelButton.Text = "Cancelar";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// cmdOk
			// 
			this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdOk.Location = new System.Drawing.Point(15, 183);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(75, 21);
			this.cmdOk.TabIndex = 10059;
			this.cmdOk.Text = "Atualizar";
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// filialCombo
			// 
			this.filialCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.filialCombo.DataSourceInformation = null;
			this.filialCombo.Location = new System.Drawing.Point(113, 9);
			this.filialCombo.Name = "filialCombo";
			this.filialCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
			this.filialCombo.Properties.Appearance.Options.UseFont = true;
			this.filialCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			this.filialCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.filialCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.filialCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
			this.filialCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
			this.filialCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
			this.filialCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			this.filialCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.filialCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			this.filialCombo.Properties.AutoHeight = false;
			this.filialCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.filialCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.filialCombo.Size = new System.Drawing.Size(476, 18);
			this.filialCombo.TabIndex = 10069;
			// 
			// filialStatic
			// 
			this.filialStatic.LinkedTo = this.filialCombo;
			this.filialStatic.Location = new System.Drawing.Point(18, 9);
			this.filialStatic.Name = "filialStatic";
			this.filialStatic.Size = new System.Drawing.Size(95, 18);
			this.filialStatic.TabIndex = 10068;
			this.filialStatic.Text = "Filial";
			// 
			// DetalhesCertificadoForm
			// 
			this.Appearance.Options.UseFont = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(604, 219);
			this.Controls.Add(this.filialCombo);
			this.Controls.Add(this.filialStatic);
			this.Controls.Add(this.staticText1);
			this.Controls.Add(this.dataExpiracaoEdit);
			this.Controls.Add(this.validarSenhaButton);
			this.Controls.Add(this.confirmacaoLabel);
			this.Controls.Add(this.confirmacaoDaSenhaEdit);
			this.Controls.Add(this.senhaDoCertificadoLabel);
			this.Controls.Add(this.senhaDescriptogravadaEdit);
			this.Controls.Add(this.arquivoStatic);
			this.Controls.Add(this.certificadoStatic);
			this.Controls.Add(this.arquivoEdit);
			this.Controls.Add(this.certificadoEdit);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.cmdOk);
			this.IconOptions.ShowIcon = false;
			this.Name = "DetalhesCertificadoForm";
			this.Text = "Detalhes Certificado";
			((System.ComponentModel.ISupportInitialize)(this.dataExpiracaoEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.confirmacaoDaSenhaEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.senhaDescriptogravadaEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.arquivoEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.certificadoEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.filialCombo.Properties)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
