/*
 * Moves data between three linked grids and the bank statement configuration objects behind them:
 * configurations in viewDeConfiguracao, their categories in viewDeCategorias, and each category's
 * accounts in viewDeContas. The PreencherTela methods bind a parent's child list to the next grid
 * as a new BindingList. The PreencherPropriedades methods copy that grid list back into the parent
 * object. Saving pulls edits up from the accounts level to the configuration level, saves the
 * whole configuration list, reloads it and switches the button to close mode. Edit handlers share
 * _configuracaoDeExtratoCorrente and _configuracaoCategoriaDeExtratoCorrente, and mark the current
 * configuration as edited through AtualizarModoParaUpdate.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.ConciliacaoBancaria;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.LogsCadastro;
using MeldeVel.UI.LogsCadastro;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.Framework;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace MeldeVel.UI.ConciliacaoBancaria.Configuracoes
{
    public partial class ExtratoConfiguracaoForm : Form
    {
        /// <summary>
        /// Finds the configuration at a row handle of the configurations grid and returns without
        /// change if the handle maps to none. Otherwise it copies the form fields into it, then
        /// replaces Categorias with a List copy of the categories grid's BindingList. Grid edits
        /// made after this call reach the object only when it runs again. The categories grid must
        /// be bound to a BindingList or to nothing, since the explicit cast rejects any other type.
        /// </summary>
        private void PreencherPropriedades(int rowHandle)
        {
            var currentRow = viewDeConfiguracao.GetRow(rowHandle) as Dominio.ConciliacaoBancaria.Configuracoes.ExtratoConfiguracao;
            if (currentRow == null) return;

            _formularioDeConfiguracao.PreencherPropriedades(currentRow);
            var categorias = (BindingList<ExtratoConfiguracaoCategoria>)viewDeCategorias.DataSource;
            if (categorias != null) currentRow.Categorias = categorias.ToList();
        }
        /// <summary>
        /// Same copy as the row-handle overload, for callers that already hold the configuration,
        /// such as the edit handlers passing _configuracaoDeExtratoCorrente.
        /// </summary>
        private void PreencherPropriedades(Dominio.ConciliacaoBancaria.Configuracoes.ExtratoConfiguracao currentRow)
        {
            if (currentRow == null) return;

            _formularioDeConfiguracao.PreencherPropriedades(currentRow);
            var categorias = (BindingList<ExtratoConfiguracaoCategoria>)viewDeCategorias.DataSource;
            if (categorias != null) currentRow.Categorias = categorias.ToList();
        }
        /// <summary>
        /// Replaces the category's Contas with a List copy of the accounts grid's bound list; a
        /// null category or an unbound grid leaves everything unchanged.
        /// </summary>
        private void PreencherPropriedadesCategoria(ExtratoConfiguracaoCategoria currentRow)
        {
            if (currentRow == null) return;

            var contas = (BindingList<ExtratoConfiguracaoCategoriaConta>)viewDeContas.DataSource;
            if (contas != null) currentRow.Contas = contas.ToList();
        }
        /// <summary>
        /// Row-handle form of the account copy. Save calls it with the focused category handle.
        /// </summary>
        private void PreencherPropriedadesCategoria(int rowHandle)
        {
            var currentRow = viewDeCategorias.GetRow(rowHandle) as ExtratoConfiguracaoCategoria;
            if (currentRow == null) return;

            var contas = (BindingList<ExtratoConfiguracaoCategoriaConta>)viewDeContas.DataSource;
            if (contas != null) currentRow.Contas = contas.ToList();
        }
        /// <summary>
        /// Shows the configuration at a row handle: form fields, the API code combo and its
        /// categories. The Begin/End update pairs sit in finally so the categories view is released
        /// even after the early return or an exception.
        /// </summary>
        private void PreencherTela(int rowHandle)
        {
            try
            {
                viewDeCategorias.BeginDataUpdate();
                viewDeCategorias.BeginUpdate();

                var categoria = viewDeConfiguracao.GetRow(rowHandle) as Dominio.ConciliacaoBancaria.Configuracoes.ExtratoConfiguracao;
                if (categoria == null)
                {
                    // Without a configuration the accounts grid is emptied, so it stops showing a
                    // previous configuration's accounts.
                    gridDeContas.DataSource = new List<ExtratoConfiguracaoCategoriaConta>();
                    return;
                }

                _formularioDeConfiguracao.PreencherTela(categoria);

                cbVanApiCodigo.Select(categoria.VanApiCodigo);
                gridDeCategorias.DataSource = new BindingList<ExtratoConfiguracaoCategoria>(categoria.Categorias);
                // With no categories no category row can refresh the accounts grid, so it is
                // emptied here.
                if (!categoria.Categorias.Any()) gridDeContas.DataSource = new List<ExtratoConfiguracaoCategoriaConta>();

                viewDeCategorias.BestFitColumns();
                viewDeCategorias.FocusedRowHandle = -100;
                viewDeCategorias.RefreshData();
            }
            finally
            {
                viewDeCategorias.EndDataUpdate();
                viewDeCategorias.EndUpdate();
            }
        }
        /// <summary>
        /// Binds the accounts of the category at a row handle. An unmatched handle returns early
        /// and leaves the previous accounts on screen.
        /// </summary>
        private void PreencherTelaCategorias(int rowHandle)
        {
            try
            {
                viewDeContas.BeginDataUpdate();
                viewDeContas.BeginUpdate();

                var categoria = viewDeCategorias.GetRow(rowHandle) as ExtratoConfiguracaoCategoria;
                if (categoria == null) return;

                gridDeContas.DataSource = new BindingList<ExtratoConfiguracaoCategoriaConta>(categoria.Contas);
                viewDeContas.BestFitColumns();
            }
            finally
            {
                viewDeContas.EndDataUpdate();
                viewDeContas.EndUpdate();
            }
        }
        /// <summary>
        /// Rebinds the categories grid for the given configuration, falling back to ObterCorrente
        /// when passed null. One of the two must be non-null, because Categorias is read without a
        /// check.
        /// </summary>
        private void PreencherTela(ExtratoConfiguracao currentRow)
        {
            try
            {
                viewDeCategorias.BeginDataUpdate();
                viewDeCategorias.BeginUpdate();

                if (currentRow == null) currentRow = ObterCorrente();

                gridDeCategorias.DataSource = new BindingList<ExtratoConfiguracaoCategoria>(currentRow.Categorias);
                viewDeCategorias.BestFitColumns();
            }
            finally
            {
                viewDeCategorias.EndDataUpdate();
                viewDeCategorias.EndUpdate();
            }
        }
        /// <summary>
        /// Rebinds the accounts grid for a category, falling back to ObterCategoriaCorrente; as
        /// above, the category must resolve to an object.
        /// </summary>
        private void PreencherTelaCategorias(ExtratoConfiguracaoCategoria currentRow)
        {
            try
            {
                viewDeContas.BeginDataUpdate();
                viewDeContas.BeginUpdate();

                if (currentRow == null) currentRow = ObterCategoriaCorrente();
                gridDeContas.DataSource = new BindingList<ExtratoConfiguracaoCategoriaConta>(currentRow.Contas);
                viewDeContas.BestFitColumns();
            }
            finally
            {
                viewDeContas.EndDataUpdate();
                viewDeContas.EndUpdate();
            }
        }
        /// <summary>
        /// The stored current configuration wins; the focused grid row is read only when that field
        /// is null.
        /// </summary>
        private ExtratoConfiguracao ObterCorrente()
        {
            return _configuracaoDeExtratoCorrente ?? viewDeConfiguracao.GetFocusedRow() as ExtratoConfiguracao;
        }
        private ExtratoConfiguracaoCategoria ObterCategoriaCorrente()
        {
            return _configuracaoCategoriaDeExtratoCorrente ?? viewDeCategorias.GetFocusedRow() as ExtratoConfiguracaoCategoria;
        }
        private void salvarButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The permission check runs before anything else, so an exception it raises is
                // shown by the catch below and nothing is saved.
                _permissao.TemPermisssao(Seguranca.ConciliacaoBancariaConfigExtratoUpdate, TipoDePermissaoEnum.Update, true);

                // In OK mode the button reads "Fechar" (set by AtualizarModoParaOk), so a click
                // closes the form instead of saving.
                if (FormMode == BoFormMode.fm_OK_MODE)
                {
                    Close();
                    return;
                }

                // Edits are collected from the innermost level outward: accounts into the focused
                // category, categories into the focused configuration, then the API fields.
                PreencherPropriedadesCategoria(viewDeCategorias.FocusedRowHandle);
                PreencherPropriedades(viewDeConfiguracao.FocusedRowHandle);
                PreencherPropriedadesApi();
                PreencherPropriedadesVanApi();

                UseWaitCursor = true;
                // The whole configuration list is saved, not only the focused entry.
                var configuracoes = gridDeConfiguracao.DataSource as List<Dominio.ConciliacaoBancaria.Configuracoes.ExtratoConfiguracao>;
                // Focus positions are captured before saving so the reload in
                // PreencherTodosOsBancos can restore the same rows.
                var rowHandle = viewDeConfiguracao.FocusedRowHandle;
                var rowHandleCategorias = viewDeCategorias.FocusedRowHandle;
                _servicoDeExtratoConfiguracao.Salvar(configuracoes);
                PreencherTodosOsBancos(rowHandle, rowHandleCategorias);

                AtualizarModoParaOk();

                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
            finally
            {
                // The wait cursor is reset in finally, so it also clears after a failed save.
                UseWaitCursor = false;
            }
        }
        private void PreencherPropriedadesVanApi()
        {
            // An empty combo or no selection stores 0 as the API code.
            _configuracaoDeExtratoCorrente.VanApiCodigo = cbVanApiCodigo?.Selected?.Value.To<int>() ?? 0;
        }
        private void AtualizarModoParaOk()
        {
            UpdateFormMode(salvarButton, BoFormMode.fm_OK_MODE);
            salvarButton.Text = "Fechar";
        }
        /// <summary>
        /// Any category cell edit marks the form as changed and at once pushes the categories grid
        /// into the current configuration.
        /// </summary>
        private void viewDeCategorias_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                AtualizarModoParaUpdate();
                PreencherPropriedades(_configuracaoDeExtratoCorrente);
                PreencherPropriedadesApi();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }
        /// <summary>
        /// A new category row is linked to the current configuration through its Id. A handle
        /// outside the categories grid, or a row that is not a category, is ignored.
        /// </summary>
        private void viewDeFinalidades_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            try
            {
                if (!viewDeCategorias.IsValidRowHandle(e.RowHandle)) return;
                var categoria = viewDeCategorias.GetRow(e.RowHandle) as ExtratoConfiguracaoCategoria;
                if (categoria == null) return;

                var configuracao = ObterCorrente();
                categoria.ConfiguracaoId = configuracao.Id;

                PreencherPropriedades(e.RowHandle);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }
        /// <summary>
        /// A new account row takes its CategoriaId from the current category, which is the stored
        /// field or, failing that, the focused category row.
        /// </summary>
        private void ViewDeContas_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            try
            {
                if (!viewDeContas.IsValidRowHandle(e.RowHandle)) return;
                var conta = viewDeContas.GetRow(e.RowHandle) as ExtratoConfiguracaoCategoriaConta;
                if (conta == null) return;

                var categoria = ObterCategoriaCorrente();
                conta.CategoriaId = categoria.Id;

                PreencherPropriedadesCategoria(e.RowHandle);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }
        private void carregarCategoriaDoLayoutButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Pending form and grid edits are copied into the current configuration before the
                // service fills in layout categories, so the service works on the screen's current
                // state. Both grids are then rebound and the form is marked as changed.
                if (!this.ConfirmQuertion("Deseja carregar as categorias do banco, as categorias que já foram configuradas não serão substituidas.\nDeseja Continuar?")) return;

                PreencherPropriedades(_configuracaoDeExtratoCorrente);
                PreencherPropriedadesApi();

                _servicoDeExtratoConfiguracao.PreencherCategoriasComAsCategoriasDoLayout(_configuracaoDeExtratoCorrente);
                PreencherTela(_configuracaoDeExtratoCorrente);
                PreencherTelaCategorias(ObterCategoriaCorrente());
                AtualizarModoParaUpdate();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }
        /// <summary>
        /// While _extratoConfiguracaoOnFocus is set, edits neither switch the form to update mode
        /// nor set FoiEditado.
        /// </summary>
        private void AtualizarModoParaUpdate()
        {
            if (_extratoConfiguracaoOnFocus) return;
            UpdateFormMode(salvarButton, BoFormMode.fm_UPDATE_MODE);
            _configuracaoDeExtratoCorrente.FoiEditado = true;
        }
        /// <summary>
        /// The folder dialog opens at the path already typed; cancelling leaves the text unchanged.
        /// </summary>
        private void selecionarDiretorioEdit_Click(object sender, EventArgs e)
        {
            try
            {
                var dialog = new System.Windows.Forms.FolderBrowserDialog
                {
                    SelectedPath = diretorioRetornoEdit.Text,
                };

                if (dialog.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) return;
                diretorioRetornoEdit.Text = dialog.SelectedPath;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }
        /// <summary>
        /// Focuses the row whose Id matches the given configuration. The list index is passed to
        /// GetRowHandle as a visible index, so the two agree only while the grid shows rows in list
        /// order. If no Id matches, IndexOf receives null and returns -1.
        /// </summary>
        public void FocarNoBancoSelecionado(ExtratoConfiguracao configuracaoSelecionado)
        {
            try
            {
                var configuracao = gridDeConfiguracao.DataSource as List<ExtratoConfiguracao>;
                if (configuracao == null) return;
                var configuracaoParaFocar = configuracao.FirstOrDefault(c => c.Id == configuracaoSelecionado.Id);
                var rowHandle = viewDeConfiguracao.GetRowHandle(configuracao.IndexOf(configuracaoParaFocar));
                viewDeConfiguracao.ClearSelection();
                viewDeConfiguracao.FocusedRowHandle = rowHandle;
                viewDeConfiguracao.SelectRow(viewDeConfiguracao.FocusedRowHandle);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }
        private void cmdLog_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a current configuration there is no record to show a log for, so the
                // click does nothing.
                if (_configuracaoDeExtratoCorrente == null) return;
                VisualizarLog(_configuracaoDeExtratoCorrente);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }
        private void VisualizarLog(ExtratoConfiguracao configuracaoExtrato)
        {
            // Log entries are filtered by company database, class name and the configuration Id as
            // text; Origem labels the dialog with bank code and name.
            var filtroLogCadastro = new FiltroLogCadastro
            {
                Ambiente = _empresaLogada.CompanyDb,
                Classe = "ExtratoConfiguracao",
                Objeto = configuracaoExtrato.Id.ToString(),
                Origem = $"Configurações do Extrato Bancário: {configuracaoExtrato.BancoCodigo} - {configuracaoExtrato.BancoNome}",
            };
            // The log form is resolved with the filter passed as the named argument
            // "filtroLogCadastro".
            var listLogCadastro = this.Resolve<FormLogCadastroList>(new KeyValuePair<string, object>("filtroLogCadastro", filtroLogCadastro));
            listLogCadastro.ShowDialog(this);
        }

        private void cmdContas_Click(object sender, EventArgs e)
        {
            try
            {
                var telaContas = new FormExtratoConfiguracaoContasVan(_configuracaoDeExtratoCorrente);
                if (telaContas.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) return;
                _configuracaoDeExtratoCorrente.FoiEditado = true;
                AtualizarModoParaUpdate();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        private void cmdTesteComunicacaoAPI_Click(object sender, EventArgs e)
        {
            try
            {
                var mensagem = _servicoDeExtratoBancario.TestarComunicacaoOnlineApi(_configuracaoDeExtratoCorrente);
                // The service result is sorted by text alone: any message containing "Erro:" is
                // shown as an error, anything else as success.
                if (mensagem.Contains("Erro:")) ShowMessageError(new Exception(mensagem), false);
                else ShowSucessfullMessage(mensagem);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer-created components only on an explicit dispose, then lets the
            // base form release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
