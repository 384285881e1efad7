/*
 * Edits the billing settings of one local company. The constructor keeps the company, resolves the
 * domain services from the container, builds the controls and then runs PrepararTela. PrepararTela
 * fills and formats the controls from the company's values, then hooks the change and validation
 * handlers. After the file-name template editor is validated, the typed template is rendered
 * against a test boleto and the result is shown as a preview. Every folder-path editor shares one
 * folder-picker handler.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.CobrancaBancaria.WhatsApps;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Templates;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.UI.CobrancaEletronica.EmpresasLocal
{
    public partial class FormEmpresaLocal : Form
    {
        /// <summary>
        /// The company being edited. Its printer, payment mean and SalvarBoleto flag decide what
        /// the controls show when the form opens.
        /// </summary>
        private readonly MeldeVel.Dominio.CobrancaBancaria.Empresa.EmpresaLocal _empresaLocal;
        /// <summary>
        /// Services are resolved once in the constructor and kept for the life of the form.
        /// </summary>
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private readonly IServicoDeBoletoDeCobranca _servicoDeBoletoDeCobranca;
        private IFormulario<MeldeVel.Dominio.CobrancaBancaria.Empresa.EmpresaLocal> _formularioEmpresaLocal;
        private readonly IServicoDeEnvioDeEmail _servicoDeEnvioDeEmail;
        private readonly ITodasAsTemplateDeString _todasAsTemplateDeString;
        /// <summary>
        /// Not readonly, so it can be replaced after construction.
        /// </summary>
        private List<TemplateEmail> _templatesEmail;
        private readonly IServicoDeTemplateEmail _servicoDeTemplateEmail;
        private readonly IServicoWhatsAppMensagem _servicoWhatsAppMensagem;
        /// <summary>
        /// The control fields from here on are created and laid out by InitializeComponent and must
        /// not be used before it runs.
        /// </summary>
        private CheckBox chkDanfeNFSeLink;
        private CheckBox chkSendEmailAutomatic;
        private StaticText staticText1;
        private EditText txtCompany;
        private Button cmdOk;
        private Button cmdCancel;
        private TabControl tabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraPageEmail;
        private DevExpress.XtraTab.XtraTabPage xtraPageService;
        private CheckBox chkSendEmailToPartner;
        private CheckBox chkSendEmailToContact;
        private StaticText staticSMTPServer;
        private EditText txtSMTPServer;
        private StaticText staticCco;
        private EditText txtCco;
        private CheckBox chkEnableTLS;
        private Button cmdSendEmailTest;
        private EditText txtUser;
        private StaticText staticEmailTest;
        private EditText txtEmailTest;
        private EditText txtUserPass;
        private StaticText staticSMPTPort;
        private EditText txtSMTPPort;
        private StaticText staticEmailAddress;
        private EditText txtEmailAddress;
        private StaticText staticUser;
        private StaticText staticUserPass;
        private TabControl tabControEmail;
        private DevExpress.XtraTab.XtraTabPage xtraPageCustomMessage;
        private DevExpress.XtraTab.XtraTabPage xtraPageCredential;
        private TabControl tabControl2;
        private DevExpress.XtraTab.XtraTabPage xtraGeneral;
        private CheckBox chkSendXmlEmail;
        private CheckBox chkSendBoe;
        private CheckBox chkSendDanfeEmail;
        private StaticText staticTextDocStardIn;
        private DevExpress.XtraTab.XtraTabPage xtraTabDirectories;
        private StaticText staticTextNFSe;
        private StaticText staticTextNF;
        private EditTextButton txtPathXm;
        private EditTextButton txtPathDanfe;
        private StaticText staticTextPrinterAddres;
        private ComboBox cboPrinter;
        private CheckBox chkCanRunServiceIntegration;
        private CheckBox chkPrintDanfe;
        private CheckBox chkPrintBoe;
        private EditTextButton txtPathToSaveBoe;
        private CheckBox chkSaveInDirectory;
        private CheckBox chkGenerateBoeForAutorizedNote;
        private CheckBox chkUseTaxNfse;
        private CheckBox chkUseTaxNfe;
        /// <summary>
        /// Its first entry is always the empty code labelled "Nenhum", added by
        /// PreencherFormaDePagamento.
        /// </summary>
        private ComboBox cboPaymentMean;
        private StaticText staticText2;
        private EditText AttemptToGenerateBoeText;
        private EditTextButton txtPathXmlNfSe;
        private EditTextButton txtPathNfSe;
        private StaticText staticText4;
        private StaticText staticText3;
        private EditTextButton txtPathNfModel22;
        private EditTextButton txtPathNfModel21;
        private StaticText staticText6;
        private StaticText staticText5;
        private Button cmdContactProject;
        private CheckBox chkEmailToProject;
        private CheckBox organaziDirectoriesByDateChk;
        /// <summary>
        /// Shows the file name produced by the template in boeFileNameEd, not the template itself.
        /// </summary>
        private StaticText boeFileNameLb;
        private StaticText staticText7;
        private EditText boeFileNameEd;
        private CheckBox checkBoxOrganizeDirectoryByContract;
        private Button cmdEmailCustomizeQuery;
        private CheckBox chkEmailCustomize;
        private CheckBox chkEnviaEmailCopiaClienteSemEmail;
        private CheckBox chkUsarNfeTerceiro;
        private ComboBox cbSoftwareTerceiroNfe;
        private DevExpress.XtraTab.XtraTabPage pgTemplateEmail;
        private DataGrid grdtemplateEmail;
        private DevExpress.XtraGrid.Views.Grid.GridView viewtemplateEmail;
        private Button btRemoverTemplate;
        private Button btAdicionarTemplate;
        private CheckBox chkEnvioPdfProtegidoPorSenha;
        private DevExpress.XtraTab.XtraTabPage pgBoletos;
        private EditMemo txtMassageCustom;
        private CheckBox chkMassageEmailCustom;
        private Button cmdsubjectEmailTest;
        private CheckBox chksubjectEmailCustom;
        private EditMemo txtsubjectCustom;
        private DevExpress.XtraTab.XtraTabPage pgNotas;
        private EditMemo txtMensagemNotaCustom;
        private CheckBox chkMensagemEmailNotaCustom;
        private Button cmdAssuntoEmailNotaTeste;
        private CheckBox chkAssuntoEmailNotaCustom;
        private EditMemo txtAssuntoNotaCustom;
        private Button btListaDeCampos;
        private CheckBox chkDoNotSendAttachment;
        private StaticText lblPaymentMeans;
        private DevExpress.XtraTab.XtraTabPage pgPix;
        private TabControl tabMensagem;
        private EditMemo txtAssuntoPixCustom;
        private EditMemo txtMensagemPixCustom;
        private CheckBox chkAssuntoEmailPixCustom;
        private CheckBox chkMensagemEmailPixCustom;
        private Button cmdAssuntoEmailPixTeste;
        private StaticText staticText8;
        private EditText diaBuscaDocumentoText;
        private CheckBox chkNaoImprimirBoletosRenegociacao;
        private CheckBox chkImprimirBoletoEmCarne;
        private DevExpress.XtraTab.XtraTabPage pgLink;
        private EditMemo txtMensagemLinkCustom;
        private CheckBox chkMensagemEmailLinkCustom;
        private CheckBox chkAssuntoEmailLinkCustom;
        private EditMemo txtAssuntoLinkCustom;
        private Button cmdAssuntoEmailLinkTeste;
        private CheckBox chkNaoEnviaComoCopiaOculta;
        private DevExpress.XtraTab.XtraTabPage xtraPageWhatsApp;
        private TabControl tabControl3;
        private DevExpress.XtraTab.XtraTabPage xtrPageaWhatsAppCredenciais;
        private EditText txtTelefoneTesteWhatsApp;
        private EditText txtTelefoneApiWhatsApp;
        private CheckBox chkEnviarMensagemWhatsApp;
        private Button cmdMensagemTeste;
        private CheckBox chkEnviarMensagemCelularPrincipal;
        private StaticText lbTipoAmbiente;
        private ComboBox cboTipoAmbineteApiWhatsApp;
        private Button cmdListaCustomizadaTelefone;
        private CheckBox chkEnviarListaCustomisadaTelefone;
        private CheckBox chkEnviarMensagemContatosCliente;
        private StaticText lbTelefoneTeste;
        private StaticText lbTelefoneHost;
        private StaticText lbChaveSecreta;
        private EditText txtChaveSecretaApiWhatsApp;
        private StaticText lbToken;
        private EditText txtTokenApiWhatsApp;
        private DevExpress.XtraTab.XtraTabPage xtraPageWhatsAppMensagemCustomizada;
        private TabControl tabControl4;
        private DevExpress.XtraTab.XtraTabPage xtraPageWhatsAppBoleto;
        private Button cmdListaCamposBoletoWhatsApp;
        private StaticText staticText13;
        private Button cmdPreviaMensagemWhatsApp;
        private EditMemo txtMensagemWhatsAppBoleto;
        private StaticText staticText9;

        /// <summary>
        /// The services are resolved before InitializeComponent and PrepararTela, because the
        /// handlers that PrepararTela hooks call them. InitializeComponent must run before
        /// PrepararTela, since PrepararTela reads and changes the controls it creates. Last, the OK
        /// button is put into update mode.
        /// </summary>
        public FormEmpresaLocal(MeldeVel.Dominio.CobrancaBancaria.Empresa.EmpresaLocal empresaLocal)
        {
            _empresaLocal = empresaLocal;
            _servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
            _servicoDeBoletoDeCobranca = this.Resolve<IServicoDeBoletoDeCobranca>();
            _servicoDeEnvioDeEmail = this.Resolve<IServicoDeEnvioDeEmail>();
            _todasAsTemplateDeString = this.Resolve<ITodasAsTemplateDeString>();
            _servicoDeTemplateEmail = this.Resolve<IServicoDeTemplateEmail>();
            _servicoWhatsAppMensagem = this.Resolve<IServicoWhatsAppMensagem>();
            InitializeComponent();
            PrepararTela();
            UpdateFormMode(cmdOk, BoFormMode.fm_UPDATE_MODE);
        }

        /// <summary>
        /// Formats and fills the controls first, then attaches the CheckedChanged and Validated
        /// handlers. Values set while filling are therefore set before any handler is attached, so
        /// they do not run these handlers.
        /// </summary>
        private void PrepararTela()
        {
            FormatarControles();
            FormatarDiretorios();
            FormatarImpressoras();
            PreencherControles();
            // The boleto-saving fields start enabled or disabled to match the saved flag.
            SetFieldPathBoeEnable(_empresaLocal.SalvarBoleto);
            EnableChkGernereteBoeForAutorizedNote();
            boeFileNameEd.Validated += BoeFileNameEd_Validated;
            chkUseTaxNfe.CheckedChanged += ckbUseTaxNfe_CheckedChanged;
            chkUseTaxNfse.CheckedChanged += ckbUseTaxNfse_CheckedChanged;
            chkUsarNfeTerceiro.CheckedChanged += chkUsarSoftwareTerceiroNfe_CheckedChanged;
        }

        /// <summary>
        /// Runs after boeFileNameEd passes validation. If the sender is not an EditText, it returns
        /// without doing anything. Any exception from building the preview is shown as an error
        /// message and does not leave the handler.
        /// </summary>
        private void BoeFileNameEd_Validated(object sender, EventArgs e)
        {
            try
            {
                var edit = sender as EditText;
                if (edit is null)
                    return;

                UpdateTemplateBoeFileName(edit.Text);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Builds a preview in four steps. It gets a test boleto for this company, collects that
        /// boleto's fields and values, converts old-style field references in the template, and
        /// substitutes the values. The text shown is the file name a real boleto would get from
        /// that template. Each validation asks the service for a new test boleto.
        /// </summary>
        private void UpdateTemplateBoeFileName(string templateText)
        {
            var boletoDeCobranca = _servicoDeBoletoDeCobranca.ObterBoletoParaTeste(_empresaLocal);
            var campos = _servicoDeBoletoDeCobranca.ObterCamposDoBoletoEValor(boletoDeCobranca, _empresaLocal, false);
            templateText = _todasAsTemplateDeString.ObterConversaoDeTemplateDeCamposAntigos(templateText);
            var templateFormat = _todasAsTemplateDeString.ObterTemplateDaString(campos, templateText);
            boeFileNameLb.Text = templateFormat;
        }

        /// <summary>
        /// Only toggles visibility; the button's Enabled state is left unchanged.
        /// </summary>
        private void SetVisibleCmdEmailCustomize(bool visible)
        {
            cmdEmailCustomizeQuery.Visible = visible;
        }

        private void SetVisibleCmdContactProject(bool visible)
        {
            cmdContactProject.Visible = visible;
        }

        /// <summary>
        /// Sets Enabled and ReadOnly together so the three controls always agree. For example,
        /// enable=false disables both editors, makes them read-only and disables the
        /// organize-by-date checkbox.
        /// </summary>
        private void SetFieldPathBoeEnable(bool enable)
        {
            txtPathToSaveBoe.Enabled = enable;
            txtPathToSaveBoe.Properties.ReadOnly = !enable;
            boeFileNameEd.Enabled = enable;
            boeFileNameEd.Properties.ReadOnly = !enable;
            organaziDirectoriesByDateChk.Enabled = enable;
        }

        /// <summary>
        /// Fills the combo with the installed printer names, then selects the stored printer only
        /// if it is still in that list. For example, a stored printer that no longer appears gives
        /// an empty selection. A null or empty stored printer skips the selection call. Errors are
        /// reported rather than thrown, so the constructor still completes.
        /// </summary>
        private void FormatarImpressoras()
        {
            try
            {
                cboPrinter.SetPrinterNames();
                if (!string.IsNullOrEmpty(_empresaLocal.Impressora))
                {
                    // The stored name must match a list item exactly, as Contains decides.
                    var valorDeConfiguracao = cboPrinter.Properties.Items.Contains(_empresaLocal.Impressora) 
                        ? _empresaLocal.Impressora : string.Empty;
                    cboPrinter.Select(valorDeConfiguracao);
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// All seven folder editors share ShowBrowserDialog. That handler finds which editor to
        /// update from the sender, so no per-editor handler is needed.
        /// </summary>
        private void FormatarDiretorios()
        {
            txtPathXm.ButtonClick += ShowBrowserDialog;
            txtPathDanfe.ButtonClick += ShowBrowserDialog;
            txtPathToSaveBoe.ButtonClick += ShowBrowserDialog;
            txtPathXmlNfSe.ButtonClick += ShowBrowserDialog;
            txtPathNfSe.ButtonClick += ShowBrowserDialog;
            txtPathNfModel21.ButtonClick += ShowBrowserDialog;
            txtPathNfModel22.ButtonClick += ShowBrowserDialog;
        }

        /// <summary>
        /// Lists only payment forms of type Recibo with mean Boleto from the company's database.
        /// The list starts with the empty "Nenhum" entry.
        /// </summary>
        private void PreencherFormaDePagamento()
        {
            cboPaymentMean.ValidValues.Clear();
            var servicoDaFormaDePagamento 
                = this.Resolve<ITodasAsFormasDePagamento>();
            var lstFormas 
                = servicoDaFormaDePagamento.ObterPorTipo(TiposDaFormaDePagamento.Recibo, MeiosDaFormaDePagamento.Boleto, _empresaLocal.BancoDeDados);
            cboPaymentMean.ValidValues.Clear();
            cboPaymentMean.ValidValues.Add("", "Nenhum");

            foreach (var item in lstFormas)
            {
                cboPaymentMean.ValidValues.Add(item.Codigo, item.Descricao);
            }

            // Selecting empty first leaves "Nenhum" chosen unless the stored code is valid.
            cboPaymentMean.Select(string.Empty);
            // The stored code is selected only if it appears among the codes just loaded. For
            // example, a stored code that this query does not return leaves "Nenhum" selected,
            // rather than pointing at a missing entry.
            if (!string.IsNullOrEmpty(_empresaLocal.FormaDePagamento) && lstFormas.Any(x => x.Codigo == _empresaLocal.FormaDePagamento))
            {
                cboPaymentMean.Select(_empresaLocal.FormaDePagamento);
            }
        }

        /// <summary>
        /// Opens a folder picker that starts at the path already in the clicked editor. The
        /// editor's text is replaced only when the user confirms with OK; cancelling keeps the old
        /// path. The dialog is disposed by the using block.
        /// </summary>
        private void ShowBrowserDialog(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // Any sender that is not an EditTextButton is ignored.
                var editButton = sender as EditTextButton;
                if (editButton is null)
                    return;

                using (var caixaDialogo = new System.Windows.Forms.FolderBrowserDialog())
                {
                    caixaDialogo.SelectedPath = editButton.Text;
                    if (caixaDialogo.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        editButton.Text = caixaDialogo.SelectedPath;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures go to the status bar as a medium-duration error instead of a dialog,
                // and the editor keeps its previous text.
                SetTextOnStatusBar(ex.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
            }
        }
        #region Designer
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CheckBox chkExportarXml;

        #endregion
    }
}
