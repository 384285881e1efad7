/*
 * Handles the email settings and the dependent controls on the local company form. Checkbox
 * handlers enable, disable, show or hide the custom subject and message inputs and their test
 * buttons. Each test button first calls PreencherClasse to copy the screen into _empresaLocal,
 * then asks the services for a test boleto or document and shows the resulting subject with
 * accents removed. PreencherControles does the reverse: it fills the combos, writes _empresaLocal
 * into the screen, sets visibility, loads the email template grid and only then subscribes to the
 * software combo. Any control change moves the form to Criando mode, and in that mode cmdOk saves
 * the entity and returns the form to Visualizacao.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Castle.Core.Internal;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Templates;
using MeldeVel.Dominio.WhatsApp;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;

using log4net.Filter;

using Obberel.UI;

using Ninject;
using Ninject.Infrastructure;

using AppExtentions = MeldeVel.UI.AppExtentions;
using ExtensoesDaGridParaClasses = MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;
using ExtensoesDoFormulario = MeldeVel.UI.Pagamentos.Extensoes.ExtensoesDoFormulario;
using CheckBox = Obberel.UI.CheckBox;
using ComboBox = Obberel.UI.ComboBox;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.EmpresasLocal
{
    public partial class FormEmpresaLocal : Obberel.UI.Form
    {
        /// <summary>
        /// Shows the subject that would be produced for the CreditoEmConta charge type. It takes a
        /// test boleto for the current company, overrides its TipoCobrancaEnum, and passes true as
        /// ObterAssunto's third argument, the same flag the note test names
        /// mostrarResultadoComoTeste. The result has its accents stripped before display.
        /// </summary>
        private void CmdAssuntoEmailPixTeste_Click(object sender, EventArgs e)
        {
            try
            {
                // Must run before the service calls, so the test uses the unsaved subject typed on
                // screen rather than the values last loaded into _empresaLocal.
                PreencherClasse();
                Cursor.Current = Cursors.WaitCursor;
                var boleto = _servicoDeBoletoDeCobranca.ObterBoletoParaTeste(_empresaLocal);
                // This override is the only difference from the link test below; the boleto's own
                // charge type is replaced.
                boleto.TipoCobrancaEnum = TipoCobrancaEnum.CreditoEmConta;

                var assunto = _servicoDeEnvioDeEmail.ObterAssunto(_empresaLocal, boleto, true).NoAccents();
                MessageBox(assunto);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Same flow as the CreditoEmConta test, except the boleto's charge type is forced to
        /// LinkDeCobranca, so the link-specific subject is rendered.
        /// </summary>
        private void CmdAssuntoEmailLinkTeste_Click(object sender, EventArgs e)
        {
            try
            {
                PreencherClasse();
                Cursor.Current = Cursors.WaitCursor;
                var boleto = _servicoDeBoletoDeCobranca.ObterBoletoParaTeste(_empresaLocal);
                boleto.TipoCobrancaEnum = TipoCobrancaEnum.LinkDeCobranca;

                var assunto = _servicoDeEnvioDeEmail.ObterAssunto(_empresaLocal, boleto, true).NoAccents();
                MessageBox(assunto);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void ChkMensagemEmailPixCustom_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtMensagemPixCustom.Enabled = chkMensagemEmailPixCustom.Checked;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void ChkAssuntoEmailPixCustom_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The chained assignment gives the text box and the test button the same value, so
                // the test is only clickable while a custom subject is being edited.
                txtAssuntoPixCustom.Enabled = cmdAssuntoEmailPixTeste.Enabled = chkAssuntoEmailPixCustom.Checked;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void ChkMensagemEmailLinkCustom_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtMensagemLinkCustom.Enabled = chkMensagemEmailLinkCustom.Checked;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void ChkAssuntoEmailLinkCustom_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The text box and the test button follow the checkbox together, as in the Pix
                // subject handler.
                txtAssuntoLinkCustom.Enabled = cmdAssuntoEmailLinkTeste.Enabled = chkAssuntoEmailLinkCustom.Checked;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Builds a list of the fields available for note emails. It fetches a test document or
        /// installment, asks the boleto service for its field-to-value dictionary (false as third
        /// argument), formats that through the resolved ITodasAsTemplateDeString, and shows the
        /// result in a modal list.
        /// </summary>
        private void BtListaDeCampos_Click(object sender, EventArgs e)
        {
            try
            {
                // Refreshes _empresaLocal from the screen first, because both service calls
                // receive it.
                PreencherClasse();
                Cursor.Current = Cursors.WaitCursor;

                var documentoOuParcela = _servicoDeBoletoDeCobranca.ObterDocumentoOuParcelaParaTeste(_empresaLocal);
                var dicionarioDeCamposEValores = _servicoDeBoletoDeCobranca.ObterCamposDoDocumentoOuParcelaEValor(documentoOuParcela, _empresaLocal, false);

                var templatesTodos = AppExtentions.Resolve<ITodasAsTemplateDeString>(this);
                var camposFormatados = templatesTodos.ObterTemplateDoCampos(dicionarioDeCamposEValores);

                var listaCamposDisponiviveisEmailNota = new FormListaCamposDisponivelEmailNota(camposFormatados,"Lista de campos disponíveis para envio de nota por E-mail");
                listaCamposDisponiviveisEmailNota.ShowDialog(this);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Note subject test: unlike the boleto tests, this passes a document or installment to the
        /// ObterAssunto overload, with the test flag set to true.
        /// </summary>
        private void CmdAssuntoEmailNotaTeste_Click(object sender, EventArgs e)
        {
            try
            {
                PreencherClasse();
                Cursor.Current = Cursors.WaitCursor;
                var documentoOuParcela = _servicoDeBoletoDeCobranca.ObterDocumentoOuParcelaParaTeste(_empresaLocal);

                const bool mostrarResultadoComoTeste = true;
                var assunto = _servicoDeEnvioDeEmail.ObterAssunto(_empresaLocal, documentoOuParcela, mostrarResultadoComoTeste).NoAccents();
                MessageBox(assunto);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void ChkMensagemEmailNotaCustom_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtMensagemNotaCustom.Enabled = chkMensagemEmailNotaCustom.Checked;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void ChkAssuntoEmailNotaCustom_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // All three controls follow one checkbox. The field-list button is therefore
                // available only while the note subject is customised.
                txtAssuntoNotaCustom.Enabled = chkAssuntoEmailNotaCustom.Checked;
                cmdAssuntoEmailNotaTeste.Enabled = chkAssuntoEmailNotaCustom.Checked;
                btListaDeCampos.Enabled = chkAssuntoEmailNotaCustom.Checked;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void FormatarGridView()
        {
            FormatarGridTemplateEmail();
        }

        private void FormatarGridTemplateEmail()
        {
            // Each IncluirCampo adds a column, and the formatter chained after it (ComoData,
            // ComoBooleano, ComoNumerico) applies to that column. DiasParaEnvioAutomatico is shown
            // as a boolean, while NumeroDiasParaEnvio holds the day count as a number.
            viewtemplateEmail.DefinirColunasCom<TemplateEmail>()
                .IncluirCampo(c => c.Codigo, "Código Template")
                .IncluirCampo(c => c.Descricao, "Descrição Template")
                .IncluirCampo(c => c.DataCadastro, "Data Cadastro").ComoData()
                .IncluirCampo(c => c.EmailNaoEnviarDocumentoEmAnexo, "Não Enviar Documento em Anexo")
                .ComoBooleano()
                .IncluirCampo(c => c.DiasParaEnvioAutomatico, "Dias para Envio Automático")
                .ComoBooleano()
                .IncluirCampo(c => c.NumeroDiasParaEnvio, "Número de Dias para envio Automático").ComoNumerico()
                .IncluirCampo(c => c.Inativo, "Inativo")
                .ComoBooleano()
                .IncluirCampo(c => c.EnviarEmAnexoDanfeXml, "Enviar em anexo DANFE")
                .ComoBooleano()
                .IncluirCampo(c => c.EnviarEmAnexoXml, "Enviar em anexo XML")
                .ComoBooleano()
                ;
        }

        private List<TemplateEmail> ObterTodosOsTemplateEmail()
        {
            // The 'as' cast yields null when the grid is unbound or bound to any other type, so
            // callers must handle null.
            return grdtemplateEmail.DataSource as List<TemplateEmail>;
        }

        /// <summary>
        /// Shared change handler for the form's inputs. Switching to Criando is what makes cmdOk
        /// save instead of simply closing.
        /// </summary>
        private void AposAlteracaoDosControles(object sender, EventArgs e)
        {
            try
            {
                // The guard skips UpdateFormMode when the form is already in Criando, so repeated
                // edits do not call it again.
                if (FormMode != BoFormMode.Criando)
                    UpdateFormMode(cmdOk, BoFormMode.Criando);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void ChkEmailCustomize_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Senders that are not the Obberel CheckBox are ignored silently.
                var check = sender as CheckBox;
                if (check == null)
                    return;

                SetVisibleCmdEmailCustomize(check.Checked);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// If the BOE file name box is empty, it is filled with the company's NomeDoPdfDoBoleto.
        /// UpdateTemplateBoeFileName then always receives the box's current text, which is either
        /// the typed name or that default.
        /// </summary>
        private void SetBoePdfFileNameIfNeed()
        {
            if (string.IsNullOrEmpty(boeFileNameEd.Text))
                boeFileNameEd.EditValue = _empresaLocal.NomeDoPdfDoBoleto;

            UpdateTemplateBoeFileName(boeFileNameEd.Text);
        }

        private void CmdContactProject_Click(object sender, EventArgs e)
        {
            try
            {
                // The company's database name and company name travel as one key/value pair. This
                // pair is the filter for the per-project email dialog.
                var filtro = new KeyValuePair<string, string>(_empresaLocal.BancoDeDados, _empresaLocal.NomeDaEmpresa);

                var formularioEmailPorProjetoEmpesaLocal = new FormEmpresaLocalEmailPorProjeto(filtro);
                formularioEmailPorProjetoEmpesaLocal.ShowDialog(this);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void ChkEmailToProject_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                var check = sender as CheckBox;
                if (check == null)
                    return;

                SetVisibleCmdContactProject(check.Checked);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Copies the screen into _empresaLocal. Every test, preview and save in this file calls it
        /// first so the services see unsaved edits.
        /// </summary>
        public void PreencherClasse()
        {
            _formularioEmpresaLocal.PreencherPropriedades(_empresaLocal);
        }

        /// <summary>
        /// The enumerator combos receive their value lists before PreencherTela writes the entity
        /// into the screen. After that, flags on _empresaLocal drive visibility and the template
        /// grid is loaded.
        /// </summary>
        private void PreencherControles()
        {
            this.PreencherFormaDePagamento();
            this.PreencherSoftwareTerceiroNfe();
            this.PreencherTipoAmbineteApiWhatsApp();
            _formularioEmpresaLocal.PreencherTela(_empresaLocal);

            chkDoNotSendAttachment.Visible = _empresaLocal.EmailCustomizaMensagem;
            // The attachment option only applies to a customised message. For example,
            // EmailNaoEnviarDocumentoEmAnexo = true with EmailCustomizaMensagem = false leaves the
            // box hidden and unchecked.
            chkDoNotSendAttachment.Checked = _empresaLocal.EmailNaoEnviarDocumentoEmAnexo && _empresaLocal.EmailCustomizaMensagem;

            SetVisibleCmdContactProject(_empresaLocal.EnviarEmailProjeto);
            SetVisibleCmdEmailCustomize(_empresaLocal.EmailCustomizarQuery);

            // Runs after PreencherTela, so the empty-name check sees the value already loaded from
            // the entity.
            SetBoePdfFileNameIfNeed();

            ExibirEsconderControlesNfeTerceiro(_empresaLocal.UsarNfeTerceiro);
            PreencherGridTemplateEmail();

            // Subscribed only after the combo is filled and its value selected. The initial
            // selection therefore does not run the enable/disable handler.
            cbSoftwareTerceiroNfe.SelectedValueChanged += CbSoftwareTerceiroNfeOnSelectedValueChanged;

        }

        /// <summary>
        /// Clears the WhatsApp environment combo and refills it from the enumerator repository.
        /// Each item's ID becomes the int key and its Description the text. The entity's
        /// TipoAmbienteApiWhatsApp is then selected by value.
        /// </summary>
        private void PreencherTipoAmbineteApiWhatsApp()
        {
            cboTipoAmbineteApiWhatsApp.ValidValues.Clear();

            var repositorioDeEnumeradores = AppExtentions.Resolve<ITodosOsEnumeradores>(this);
            var enumeradores = repositorioDeEnumeradores.ObterTodos<WhatsAppTipoDeAmbienteApiEnum>();

            enumeradores.ForEach(t => cboTipoAmbineteApiWhatsApp.ValidValues.Add(t.ID.To<int>(), t.Description));
            cboTipoAmbineteApiWhatsApp.Select(_empresaLocal.TipoAmbienteApiWhatsApp, BoSearchKey.psk_ByValue);
        }

        /// <summary>
        /// Enables the DANFE print, DANFE email and XML email boxes only when the selected software
        /// code is 1, 2 or 3. It only changes Enabled and leaves the checked states alone.
        /// </summary>
        private void CbSoftwareTerceiroNfeOnSelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                var control = sender as ComboBox;
                if (control == null)
                    return;

                var codigosDeTaxOneNFe = new List<int>
                {
                    3,
                    2,
                    1
                };

                // With no selection, Selected is null and the value falls back to 0M, which
                // converts to 0. Since 0 is not in the list, all three boxes become disabled.
                var servicoEscolhido = (control.Selected?.Value ?? 0M).To<int>();

                var ahPermitirOuNaoExibir = codigosDeTaxOneNFe.Contains(servicoEscolhido);
                chkSendDanfeEmail.Enabled = ahPermitirOuNaoExibir;
                chkPrintDanfe.Enabled = ahPermitirOuNaoExibir;
                chkSendXmlEmail.Enabled = ahPermitirOuNaoExibir;

            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void PreencherGridTemplateEmail()
        {
            // The loaded list is stored in _templatesEmail as well as bound to the grid, so the
            // field and the grid's DataSource refer to the same list.
            _templatesEmail = _servicoDeTemplateEmail.ObterTemplateEmailPor(_empresaLocal.Codigo);

            grdtemplateEmail.DataSource = _templatesEmail;
            viewtemplateEmail.RefreshData();
            // RefreshData redraws the rows and BestFitColumns sizes each column to its content.
            viewtemplateEmail.BestFitColumns();
        }

        /// <summary>
        /// Fills the third-party NFe software combo the same way as the WhatsApp combo: enumerator
        /// IDs become int keys, descriptions become text, and the entity's SoftwareTerceiroNfe is
        /// selected by value.
        /// </summary>
        private void PreencherSoftwareTerceiroNfe()
        {
            cbSoftwareTerceiroNfe.ValidValues.Clear();

            var repositorioDeEnumeradores = AppExtentions.Resolve<ITodosOsEnumeradores>(this);
            var listaDeEnumeradores =
                repositorioDeEnumeradores.ObterTodos<TipoSoftwareTerceiroNfeEnum>();

            cbSoftwareTerceiroNfe.ValidValues.Clear();

            foreach (var enumerador in listaDeEnumeradores)
                cbSoftwareTerceiroNfe.ValidValues.Add(enumerador.ID.To<int>(),
                    enumerador.Description);

            cbSoftwareTerceiroNfe.Select(_empresaLocal.SoftwareTerceiroNfe, BoSearchKey.psk_ByValue);
        }

        /// <summary>
        /// Shows or hides the third-party software combo and sets the DANFE/XML boxes. When exibir
        /// is false, all three boxes end up enabled because !exibir is true. When exibir is true
        /// and the code is 1, 2 or 3, they are enabled and keep their state. When exibir is true
        /// and any other code is selected (including 0 for none), they are unchecked and disabled.
        /// </summary>
        private void ExibirEsconderControlesNfeTerceiro(bool exibir)
        {
            cbSoftwareTerceiroNfe.Visible = exibir;

            var softwareSelecionado = (cbSoftwareTerceiroNfe.Selected?.Value ?? 0M).To<int>();
            var codigosDeTaxOneNFe = new List<int>
            {
                3,
                2,
                1
            };

            var tipoDePermitirImpressao = codigosDeTaxOneNFe.Contains(softwareSelecionado);

            // Clearing the boxes here means a disabled box can never stay checked while
            // third-party NFe is on with a code outside 1 to 3.
            if (exibir && tipoDePermitirImpressao == false)
            {
                chkPrintDanfe.Checked = false;
                chkSendDanfeEmail.Checked = false;
                chkSendXmlEmail.Checked = false;
            }

            // Automatic BOE generation for authorised notes is available only while third-party
            // NFe controls are shown.
            var boeEnableAndChecked = exibir;

            chkGenerateBoeForAutorizedNote.Enabled = boeEnableAndChecked;

            if (tipoDePermitirImpressao)
            {
                chkPrintDanfe.Enabled = true;
                chkSendDanfeEmail.Enabled = true;
                chkSendXmlEmail.Enabled = true;
            }
            else
            {
                chkPrintDanfe.Enabled = !exibir;
                chkSendDanfeEmail.Enabled = !exibir;
                chkSendXmlEmail.Enabled = !exibir;
            }
        }

        private void chkSendEmailAutomatic_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Chained assignment runs right to left. Every listed SMTP, test and attachment
                // control gets the Visible value of chkSendEmailAutomatic.Checked, so unchecking
                // it hides the whole automatic-email section at once.
                chkSendEmailToContact.Visible =
                    chkSendEmailToPartner.Visible =
                        chkEnableTLS.Visible =
                            staticSMTPServer.Visible =
                                txtSMTPServer.Visible =
                                    staticSMPTPort.Visible =
                                        txtSMTPPort.Visible =
                                            staticEmailAddress.Visible =
                                                txtEmailAddress.Visible =
                                                    staticUser.Visible =
                                                        txtUser.Visible =
                                                            staticUserPass.Visible =
                                                                txtUserPass.Visible =
                                                                    staticCco.Visible =
                                                                        txtCco.Visible =
                                                                            staticEmailTest.Visible = txtEmailTest.Visible = cmdSendEmailTest.Visible = chkMassageEmailCustom.Visible = chkSendDanfeEmail.Visible = chkSendBoe.Visible = chkSendXmlEmail.Visible = cboPaymentMean.Visible = chkMensagemEmailNotaCustom.Visible = chkSendEmailAutomatic.Checked;

            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }


        /// <summary>
        /// The inner catch reports a failed send. The outer finally restores the cursor whether the
        /// send succeeds or fails.
        /// </summary>
        private void cmdSendEmailTest_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    PreencherClasse();
                    Cursor.Current = Cursors.WaitCursor;
                    // Sends a real test email built from the current screen values, which
                    // PreencherClasse has just copied into _empresaLocal.
                    _servicoDeBoletoDeCobranca.EnviarBoletoTestePorEmail(_empresaLocal);
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex, false);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }


        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                // In Visualizacao, OK closes the form with DialogResult.OK. In Criando, it saves,
                // confirms and returns to Visualizacao. Any other mode leaves the click with no
                // effect.
                switch (FormMode)
                {
                    case BoFormMode.Visualizacao:
                        DialogResult = DialogResult.OK;
                        Close();
                        break;
                    case BoFormMode.Criando:
                        // If saving throws, the catch reports it. The success message and the
                        // switch back to Visualizacao are skipped, so the form stays in Criando
                        // and the user can retry.
                        AtualizarEmpresaLocal();

                        ShowSucessfullMessage("Operação realizada com sucesso.");
                        UpdateFormMode(cmdOk, BoFormMode.Visualizacao);
                        break;
                }
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Copies the screen into the entity first, so Salvar persists what the user sees rather
        /// than the state at load time.
        /// </summary>
        private void AtualizarEmpresaLocal()
        {
            PreencherClasse();
            _servicoDeEmpresaLocal.Salvar(_empresaLocal);
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Enables the custom message box and ties chkDoNotSendAttachment to it. Unchecking hides
        /// the attachment option and clears it. Checking again shows it but leaves it unchecked,
        /// because it was cleared on the earlier uncheck.
        /// </summary>
        private void chkMassageEmailCustom_CheckedChanged(object sender, EventArgs e)
        {

            try
            {
                txtMassageCustom.Enabled = chkMassageEmailCustom.Checked;
                chkDoNotSendAttachment.Visible = chkMassageEmailCustom.Checked;
                chkDoNotSendAttachment.Checked = chkDoNotSendAttachment.Checked && chkMassageEmailCustom.Checked;

            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void chksubjectEmailCustom_CheckedChanged(object sender, EventArgs e)
        {

            try
            {
                // The subject text box and its test button are enabled together, so a subject can
                // be tested only while it is customised.
                txtsubjectCustom.Enabled = chksubjectEmailCustom.Checked;
                cmdsubjectEmailTest.Enabled = chksubjectEmailCustom.Checked;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Boleto subject test without a charge-type override. The subject depends on whatever
        /// TipoCobrancaEnum ObterBoletoParaTeste returns for the current company.
        /// </summary>
        private void cmdsubjectEmailTest_Click(object sender, EventArgs e)
        {
            try
            {
                PreencherClasse();

                Cursor.Current = Cursors.WaitCursor;

                var boleto = _servicoDeBoletoDeCobranca.ObterBoletoParaTeste(_empresaLocal);

                var assunto = _servicoDeEnvioDeEmail.ObterAssunto(_empresaLocal, boleto, true).NoAccents();

                MessageBox(assunto);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void chkSaveInDirectory_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                var checkBox = sender as CheckBox;
                if (checkBox == null)
                    return;

                // The checked state of the directory option decides whether the BOE path field can
                // be edited.
                SetFieldPathBoeEnable(checkBox.Checked);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Turning on TaxOne NFe unchecks the third-party NFe option, so the two are exclusive. It
        /// then verifies the NFe installation. If that is missing, or anything else throws, the
        /// catch unchecks the sender before showing the error, so the option cannot stay on without
        /// an installation.
        /// </summary>
        private void ckbUseTaxNfe_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs before the sender check, so the BOE option is recomputed on every change,
                // both checking and unchecking.
                EnableChkGernereteBoeForAutorizedNote();
                var checkBox = sender as CheckBox;

                if (checkBox == null)
                    return;

                if (checkBox.Checked)
                {
                    // Inside this branch the expression is always false, so it simply unchecks the
                    // third-party NFe box.
                    chkUsarNfeTerceiro.Checked = !checkBox.Checked;
                }

                // Unchecking needs no installation check.
                if (!checkBox.Checked)
                    return;

                var ahTaxOneNFE = _servicoDeEmpresaLocal.AhNFeEstaInstalada();
                if (ahTaxOneNFE == false)
                {
                    throw new Exception("O TaxOne NFE não está instalado!");
                }
            }
            catch (Exception exception)
            {
                // The sender is cast again here because the variable from the try block is out of
                // scope in the catch.
                var checkBox = sender as CheckBox;
                if (checkBox != null) checkBox.Checked = false;

                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Same flow as the NFe handler, applied to TaxOne NFS-e. It keeps the option exclusive
        /// with third-party NFe and verifies the installation through AhNFSeEstaInstalada,
        /// reverting the checkbox if the check fails.
        /// </summary>
        private void ckbUseTaxNfse_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                EnableChkGernereteBoeForAutorizedNote();
                var checkBox = sender as CheckBox;

                if (checkBox == null)
                    return;

                if (checkBox.Checked)
                {
                    chkUsarNfeTerceiro.Checked = !checkBox.Checked;
                }


                if (!checkBox.Checked)
                    return;

                var ahTaxOneNFEE = _servicoDeEmpresaLocal.AhNFSeEstaInstalada();
                if (ahTaxOneNFEE == false)
                {
                    throw new Exception("O TaxOne NFS-E não está instalado!");
                }
            }
            catch (Exception exception)
            {
                // Reverting the checkbox keeps the screen consistent with the failed installation
                // check before the error is shown.
                var checkBox = sender as CheckBox;
                if (checkBox != null) checkBox.Checked = false;

                ShowMessageError(exception);
            }
        }
    }
}
