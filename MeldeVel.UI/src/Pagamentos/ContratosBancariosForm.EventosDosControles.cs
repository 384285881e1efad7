/*
 * Handles the check box, button and grid-editor events of the bank payment contract form, and
 * loads its contract list. Most check boxes show or hide dependent controls: the individual return
 * settlement options, the DDA directory and filter fields, and the link day count. Edits in the
 * payment method grid go from the lookup editors' EditValueChanged handler through reflection into
 * the FormasDePagamento list of _contratoBancarioDePagamento, which is the current contract shared
 * by these methods. The grid view is then refreshed. Creating a contract replaces that field
 * before the view is refreshed and the contract is displayed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ninject.Parameters;
using System.Windows.Forms;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Infra.Arquivos;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Tipos.Extensoes;
using NLog;
using Form = Obberel.UI.Form;
using CheckBox = Obberel.UI.CheckBox;


namespace MeldeVel.UI.Pagamentos
{
    public partial class ContratosBancariosForm : Form
    {
        /// <summary>
        /// Passed as the sender when PreencheContratoBancario opens a blank contract;
        /// novoContratoButton_Click never reads its sender.
        /// </summary>
        private Obberel.UI.Button novoButton;


        #region Control Visible Changed
        /// <summary>
        /// The history button and both receipt options are shown only while individual settlement
        /// on return is checked.
        /// </summary>
        private void ChkProcessarBaixaIndividualRetorno_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(sender is CheckBox chkProcessarBaixaIndividualRetorno))
                    return;

                journalEntryHistButton.Visible = chkProcessarBaixaIndividualRetorno.Checked;
                chkEnviarComprovanteProcessamentoRetorno.Visible = chkProcessarBaixaIndividualRetorno.Checked;
                chkAnexarComprovanteDocumentos.Visible = chkProcessarBaixaIndividualRetorno.Checked;
                // Unchecking also clears both dependent options, so they cannot stay on while
                // hidden.
                if (!chkProcessarBaixaIndividualRetorno.Checked)
                {
                    chkEnviarComprovanteProcessamentoRetorno.Checked = chkProcessarBaixaIndividualRetorno.Checked;
                    chkAnexarComprovanteDocumentos.Checked = chkProcessarBaixaIndividualRetorno.Checked;
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void ChkInativa_CheckedChanged(object sender, EventArgs e)
        {
            if (!(sender is CheckBox checkBox))
                return;
            // Stamps the inactivation date only when the box is checked in add or edit mode;
            // unchecking leaves any existing date as it is.
            if (checkBox.Checked && (FormMode == BoFormMode.fm_ADD_MODE || FormMode == BoFormMode.fm_EDIT_MODE))
                _contratoBancarioDePagamento.DataInativacao = DateTime.Now;
        }

        private void SelecionarDiretorioDeDdaButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog opens at the directory already typed, and cancelling leaves the text
                // unchanged.
                FolderBrowserDialog openFileDialog = new FolderBrowserDialog{ SelectedPath = this.diretorioDdaEdit.Text};
                if (openFileDialog.ShowDialog(this) != DialogResult.OK)
                    return;
                this.diretorioDdaEdit.Text = openFileDialog.SelectedPath;
            }
            catch (Exception exc)
            {
                ShowMessageError(exc);
            }
        }

        private void ChkVinculoAutomaticoServicoDda_CheckedChanged(object sender, EventArgs e)
        {
            if (!(sender is CheckBox checkBox))
                return;
            // The day-count label and editor are visible exactly when automatic linking is
            // checked.
            staticoNumeroDiasParaVinculo.Visible = numeroDiasParaVinculoEdit.Visible = checkBox.Checked;
        }

        private void ChkUtilizarServicoAutomatizacaoDda_CheckedChanged(object sender, EventArgs e)
        {
            if (!(sender is CheckBox checkBox))
                return;
            // Every DDA directory, filter and link control follows the service check box.
            staticFiltroArquivoDda.Visible = filtroParaArquivoDeDdaEdit.Visible = selecionarDiretorioDeDdaButton.Visible = diretorioDdaEdit.Visible = staticDiretorioDda.Visible = chkVinculoAutomaticoServicoDda.Visible = checkBox.Checked;
            // The service checkbox is read directly rather than through Visible, which stays false
            // while the form or tab page is not shown.
            staticoNumeroDiasParaVinculo.Visible = numeroDiasParaVinculoEdit.Visible = checkBox.Checked && chkVinculoAutomaticoServicoDda.Checked;
            
        }
        #endregion

        /// <summary>
        /// Fills the approval combo from the TiposDeAprovacoesEnum entries, with ID converted to
        /// int as the value and Description as the text.
        /// </summary>
        private void PrencherItensDeProcesoDeAprovacao()
        {
            var aprovacoes = this.Resolve<ITodosOsEnumeradores>().ObterTodos<TiposDeAprovacoesEnum>();

            itemDeAprovacaoPagamentoCombo.PreencherComboCom(aprovacoes, row => row.ID.To<int>(),  row => row.Description);
        }

        /// <summary>
        /// Both lookup columns share one handler; a column whose editor is not a
        /// RepositoryItemLookUpEdit is left unwired, and each call adds another subscription.
        /// </summary>
        private void SetEventColumnChange()
        {
            if (viewFormaDePagamento.Columns["MeioDePagamento"].ColumnEdit is RepositoryItemLookUpEdit repositoryItemLookUpEditMeio)
                repositoryItemLookUpEditMeio.EditValueChanged += FormaDePagamentoEMeioDePagamento_EditValueChanged;
            if (viewFormaDePagamento.Columns["FormaDePagamento"].ColumnEdit is RepositoryItemLookUpEdit repositoryItemLookUpEditForma)
                repositoryItemLookUpEditForma.EditValueChanged += FormaDePagamentoEMeioDePagamento_EditValueChanged;
        }

        private void FormaDePagamentoEMeioDePagamento_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The in-place grid editor's Parent is the grid control, whose first view supplies
                // the focused column and row.
                var lookUpEdit = sender as LookUpEdit;
                if (!(lookUpEdit?.Parent is Obberel.UI.DataGrid dataGrid)) 
                    return;
                var parentView = dataGrid.Views[0] as GridView;
                // The focused column's field name is used as the name of the property to set on
                // the row object.
                var nameColumn = parentView?.FocusedColumn.FieldName;

                if (nameColumn == null) 
                    return;

                var value = lookUpEdit.EditValue;
                if (value == null) 
                    return;
                // A focused row that is not a FormaDePagamentoDoContratoDePagamento arrives as
                // null, which makes AddFormasDePagamentoDoContrato create a new entry.
                var formPgtoSelecionada = parentView.GetFocusedRow() as FormaDePagamentoDoContratoDePagamento;
                AddFormasDePagamentoDoContrato(formPgtoSelecionada, nameColumn, value);
                UpdateViewFormaDePagamento();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Example: the user picks payment means X on a new row, so a new srAdd entry gets
        /// MeioDePagamento = X and is added unless an active entry already has X. On an existing
        /// row, every active entry with the same means receives the edited values.
        /// </summary>
        private void AddFormasDePagamentoDoContrato(FormaDePagamentoDoContratoDePagamento formPgtoSelecionada, string propertyName, object propertyValue)
        {
            bool newItem = false;
            if (formPgtoSelecionada == null)
            {
                newItem = true;
                formPgtoSelecionada = new FormaDePagamentoDoContratoDePagamento(EnumStateRecord.srAdd);
            }

            // The property is looked up by the column field name, and a name with no matching
            // public property returns without changes.
            PropertyInfo propertyInfo = formPgtoSelecionada.GetType().GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public);
            if(propertyInfo == null)
                return;
            if (propertyValue == null)
                return;
            propertyInfo.SetValue(formPgtoSelecionada, propertyValue);


            // The duplicate check applies only to new entries, and entries marked srRemove do not
            // count, so a removed means can be linked again.
            if (_contratoBancarioDePagamento.FormasDePagamento.Where(x => x.MeioDePagamento == formPgtoSelecionada.MeioDePagamento && x.StateRecord != EnumStateRecord.srRemove).Count() > 0 && newItem)
            {
                throw new Exception("Meio de Pagamento ja Vinculado nesse Contrato!");
            }

            if (newItem)
            {
                _contratoBancarioDePagamento.FormasDePagamento.Add(formPgtoSelecionada);
            }
            else
            {
                _contratoBancarioDePagamento.FormasDePagamento
                    .Where(x => x.MeioDePagamento == formPgtoSelecionada.MeioDePagamento && x.StateRecord != EnumStateRecord.srRemove).ToList().ForEach(c =>
                    {
                        c.Codigo = formPgtoSelecionada.Codigo;
                        c.CodigoDoContrato = formPgtoSelecionada.CodigoDoContrato;
                        c.MeioDePagamento = formPgtoSelecionada.MeioDePagamento;
                        c.FormaDePagamento = formPgtoSelecionada.FormaDePagamento;
                        // An entry in srNone becomes srUpdate, while srAdd and other states are
                        // kept, so a new entry still counts as an insert.
                        c.StateRecord = formPgtoSelecionada.StateRecord == EnumStateRecord.srNone ? EnumStateRecord.srUpdate : formPgtoSelecionada.StateRecord;
                    });
            }
        }
        #region Button Event

        private void novoContratoButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The permission check runs before any state changes; if it throws, the catch
                // shows the error and the current contract is kept.
                _permissao.TemPermisssao(Seguranca.PagamentoContratoAdd, TipoDePermissaoEnum.Sim, true);
                // New contracts start with the configured first remittance sequence number, the
                // default return-file filter and an undefined remittance movement code.
                var novoContrato = new ContratoBancarioDePagamento()
                {
                    RestringirProjeto = false,
                    SequencialDaProximaRemessa = _numeroInicialSequencialRemessa,
                    FiltroParaArquivoDeRetorno = _filtroPadraoParaArquivoDeRetorno,
                    CodigoMovimentoRemessaEnum = CodigoMovimentoRemessaEnum.Indefinido
                };
                // The field is replaced first so that UpdateViewFormaDePagamento shows the new
                // contract's payment method list.
                _contratoBancarioDePagamento = novoContrato;

                UpdateViewFormaDePagamento();
                ExibirContrato(novoContrato, BoFormMode.fm_ADD_MODE);
                // Runs after ExibirContrato, so the template is the file name text that remains on
                // the form.
                GeraTemplateNomeArquivo();
                tabContrato.SelectedTabPageIndex = 0;
                ExibirEsconderProjeto(novoContrato.RestringirProjeto);
                this.descricaoEdit.Focus();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void GeraTemplateNomeArquivo()
        {
            nomeDoArquivoEdit.Text = TemplateNomeArquivoRemessa;
        }

        #endregion

        #region Recebe Parametros

        /// <summary>
        /// Selects the grid row whose Codigo matches; nothing happens unless the grid's DataSource
        /// is a List of contracts.
        /// </summary>
        public void FocarNoContrato(ContratoBancarioDePagamento contratoBancarioDePagamento)
        {
            if (!(gridDeContratos.DataSource is List<ContratoBancarioDePagamento> contratos))
                return;

            ContratoBancarioDePagamento contrato = contratos.FirstOrDefault(c => c.Codigo == contratoBancarioDePagamento.Codigo);
            // The list index is turned into a row handle, because sorting or grouping in the view
            // can change row positions.
            int rowHandle = viewContratos.GetRowHandle(contratos.IndexOf(contrato));
            viewContratos.ClearSelection();
            viewContratos.FocusedRowHandle = rowHandle;
            viewContratos.SelectRow(viewContratos.FocusedRowHandle);
        }
        #endregion

        #region MetodosAuxiliares

        /// <summary>
        /// The order matters: clear the controls, fill them from the contract, then enable or
        /// disable them for the mode.
        /// </summary>
        private void ExibirContrato(ContratoBancarioDePagamento novoContrato, BoFormMode modoFormulario)
        {
            LimparControles();
            ExibirEdicao(novoContrato);
            AlterarModoPara(modoFormulario);
        }

        private void AlterarModoPara(BoFormMode fmEditMode)
        {
            // In view or OK mode the controls are disabled and only Edit is shown; any other mode
            // enables them and shows Save and Cancel.
            var editando = fmEditMode == BoFormMode.fm_VIEW_MODE || fmEditMode == BoFormMode.fm_OK_MODE;

            if (editando)
            {
                DesativarControles();
            }
            else
            {
                AtivarControles();
            }
            editarButton.Visible = editando;
            cancelButton.Visible = salvarButton.Visible = !editando;
            // The branch definition button follows the branch restriction check box in every mode.
            cmdDefinirFiliais.Visible = chkRestringirfilial.Checked;

            UpdateFormMode(salvarButton, fmEditMode);
        }

        private void LimparControles()
        {
        }

        private void PreencheContratoBancario()
        {
            var contratos = _servicoDoContrato.ObterTodos();
            gridDeContratos.DataSource = contratos;
            viewContratos.BestFitColumns();

            // With no contracts stored, the form opens straight into adding a new one.
            if (!contratos.Any())
            {
                novoContratoButton_Click(novoButton, new EventArgs());
            }

            // The API, VAN, risk and DDA sections use the current contract, and a null contract
            // counts as all flags false.
            ExibirEsconderGrupoDeParametroApi(_contratoBancarioDePagamento != null && _contratoBancarioDePagamento.PagamentoOnlineApi);

            // Example: VersaoApi " 2 " selects "2", while null, empty or blank selects "0".
            string versaoApiSelecioanda = !string.IsNullOrEmpty(_contratoBancarioDePagamento?.VersaoApi?.Trim()) ? _contratoBancarioDePagamento.VersaoApi?.Trim() : "0";

            CarregarApiSelecionada(versaoApiSelecioanda);

            MostrarEsconderIntegracaoVanApi(_contratoBancarioDePagamento != null && _contratoBancarioDePagamento.IntegracaoVanApi);
            
            MostrarEsconderContaContabilRiscoSacado(_contratoBancarioDePagamento != null && _contratoBancarioDePagamento.SugerirRiscoSacadoPadraoNaPrevisaoPagamento);

            // A null contract or VAN code selects code 0.
            cbVanApiCodigo.Select(_contratoBancarioDePagamento?.VanApiCodigo ?? 0);

            ExibirEsconderGrupoDeParametroDdaApi(_contratoBancarioDePagamento != null && _contratoBancarioDePagamento.DdaOnlineApi);
            string versaoDdaApiSelecionada = !string.IsNullOrEmpty(_contratoBancarioDePagamento?.DdaVersaoApi?.Trim()) ? _contratoBancarioDePagamento.DdaVersaoApi?.Trim() : "0";

            CarregarApiDdaSelecionada(versaoDdaApiSelecionada);

        }
        #endregion
    }
}
