/*
 * Keeps the remittance actions, licenses, modality and boleto option controls of the bank contract
 * form in step with the in-memory contract. When focus moves between command rows in the actions
 * grid, the checked statuses of the row being left are written into _acoesDaRemessa under that
 * command's code. Then the statuses of the newly focused row are loaded into the status grid.
 * Importing licenses from the bank refreshes the license grid, the modality combo, the company
 * fields and the fine/interest checkboxes. Choosing a modality enables the dependent tabs and
 * fields and fills layout defaults from the chosen license. The discount and interest handlers
 * show or hide fields to match the checkbox and mode selected.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.UI.Properties;

namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    public partial class FormContratoBancario : Obberel.UI.Form
    {
        /// <summary>
        /// Runs in two phases: first it saves the selections of the row that lost focus, then it
        /// binds the statuses of the row that gained it. The order matters, because the status grid
        /// still shows the previous row's statuses until it is rebound at the end.
        /// </summary>
        private void ViewActions_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                GridView view = sender as GridView;

                // A negative previous handle means no data row was focused before, so there is
                // nothing to save.
                if (e.PrevFocusedRowHandle >= 0)
                {
                    var prevFocusedObj = view?.GetRow(e.PrevFocusedRowHandle);

                    if (prevFocusedObj is ContratoBancarioComandoDaRemessa comandoAnt)
                    {
                        if (_acoesDaRemessa.ContainsKey(comandoAnt.Codigo))
                        {
                            // The old actions are copied before the entry is replaced so that each
                            // action's stored Codigo can be carried over. Without the copy, every
                            // re-saved action would get code 0.
                            var _copiaDoMap = _acoesDaRemessa[comandoAnt.Codigo].ToList();

                            _acoesDaRemessa[comandoAnt.Codigo] = new List<ContratoBancarioAcoesDaRemessa>();

                            // This cast only works while the grid's DataSource is the List bound
                            // further down in this method. Example: command 5 held actions for
                            // status 2 (code 10) and status 3 (code 11); if only status 2 is still
                            // checked, the new list holds a single action with status 2 and code
                            // 10.
                            var status = (List<ContratoBancarioComandoDaRemessaStatus>)ViewStatus.GridControl.DataSource;

                            if (status.Any())
                            {
                                foreach (var comando in status.Where(x => x.Sel))
                                {
                                    var acao = _copiaDoMap.FirstOrDefault(a => a.OcorrenciaCodigo == comandoAnt.Codigo && a.Status == comando.Codigo);

                                    // A status that had no earlier action for this command gets
                                    // code 0.
                                    var codigo = acao?.Codigo ?? 0;

                                    _acoesDaRemessa[comandoAnt.Codigo].Add(new ContratoBancarioAcoesDaRemessa()
                                    {
                                        Codigo = codigo,
                                        ContratoCodigo = _contratoBancario.Codigo,
                                        Status = comando.Codigo,
                                        OcorrenciaCodigo = comandoAnt.Codigo,
                                        OcorrrenciaNome = comandoAnt.Descricao,
                                        AlteraVencimento = comandoAnt.AlteraVencimento,
                                        AlteraCampo = comandoAnt.AlteraCampo,
                                        AlteraDesconto = comandoAnt.AlteraDesconto,
                                        AlteraAbatimento = comandoAnt.AteraAbatimento,
                                        ProcessamentoAutomatico = comandoAnt.ProcessamentoAutomatico,
                                        InclusaoDeProtestoNegativacao = comandoAnt.InclusaoDeProtestoNegativacao
                                    });
                                }
                            }
                        }
                        else
                        {
                            // On a command's first visit there are no earlier actions to match, so
                            // Codigo keeps its default value.
                            _acoesDaRemessa.Add(comandoAnt.Codigo, new List<ContratoBancarioAcoesDaRemessa>());

                            var status = (List<ContratoBancarioComandoDaRemessaStatus>)ViewStatus.GridControl.DataSource;

                            if (status.Any())
                            {
                                foreach (var comando in status.Where(x => x.Sel))
                                    _acoesDaRemessa[comandoAnt.Codigo].Add(new ContratoBancarioAcoesDaRemessa()
                                    {
                                        ContratoCodigo = _contratoBancario.Codigo,
                                        Status = comando.Codigo,
                                        OcorrenciaCodigo = comandoAnt.Codigo,
                                        OcorrrenciaNome = comandoAnt.Descricao,
                                        AlteraVencimento = comandoAnt.AlteraVencimento,
                                        AlteraCampo = comandoAnt.AlteraCampo,
                                        AlteraDesconto = comandoAnt.AlteraDesconto,
                                        AlteraAbatimento = comandoAnt.AteraAbatimento,
                                        ProcessamentoAutomatico = comandoAnt.ProcessamentoAutomatico,
                                        InclusaoDeProtestoNegativacao = comandoAnt.InclusaoDeProtestoNegativacao
                                    });
                            }
                        }
                    }
                }

                // If the new row is not a command, the method returns and the status grid keeps
                // its current contents.
                var row = view?.GetRow(e.FocusedRowHandle);

                if (!(row is ContratoBancarioComandoDaRemessa comandoFocado))
                    return;

                var acoesStatus = ObterComandosDaRemessaStatus(comandoFocado);

                // The same list instance goes to the command and to the grid, so ticking Sel in
                // the grid changes comandoFocado.Status directly.
                comandoFocado.Status = acoesStatus;

                grdStatus.DataSource = acoesStatus;

                ViewStatus.BestFitColumns();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Updates the example of the next file name whenever the file name field passes
        /// validation.
        /// </summary>
        private void txtFileName_Validated(object sender, EventArgs e)
        {
            try
            {
                PreencherProximoNomeDeArquivo();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void PreencherProximoNomeDeArquivo()
        {
            txtNextFileName.Text = ObterExemploDeNomeDeArquivoDeRemessa();
        }

        /// <summary>
        /// Asks the remittance service for a sample name, built from the file name template, a file
        /// sequence of 1 and the current remittance sequential converted to int.
        /// </summary>
        private string ObterExemploDeNomeDeArquivoDeRemessa()
        {
            IServicoDeRemessaDeCobranca _servico = this.Resolve<IServicoDeRemessaDeCobranca>();
            return _servico.ObterNomeDoArquivo(txtRemittanceFileName.Text, 1, txtSequencialRemittance.EditValue.To<int>());
        }

        /// <summary>
        /// Rebuilds the license context menu and the modality combo from the contract's current
        /// licenses. It is called again after every license import or removal.
        /// </summary>
        private void CriarEAdicionarMenuLicencas()
        {
            var cm = new ContextMenuStrip();

            var toolStripMenuItem = new ToolStripMenuItem("Importar do Banco");

            cm.Items.Add(toolStripMenuItem);
            toolStripMenuItem.Click += MenuDoBanco_Click;
            cmdAddLicense.ContextMenuStrip = cm;

            // Keeps only the modalities for which the contract already holds a license, plus the
            // entry with ID 0. ToDictionary throws if two entries share an ID.
            List<BaseParaEnumerador<ModalidadeDeBoletoEnum>> todasAsLicencasMenosAsJaCriadas = _todosOsEnumeradores.ObterTodos<ModalidadeDeBoletoEnum>()
                .Where(p => _contratoBancario.Licencas.Any(c=> (c.ModalidadeEnum == p.ID)) || p.ID == 0).ToList();
            List<KeyValuePair<ModalidadeDeBoletoEnum, string>> kv_For_combobox = todasAsLicencasMenosAsJaCriadas.ToDictionary(p => p.ID, p => p.Description).ToList();

            cboMode.ValidValues.Clear();
            cboMode.SelectedValueChanged += cboMode_SelectedValueChanged;

            kv_For_combobox.ForEach((m) =>
            {
                cboMode.ValidValues.Add(m.Key, m.Value);
            });

            // Reselects the contract's stored modality once the combo has been refilled.
            cboMode.Select(_contratoBancario.ModalidadeEnum);
        }

        private void MenuDoBanco_Click(object sender, EventArgs e)
        {
            try
            {
                // Contracts whose license came from a file cannot import licenses from the bank.
                // The exception is caught below and shown as a message.
                if (_contratoBancario.OrigemDaLicencaEnum == OrigemDaLicencaDoContratoEnum.Arquivo)
                    throw new Exception("Licença não permitida para contrato com licença origem arquivo vinculada");

                var multilicencas = new FormContratoBancarioLicencaBanco(_contratoBancario);

                // If the dialog is cancelled, the form is left as it was.
                if (multilicencas.ShowDialog(this) != DialogResult.OK)
                    return;

                // _atualizandoLicenca stays true across all the refresh calls that follow.
                _atualizandoLicenca = true;
                PreencherGridDeLicencas();
                PreecherControlesDaEmpresa();
                PreencherMultaJurosPercentualSeNecessario();
                AtualizaFormularioParaModoUpdate();
                _atualizandoLicenca = false;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Checks both the percentage-fine and monthly-interest boxes when the first license is a
        /// Santander PIX layout, and clears both otherwise.
        /// </summary>
        private void PreencherMultaJurosPercentualSeNecessario()
        {
            try
            {
                // With no licenses, an empty license stands in, so the service checks receive
                // default values.
                var licenca = _contratoBancario.Licencas.FirstOrDefault() ?? new ContratoBancarioLicenca();

                //Marcamos automaticamente multa percentual e juro de taxa mensal,
                //caso a licença seja do Santander e o LayoutRemessa da licença seja PIX
                chkCodigoMultaPercentual.Checked = chkCodigoJuroTaxaMensal.Checked =
                    _servicoDeContratoBancario.EhSantander(licenca.BancoCodigo) &&
                    _servicoDeContratoBancario.EhLayoutPix(licenca.LayoutRemessa);

            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void PreecherControlesDaEmpresa()
        {
            try
            {
                // If EmpresaLocal is null, the exception is caught and shown as an error, and the
                // company fields stay as they were.
                txtCompany.EditValue = this._contratoBancario.EmpresaLocal.Codigo;
                txtCompanyName.EditValue = this._contratoBancario.EmpresaLocal.NomeDaEmpresa;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void PreencherGridDeLicencas()
        {
            // Binds the contract's license list directly, then rebuilds the menu and combo so they
            // match the new list.
            grdLicense.DataSource = _contratoBancario.Licencas;
            ViewLicense.RefreshData();
            ViewLicense.BestFitColumns();

            CriarEAdicionarMenuLicencas();
        }

        private void cmdAddLicense_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a Control sender can carry the context menu, so any other sender is
                // ignored.
                var cmd = sender as Control;

                if (cmd == null)
                {
                    return;
                }

                // Opens the license menu (Importar do Banco) at a 10,10 pixel offset inside the
                // button.
                cmd.ContextMenuStrip.Show(cmd, new Point(10, 10));

            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void cmdRemoveLicense_Click(object sender, EventArgs e)
        {
            try
            {
                var focusedRow = ViewLicense.GetFocusedRow();

                if (!(focusedRow is ContratoBancarioLicenca contratoLicenca))
                    throw new Exception("Não há licença selecionda.");

                if (MessageBox("Deseja remover a licença?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                // A license is kept only if it differs from the selected one in both ModalidadeId
                // and Codigo. Example: removing license code 7 with modality 2 also removes
                // license code 9 with modality 2.
                var licencas_filtradas = _contratoBancario.Licencas.Where(l => l.ModalidadeId != contratoLicenca.ModalidadeId && l.Codigo != contratoLicenca.Codigo).ToList();

                _contratoBancario.Licencas = licencas_filtradas;

                PreencherGridDeLicencas();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Enables the bill, journal, file and remittance-action tabs and the branch, account and
        /// our-number fields only for a real modality, meaning neither Vazio nor 0.
        /// </summary>
        private void SetEnable(ModalidadeDeBoletoEnum modalidade)
        {
            tblBillOfExchange.PageEnabled = tblJournalEntry.PageEnabled
                = tblFile.PageEnabled = tbRemittanceAction.PageEnabled
                = txtBranch.Enabled = txtTransferorCode.Enabled
                = txtAccount.Enabled = txtOtherInfo1.Enabled
                = txtOtherInfo2.Enabled = chkBankGenerateOurNumber.Enabled
                = txtBeginOurNumber.Enabled = txtNextOurNumber.Enabled
                = txtEndOurNumber.Enabled = placePaymentEdit.Enabled = modalidade != ModalidadeDeBoletoEnum.Vazio && modalidade != 0;
        }

        private void cboMode_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Reads the combo's value straight as the modality; this assumes an item is
                // selected.
                ModalidadeDeBoletoEnum modalidade = (ModalidadeDeBoletoEnum)cboMode.Selected.Value;
                
                // For file-origin contracts, only the first modality change is applied. Nothing
                // here resets _excessaoLicencaDisparada, so later changes are ignored.
                if (_contratoBancario.OrigemDaLicencaEnum == OrigemDaLicencaDoContratoEnum.Arquivo)
                {
                    //Caso tenha mudado a licença uma vez, NÃO MUDA MAIS
                    if (_excessaoLicencaDisparada)
                        return;

                    //Se foi trocado a licença na interface, agora NÃO MUDARÁ MAIS
                    _excessaoLicencaDisparada = true;

                    SetDefaultLicense(modalidade);
                }
                else
                {
                    SetDefaultLicense(modalidade);
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void SetDefaultLicense(ModalidadeDeBoletoEnum pMode)
        {
            SetEnable(pMode);

            // With modality 0, the fields are disabled and no license is looked up.
            if (pMode == 0) return;

            // First throws if the contract has no license for this modality; the exception is
            // caught and shown by the combo handler.
            var license = _contratoBancario.Licencas.First(p => p.ModalidadeEnum == pMode);

            // In add mode, the remittance file name becomes a template with date and sequence
            // placeholders.
            if (base.FormMode == BoFormMode.fm_ADD_MODE) 
                txtRemittanceFileName.Text = "CB{Date:ddMMyy}{SeqFile:N0}{SeqRem:N0}.TST";

            PreencherPropriedadesDaLicenca(license);

            // Each layout combo below uses the contract's stored value when it has one, and
            // otherwise its first valid entry. This requires each combo to hold at least one
            // value.
            cboLayoutRemittance.Select(!string.IsNullOrEmpty(_contratoBancario.LayoutDeRemessa)
                ? _contratoBancario.LayoutDeRemessa
                : cboLayoutRemittance.ValidValues.Item(0).Value);

            cboLayoutReturn.Select(!string.IsNullOrEmpty(_contratoBancario.LayoutDeRetorno)
                ? _contratoBancario.LayoutDeRetorno
                : cboLayoutReturn.ValidValues.Item(0).Value);

            cboLayoutBillOfExchange.Select(!string.IsNullOrEmpty(_contratoBancario.LayoutDoBoleto)
                ? _contratoBancario.LayoutDoBoleto
                : cboLayoutBillOfExchange.ValidValues.Item(0).Value);

            cboDucumentType.Select(!string.IsNullOrEmpty(_contratoBancario.EspecieDeDocumento)
                ? _contratoBancario.EspecieDeDocumento
                : cboDucumentType.ValidValues.Item(0).Value);
        }

        /// <summary>
        /// Shows or hides the bank-use and CIP code editors together with their labels.
        /// </summary>
        private void ExibirEsconderUsoDoBancoCodigoCip(bool exibir)
        {
            useBankCodeEdit.Visible =
                useBankStatic.Visible =
                    cipCodeEdit.Visible =
                        cipCodeStatic.Visible = exibir;
        }

        /// <summary>
        /// Builds a sample SAP document, return and boleto so the service can list the fields
        /// available to the journal observation template.
        /// </summary>
        private void journalEntryHistButton_Click(object sender, EventArgs e)
        {
            try
            {
                var documentoSap = new MeldeVel.Dominio.Sbo.Documentos.DocumentoDoSap()
                {
                    ParceiroCodigo = "C1234",
                    ParceiroNome = "Parceiro Nome Teste",
                    NumeroSerial = 123,
                    DocumentoId = 25,
                };

                var retorno = new RetornoCobranca()
                {
                    Codigo = 1
                };

                var boleto = new BoletoDeCobranca()
                {
                    ParcelaId = 1999
                };

                var _servicoDeRetornoDeCobranca = this.Resolve<IServicoDeRetornoDeCobranca>();

                var camposParaObservacaoNoDiario = _servicoDeRetornoDeCobranca
                    .ObterCamposParaObservacaoNoDiario(documentoSap, retorno, boleto);

                // A null observation is passed to the dialog as an empty template.
                var form = new Configuracoes.FormObservacaoDiario(camposParaObservacaoNoDiario, _contratoBancario.ObservacaoDoDiario ?? "");

                // The template is stored on the contract only when the dialog is confirmed.
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    _contratoBancario.ObservacaoDoDiario = form.Template;
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void discountBoeEnableCheck_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The discount mode label and combo are visible only while discounts are enabled;
                // the field and percentage editors are recomputed right after.
                discountBoeModeStatic.Visible = discountBoeModeCombBox.Visible = discountBoeEnableCheck.Checked;
                ShowDiscountBoeField();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void ShowDiscountBoeField()
        {
            // With nothing selected, the value falls back to zero, which converts to discount
            // modality 0.
            var modalidadeDeDesconto = (ModalidadeDeDescontoEnum)Convert.ToInt32(discountBoeModeCombBox.Selected?.Value ?? decimal.Zero);
            // The field-name editor needs both the enable checkbox and a field-name discount mode.
            discountBoeFieldStatic.Visible = discountBoeFieldEditText.Visible = discountBoeEnableCheck.Checked && modalidadeDeDesconto.EhPeloNomeDoCampo();
            ShowDiscountPercBoeField();
        }

        private void ShowDiscountPercBoeField()
        {
            var modalidadeDeDesconto = (ModalidadeDeDescontoEnum)Convert.ToInt32(discountBoeModeCombBox.Selected?.Value ?? decimal.Zero);
            // The percentage editor needs both the enable checkbox and a percentage discount mode.
            discountBoePercStatic.Visible = discountBoePercEditText.Visible = discountBoeEnableCheck.Checked && modalidadeDeDesconto.EhEmPercentual();
        }

        private void discountBoeModeCombBox_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                var modalidadeDeDesconto = (ModalidadeDeDescontoEnum)Convert.ToInt32(discountBoeModeCombBox.Selected?.Value ?? decimal.Zero);
                // Unlike ShowDiscountBoeField, these visibilities depend only on the selected mode
                // and not on the enable checkbox.
                discountBoePercStatic.Visible = discountBoePercEditText.Visible = modalidadeDeDesconto.EhEmPercentual();
                discountBoeFieldStatic.Visible = discountBoeFieldEditText.Visible = modalidadeDeDesconto.EhPeloNomeDoCampo();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void interestBoeEnableCheck_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The interest mode controls follow the checkbox first; the due-date, interest and
                // installment fields are then updated in that order.
                interestBoeModeStatic.Visible = interestBoeModeCombBox.Visible = interestBoeEnableCheck.Checked;
                ShowDueDateInterest();
                ShowInterestFields();
                ShowInstallmentField();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }
    }
}
