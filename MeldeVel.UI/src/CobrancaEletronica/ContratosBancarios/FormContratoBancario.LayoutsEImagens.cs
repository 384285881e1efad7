using System;
using System.Windows.Forms;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Tipos;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using System.IO;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;

namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    partial class FormContratoBancario
    {
        private void MostrarEsconderBotaoModeloFatura(bool exibir)
        {
            cmdModeloFatura.Visible = exibir;
        }

        private void CmdModeloFatura_Click(object sender, EventArgs e)
        {
            try
            {
                var backup = _contratoBancario.Copy2();

                if (new FormContratoBancarioRelatorioQuery(_contratoBancario, BoFormMode.fm_EDIT_MODE)
                        .ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    AtualizaFormularioParaModoUpdate();
                else
                {
                    _contratoBancario.RelatorioModeloFatura = backup.RelatorioModeloFatura;
                    _contratoBancario.QueryRelatorioModeloFatura = backup.QueryRelatorioModeloFatura;
                    _contratoBancario.NomeDoPdfRelatorioModeloFatura = backup.NomeDoPdfRelatorioModeloFatura;
                }

            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void MudarFormularioParaInclusao()
        {
            cmdOK.Text = "Inserir";
            UpdateFormMode(cmdOK, BoFormMode.fm_ADD_MODE);
        }
        
        private void AtualizarFormModeParaOk()
        {
            UpdateFormMode(cmdOK, BoFormMode.fm_OK_MODE);
        }

        private void CboLayoutRemittance_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                var layoutRemittance = sender as Obberel.UI.ComboBox;
                if (string.IsNullOrEmpty(layoutRemittance?.EditValue?.ToString())) return;

                EnableCustomerIdBank(layoutRemittance.EditValue.ToString());
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void EnableCustomerIdBank(string layoutRemittance)
        {
            cmdCustomerIdBank.Visible =
                gbDebitoAutomatico.Visible =
                chkBuscarIdentificacaoClienteNoBancoNoDocumento.Enabled =
                    layoutRemittance != null && layoutRemittance.Trim().ToUpper().Contains(PrefixoLayoutDebito);
        }

        private void ChkValueInPercent_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                ValidaCheckBoxShowPercentageInBillOfExchange(chkValueInPercent.Checked);
            }
            catch (System.Exception ex)
            {

                ShowMessageError(ex);
            }
        }

        private void ValidaCheckBoxShowPercentageInBillOfExchange(bool isValueInPercentChecked)
        {
            chkShowPercentageInBillOfExchange.Visible = isValueInPercentChecked;
            chkShowPercentageInBillOfExchange.Checked = isValueInPercentChecked && chkShowPercentageInBillOfExchange.Checked;
        }

        private void CboLayoutReturn_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty((sender as Obberel.UI.ComboBox)?.EditValue?.ToString()))
                    return;

                if (!_atualizandoLicenca)
                    PreencherClasse();

                chkAddBankRateToTheAmountOfCredit.Visible = _servicoDeContratoBancario.ChecarSomaDeTaxaAoValorDoCredito(_contratoBancario,
                    _contratoBancario.EmpresaLocal, cboLayoutReturn?.EditValue?.ToString());
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void ChkUseProcessAutomaticReturn_CheckStateChanged(object sender, EventArgs e)
        {
            if (!(sender is Obberel.UI.CheckBox chkUseProcessAutomaticReturn)) return;

            if (chkUseProcessAutomaticReturn.Checked && string.IsNullOrEmpty(_contratoBancario.FiltroIdentificarArquivoRetorno?.Trim()))
                filterToIdentifyReturnFilesEdit.EditValue = _defaultFilterByIdentifyReturnFiles;
        }

        private void CampaignImagePathText_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                if (!(sender is Obberel.UI.EditTextButton campaignImagePathText)) return;
                using (var caminhoDialog = new System.Windows.Forms.OpenFileDialog())
                {
                    caminhoDialog.FileName = campaignImagePathText.Text;

                    if (caminhoDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        campaignImagePathText.Text = caminhoDialog.FileName;
                }
            }
            catch (Exception ex)
            {
                SetTextOnStatusBar(ex.Message, BoMessageTime.bmt_Long, BoStatusBarMessageType.smt_Error);
            }
        }

        private void PathForImageLogoText_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                if (!(sender is Obberel.UI.EditTextButton imagePathText)) return;
                using (var caminhoDialog = new System.Windows.Forms.OpenFileDialog())
                {
                    caminhoDialog.FileName = imagePathText.Text;

                    if (caminhoDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        imagePathText.Text = caminhoDialog.FileName;
                }
            }
            catch (Exception ex)
            {
                SetTextOnStatusBar(ex.Message, BoMessageTime.bmt_Long, BoStatusBarMessageType.smt_Error);
            }
        }

        private void ChkReturnNotAccounting_Click(object sender, EventArgs e)
        {
            var checkBox = (Obberel.UI.CheckBox)sender;

            chkReturnNotAccounting.Checked = !chkNaoConsiderarConfiguracaoMoedas.Checked
                                             && chkReturnNotAccounting.Checked;
            ValidaCheckBoxPostReturnAccount(checkBox);
        }

        private void ValidaCheckBoxPostReturnAccount(Obberel.UI.CheckBox checkBox)
        {
            if (checkBox == null) throw new ArgumentNullException(nameof(checkBox));
            
            if (checkBox.Checked)
            {
                chkPostReturnAccount.Checked = false;
            }
            chkPostReturnAccount.Enabled = !checkBox.Checked;
        }

        private void CmdEditarLayout_Click(object sender, EventArgs e)
        {
            try
            {
                if (_contratoBancario.Codigo <= 0)
                    throw new Exception("É necessário inserir o contrato antes de editar o layout do boleto");

                PreencherClasse();

                if (string.IsNullOrEmpty(_contratoBancario.LayoutDoBoleto))
                    throw new Exception("É necessário selecionar o Layout de Boleto antes de edita-lo");

                if(_contratoBancario.OrigemDaLicencaEnum == OrigemDaLicencaDoContratoEnum.ContratoManual)
                {
                    var todosOsContratoBancarioLayout = _todosOsContratoBancarioLayoutCustomizado.ObterPor(_contratoBancario.LayoutDoBoleto.Trim());
                    var backup = _contratoBancario.Copy2();

                    if (new FormContratoBancarioLayout(_contratoBancario, todosOsContratoBancarioLayout, BoFormMode.fm_EDIT_MODE).ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        AtualizaFormularioParaModoUpdate();
                    else
                    {
                        _contratoBancario.ContratoLayout.Layout = backup.ContratoLayout.Layout;
                        _contratoBancario.ContratoLayout.LayoutVerso = backup.ContratoLayout.LayoutVerso;
                    }
                }else
                {
                    if (!(new FormContratoBancarioLayoutBoleto(_contratoBancario, BoFormMode.fm_EDIT_MODE).ShowDialog(this) == System.Windows.Forms.DialogResult.OK)) return;

                    var propriedadeDaLicenca = _servicoDeContaCorrente.ObterPropriedadeDaLicenca(_contratoBancario, null, null, false);

                    List<string> listaLayoutsDeBoleto = propriedadeDaLicenca.LayoutsDeBoleto;
                    CarregarLayoutsDeBoletos(listaLayoutsDeBoleto, _contratoBancario);

                    AtualizarFormModeParaOk();
                }                
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void CboLayoutBillOfExchange_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_contratoBancario.OrigemDaLicencaEnum == OrigemDaLicencaDoContratoEnum.ContratoLicenca)
            {
                MostraBotaoEditarlayout(true);
            }
            else
            {
                var layoutBillOfExchange = sender as Obberel.UI.ComboBox;
                var layoutSelecionadoEditValue = layoutBillOfExchange?.EditValue;
                var layoutSelecionadoOldEditValue = layoutBillOfExchange?.OldEditValue;
                var ehNovoLayout = (layoutSelecionadoEditValue != layoutSelecionadoOldEditValue);

                if (layoutSelecionadoEditValue == null || _contratoBancario.OrigemDaLicencaEnum == OrigemDaLicencaDoContratoEnum.ContratoLicenca)
                    return;

                CarregaLayoutCustomizadoContrato(layoutSelecionadoEditValue.ToString(), ehNovoLayout);
            }
        }

        private void CarregaLayoutCustomizadoContrato(string nomeDoLayout, bool novoLayout = false)
        {
            try
            {
                var layoutCustomizadoContrato = _todosOsContratoBancarioLayoutCustomizado.ObterPor(nomeDoLayout?.Trim());
                MostraBotaoEditarlayout(layoutCustomizadoContrato != null);
                MostraBotaoExportarLayoutPersonalizado(layoutCustomizadoContrato != null);

                if (layoutCustomizadoContrato == null) return;

                if (novoLayout)
                {
                    _contratoBancario.ContratoLayout = new ContratoBancarioLayout();
                    _contratoBancario.LayoutDoBoleto = nomeDoLayout;
                    _contratoBancario.ContratoLayout.LayoutStream = layoutCustomizadoContrato.HtmlFrente;
                    _contratoBancario.ContratoLayout.LayoutVersoStream = layoutCustomizadoContrato.HtmlVerso;
                    return;
                }

                _contratoBancario.ContratoLayout.LayoutStream = _contratoBancario.ContratoLayout.LayoutStream ?? new MemoryStream();
                _contratoBancario.ContratoLayout.LayoutVersoStream = _contratoBancario.ContratoLayout.LayoutVersoStream ?? new MemoryStream();

                _contratoBancario.LayoutDoBoleto = nomeDoLayout;

                if (layoutCustomizadoContrato.HtmlFrente.Length > 0 && _contratoBancario.ContratoLayout.Layout.Length == 0)
                {
                    _contratoBancario.ContratoLayout.LayoutStream = layoutCustomizadoContrato.HtmlFrente;
                }

                if (layoutCustomizadoContrato.HtmlVerso.Length > 0 && _contratoBancario.ContratoLayout.LayoutVerso.Length == 0)
                {
                    _contratoBancario.ContratoLayout.LayoutVersoStream = layoutCustomizadoContrato.HtmlVerso;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        private void MostraBotaoExportarLayoutPersonalizado(bool simNao = false)
        {
            exportPersonLayoutButton.Visible = simNao;
        }

        private void MostraBotaoEditarlayout(bool simNao = false)
        {
            cmdEditarLayout.Visible = simNao;
        }

        private void CrieMascarasCpfCnpjSacadorAvalia()
        {
            switch (_contratoBancario.SacadorAvalistaTipoCnpjCpfEnum)
            {
                case TipoDeCpfCnpjEnum.CPF:
                    rdbdrawerGuarantorCpf.Checked = true;
                    SetConfigCpf();
                    break;
                case TipoDeCpfCnpjEnum.CNPJ:
                    rdbdrawerGuarantorCnpj.Checked = true;
                    SetConfigCnpj();
                    break;
            }
            rdbdrawerGuarantorCnpj.CheckedChanged += (s, e) => { SetConfigCnpj(); };
            rdbdrawerGuarantorCpf.CheckedChanged += (s, e) => { SetConfigCpf(); };
        }

        private void SetConfigCpf()
        {
            drawerGuarantorCnpjCpfEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            drawerGuarantorCnpjCpfEdit.Properties.Mask.EditMask = @"\d{3}\.\d{3}\.\d{3}-\d{2}";
            drawerGuarantorCnpjCpfEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
        }
        private void SetConfigCnpj()
        {
            drawerGuarantorCnpjCpfEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            drawerGuarantorCnpjCpfEdit.Properties.Mask.EditMask = @"\d{2}\.\d{3}\.\d{3}\/\d{4}-\d{2}";
            drawerGuarantorCnpjCpfEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        private void FormatLayoutImageCustom()
        {
            try
            {
                if (_contratoBancario.ArquivoImagemCustomizadaBanco <= 0)
                {
                    boeLayoutImage.Image = Properties.Resources.noimage;
                    btnInsert.Click += (s, e) =>
                    {
                        try
                        {
                            LoadCustomImages();
                        }
                        catch (Exception ex1)
                        {
                            ShowMessageError(ex1);
                        }
                    };
                }
                else
                {
                    boeLayoutImage.Image = Properties.Resources.imageavailable;
                    btnInsert.Text = "Atualizar arquivo";
                    btnInsert.Click += (s, e) =>
                    {
                        try
                        {
                            var continuar = this.ConfirmQuertion("Deseja atualizar o arquivo de imagens?");
                            if (!continuar) return;
                            LoadCustomImages();
                        }
                        catch (Exception ex1)
                        {
                            ShowMessageError(ex1);
                        }
                    };
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void LoadCustomImages()
        {
            var openFileDialog = new System.Windows.Forms.OpenFileDialog();
            if (openFileDialog.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) return;
            _contratoBancario.NomeDoArquivoParaNovaImagemCustomizada = openFileDialog.FileName;
        }
    }

}
