/*
 * Creates a new partner contact in a dialog. The constructor builds the controls and binds six of
 * them to a ParceiroContato through a form mapping. InicieComportamento fills those controls from
 * the object, and OK copies their values back, validates, inserts through the repository and
 * stores the returned code. The two partner edits open selection lists restricted to one partner
 * type, and a pick in either list writes both the code and the name. Callers may set
 * ParceiroContato first, then must call InicieComportamento before showing the form.
 */
using System;
using System.Collections.Generic;
using FluentValidation;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Sbo;
using Obberel.UI;
using CheckBox = Obberel.UI.CheckBox;
using HorzAlignment = DevExpress.Utils.HorzAlignment;
using EditorButton = DevExpress.XtraEditors.Controls.EditorButton;
using BoMessageTime = Obberel.UI.BoMessageTime;
using BoStatusBarMessageType = Obberel.UI.BoStatusBarMessageType;
using Form = Obberel.UI.Form;
namespace MeldeVel.UI.Pagamentos.Parcelas
{
    public class CriacaoDeContatoParceitoForm : Form
    {
        private readonly ITodosOsParceiroContato _todosOsParceiroContato;
        private readonly IValidator<ParceiroContato> _validadorDeContatoParceiro;
        /// <summary>
        /// Mapping between ParceiroContato properties and controls, built once in FormataControles;
        /// used both to fill the screen and to read values back on OK.
        /// </summary>
        private IFormulario<ParceiroContato> _formularioDeContatoParceiro;
        private StaticText agenciaStatic;
        private EditText idDoContatoEdit;
        private StaticText numeroDaContaStatic;
        private EditText nomeContatoEdit;
        private StaticText dadosDoContaStatic;
        private EditText cnpjCpfAutorizadoEdit;
        private StaticText staticText2;
        private StaticText fornecedorStatic;
        private Button cancelarButton;
        private Button okButton;
        private LinkedButton fornecedorLinkedButton;
        private CheckBox chkBeneficiarioPagamento;
        private EditTextButton codigoParceiroDeNegocioEdit;
        private EditTextButton nomeDoParceiroDeNegocioEdit;
        /// <summary>
        /// Contact being created; a caller may preset it, and InicieComportamento replaces null
        /// with a fresh instance so the mapping always has a target.
        /// </summary>
        public ParceiroContato ParceiroContato { get; set; }
        //Required designer variable.
        private System.ComponentModel.IContainer components = null;

        public CriacaoDeContatoParceitoForm(ITodosOsParceiroContato todosOsParceiroContato, IValidator<ParceiroContato> validadorDeContatoParceiro)
        {
            // Must run first: PrepararTela hands the control fields to the mapping and selection
            // lists, and before this call they are still null.
            InitializeComponent();

            _todosOsParceiroContato = todosOsParceiroContato;
            _validadorDeContatoParceiro = validadorDeContatoParceiro;

            PrepararTela();
        }

        /// <summary>
        /// Fills the screen from ParceiroContato; without this call the controls keep their
        /// designer defaults and OK would still read them into a new or preset object.
        /// </summary>
        public void InicieComportamento()
        {
            if (ParceiroContato == null)
                ParceiroContato = new ParceiroContato();

            PreencherTela();
        }

        private void PreencherTela()
        {
            _formularioDeContatoParceiro.PreencherTela(ParceiroContato);
        }

        private void PrepararTela()
        {
            FormataControles();
        }

        private void FormataControles()
        {
            DefinieEscolhasParaFornecedores();

            _formularioDeContatoParceiro =
                this.DefinirControlesPara<ParceiroContato>()
                    .Para(c => c.ParceiroNome, nomeDoParceiroDeNegocioEdit)
                    .Para(c => c.ParceiroCodigo, codigoParceiroDeNegocioEdit)
                    .Para(c => c.Nome, idDoContatoEdit)
                    .Para(c => c.PrimeiroNome, nomeContatoEdit)
                    .Para(c => c.CnpjCpfAutorizado, cnpjCpfAutorizadoEdit)
                    .Para(c => c.BeneficiarioPagamento, chkBeneficiarioPagamento)
                ;
        }

        private void DefinieEscolhasParaFornecedores()
        {
            PrepararListaDeSelecaoParceirosFornecedor(codigoParceiroDeNegocioEdit, nomeDoParceiroDeNegocioEdit);
        }

        private void PrepararListaDeSelecaoParceirosFornecedor(EditTextButton codigoParceiroDeNegocioEdit, EditTextButton nomeDoParceiroDeNegocioEdit)
        {
            // Both selection lists share this provider, obtained through the form's Resolve
            // extension.
            var todasAsListaDeSelecaoParceiro = this.Resolve<ITodasListaDeSelecao<Parceiro>>();

            // One search parameter per edit: the code edit looks up by "Codigo", the name edit by
            // "RazaoSocial".
            var codigoParametro = new ListaDeSelecaoParametroParceiro("Codigo");
            var nomeParametro = new ListaDeSelecaoParametroParceiro("RazaoSocial");

            codigoParceiroDeNegocioEdit.CriarListaDeSelecaoPara(this, todasAsListaDeSelecaoParceiro, codigoParametro,
                AntesDeSelecionarUmParceiroFornecedor,
                (arg, parceiro) =>
                {
                    // Both edits are written whichever list was used, so code and name always
                    // describe the same selected partner.
                    codigoParceiroDeNegocioEdit.EditValue = parceiro.ObjetoSelecionado.Codigo;
                    nomeDoParceiroDeNegocioEdit.EditValue = parceiro.ObjetoSelecionado.RazaoSocial;
                }
            );

            nomeDoParceiroDeNegocioEdit.CriarListaDeSelecaoPara(this, todasAsListaDeSelecaoParceiro, nomeParametro,
                AntesDeSelecionarUmParceiroFornecedor,
                (arg, parceiro) =>
                {
                    codigoParceiroDeNegocioEdit.EditValue = parceiro.ObjetoSelecionado.Codigo;
                    nomeDoParceiroDeNegocioEdit.EditValue = parceiro.ObjetoSelecionado.RazaoSocial;
                }
            );
        }

        /// <summary>
        /// Runs before either list opens and replaces its conditions with a single equality filter
        /// on CodigoDoTipoDeParceiro. The value comes from a throwaway Parceiro set to
        /// TipoDeParceiro.CN, so Parceiro's own mapping produces the code instead of a literal. On
        /// any exception the error is shown and the list's conditions are left as they were.
        /// </summary>
        private void AntesDeSelecionarUmParceiroFornecedor(object arg1, ListaDeSelecaoEventArg<Parceiro> parceiroArg)
        {
            try
            {
                parceiroArg.CondicaoLista = new List<CondicaoListaDeSelecao>
                {
                    new CondicaoListaDeSelecao
                    {
                        Operacao = CondicaoOperacaoEnum.Igual,
                        Propriedade = "CodigoDoTipoDeParceiro",
                        ValorDaPropriedade = new Parceiro {TipoDeParceiro = TipoDeParceiro.CN}.CodigoDoTipoDeParceiro
                    }
                };

            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception);
            }
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Order matters: control values are copied into the object first so the validator
                // checks what the user entered; ValidateAndThrow throws when invalid, jumping to
                // the catch with nothing inserted and the form still open.
                _formularioDeContatoParceiro.PreencherPropriedades(ParceiroContato);
                _validadorDeContatoParceiro.ValidateAndThrow(ParceiroContato);

                var codigo = _todosOsParceiroContato.Incluir(ParceiroContato);
                // Keeps the code returned by Incluir so a caller reading ParceiroContato after
                // DialogResult.OK sees the stored identifier.
                ParceiroContato.Codigo = codigo;

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();

                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception);
            }
        }

        private void cancelarButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Nothing is copied back or saved on cancel; ParceiroContato keeps whatever it
                // held before.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception);
            }
        }

        private void fornecedorLinkedButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Uses the displayed text of the code edit; an empty value means no partner was
                // chosen, so the click does nothing.
                var fornecedor = codigoParceiroDeNegocioEdit.Text;

                if (string.IsNullOrEmpty(fornecedor)) return;

                var args = new LinkedButtonEventArgs
                {
                    LinkedObjectType = BoLinkedObject.lf_BusinessPartner,
                    Values = new List<object> { fornecedor }
                };


                // Asks the running application to open the business partner record identified by
                // that code.
                Application.GetInstance().PeformLinkedButton(this, args);
            }
            catch (Exception exception)
            {
                // Unlike the other handlers, failures here go to the status bar instead of an
                // error dialog.
                SetTextOnStatusBar(exception.Message, BoMessageTime.bo_TimeMedium, BoStatusBarMessageType.sp_Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and positions the controls; all six bound editors, including the checkbox, start
        /// with Enabled = false, and the OK, Cancel and link buttons get their Click handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            this.agenciaStatic = new Obberel.UI.StaticText();
            this.idDoContatoEdit = new Obberel.UI.EditText();
            this.numeroDaContaStatic = new Obberel.UI.StaticText();
            this.nomeContatoEdit = new Obberel.UI.EditText();
            this.dadosDoContaStatic = new Obberel.UI.StaticText();
            this.cnpjCpfAutorizadoEdit = new Obberel.UI.EditText();
            this.staticText2 = new Obberel.UI.StaticText();
            this.fornecedorStatic = new Obberel.UI.StaticText();
            this.cancelarButton = new Obberel.UI.Button();
            this.okButton = new Obberel.UI.Button();
            this.fornecedorLinkedButton = new Obberel.UI.LinkedButton();
            this.chkBeneficiarioPagamento = new Obberel.UI.CheckBox();
            this.codigoParceiroDeNegocioEdit = new Obberel.UI.EditTextButton();
            this.nomeDoParceiroDeNegocioEdit = new Obberel.UI.EditTextButton();
            ((System.ComponentModel.ISupportInitialize)(this.idDoContatoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeContatoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cnpjCpfAutorizadoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoParceiroDeNegocioEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeDoParceiroDeNegocioEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // agenciaStatic
            // 
            this.agenciaStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.agenciaStatic.LinkedTo = this.idDoContatoEdit;
            this.agenciaStatic.Location = new System.Drawing.Point(6, 52);
            this.agenciaStatic.Name = "agenciaStatic";
            this.agenciaStatic.Size = new System.Drawing.Size(146, 17);
            this.agenciaStatic.TabIndex = 169;
            this.agenciaStatic.Text = "ID do Contato";
            // 
            // idDoContatoEdit
            // 
            this.idDoContatoEdit.DataSourceInformation = null;
            this.idDoContatoEdit.Enabled = false;
            this.idDoContatoEdit.Location = new System.Drawing.Point(152, 52);
            this.idDoContatoEdit.Name = "idDoContatoEdit";
            this.idDoContatoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.idDoContatoEdit.Properties.Appearance.Options.UseFont = true;
            this.idDoContatoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.idDoContatoEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.idDoContatoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.idDoContatoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.idDoContatoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.idDoContatoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.idDoContatoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.idDoContatoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.idDoContatoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.idDoContatoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.idDoContatoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.idDoContatoEdit.Properties.AutoHeight = false;
            this.idDoContatoEdit.Properties.DisplayFormat.FormatString = "n0";
            this.idDoContatoEdit.Properties.EditFormat.FormatString = "n0";
            this.idDoContatoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.idDoContatoEdit.Size = new System.Drawing.Size(121, 17);
            this.idDoContatoEdit.TabIndex = 162;
            // 
            // numeroDaContaStatic
            // 
            this.numeroDaContaStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.numeroDaContaStatic.LinkedTo = this.nomeContatoEdit;
            this.numeroDaContaStatic.Location = new System.Drawing.Point(8, 69);
            this.numeroDaContaStatic.Name = "numeroDaContaStatic";
            this.numeroDaContaStatic.Size = new System.Drawing.Size(144, 17);
            this.numeroDaContaStatic.TabIndex = 170;
            this.numeroDaContaStatic.Text = "Nome";
            // 
            // nomeContatoEdit
            // 
            this.nomeContatoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nomeContatoEdit.DataSourceInformation = null;
            this.nomeContatoEdit.Enabled = false;
            this.nomeContatoEdit.Location = new System.Drawing.Point(152, 69);
            this.nomeContatoEdit.Name = "nomeContatoEdit";
            this.nomeContatoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.nomeContatoEdit.Properties.Appearance.Options.UseFont = true;
            this.nomeContatoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.nomeContatoEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.nomeContatoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nomeContatoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.nomeContatoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nomeContatoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.nomeContatoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.nomeContatoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.nomeContatoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nomeContatoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.nomeContatoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.nomeContatoEdit.Properties.AutoHeight = false;
            this.nomeContatoEdit.Properties.DisplayFormat.FormatString = "n0";
            this.nomeContatoEdit.Properties.EditFormat.FormatString = "n0";
            this.nomeContatoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeContatoEdit.Size = new System.Drawing.Size(401, 17);
            this.nomeContatoEdit.TabIndex = 163;
            // 
            // dadosDoContaStatic
            // 
            this.dadosDoContaStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dadosDoContaStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.dadosDoContaStatic.LinkedTo = null;
            this.dadosDoContaStatic.Location = new System.Drawing.Point(6, 31);
            this.dadosDoContaStatic.Name = "dadosDoContaStatic";
            this.dadosDoContaStatic.Size = new System.Drawing.Size(263, 16);
            this.dadosDoContaStatic.TabIndex = 168;
            this.dadosDoContaStatic.Text = "Dados do Beneficiário de Pagamento";
            // 
            // cnpjCpfAutorizadoEdit
            // 
            this.cnpjCpfAutorizadoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cnpjCpfAutorizadoEdit.DataSourceInformation = null;
            this.cnpjCpfAutorizadoEdit.Enabled = false;
            this.cnpjCpfAutorizadoEdit.Location = new System.Drawing.Point(152, 88);
            this.cnpjCpfAutorizadoEdit.Name = "cnpjCpfAutorizadoEdit";
            this.cnpjCpfAutorizadoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cnpjCpfAutorizadoEdit.Properties.Appearance.Options.UseFont = true;
            this.cnpjCpfAutorizadoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.cnpjCpfAutorizadoEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.cnpjCpfAutorizadoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.cnpjCpfAutorizadoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cnpjCpfAutorizadoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.cnpjCpfAutorizadoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.cnpjCpfAutorizadoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.cnpjCpfAutorizadoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.cnpjCpfAutorizadoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.cnpjCpfAutorizadoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.cnpjCpfAutorizadoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.cnpjCpfAutorizadoEdit.Properties.AutoHeight = false;
            this.cnpjCpfAutorizadoEdit.Properties.DisplayFormat.FormatString = "n0";
            this.cnpjCpfAutorizadoEdit.Properties.EditFormat.FormatString = "n0";
            this.cnpjCpfAutorizadoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cnpjCpfAutorizadoEdit.Size = new System.Drawing.Size(401, 17);
            this.cnpjCpfAutorizadoEdit.TabIndex = 161;
            // 
            // staticText2
            // 
            this.staticText2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText2.LinkedTo = this.cnpjCpfAutorizadoEdit;
            this.staticText2.Location = new System.Drawing.Point(6, 88);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(146, 17);
            this.staticText2.TabIndex = 167;
            this.staticText2.Text = "CNPJ/CPF Autorizado";
            // 
            // fornecedorStatic
            // 
            this.fornecedorStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.fornecedorStatic.LinkedTo = null;
            this.fornecedorStatic.Location = new System.Drawing.Point(6, 8);
            this.fornecedorStatic.Name = "fornecedorStatic";
            this.fornecedorStatic.Size = new System.Drawing.Size(146, 17);
            this.fornecedorStatic.TabIndex = 166;
            this.fornecedorStatic.Text = "Parceiro de Negócio";
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cancelarButton.Location = new System.Drawing.Point(88, 153);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 21);
            this.cancelarButton.TabIndex = 164;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.cancelarButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.okButton.Location = new System.Drawing.Point(7, 153);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 21);
            this.okButton.TabIndex = 165;
            this.okButton.Text = "Incluir";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // fornecedorLinkedButton
            // 
            this.fornecedorLinkedButton.LinkedTo = null;
            this.fornecedorLinkedButton.Location = new System.Drawing.Point(126, 8);
            this.fornecedorLinkedButton.Name = "fornecedorLinkedButton";
            this.fornecedorLinkedButton.Size = new System.Drawing.Size(20, 13);
            this.fornecedorLinkedButton.TabIndex = 175;
            this.fornecedorLinkedButton.Text = "linkFornecedor";
            this.fornecedorLinkedButton.Click += new System.EventHandler(this.fornecedorLinkedButton_Click);
            // 
            // chkBeneficiarioPagamento
            // 
            this.chkBeneficiarioPagamento.AutoSize = true;
            this.chkBeneficiarioPagamento.DataSourceInformation = null;
            this.chkBeneficiarioPagamento.Enabled = false;
            this.chkBeneficiarioPagamento.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBeneficiarioPagamento.Location = new System.Drawing.Point(9, 106);
            this.chkBeneficiarioPagamento.Name = "chkBeneficiarioPagamento";
            this.chkBeneficiarioPagamento.Size = new System.Drawing.Size(171, 18);
            this.chkBeneficiarioPagamento.TabIndex = 176;
            this.chkBeneficiarioPagamento.Text = "Beneficiario do Pagamento";
            this.chkBeneficiarioPagamento.UseVisualStyleBackColor = true;
            // 
            // codigoParceiroDeNegocioEdit
            // 
            this.codigoParceiroDeNegocioEdit.DataSourceInformation = null;
            this.codigoParceiroDeNegocioEdit.EditValue = "";
            this.codigoParceiroDeNegocioEdit.Enabled = false;
            this.codigoParceiroDeNegocioEdit.Location = new System.Drawing.Point(149, 8);
            this.codigoParceiroDeNegocioEdit.Name = "codigoParceiroDeNegocioEdit";
            this.codigoParceiroDeNegocioEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.codigoParceiroDeNegocioEdit.Properties.Appearance.Options.UseFont = true;
            this.codigoParceiroDeNegocioEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.codigoParceiroDeNegocioEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = HorzAlignment.Near;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceFocused.TextOptions.HAlignment = HorzAlignment.Near;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = HorzAlignment.Near;
            this.codigoParceiroDeNegocioEdit.Properties.AutoHeight = false;
            this.codigoParceiroDeNegocioEdit.Properties.DisplayFormat.FormatString = "f0";
            this.codigoParceiroDeNegocioEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoParceiroDeNegocioEdit.Properties.EditFormat.FormatString = "f0";
            this.codigoParceiroDeNegocioEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoParceiroDeNegocioEdit.Properties.ValidateOnEnterKey = true;
            this.codigoParceiroDeNegocioEdit.Size = new System.Drawing.Size(124, 17);
            this.codigoParceiroDeNegocioEdit.TabIndex = 178;
            // 
            // nomeDoParceiroDeNegocioEdit
            // 
            this.nomeDoParceiroDeNegocioEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nomeDoParceiroDeNegocioEdit.DataSourceInformation = null;
            this.nomeDoParceiroDeNegocioEdit.EditValue = "";
            this.nomeDoParceiroDeNegocioEdit.Enabled = false;
            this.nomeDoParceiroDeNegocioEdit.Location = new System.Drawing.Point(279, 8);
            this.nomeDoParceiroDeNegocioEdit.Name = "nomeDoParceiroDeNegocioEdit";
            this.nomeDoParceiroDeNegocioEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.nomeDoParceiroDeNegocioEdit.Properties.Appearance.Options.UseFont = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = HorzAlignment.Near;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceFocused.TextOptions.HAlignment = HorzAlignment.Near;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = HorzAlignment.Near;
            this.nomeDoParceiroDeNegocioEdit.Properties.AutoHeight = false;
            this.nomeDoParceiroDeNegocioEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton()});
            this.nomeDoParceiroDeNegocioEdit.Properties.DisplayFormat.FormatString = "f0";
            this.nomeDoParceiroDeNegocioEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoParceiroDeNegocioEdit.Properties.EditFormat.FormatString = "f0";
            this.nomeDoParceiroDeNegocioEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoParceiroDeNegocioEdit.Size = new System.Drawing.Size(274, 17);
            this.nomeDoParceiroDeNegocioEdit.TabIndex = 177;
            // 
            // CriacaoDeContatoParceitoForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 186);
            this.Controls.Add(this.codigoParceiroDeNegocioEdit);
            this.Controls.Add(this.nomeDoParceiroDeNegocioEdit);
            this.Controls.Add(this.chkBeneficiarioPagamento);
            this.Controls.Add(this.fornecedorLinkedButton);
            this.Controls.Add(this.agenciaStatic);
            this.Controls.Add(this.numeroDaContaStatic);
            this.Controls.Add(this.idDoContatoEdit);
            this.Controls.Add(this.dadosDoContaStatic);
            this.Controls.Add(this.nomeContatoEdit);
            this.Controls.Add(this.cnpjCpfAutorizadoEdit);
            this.Controls.Add(this.staticText2);
            this.Controls.Add(this.fornecedorStatic);
            this.Controls.Add(this.cancelarButton);
            this.Controls.Add(this.okButton);
            this.MaximizeBox = false;
            this.Name = "CriacaoDeContatoParceitoForm";
            this.Text = "Novo Beneficiário de Pagamento";
            ((System.ComponentModel.ISupportInitialize)(this.idDoContatoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeContatoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cnpjCpfAutorizadoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoParceiroDeNegocioEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeDoParceiroDeNegocioEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
