/*
 * Moves a bank contract between this form's controls and the shared `_contratoBancario` object,
 * wires the account and item pick lists, and saves. `PreencherControlesDaTela` pushes the contract
 * onto the screen. On OK, `SalvarContrato` calls `PreencherClasse`, which copies the screen back
 * through `_formularioContratoBancario`, merges the focused remittance command's checked statuses
 * into the `_acoesDaRemessa` dictionary, and flattens that dictionary into the contract before the
 * service saves it. Company rows are edited in a child `FormContratoBancarioEmpresa` dialog, and
 * the company grid is rebound after each change. Errors raised in handlers are caught and shown as
 * messages instead of propagating.
 */
using DevExpress.XtraGrid.Views.Base;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Dominio.Sbo.Itens;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Sbo;
using Microsoft.Extensions.DependencyInjection;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;


namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    public partial class FormContratoBancario : Obberel.UI.Form
    {
        /// <summary>
        /// Loads the same advanced-discount enum list into all three combos, then selects each
        /// combo's stored value from the contract. The value is passed with `psk_Index`, so it is
        /// matched as a position in the list rather than against the added IDs. The order returned
        /// by `ObterTodos` therefore decides which entry appears selected.
        /// </summary>
        private void PreencherCombosDescontoAvancado()
        {

            List<BaseParaEnumerador<TipoDeDescontoAvancadoEnum>> descontoAvancadoEnums = _todosOsEnumeradores.ObterTodos<TipoDeDescontoAvancadoEnum>();

            // Clearing first keeps repeated calls from adding the same entries a second time.
            advancementDiscountCombo1.ValidValues.Clear();
            descontoAvancadoEnums.ForEach(x =>
            {
                advancementDiscountCombo1.ValidValues.Add(x.ID.To<int>(), x.Description);
            });
            advancementDiscountCombo1.Select(_contratoBancario.ComboDescontoAvancado1, BoSearchKey.psk_Index);

            advancementDiscountCombo2.ValidValues.Clear();
            descontoAvancadoEnums.ForEach(x =>
            {
                advancementDiscountCombo2.ValidValues.Add(x.ID.To<int>(), x.Description);
            });
            advancementDiscountCombo2.Select(_contratoBancario.ComboDescontoAvancado2, BoSearchKey.psk_Index);

            advancementDiscountCombo3.ValidValues.Clear();
            descontoAvancadoEnums.ForEach(x =>
            {
                advancementDiscountCombo3.ValidValues.Add(x.ID.To<int>(), x.Description);
            });
            advancementDiscountCombo3.Select(_contratoBancario.ComboDescontoAvancado3, BoSearchKey.psk_Index);
        }

        /// <summary>
        /// Wires a code box and a name box to the same account pick list, one searching by "Codigo"
        /// and the other by "Nome". Picking from either box fills both, so the pair never shows a
        /// code from one account beside the name of another. Both boxes share
        /// `AntesDeSelecionarContaContabil`, which needs a local company with a database.
        /// </summary>
        private void FormatarListaDeSelecaoParaContaContabil(EditTextButton txtContaCodigo, EditTextButton txtContaNome)
        {
            var _todasListaDeSelecaoContaContabil = this.Resolve<ITodasListaDeSelecao<ContaContabilDoSap>>();
            var parametroCodigoContaContabil = new ListaDeSelecaoParametroSboContaContabil("Codigo");
            var parametroNomeContaContabil = new ListaDeSelecaoParametroSboContaContabil("Nome");

            txtContaCodigo.CriarListaDeSelecaoPara(this, _todasListaDeSelecaoContaContabil, parametroCodigoContaContabil,
                                                   antesDeSelecionar: AntesDeSelecionarContaContabil,
                                                   aposSelecionar: (o, s) =>
                                                   {
                                                       try
                                                       {
                                                           // A null selection leaves both boxes as they were,
                                                           // for example when the list closes with nothing
                                                           // chosen.
                                                           if (s.ObjetoSelecionado == null) return;
                                                           txtContaCodigo.EditValue = s.ObjetoSelecionado.Codigo;
                                                           txtContaNome.EditValue = s.ObjetoSelecionado.Nome;
                                                       }
                                                       catch (Exception e)
                                                       {

                                                           ShowMessageError(e, false);
                                                       }

                                                   });

            // Same handler body as the code box, so the result does not depend on which box opened
            // the list.
            txtContaNome.CriarListaDeSelecaoPara(this, _todasListaDeSelecaoContaContabil, parametroNomeContaContabil,
                                                 antesDeSelecionar: AntesDeSelecionarContaContabil,
                                                 aposSelecionar: (o, s) =>
                                                 {
                                                     try
                                                     {
                                                         if (s.ObjetoSelecionado == null) return;
                                                         txtContaCodigo.EditValue = s.ObjetoSelecionado.Codigo;
                                                         txtContaNome.EditValue = s.ObjetoSelecionado.Nome;
                                                     }
                                                     catch (Exception e)
                                                     {
                                                         ShowMessageError(e, false);
                                                     }
                                                 });
        }

        /// <summary>
        /// Runs before the account pick list is shown. It points the lookup at the local company's
        /// database, and it stops the list with a message when no company with a database is set.
        /// </summary>
        private void AntesDeSelecionarContaContabil(object arg1, ListaDeSelecaoEventArg<ContaContabilDoSap> contaArgs)
        {
            try
            {
                // `PararExecucao` is set before the throw, so the list is halted even though the
                // exception only serves to route the message through the catch below.
                if (_contratoBancario.EmpresaLocal?.BancoDeDados == null)
                {
                    contaArgs.PararExecucao = true;
                    throw new Exception("Por favor informe uma empresa.");
                }
                // The lookup is run against the contract's local company database, so the accounts
                // offered change with the selected company.
                contaArgs.BancoDeDados = _contratoBancario.EmpresaLocal.BancoDeDados;
            }
            catch (Exception e)
            {
                ShowMessageError(e, false);
            }
        }

        /// <summary>
        /// Mirrors the account setup for the advance item, with both boxes sharing one
        /// before-handler and one after-handler.
        /// </summary>
        private void FormatarListaDeSelecaoParaItem()
        {
            var _todasListaDeSelecaoSboItem = this.Resolve<ITodasListaDeSelecao<SboItem>>();
            var parametroCodigoItem = new ListaDeSelecaoParametroSboItem("Codigo");
            var parametroNomeItem = new ListaDeSelecaoParametroSboItem("Nome");

            txtAdvanceItemCode.CriarListaDeSelecaoPara(this, _todasListaDeSelecaoSboItem, parametroCodigoItem,
                                                   antesDeSelecionar: AntesDeSelecionarSboItem,
                                                   aposSelecionar: AposSelecionarSboItem);

            edittxtAdvanceItemDesc.CriarListaDeSelecaoPara(this, _todasListaDeSelecaoSboItem, parametroNomeItem,
                                                           antesDeSelecionar: AntesDeSelecionarSboItem,
                                                           aposSelecionar: AposSelecionarSboItem);
        }
        /// <summary>
        /// Fills both the item code and description from the chosen item; a null selection changes
        /// nothing.
        /// </summary>
        private void AposSelecionarSboItem(object arg1, ListaDeSelecaoEventArg<SboItem> sboItemArg)
        {
            try
            {
                if (sboItemArg.ObjetoSelecionado == null) return;
                txtAdvanceItemCode.EditValue = sboItemArg.ObjetoSelecionado.Codigo;
                edittxtAdvanceItemDesc.EditValue = sboItemArg.ObjetoSelecionado.Nome;
            }
            catch (Exception e)
            {
                ShowMessageError(e, false);
            }
        }
        /// <summary>
        /// Same company check as the account lookup: without a local company database the list is
        /// stopped and a message is shown.
        /// </summary>
        private void AntesDeSelecionarSboItem(object arg1, ListaDeSelecaoEventArg<SboItem> sboItemArg)
        {
            try
            {
                if (_contratoBancario.EmpresaLocal?.BancoDeDados == null)
                {
                    sboItemArg.PararExecucao = true;
                    throw new Exception("Por favor informe uma empresa.");
                }
                sboItemArg.BancoDeDados = _contratoBancario.EmpresaLocal.BancoDeDados;
            }
            catch (Exception e)
            {
                ShowMessageError(e, false);
            }
        }

        /// <summary>
        /// Collects the screen into `_contratoBancario` ahead of saving. The order matters.
        /// Properties are copied first. Then the focused command's checkbox state is written into
        /// `_acoesDaRemessa`, which would otherwise miss the last edit. Only then is the dictionary
        /// flattened into `AcoesDaRemessa`, replacing the contract's previous list.
        /// </summary>
        private void PreencherClasse()
        {
            _formularioContratoBancario.PreencherPropriedades(_contratoBancario);
            AtualizarDicionarioComAsAcoesDaRemssaDoContrato();
            List<ContratoBancarioAcoesDaRemessa> acoesDaRemessas = new List<ContratoBancarioAcoesDaRemessa>();
            foreach (var item in _acoesDaRemessa)
            {
                // Each action's `OcorrenciaCodigo` is overwritten with its dictionary key, so the
                // key wins on any mismatch. For example, {5: [a, b], 7: [c]} becomes [a, b, c]
                // with occurrence codes 5, 5, 7.
                item.Value.ForEach(p => p.OcorrenciaCodigo = item.Key);
                acoesDaRemessas.AddRange(item.Value);
            }
            _contratoBancario.AcoesDaRemessa = acoesDaRemessas;
            // Only the CNPJ radio is read; any other state is stored as CPF.
            _contratoBancario.SacadorAvalistaTipoCnpjCpfEnum = rdbdrawerGuarantorCnpj.Checked ? TipoDeCpfCnpjEnum.Cnpj : TipoDeCpfCnpjEnum.Cpf;

        }

        /// <summary>
        /// Rebuilds the action list for the single command focused in `ViewActions`, using the
        /// statuses currently marked `Sel`. Other commands are not read here, so their edits must
        /// already be in `_acoesDaRemessa`. If no row is focused, or the row is not a
        /// `ContratoBancarioComandoDaRemessa`, nothing changes.
        /// </summary>
        private void AtualizarDicionarioComAsAcoesDaRemssaDoContrato()
        {
            var comando = ViewActions.GetRow(ViewActions.FocusedRowHandle);
            var comandoSelecionado = comando as ContratoBancarioComandoDaRemessa;
            if (comandoSelecionado != null)
            {
                // For a known command the list is replaced, not appended to, so unchecked statuses
                // drop out.
                if (_acoesDaRemessa.ContainsKey(comandoSelecionado.Codigo))
                {
                    // The old list is kept so each rebuilt action can reuse the `Codigo` of the
                    // previous action with the same status. For example, with old status 2 →
                    // `Codigo` 40 and status 3 → 41, checking statuses 2 and 4 yields status 2
                    // with `Codigo` 40 and status 4 with `Codigo` 0.
                    var acao = _acoesDaRemessa[comandoSelecionado.Codigo];
                    _acoesDaRemessa[comandoSelecionado.Codigo] = new();
                    foreach (var comando1 in comandoSelecionado.Status.Where(x => x.Sel))
                    {
                        var acaoAchada = acao.FirstOrDefault(x => x.OcorrenciaCodigo == comandoSelecionado.Codigo && x.Status == comando1.Codigo);

                        _acoesDaRemessa[comandoSelecionado.Codigo].Add(new ContratoBancarioAcoesDaRemessa()
                        {
                            Codigo = acaoAchada?.Codigo ?? 0,
                            ContratoCodigo = _contratoBancario.Codigo,
                            Status = comando1.Codigo,
                            OcorrenciaCodigo = comandoSelecionado.Codigo,
                            OcorrrenciaNome = comandoSelecionado.Descricao,

                            AlteraVencimento = comandoSelecionado.AlteraVencimento,
                            AlteraCampo = comandoSelecionado.AlteraCampo,
                            AlteraDesconto = comandoSelecionado.AlteraDesconto,
                            AlteraAbatimento = comandoSelecionado.AteraAbatimento,
                            ProcessamentoAutomatico = comandoSelecionado.ProcessamentoAutomatico,
                            InclusaoDeProtestoNegativacao = comandoSelecionado.InclusaoDeProtestoNegativacao

                        });
                    }
                }
                else
                {
                    // A command not yet in the dictionary gets a fresh list. Its actions leave
                    // `Codigo` unset because there is no earlier action to match.
                    _acoesDaRemessa.Add(comandoSelecionado.Codigo, new());
                    foreach (var comando1 in comandoSelecionado.Status.Where(x => x.Sel))
                    {
                        _acoesDaRemessa[comandoSelecionado.Codigo].Add(new ContratoBancarioAcoesDaRemessa()
                        {

                            ContratoCodigo = _contratoBancario.Codigo,
                            Status = comando1.Codigo,
                            OcorrenciaCodigo = comandoSelecionado.Codigo,
                            OcorrrenciaNome = comandoSelecionado.Descricao,
                            AlteraVencimento = comandoSelecionado.AlteraVencimento,
                            AlteraCampo = comandoSelecionado.AlteraCampo,
                            AlteraDesconto = comandoSelecionado.AlteraDesconto,
                            AlteraAbatimento = comandoSelecionado.AteraAbatimento,
                            ProcessamentoAutomatico = comandoSelecionado.ProcessamentoAutomatico,
                            InclusaoDeProtestoNegativacao = comandoSelecionado.InclusaoDeProtestoNegativacao
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Pushes the loaded contract onto the screen. `PreencherTela` runs first, then the grids
        /// and the show/hide helpers, which take flags from the contract. The two checkbox helpers
        /// take control state instead, so they see whatever `PreencherTela` left there.
        /// </summary>
        private void PreencherControlesDaTela()
        {
            _formularioContratoBancario.PreencherTela(_contratoBancario);
            rdbdrawerGuarantorCnpj.Checked = _contratoBancario.SacadorAvalistaTipoCnpjCpfEnum == TipoDeCpfCnpjEnum.Cnpj;
            rdbdrawerGuarantorCpf.Checked = _contratoBancario.SacadorAvalistaTipoCnpjCpfEnum == TipoDeCpfCnpjEnum.Cpf;
            PreencherGridContratoEmpresas();
            PreencherGridDeLicencas();
            PreencherGridCampoCustomizado();
            MostrarEsconderBotaoModeloFatura(_contratoBancario.ImprimirModeloFaturaComBoleto);
            MostrarEsconderGerarArquivoCsvEmailClienteRemessa(_contratoBancario.GerarArquivoCsvEmailClienteRemessa);
            ValidaCheckBoxPostReturnAccount(chkReturnNotAccounting);
            ValidaCheckBoxShowPercentageInBillOfExchange(chkValueInPercent.Checked);
            SetVisibleIdentificationBoeBeneficiary(_contratoBancario.AlterarBeneficiarioBoleto);
            ExibirDiasParaBaixaOuDevolucao(_contratoBancario.CodigoDeBaixaERetornoEnum == CodigoDeBaixaNoRetornoEnum.PrazoParaBaixaOuDevolucao);
            EnableCustomerIdBank(_contratoBancario.LayoutDeRemessa);
            ExibirEsconderGrupoDeParametroApi(_contratoBancario.RegistrarCyroNorApi);
            CarregarApiSelecionada(_contratoBancario.VersaoApi);
            PreencherProximoNomeDeArquivo();
            MostrarEsconderDiasParaProtestoNegativacao(_contratoBancario.TipoProtestoNegativacaoEnum);
            // Only shows the layout edit button for API-origin licences; nothing here hides it for
            // other origins.
            if (_contratoBancario.OrigemDaLicencaEnum == OrigemDaLicencaDoContratoEnum.Api) MostraBotaoEditarlayout(true);
        }

        /// <summary>
        /// Binds the contract's own custom-field list, so grid edits land directly on the contract
        /// object.
        /// </summary>
        private void PreencherGridCampoCustomizado()
        {
            dataGridBankData.DataSource = _contratoBancario.CampoCustomizados;
            gridViewBankData.BestFitColumns();
        }

        /// <summary>
        /// The service fills the bank fields on the passed contract, and these are then shown. The
        /// ID is formatted with the invariant culture, so it displays the same under any regional
        /// setting.
        /// </summary>
        private void PreencherBanco(ContratoBancario contratoBancario)
        {
            _servicoDeContratoBancario.PreencherBanco(contratoBancario);
            txtBank.Text = contratoBancario.BancoId.ToString(System.Globalization.CultureInfo.InvariantCulture);
            txtBankName.Text = $"{contratoBancario.BancoNumero} - {contratoBancario.BancoNome}";
        }

        /// <summary>
        /// Any exception from `PreencherClasse` or the service propagates to `cmdOK_Click`, so a
        /// failed save leaves the form open.
        /// </summary>
        private void SalvarContrato()
        {
            PreencherClasse();
            _servicoDeContratoBancario.Salvar(_contratoBancario);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The result is set and the form closed only after the save returns; on failure
                // the error is shown and the dialog stays up.
                SalvarContrato();
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex, false);
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes with `Cancel` without copying the screen back into the contract.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex, false);
            }
        }

        private void cmdAddConfiguration_Click(object sender, EventArgs e)
        {
            try
            {
                AdicionarContratoBancarioEmpresa();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }
        private void cmdUpdateConfiguration_Click(object sender, EventArgs e)
        {
            try
            {
                AlterarContratoBancarioEmpresa();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex, false);
            }
        }
        private void cmdRemoveConfiguration_Click(object sender, EventArgs e)
        {
            try
            {
                RemoverContratoBancarioEmpresa();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }
        /// <summary>
        /// Requires a local company, then copies the current screen into the contract so the child
        /// dialog works with unsaved edits. The new row carries the contract code and is added only
        /// if the dialog returns OK.
        /// </summary>
        private void AdicionarContratoBancarioEmpresa()
        {
            ValidarEmpresa();
            _formularioContratoBancario.PreencherPropriedades(_contratoBancario);
            var novoContratoBancarioEmpresa = new ContratoBancarioEmpresa() { ContratoCodigo = _contratoBancario.Codigo };
            var formContratoBancarioEmpresa = new FormContratoBancarioEmpresa(_contratoBancario, _contratoBancario.EmpresaLocal, novoContratoBancarioEmpresa, BoFormMode.fm_ADD_MODE);
            if (formContratoBancarioEmpresa.ShowDialog(this) != DialogResult.OK) return;
            _contratoBancario.Empresas.Add(formContratoBancarioEmpresa.ContratoBancarioEmpresa);
            AtualizaFormularioParaModoUpdate();
            PreencherGridContratoEmpresas();
        }
        private void ValidarEmpresa()
        {
            if (_contratoBancario.EmpresaLocal == null) throw new Exception("Selecione uma empresa.");
        }

        /// <summary>
        /// Edits the focused company row in the child dialog in update mode.
        /// </summary>
        private void AlterarContratoBancarioEmpresa()
        {
            ValidarEmpresa();
            // With no focused `ContratoBancarioEmpresa` row, this returns silently rather than
            // raising an error.
            if (!(ViewContractCompany.GetRow(ViewContractCompany.FocusedRowHandle) is ContratoBancarioEmpresa contratoBancarioEmpresa)) return;
            _formularioContratoBancario.PreencherPropriedades(_contratoBancario);
            var formContratoBancarioEmpresa = new FormContratoBancarioEmpresa(_contratoBancario, _contratoBancario.EmpresaLocal, contratoBancarioEmpresa, BoFormMode.fm_UPDATE_MODE);
            if (formContratoBancarioEmpresa.ShowDialog(this) != DialogResult.OK) return;
            // The focused row handle is used as the index into `Empresas`, so this relies on grid
            // rows lining up one-to-one with the list order.
            _contratoBancario.Empresas[ViewContractCompany.FocusedRowHandle] = formContratoBancarioEmpresa.ContratoBancarioEmpresa;
            AtualizaFormularioParaModoUpdate();
            PreencherGridContratoEmpresas();
            ShowSucessfullMessage($"Operação realizada com sucesso.");
        }

        /// <summary>
        /// Removes the grid's selected company rows after a yes/no confirmation. An empty selection
        /// throws, and the click handler shows that as a message.
        /// </summary>
        private void RemoverContratoBancarioEmpresa()
        {
            int[] linhasSelecionadas = ViewContractCompany.GetSelectedRows();
            var contratoBancarioEmpresas = new List<ContratoBancarioEmpresa>();
            foreach (var indexLinha in linhasSelecionadas)
            {
                if (ViewContractCompany.GetRow(indexLinha) is ContratoBancarioEmpresa line) contratoBancarioEmpresas.Add(line);
            }
            if (!contratoBancarioEmpresas.Any()) throw new Exception("Não há linhas selecionadas");
            if (MessageBox("Deseja remover permanentimente as linhas selecionadas?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            var empresasIds = contratoBancarioEmpresas.Select(x => x.EmpresaCodigo).ToList();
            // Filtering is by `EmpresaCodigo`, so every entry sharing a selected company code is
            // removed, not only the selected rows. For example, selecting one row with code 3 also
            // drops any other row with code 3.
            _contratoBancario.Empresas = _contratoBancario.Empresas.Where(c => !empresasIds.Contains(c.EmpresaCodigo)).ToList();
            AtualizaFormularioParaModoUpdate();
            PreencherGridContratoEmpresas();

        }

        /// <summary>
        /// Setting `DataSource` to null first forces a rebind, so the grid reflects the list even
        /// when the same list instance, mutated by `Add` or by index, is assigned again.
        /// </summary>
        private void PreencherGridContratoEmpresas()
        {
            grdContractCompany.DataSource = null;
            grdContractCompany.DataSource = _contratoBancario.Empresas;
            ViewContractCompany.BestFitColumns();
        }

        private void cmdDirectoryRemittance_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog folderBrowserDialog = new();
                // A directory separator is appended, so the stored remittance path always ends
                // with one; cancelling the dialog keeps the old value.
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK) 
                    txtDirectoryRemittance.EditValue = folderBrowserDialog.SelectedPath + Path.DirectorySeparatorChar;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void cmdDirectoryReturn_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog folderBrowserDialog = new();
                // Same as the remittance folder: the return path gets a trailing separator, and
                // the old value stays on cancel.
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK) 
                    txtDirectoryReturn.EditValue = folderBrowserDialog.SelectedPath + Path.DirectorySeparatorChar;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }
    }
}
