/*
 * Builds the lookup lists, combo boxes and save flow for the bank payment contract form, all
 * working on the shared `_contratoBancarioDePagamento` and the current `FormMode`. Choosing a bank
 * in `bancoCombo` reloads the layout combos, enables or disables the bank-specific options and
 * writes the bank code into the contract. The account lookups read that same bank selection to
 * filter their rows. Saving copies the screen and the API, VAN and DDA combos into the contract,
 * then either inserts or updates it according to the mode, and shows the result again in view mode
 * through `ExibirContratoModoExibicao`.
 */
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.IntegracaosVanOnline.Vans;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Sbo.ItensDeFormulario;
using MeldeVel.Dominio.TiposDeEndereco;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Sbo;
using Obberel.DI;
using Obberel.DI.B1;
using Obberel.DI.B1.Banks;
using Obberel.DI.B1.ChartOfAccounts;
using Obberel.DI.B1.Projects;
using Obberel.UI;
using Obberel.UI.Helpers;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Drawing;
using ItemComboBox = MeldeVel.Service.Extencoes.ItemComboBox;

namespace MeldeVel.UI.Pagamentos
{
    public partial class ContratosBancariosForm : Form
    {
        /// <summary>
        /// Wires a chart-of-accounts lookup to the code and description edits. The query keeps only
        /// accounts whose Postable column is Yes, and the grid shows just the code and name
        /// columns.
        /// </summary>
        private void CriarListaDeSelecaoParaHistoricoContaContabil()
        {
            ChartOfAccount chartOfAccount = new ChartOfAccount(Program.GetCompanyDb());
            TableQuery query = new TableQuery(chartOfAccount, false);
            query.Where.Add(new QueryParam(chartOfAccount.Collumns[ChartOfAccount.FieldsName.Postable], YesNoClass.ToYesNoString(eYesNo.Yes)));
            var helper = new ChooseFromListHelper(contaRiscoSacadoCodigoEdit, contaRiscoSacadoDescricaoEdit, query,
            ChartOfAccount.FieldsName.AcctCode, ChartOfAccount.FieldsName.AcctName,
            "Conta Contábil");
            // The database name is not fixed when the query is built; the handler sets it to the
            // logged-in company's database each time a record is fetched.
            helper.BeforeTryGetRecord += chooseAny_BeforeTryGetRecord;

            helper.VisbleColumns.Add(ChartOfAccount.FieldsName.AcctCode);
            helper.VisbleColumns.Add(ChartOfAccount.FieldsName.AcctName);
        }

        /// <summary>
        /// Points the lookup query at the logged-in company's database just before a record is
        /// read. If the sender is not a `ChooseFromListHelper`, nothing changes. Any exception
        /// cancels the lookup and shows an error.
        /// </summary>
        private void chooseAny_BeforeTryGetRecord(object sender, ChooseFromListEventArgs e)
        {
            try
            {
                var chooseAny = sender as ChooseFromListHelper;
                if (chooseAny != null) chooseAny.Query.DbName = _empresaLogada.CompanyDb;
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Rebuilds the VAN API combo from the service's full list. Both the valid values and the
        /// editor items are cleared first, so calling it again does not duplicate entries.
        /// </summary>
        private void PreencherComboVanIntegracaoApi()
        {
            var servicoVanApi = this.Resolve<IServicoVanOnlineApi>();
            var todasVanOnlineApis = servicoVanApi.ObterTodas();
            
            cbVanApiCodigo.ValidValues.Clear();
            cbVanApiCodigo.Properties.Items.Clear();
            // Value 0 is the "not informed" entry. When there is no current contract, or its
            // `VanApiCodigo` is 0, the select call on the last line lands on this entry.
            cbVanApiCodigo.ValidValues.Add(0, "Não Informada");
            todasVanOnlineApis.ForEach((b) =>
            {
                cbVanApiCodigo.ValidValues.Add(b.Id, b.DescricaoApi);
            });

            cbVanApiCodigo.Select(_contratoBancarioDePagamento?.VanApiCodigo ?? 0, BoSearchKey.skValue);
        }

        /// <summary>
        /// Fills the form-item template combo with a blank "Não Informado" entry at index 0, which
        /// has the default `Codigo`, followed by every stored template.
        /// </summary>
        private void PreencherItensDeFormulario()
        {
            List<SboItensDeFormulario> templates = _todosOsSboItensDeFormulario.ObterTodos();
            templates.Insert(0, new SboItensDeFormulario { Descricao = "Não Informado" });
            itemDeFormularioCombo.Properties.Items.Clear();
            itemDeFormularioCombo.PreencherComboCom(templates
                , c => c.Codigo
                , c => c.Descricao);
            // The combo is editable only when a parameter is selected and that parameter has
            // `DefinirItemDeFormulario` set; a null parameter disables it.
            itemDeFormularioCombo.Enabled = _parametroSelecionado != null && _parametroSelecionado.DefinirItemDeFormulario;
        }

        /// <summary>
        /// Same pattern as the account lookup, but for projects: only rows with Active = Yes are
        /// offered, and the code and name fill `projetoEdit` and `projetoNomeEdit`.
        /// </summary>
        private void FormatChooseProjeto()
        {
            ProjectCode projectCode = new ProjectCode(Program.GetCompanyDb());
            TableQuery query = new TableQuery(projectCode, false);
            query.Where.Add(new QueryParam(projectCode.Collumns[ProjectCode.FieldsName.Active], YesNoClass.ToYesNoString(eYesNo.Yes)));
            var helper = new ChooseFromListHelper(projetoEdit, projetoNomeEdit, query,
            ProjectCode.FieldsName.PrjCode, ProjectCode.FieldsName.PrjName,
            "Projetos");
            helper.BeforeTryGetRecord += ChooseProjeto_BeforeTryGetRecord;
            helper.VisbleColumns.Add(ProjectCode.FieldsName.PrjCode);
            helper.VisbleColumns.Add(ProjectCode.FieldsName.PrjName);
        }

        private void ChooseProjeto_BeforeTryGetRecord(object sender, ChooseFromListEventArgs e)
        {
            try
            {
                var chooseAny = sender as ChooseFromListHelper;
                if (chooseAny != null) chooseAny.Query.DbName = _empresaLogada.CompanyDb;
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Styles each contract row by its flags. A branch default is bold and blue, a plain
        /// default is bold, and any other row is regular. When both flags are set, the
        /// branch-default style wins because it is tested first.
        /// </summary>
        private void ViewContratos_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                var view = sender as GridView;
                // An invalid row handle stops here. A null sender skips this check, but then
                // `view?.GetRow` yields null and the pattern test on the next line returns as
                // well.
                if (view is not null && !view.IsValidRowHandle(e.RowHandle)) return;
                if (view?.GetRow(e.RowHandle) is not ContratoBancarioDePagamento contrato) return;

                if (contrato.ContratoPadraoDaFilial)
                {
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    e.Appearance.ForeColor = Color.Blue;
                }
                else if (contrato.ContratoPadrao)
                {
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                }
                else
                {
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Regular);
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Runs when the bank changes. It reloads the remessa, retorno and DDA layout combos for
        /// the selected bank code and re-evaluates the two bank-specific options.
        /// </summary>
        private void BancoCombo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                var bancoCombo = sender as ComboBoxSimple;
                if (bancoCombo is null) return;

                var item = (bancoCombo.SelectedItem as ItemComboBox);
                // With no `ItemComboBox` selected, the code passed on is null, and each `Obter...`
                // helper then asks the service for layouts of every bank.
                var layoutsRemessa = ObterLayoutsRemessa(item?.Codigo.ToString());
                var layoutsRetorno = ObterLayoutsRetorno(item?.Codigo.ToString());
                var layoutDdas = ObterLayoutDda(item?.Codigo.ToString());
                ExibirEsconderValidarInscricaoDoTitularDaContaNoCadastroDoBanco(item?.Codigo.ToString());
                ExibirEsconderCreditoEmContaRealTime(item?.Codigo.ToString());
                layoutDaRemessaCombo.Properties.Items.Clear();
                layoutRetornoCombo.Properties.Items.Clear();
                layoutDdaCombo.Properties.Items.Clear();
                // The contract's bank code is updated before the API-version combo is refreshed
                // and before the layout combos are filled.
                _contratoBancarioDePagamento.CodigoDoBanco = item?.Codigo.ToString();
                PreencherComboVersaoApiSeNecessario();
                layoutDaRemessaCombo.PreencherComboCom(layoutsRemessa);
                layoutRetornoCombo.PreencherComboCom(layoutsRetorno);
                layoutDdaCombo.PreencherComboCom(layoutDdas);

                // In view mode the combos are refilled but no selection is forced. In the other
                // modes the first layout of each list is selected.
                if (FormMode == BoFormMode.fm_VIEW_MODE) return;
                layoutDaRemessaCombo.SelectedIndex = 0;
                layoutRetornoCombo.SelectedIndex = 0;
                layoutDdaCombo.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Returns the DDA layouts as a key-to-description map. A non-null bank code calls the
        /// bank-filtered service overload; null calls the unfiltered one.
        /// </summary>
        private Dictionary<object, string> ObterLayoutDda(string banco = null)
        {
            var tipoDeLayout = new List<int>
            {
                ((int)EnumTipoLayoutGenerico.Dda).To<int>()
            };
            return banco != null ? _servicoDoContrato.ObterLayouties(tipoDeLayout, banco) : _servicoDoContrato.ObterLayouties(tipoDeLayout);
        }

        /// <summary>
        /// Retorno layouts cover two layout types: generic retorno and
        /// `RetornoCnab240AutorizadoIpte`.
        /// </summary>
        private Dictionary<object, string> ObterLayoutsRetorno(string banco = null)
        {
            var tipoDeLayout = new List<int>
            {
                ((int)EnumTipoLayoutGenerico.Retorno).To<int>(),
                ((int)EnumTipoLayoutGenerico.RetornoCnab240AutorizadoIpte).To<int>()
            };
            return banco != null ? _servicoDoContrato.ObterLayouties(tipoDeLayout, banco) : _servicoDoContrato.ObterLayouties(tipoDeLayout);
        }

        /// <summary>
        /// Remessa layouts combine the generic remessa type with `RetornoCnab240AutorizadoIpte`, so
        /// that type appears in both the remessa and retorno lists.
        /// </summary>
        private Dictionary<object, string> ObterLayoutsRemessa(string banco = null)
        {
            var tipoDeLayout = new List<int>
            {
                ((int)EnumTipoLayoutGenerico.Remessa).To<int>(),
                ((int)EnumTipoLayoutGenerico.RetornoCnab240AutorizadoIpte).To<int>()
            };
            return banco != null ? _servicoDoContrato.ObterLayouties(tipoDeLayout, banco) : _servicoDoContrato.ObterLayouties(tipoDeLayout);
        }

        /// <summary>
        /// Uses each movement code's `Codigo` as the key and `ObterDescricaoCodigoMovimento` as the
        /// display text.
        /// </summary>
        private void PreecherCodigosMovimentoRemessaCombo(List<CodigoDeMovimentoDeRemessa> todosCodigoMovimentoRemessa)
        {
            CodigoMovimentoRemessaCombo.PreencherComboCom(todosCodigoMovimentoRemessa
                                                                    , c => c.Codigo
                                                                    , ObterDescricaoCodigoMovimento);
        }

        /// <summary>
        /// Uses each address type's `Codigo` as the key and `ObterDescricaoTipoDeEndereco` as the
        /// display text.
        /// </summary>
        private void PreecherTipoDeEnderecoCombo(List<TipoDeEndereco> todosTiposDeEndereco)
        {
            TipoDeEnderecoCombo.PreencherComboCom(todosTiposDeEndereco
                                                                    , c => c.Codigo
                                                                    , ObterDescricaoTipoDeEndereco);
        }

        /// <summary>
        /// Attaches company bank-account lookups to both the agency and the account edits. They
        /// share one repository and the same before and after handlers; the only difference is the
        /// property searched, agency number or account number.
        /// </summary>
        private void DefinirListaDeEscolhaParaContas()
        {
            var repository = this.Resolve<ITodasListaDeSelecao<ContaBancariaDaEmpresa>>();
            var agenciaParam = new ListaDeSelecaoParametroContaBancariaDaEmpresa("NumeroDaAgencia");
            var contaParam = new ListaDeSelecaoParametroContaBancariaDaEmpresa("NumeroDaConta");

            agenciaEdit.CriarListaDeSelecaoPara(this, repository, agenciaParam, AntesDeSelecionarUmaConta, AposSelecionarUmaConta);
            contaCorrenteEdit.CriarListaDeSelecaoPara(this, repository, contaParam, AntesDeSelecionarUmaConta, AposSelecionarUmaConta);
        }

        /// <summary>
        /// Copies the chosen account into the screen. The account and agency numbers keep only the
        /// text before the first hyphen, so "1234-5" becomes "1234", and a value with no hyphen is
        /// kept whole. Country and both check digits are copied as they are. No selection leaves
        /// the fields untouched.
        /// </summary>
        private void AposSelecionarUmaConta(object arg1, ListaDeSelecaoEventArg<ContaBancariaDaEmpresa> contaArg)
        {
            try
            {
                if (contaArg.ObjetoSelecionado is null) return;

                contaCorrenteEdit.EditValue = contaArg.ObjetoSelecionado.NumeroDaConta.Split('-')[0];
                agenciaEdit.EditValue = contaArg.ObjetoSelecionado.NumeroDaAgencia.Split('-')[0];
                paisBancoEdit.EditValue = contaArg.ObjetoSelecionado.CodigoDoPais;
                agenciaDigitoEdit.EditValue = contaArg.ObjetoSelecionado.DigitoVerificadoDaAgencia;
                contaDigitoEdit.EditValue = contaArg.ObjetoSelecionado.DigitoVerificadoDaConta;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Restricts the account lookup to accounts of the bank chosen in `bancoCombo`.
        /// </summary>
        private void AntesDeSelecionarUmaConta(object arg1, ListaDeSelecaoEventArg<ContaBancariaDaEmpresa> contaArg)
        {
            try
            {
                var codigoDoBanco = bancoCombo.ObterCodigo<string>();
                // With no bank selected, the lookup is stopped and the thrown exception is caught
                // below, so the user sees "Por favor selecione um banco" and no condition list is
                // set.
                if (codigoDoBanco is null)
                {
                    contaArg.PararExecucao = true;
                    throw new Exception("Por favor selecione um banco");
                }

                var condicaoDeCodigoDaEmpresa = new List<CondicaoListaDeSelecao>()
                {
                    new()
                    {
                        // The condition uses CondicaoOperacaoEnum.IgualA on CodigoDoBanco
                        // with the selected bank's code.
                        Operacao = CondicaoOperacaoEnum.IgualA,
                        Propriedade = "CodigoDoBanco",
                        ValorDaPropriedade = codigoDoBanco
                    }
                };
                contaArg.CondicaoLista = condicaoDeCodigoDaEmpresa;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Fills country, agency check digit and account check digit from the fetched house-bank
        /// record. Errors here go to the status bar instead of a dialog.
        /// </summary>
        private void ListaEscolhaParaContaCorrente_AfterTryGetRecord(object sender, ChooseFromListEventArgs e)
        {
            try
            {
                string country = e.Record[HouseBankAccount.FieldsName.Country].ToString();
                string digito = e.Record[HouseBankAccount.FieldsName.BranchChk].ToString();
                string verificador = e.Record[HouseBankAccount.FieldsName.AccountChk].ToString();
                paisBancoEdit.EditValue = country;
                agenciaDigitoEdit.EditValue = digito;
                contaDigitoEdit.EditValue = verificador;
            }
            catch (Exception ex)
            {
                SetTextOnStatusBar(ex.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
            }
        }

        /// <summary>
        /// Cancels the account lookup and reports on the status bar unless the selected bank item
        /// is an `ItemComboBox`.
        /// </summary>
        private void ListaEscolhaParaContaCorrente_BeforeTryGetRecord(object sender, ChooseFromListEventArgs e)
        {
            try
            {
                if (bancoCombo.SelectedItem is null || bancoCombo.SelectedItem is not ItemComboBox)
                {
                    e.Cancel = true;
                    SetTextOnStatusBar("Selecione um banco", BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Loads a contract into the form and makes it the current `_contratoBancarioDePagamento`.
        /// </summary>
        private void ExibirEdicao(ContratoBancarioDePagamento contrato)
        {
            // A contract without online API has its API fields reset before display: test
            // environment, empty version and certificate 0. The screen therefore never shows stale
            // API settings for it.
            if (!contrato.PagamentoOnlineApi)
            {
                contrato.PagamentoOnlineApi = false;
                contrato.TipoAmbienteApi = ((int)EnumTipoAmbienteProcessoApi.Teste).To<int>();
                contrato.VersaoApi = string.Empty;
                contrato.CertificadoApi = 0;
            }

            _contratoBancarioDePagamento = contrato;
            _formularioContrato.PreencherTela(contrato);
            ExibirEsconderCreditoEmContaRealTime(contrato.CodigoDoBanco);
            ExibirEsconderValidarInscricaoDoTitularDaContaNoCadastroDoBanco(contrato.CodigoDoBanco);
            MostreONomeDoProximoArquivo();
        }

        /// <summary>
        /// Enables the real-time account credit checkbox only when the bank code is exactly "237".
        /// A null or empty code disables it.
        /// </summary>
        private void ExibirEsconderCreditoEmContaRealTime(string codigoDoBanco)
        {
            chkCreditoEmContaRealtime.Enabled = !string.IsNullOrEmpty(codigoDoBanco) && codigoDoBanco.Equals("237");
        }

        /// <summary>
        /// Enables the account-holder registration validation combo only when the bank code is
        /// exactly "341". A null or empty code disables it.
        /// </summary>
        private void ExibirEsconderValidarInscricaoDoTitularDaContaNoCadastroDoBanco(string codigoDoBanco)
        {
            cbTipoValidacaoInscricaoTitularNoBanco.Enabled = !string.IsNullOrEmpty(codigoDoBanco) && codigoDoBanco.Equals("341");
        }

        private void salvarButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The update permission is checked before any screen value is copied into the
                // contract.
                _permissao.TemPermisssao(Seguranca.PagamentoContratoUpdate, TipoDePermissaoEnum.Atualizar, true);
                _formularioContrato.PreencherPropriedades(_contratoBancarioDePagamento);
                // These three calls run after `PreencherPropriedades`, so the API, VAN and DDA
                // values come from their own combos.
                PreencherPropriedadesApi();
                PreencherPropriedadesVanApi();
                PreencherPropriedadesDdaApi();
                // Add mode inserts the contract, while update and edit modes update it. In any
                // other mode nothing is persisted, but the refresh steps below still run.
                if (FormMode == BoFormMode.fm_ADD_MODE)
                {
                    _servicoDoContrato.Incluir(_contratoBancarioDePagamento);
                }

                var modoAtualizar = FormMode == BoFormMode.fm_UPDATE_MODE || FormMode == BoFormMode.fm_EDIT_MODE;
                if (modoAtualizar) _servicoDoContrato.Atualizar(_contratoBancarioDePagamento);

                // After a save the list is reloaded, controls are disabled, the saved contract is
                // focused and shown again in view mode, and the payment-method grid is locked.
                PreencheContratoBancario();
                DesativarControles();
                FocarNoContrato(_contratoBancarioDePagamento);
                ExibirContratoModoExibicao(_contratoBancarioDePagamento);
                AtivarFormaDePagamento(false);
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void PreencherPropriedadesVanApi()
        {
            // No selected VAN stores 0, the same value as the "Não Informada" entry.
            _contratoBancarioDePagamento.VanApiCodigo = cbVanApiCodigo?.Selected?.Value?.To<int>() ?? 0;
        }

        private void PreencherPropriedadesApi()
        {
            // A null selection concatenated with "" gives "", so the version is never null. For
            // example, no selected version stores an empty string.
            var versaoApi = cbVersaoApi?.Selected?.Value + "" ?? "";
            // A missing selection becomes 0 before conversion, so environment and certificate
            // default to 0.
            var tipoAmbienteApi = Convert.ToInt32(cbTipoAmbienteApi.Selected?.Value ?? 0);
            var certificadoApi = Convert.ToInt32(cbCertificadoApi.Selected?.Value ?? 0);

            _contratoBancarioDePagamento.VersaoApi = versaoApi;
            _contratoBancarioDePagamento.TipoAmbienteApi = tipoAmbienteApi;
            _contratoBancarioDePagamento.CertificadoApi = certificadoApi;
            _contratoBancarioDePagamento.ApiWebHookVersao = cbVersaoWebHook.Selected?.Value + "" ?? string.Empty;
        }

        /// <summary>
        /// Copies the DDA version, environment and certificate from the DDA combos, using the same
        /// null-to-""/0 defaults as `PreencherPropriedadesApi`.
        /// </summary>
        private void PreencherPropriedadesDdaApi()
        {
            var versaoApi = cbDdaVersaoApi?.Selected?.Value + "" ?? "";
            var tipoAmbienteApi = Convert.ToInt32(cbDdaTipoAmbienteApi.Selected?.Value ?? 0);
            var certificadoApi = Convert.ToInt32(cbDdaCertificadoApi.Selected?.Value ?? 0);

            _contratoBancarioDePagamento.DdaVersaoApi = versaoApi;
            _contratoBancarioDePagamento.DdaTipoAmbienteApi = tipoAmbienteApi;
            _contratoBancarioDePagamento.DdaCertificadoApi = certificadoApi;
        }

        /// <summary>
        /// The order matters: controls are cleared and disabled first, then the contract is loaded,
        /// and only then is the form switched to view mode.
        /// </summary>
        private void ExibirContratoModoExibicao(ContratoBancarioDePagamento contratoBancarioDePagamento)
        {
            LimparControles();
            DesativarControles();
            ExibirEdicao(contratoBancarioDePagamento);
            AlterarModoPara(BoFormMode.fm_VIEW_MODE);
        }

        /// <summary>
        /// Locks the shared contract controls as well as every API, VAN, DDA and directory control
        /// kept in this part of the form.
        /// </summary>
        private void DesativarControles()
        {
            _formularioContrato.DesativarControles();
            selecionarDiretorioEdit.Enabled = false;
            selecionarDiretorioRetornoButton.Enabled = false;
            cbVersaoApi.Enabled = false;
            cbVersaoWebHook.Enabled = false;
            cbTipoAmbienteApi.Enabled = false;
            cbCertificadoApi.Enabled = false;
            chkIntegracaoVanApi.Enabled = false;
            cbVanApiCodigo.Enabled = false;
            chkVanApiNaoSalvarArquivoRemessaDiretorio.Enabled = false;
            cmdDefinirFiliais.Enabled = false;
            cmdParametroApi.Enabled = false;
            journalEntryHistButton.Enabled = false;
            AtivarFormaDePagamento(false);
            cbDdaVersaoApi.Enabled = false;
            cbDdaTipoAmbienteApi.Enabled = false;
            cbDdaCertificadoApi.Enabled = false;
            chkDdaOnlineApi.Enabled = false;
        }

        /// <summary>
        /// Switches the payment-method grid between editable and read-only. The new-item row
        /// appears at the top only while it is editable, and the remove button follows the same
        /// flag.
        /// </summary>
        private void AtivarFormaDePagamento(bool ativar)
        {
            viewFormaDePagamento.SetAllEditable(ativar);
            viewFormaDePagamento.OptionsView.NewItemRowPosition = ativar ? NewItemRowPosition.Top : NewItemRowPosition.None;
            RemoverFormabutton.Enabled = ativar;
        }
    }
}
