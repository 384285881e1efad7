/*
 * Pairs each property of EmpresaLocal with a control on this form and stores the result in
 * _formularioEmpresaLocal, so other parts of the form can use a single object for the whole
 * mapping. The mapping covers company name, e-mail and SMTP settings, output directories,
 * printing, invoice options, custom e-mail texts for note, Pix and link messages, and WhatsApp API
 * settings. After the mapping is built, a change callback is attached to it, and then handlers are
 * wired to checkboxes and buttons. The field is written here and only read afterwards.
 */
using Obberel.UI;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.UI.Pagamentos.Extensoes;

namespace MeldeVel.UI.CobrancaEletronica.EmpresasLocal
{
    partial class FormEmpresaLocal
    {
        /// <summary>
        /// Sets up the form in a fixed order: grid, then the property-to-control pairs, then change
        /// tracking, then event handlers. Every line adds event subscriptions with +=, so this must
        /// run once per form instance; a second call would make each handler fire twice per event.
        /// </summary>
        private void FormatarControles()
        {
            // Runs before any pair or handler exists, so no handler wired below can fire while the
            // grid is being set up.
            FormatarGridView();

            // Starts the fluent chain typed to EmpresaLocal, so each lambda is checked against
            // that type's properties. Each Para call returns the object the next call is made on.
            // The partial result is kept in a local, and the chain continues from it below.
            var formulario = this
                .DefinirControlesPara<EmpresaLocal>()

                .Para(p => p.NomeDaEmpresa, txtCompany)
                .Para(p => p.EnviarEmail, chkSendEmailAutomatic)
                .Para(p => p.EnviarEmailContato, chkSendEmailToContact)
                .Para(p => p.EnviarEmailParceiro, chkSendEmailToPartner)
                .Para(p => p.EmailSmtp, txtSMTPServer)
                .Para(p => p.EmailPorta, txtSMTPPort)
                .Para(p => p.Email, txtEmailAddress)
                .Para(p => p.EmailHabilitaTls, chkEnableTLS)
                .Para(p => p.EmailUsuario, txtUser)
                .Para(p => p.EmailSenha, txtUserPass)
                .Para(p => p.EmailCc, txtCco)
                .Para(p => p.EmailTeste, txtEmailTest)
                .Para(p => p.EmailMensagemCustomizada, txtMassageCustom)
                .Para(p => p.EmailCustomizaMensagem, chkMassageEmailCustom)
                .Para(p => p.EmailAssuntoCustomizado, txtsubjectCustom)
                .Para(p => p.EmailCustomizaAssunto, chksubjectEmailCustom)
                .Para(p => p.EnviarBoleto, chkSendBoe)
                .Para(p => p.EnviarXml, chkSendXmlEmail)
                .Para(p => p.EnviarDanfe, chkSendDanfeEmail)
                .Para(p => p.ServicoHabilitado, chkCanRunServiceIntegration)
                .Para(p => p.DiretorioXml, txtPathXm)
                .Para(p => p.DiretorioDanfe, txtPathDanfe)
                .Para(p => p.Impressora, cboPrinter)
                .Para(p => p.ImpressaoBoleto, chkPrintBoe)
                .Para(p => p.ImpressaoDeDanfe, chkPrintDanfe)
                .Para(p => p.SalvarBoleto, chkSaveInDirectory)
                .Para(p => p.DiretorioParaBoleto, txtPathToSaveBoe)
                .Para(p => p.UsaTaxNfe, chkUseTaxNfe)
                .Para(p => p.UsaTaxNfse, chkUseTaxNfse)
                .Para(p => p.GerarBoletoAposAutorizacaoNf, chkGenerateBoeForAutorizedNote)
                .Para(p => p.FormaDePagamento, cboPaymentMean)
                .Para(p => p.TentativaGeracaoBoleto, AttemptToGenerateBoeText)
                .Para(p => p.DiretorioXmlNfse, txtPathXmlNfSe)
                .Para(p => p.DiretorioDanfeNfse, txtPathNfSe)
                .Para(p => p.DiretorioNfModel21, txtPathNfModel21)
                .Para(p => p.DiretorioNfModel22, txtPathNfModel22)
                .Para(p => p.EmailNaoEnviarDocumentoEmAnexo, chkDoNotSendAttachment);

            // Continues from formulario instead of starting a new chain, so the field holds the
            // result of the whole chain, including the pairs made above. Adding a new property
            // means adding one more Para call to either segment, with a control of the matching
            // kind.
            _formularioEmpresaLocal = formulario

                .Para(p => p.EnviarEmailProjeto, chkEmailToProject)
                .Para(p => p.NomeDoPdfDoBoleto, boeFileNameEd)
                .Para(p => p.OrganizarDiretorioPorData, organaziDirectoriesByDateChk)
                .Para(p => p.OrganizarDiretorioPorContrato, checkBoxOrganizeDirectoryByContract)
                .Para(p => p.EmailCustomizarQuery, chkEmailCustomize)
                .Para(p => p.EnviaEmailCopiaClienteSemEmail, chkEnviaEmailCopiaClienteSemEmail)
                .Para(p => p.UsarNfeTerceiro, chkUsarNfeTerceiro)
                .Para(p => p.SoftwareTerceiroNfe, cbSoftwareTerceiroNfe)
                .Para(p => p.EnvioPdfProtegidoPorSenha, chkEnvioPdfProtegidoPorSenha)
                .Para(p => p.AssuntoEmailNotaCustom, chkAssuntoEmailNotaCustom)
                .Para(p => p.EmailAssuntoNotaCustom, txtAssuntoNotaCustom)
                .Para(p => p.MensagemEmailNotaCustom, chkMensagemEmailNotaCustom)
                .Para(p => p.EmailMensagemNotaCustom, txtMensagemNotaCustom)
                .Para(p => p.AssuntoEmailPixCustom, chkAssuntoEmailPixCustom)
                .Para(p => p.EmailAssuntoPixCustom, txtAssuntoPixCustom)
                .Para(p => p.MensagemEmailPixCustom, chkMensagemEmailPixCustom)
                .Para(p => p.EmailMensagemPixCustom, txtMensagemPixCustom)
                .Para(p => p.DiaBuscaDocumento, diaBuscaDocumentoText)
                .Para(p => p.NaoImprimirBoletosRenegociacao, chkNaoImprimirBoletosRenegociacao)
                .Para(p => p.ImprimirBoletoEmCarne, chkImprimirBoletoEmCarne)
                .Para(p => p.AssuntoEmailLinkCustom, chkAssuntoEmailLinkCustom)
                .Para(p => p.EmailAssuntoLinkCustom, txtAssuntoLinkCustom)
                .Para(p => p.MensagemEmailLinkCustom, chkMensagemEmailLinkCustom)
                .Para(p => p.EmailMensagemLinkCustom, txtMensagemLinkCustom)
                .Para(p => p.DanfeNFSeViaLink, chkDanfeNFSeLink)
                .Para(p => p.NaoEnviaCopiaOculta, chkNaoEnviaComoCopiaOculta)

                .Para(p => p.EnviarMensagemCelularPrincipal, chkEnviarMensagemCelularPrincipal)
                .Para(p => p.EnviarMensagemContatosCliente, chkEnviarMensagemContatosCliente)
                .Para(p => p.EnviarListaCustomizadaTelefone, chkEnviarListaCustomisadaTelefone)
                .Para(p => p.TokenApiWhatsApp, txtTokenApiWhatsApp)
                .Para(p => p.ChaveSecretaApiWhatsApp, txtChaveSecretaApiWhatsApp)
                .Para(p => p.NumeroApiWhatsApp, txtTelefoneApiWhatsApp)
                .Para(p => p.TemplateMensagemBoletoWhatsApp, txtMensagemWhatsAppBoleto)
                .Para(p => p.TipoAmbienteApiWhatsApp, cboTipoAmbineteApiWhatsApp)
                .Para(p => p.EnviarMensagemWatsApp, chkEnviarMensagemWhatsApp)
                .Para(p => p.TelefoneTesteWhatsApp, txtTelefoneTesteWhatsApp)

                .Para(p => p.ExportarXml, chkExportarXml)
                ;

            // Called on the finished chain, after every pair is defined, with
            // AposAlteracaoDosControles passed as the callback.
            _formularioEmpresaLocal.AdicionarControleDeAlteracao(AposAlteracaoDosControles);

            // The two handlers on chkEmailToProject and chkEmailCustomize listen to
            // CheckStateChanged. The other checkbox handlers below listen to CheckedChanged.
            chkEmailToProject.CheckStateChanged += ChkEmailToProject_CheckStateChanged;
            cmdContactProject.Click += CmdContactProject_Click;
            chkEmailCustomize.CheckStateChanged += ChkEmailCustomize_CheckStateChanged;
            chksubjectEmailCustom.CheckedChanged += chksubjectEmailCustom_CheckedChanged;
            chkMassageEmailCustom.CheckedChanged += chkMassageEmailCustom_CheckedChanged;
            // The note, Pix and link groups each attach one handler per subject checkbox and one
            // per message checkbox. This mirrors the paired checkbox and text box properties
            // mapped above.
            chkAssuntoEmailNotaCustom.CheckedChanged += ChkAssuntoEmailNotaCustom_CheckedChanged;
            chkMensagemEmailNotaCustom.CheckedChanged += ChkMensagemEmailNotaCustom_CheckedChanged;
            chkAssuntoEmailPixCustom.CheckedChanged += ChkAssuntoEmailPixCustom_CheckedChanged;
            chkMensagemEmailPixCustom.CheckedChanged += ChkMensagemEmailPixCustom_CheckedChanged;
            chkAssuntoEmailLinkCustom.CheckedChanged += ChkAssuntoEmailLinkCustom_CheckedChanged;
            chkMensagemEmailLinkCustom.CheckedChanged += ChkMensagemEmailLinkCustom_CheckedChanged;
            // Each test button gets its own handler: one for the general subject, then one each
            // for the note, Pix and link texts.
            cmdsubjectEmailTest.Click += cmdsubjectEmailTest_Click;
            cmdAssuntoEmailNotaTeste.Click += CmdAssuntoEmailNotaTeste_Click;
            cmdAssuntoEmailPixTeste.Click += CmdAssuntoEmailPixTeste_Click;
            // Unlike the other buttons here, btListaDeCampos has no test-button counterpart among
            // the mapped controls.
            btListaDeCampos.Click += BtListaDeCampos_Click;
            cmdAssuntoEmailLinkTeste.Click += CmdAssuntoEmailLinkTeste_Click;
        }
    }
}
