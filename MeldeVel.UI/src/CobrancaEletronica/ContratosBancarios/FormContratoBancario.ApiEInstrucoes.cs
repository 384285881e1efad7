/*
 * Drives the bank-contract form's visibility toggles, file and folder pickers, and the setup of
 * API-related combo boxes. Event handlers mostly wrap their work in try/catch and route any
 * exception to ShowMessageError. The API checkbox handler shows the API group and then fills the
 * environment, certificate, API version and webhook version combos from services resolved through
 * AppExtentions.Resolve. Those combos read from and select values of the shared _contratoBancario
 * field. The version and webhook combos are left untouched when the contract's first license has
 * no bank code. Several buttons open child dialogs over the same _contratoBancario instance and
 * then call AtualizaFormularioParaModoUpdate.
 */
using DevExpress.XtraGrid.Columns;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.RegistrosOnline;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.CobrancaBancaria.Servicos;
using MeldeVel.Dominio.ParametroGerais.Certificados;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Arquivos.WebHook.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Properties;
using Obberel.DI;
using Obberel.UI;
using Obberel.UI.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static System.String;
using MeldeVel.Dominio.WebHook;
namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    public partial class FormContratoBancario : Obberel.UI.Form
    {
        /// <summary>
        /// Switches discount 1 to fixed-percentage mode: the percentage field is shown and focused,
        /// and the user-installment field is hidden, so only one of the two inputs is visible.
        /// </summary>
        private void PercentualFixedVisible1()
        {
            lblPercentage1.Visible = advDiscountPrcnt1txt.Visible = true;
            advDiscountPrcnt1txt.Focus();

            lblAdvInstamentUser1.Visible = advInstamentUser1Text.Visible = false;
        }


        /// <summary>
        /// Hides both inputs for discount 2, covering the mode where neither a percentage nor an
        /// installment is entered.
        /// </summary>
        private void DefaultNonePercentual2()
        {
            lblPercentage2.Visible = advDiscountPrcnt2txt.Visible = lblAdvInstamentUser2.Visible = advInstamentUser2Text.Visible = false;
            advDiscountPrcnt2txt.Focus();
        }


        /// <summary>
        /// Installment mode for discount 2. The installment field is shown only while
        /// advancementDiscountCheck is checked, but the percentage field is hidden either way.
        /// </summary>
        private void PortionUserVisible2()
        {
            lblAdvInstamentUser2.Visible = advInstamentUser2Text.Visible = advancementDiscountCheck.Checked;
            lblPercentage2.Visible = advDiscountPrcnt2txt.Visible = false;
            advInstamentUser2Text.Focus();
        }

        /// <summary>
        /// Fixed-percentage mode for discount 2, the mirror of PortionUserVisible2.
        /// </summary>
        private void PercentualFixedVisible2()
        {
            lblPercentage2.Visible = advDiscountPrcnt2txt.Visible = true;
            advDiscountPrcnt2txt.Focus();

            lblAdvInstamentUser2.Visible = advInstamentUser2Text.Visible = false;
        }

        /// <summary>
        /// Hides both inputs for discount 3, the same as DefaultNonePercentual2.
        /// </summary>
        private void DefaultNonePercentual3()
        {
            lblPercentage3.Visible = advDiscountPrcnt3txt.Visible = lblAdvInstamentUser3.Visible = advInstamentUser3Text.Visible = false;
            advDiscountPrcnt3txt.Focus();
        }

        /// <summary>
        /// Installment mode for discount 3. Unlike slot 2, the installment field is shown
        /// unconditionally.
        /// </summary>
        private void PortionUserVisible3()
        {
            lblAdvInstamentUser3.Visible = advInstamentUser3Text.Visible = true;
            lblPercentage3.Visible = advDiscountPrcnt3txt.Visible = false;
            advInstamentUser3Text.Focus();
        }

        /// <summary>
        /// Fixed-percentage mode for discount 3.
        /// </summary>
        private void PercentualFixedVisible3()
        {
            lblPercentage3.Visible = advDiscountPrcnt3txt.Visible = true;

            lblAdvInstamentUser3.Visible = advInstamentUser3Text.Visible = false;
            advDiscountPrcnt3txt.Focus();
        }

        private void imageLayoutCustomCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // One checkbox drives three controls: the layout image, the sample download button
                // and the insert button appear or disappear together.
                boeLayoutImage.Visible = downloadSampleFileButton.Visible = btnInsert.Visible = useCustomImageForBanksCheckBox.Checked;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void downloadSampleFileButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Suggests a ZIP file name; the dialog itself asks before overwriting an existing
                // file.
                var saveDialogDialog = new SaveFileDialog
                {
                    OverwritePrompt = true,
                    FileName = "Logos de Banco (IntegrationBank).zip",
                    DefaultExt = ".zip",
                    Filter = "Arquivos ZIP (*.zip) | *.zip"
                };

                if (saveDialogDialog.ShowDialog(this) != DialogResult.OK) return;

                // By this point the user has accepted any overwrite, so the old file is removed
                // before the embedded resource is written.
                if (File.Exists(saveDialogDialog.FileName)) File.Delete(saveDialogDialog.FileName);

                // The write runs under the waiting helper. The success message is inside the
                // delegate, so it appears only after WriteAllBytes returns without throwing.
                WaitingStatusHelper.WaintigFor(delegate
                {
                    File.WriteAllBytes(saveDialogDialog.FileName, Resources.CustomImages);
                    ShowSucessfullMessage("Arquivo salvo em " + saveDialogDialog.FileName);
                });

            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void informarCodigoDeInstrucao1CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The instruction code editor is visible only while its checkbox is checked.
                codigoDeInstrucao1Edit.Visible = informarCodigoDeInstrucao1CheckBox.Checked;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void informarCodigoDeInstrucao2CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try { codigoDeInstrucao2Edit.Visible = informarCodigoDeInstrucao2CheckBox.Checked; }
            catch (Exception ex) { ShowMessageError(ex); }
        }

        private void chkChangeBoeBeneficiary_CheckedChanged(object sender, EventArgs e)
        {
            try { SetVisibleIdentificationBoeBeneficiary(chkChangeBoeBeneficiary.Checked); }
            catch (Exception ex) { ShowMessageError(ex); }
        }

        /// <summary>
        /// The beneficiary identification text and its label share one visibility flag.
        /// </summary>
        private void SetVisibleIdentificationBoeBeneficiary(bool visible) => IdentificationBoeBeneficiaryText.Visible = IdentificationBoeBeneficiaryStatic.Visible = visible;

        /// <summary>
        /// Expects an Obberel ComboBox as sender and returns early when the cast yields null. This
        /// handler has no try/catch, so parse or cast errors propagate.
        /// </summary>
        private void cboCorrespondingBank_Properties_EditValueChanged(object sender, EventArgs e)
        {
            var cboCorrespondingBank = (Obberel.UI.ComboBox)sender;
            if (cboCorrespondingBank == null) return;

            // The bank key is the first space-separated token of the edit value; for example, "237
            // Banco" gives "237". A null edit value gives "0".
            var key = cboCorrespondingBank.EditValue?.To<string>().Split(' ')[0] ?? "0";

            // The beneficiary group is shown for every correspondent except Banco_Nao_Cliente.
            var exibirGrupoAtualizarBeneficiario = key.To<int>() !=
                                                   ((int)CorrespondenteBancarioEnum.Banco_Nao_Cliente);

            ExibirEsconderAlterarBeneficiario(exibirGrupoAtualizarBeneficiario);

            // The parsed key is stored on the contract as the enum, so the combo's leading token
            // must match CorrespondenteBancarioEnum values.
            _contratoBancario.BancoCorrespondenteEnum = (CorrespondenteBancarioEnum)key.To<int>();

            if (_contratoBancario.BancoCorrespondenteEnum == CorrespondenteBancarioEnum.Abc_Brazil_S_A)
            {
                // For the ABC correspondent, the mask is applied using the CodigoBancoItau value.
                AtribuirMascaraBancoAbc(CodigoBancoItau);
            }

            // Runs after BancoCorrespondenteEnum is assigned above, so any read of that property
            // inside EhParaExibirSacadorAvalista sees the newly selected bank.
            var exibirSacadorAvalistaPf = EhParaExibirSacadorAvalista();
            ExibirEsconderSacadorAvalista(exibirSacadorAvalistaPf);
        }

        private void ExibirEsconderAlterarBeneficiario(bool exibir)
        {
            this.gbBeneficiaryBoe.Visible = exibir;
        }

        private void cmdCustomerIdBank_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog works on the same _contratoBancario instance. Only an OK result moves
                // the form into update mode.
                var form = new FormContratoBancarioIdentificacaoClienteNoBanco(_contratoBancario);

                if (form.ShowDialog(this) != DialogResult.OK) return;

                AtualizaFormularioParaModoUpdate();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        #region Metodos retorno debito em conta corrente

        private void cmdDiretoricoRetornoDebitoCc_Click(object sender, EventArgs e)
        {
            try
            {
                var diretorioSelecionado = new FolderBrowserDialog();

                // A separator is appended, so the stored directory ends with it; for example,
                // C:\Retorno becomes C:\Retorno\.
                if (diretorioSelecionado.ShowDialog() == DialogResult.OK)
                    DiretorioParaRetornoDeDebitoCcEdit.EditValue =
                        diretorioSelecionado.SelectedPath + Path.DirectorySeparatorChar;

            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        #endregion

        private void installmentClosedBeahaviorCombBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Compares the combo position with the enum's integer value, so the combo items
                // must be listed in enum order for the advance item fields to appear on the right
                // choice.
                if (cboInstallmentClosedBeahavior.SelectedIndex ==
                    ((int)ComportamentoDaParcelaFechadaEnum.CreditarContribuinte).To<int>())
                {
                    this.txtAdvanceItemCode.Visible = true;
                    this.edittxtAdvanceItemDesc.Visible = true;
                }
                else
                {
                    this.txtAdvanceItemCode.Visible = false;
                    this.edittxtAdvanceItemDesc.Visible = false;
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void chkRegistrarCyroNorApi_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // The handler is only for Obberel CheckBox senders; any other sender leaves the
                // API group and combos unchanged.
                if (!(sender is Obberel.UI.CheckBox checkBox)) return;

                // The group is shown first, and the combos are then rebuilt from the current
                // contract state.
                ExibirEsconderGrupoDeParametroApi(checkBox.Checked);

                PreencherComboVersaoApiSeNecessario();

                PreencherComboCertificadoDaEmpresa();

                PreencherComboVersaoWebHookSeNecessario();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void PreencherComboCertificadoDaEmpresa()
        {
            // Both ValidValues and the editor items are cleared, so repeated toggles do not
            // duplicate entries. The integer key 0 acts as the "not informed" placeholder.
            cbCertificadoApi.ValidValues.Clear();
            cbCertificadoApi.Properties.Items.Clear();
            cbCertificadoApi.ValidValues.Add(0,"Nao informada");

            // Certificates come from the contract's local company. With none found, only the
            // placeholder remains.
            var certificados = _servicoDeEmpresaLocal.ObterCertificadosPor(_contratoBancario.EmpresaLocal);

            if (certificados.Any())
            {
                foreach (var certificado in certificados)
                {
                    // Each item reads the expiry date as dd/MM/yyyy followed by the description
                    // cut to 80 characters.
                    string texto = $"Data Expiracao:{certificado.DataDeExpiracao:dd/MM/yyyy} - {certificado.Descricao.MaxLength(80)}";

                    cbCertificadoApi.ValidValues.Add(certificado.Codigo, texto);
                }
            }

            // Reselects the certificate already stored on the contract.
            cbCertificadoApi.Select(_contratoBancario?.CertificadoApi);
        }

        private void PreencherComboVersaoApiSeNecessario()
        {
            // The environment combo is filled from every EnumTipoAmbienteProcessoApi value before
            // the bank code check, so it is populated even when the contract has no license.
            var ambientesApi = AppExtentions.Resolve<ITodosOsEnumeradores>(this)
                .ObterTodos<EnumTipoAmbienteProcessoApi>();

            cbTipoAmbienteApi.ValidValues.Clear();
            cbTipoAmbienteApi.Properties.Items.Clear();

            foreach (BaseParaEnumerador<EnumTipoAmbienteProcessoApi> ambiente in ambientesApi)
            {
                cbTipoAmbienteApi.ValidValues.Add(ambiente.ID.To<int>(), ambiente.Description);
            }

            cbTipoAmbienteApi.Select(_contratoBancario.TipoAmbienteApi);

            var registrarBoletoApi = AppExtentions.Resolve<IServicoApiDeRegistroDeCyroNor>(this);

            var codigoBanco = _contratoBancario.Licencas?.FirstOrDefault()?.BancoCodigo;

            // Without a bank code on the first license, the version combo keeps whatever it held
            // before.
            if (string.IsNullOrEmpty(codigoBanco)) return;

            cbVersaoApi.ValidValues.Clear();
            cbVersaoApi.Properties.Items.Clear();

            // Here the placeholder key is the string "0", which matches the fallback selection
            // below.
            cbVersaoApi.ValidValues.Add("0", "Nao informada");

            var registrosApis = registrarBoletoApi.ObterTodosPor(_contratoBancario.Licencas?.FirstOrDefault()?.BancoCodigo);

            // Only the PagarEContaComChequeAutomatico modality narrows the list to APIs of the
            // same modality; every other modality sees all APIs for the bank.
            registrosApis = _contratoBancario.ModalidadeEnum == ModalidadeDeBoletoEnum.PagarEContaComChequeAutomatico
                ? registrosApis.Where(x=>x.ModalidadeDeBoleto == _contratoBancario.ModalidadeEnum).ToList()
                : registrosApis;

            if (registrosApis.Any())
            {
                foreach (var registroApi in registrosApis)
                {
                    cbVersaoApi.ValidValues.Add(registroApi.CodigoApi, registroApi.DescricaoApi);
                }
            }

            // A contract with no stored version falls back to the placeholder.
            cbVersaoApi.Select(_contratoBancario.VersaoApi ?? "0");
        }

        /// <summary>
        /// Follows the same pattern as the API version combo, but lists only webhooks of the
        /// ProcessamentoConsultasOnline type for the first license's bank.
        /// </summary>
        private void PreencherComboVersaoWebHookSeNecessario()
        {
            var servicoDeWebHook = AppExtentions.Resolve<IServicoWebHook>(this);

            var codigoBanco = _contratoBancario.Licencas?.FirstOrDefault()?.BancoCodigo;

            if (string.IsNullOrEmpty(codigoBanco)) return;

            cbVersaoWebHook.ValidValues.Clear();
            cbVersaoWebHook.Properties.Items.Clear();

            cbVersaoWebHook.ValidValues.Add("0", "Nao informado");

            var registrosApis = servicoDeWebHook.ObterTodosPor(_contratoBancario.Licencas?.FirstOrDefault()?.BancoCodigo,TipoWebHookEnum.ProcessamentoConsultasOnline);

            if (registrosApis.Any())
            {
                foreach (var registroApi in registrosApis)
                {
                    cbVersaoWebHook.ValidValues.Add(registroApi.CodigoApi, registroApi.DescricaoApi);
                }
            }

            cbVersaoWebHook.Select(_contratoBancario.VersaoWebHook ?? "0");
        }

        private void ExibirEsconderGrupoDeParametroApi(bool exibir)
        {
            // One flag controls the five API controls, including the enclosing group.
            lbVersaoApi.Visible = cbVersaoApi.Visible = lbTipoAmbienteApi.Visible = cbTipoAmbienteApi.Visible = gbParamApi.Visible = exibir;
        }

        private void cmdTesteBoletoApi_Click(object sender, EventArgs e)
        {
            try
            {
                // The form is copied into _contratoBancario first, so the test uses the values
                // currently on screen.
                PreencherClasse();

                var mensagem = _servicoDeContratoBancario.TestarComunicacaoCyroNorApi(_contratoBancario);

                // The service answers with text. Any message containing "Erro:" is shown as an
                // error, and anything else counts as success.
                if (mensagem.Contains("Erro:"))
                    ShowMessageError(new Exception(mensagem));
                else
                    ShowSucessfullMessage(mensagem);

            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void cmdParametrosApi_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Passes the selected API version key, or null when nothing is selected.
                var registroDeApi = cbVersaoApi.Selected?.Value?.ToString();

                var form = new FormContratoBancarioParametrosAPI(_contratoBancario, registroDeApi);

                // Cancelling clears the third authentication key on the contract. OK copies the
                // value the dialog left on the contract into the text box.
                if (form.ShowDialog(this) != DialogResult.OK)
                    _contratoBancario.ChaveAutenticacao3Api = Empty;
                else
                    edChaveAutenticacao3Api.Text = _contratoBancario.ChaveAutenticacao3Api;

                // Update mode is entered whatever the dialog returned.
                AtualizaFormularioParaModoUpdate();

            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void cmdConfiguracaoCheque_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is resolved through the container, with the contract supplied as the
                // "contratoBancario" argument.
                var resolved = AppExtentions.Resolve<FormContratoBancarioParametroCheque>(this, new KeyValuePair<string, object>("contratoBancario", _contratoBancario));
                resolved.ShowDialog(this);

                // The dialog result is ignored, and the form always moves to update mode
                // afterwards.
                AtualizaFormularioParaModoUpdate();

            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, not from a finalizer,
            // before the base form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
