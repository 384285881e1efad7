/*
 * Configures four DevExpress grids of the flow view form (projects, boleto situations, flow items
 * and financial categories) and handles cell edits for them and for a boleto status grid. Each
 * Formatar method defines the editable columns, attaches selection lists or a combo, wires two
 * CellValueChanged handlers, and adds delete, export and checkbox multi-selection menus. The
 * selection callbacks copy the chosen record's code and name into the focused row. The per-grid
 * CellValueChanged handlers turn an edit on a row that has no bound object yet into a new object
 * appended to the grid's List data source, copy the typed value into it and focus the added row.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.Sbo.ItensDeFormulario;
using MeldeVel.Dominio.Sbo.Projetos;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Sbo;
using Obberel.UI.Helpers.Extentions;
using MeldeVel.Dominio.AnalisesFinanceiras.Categorias;
using Obberel.DI;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;
namespace MeldeVel.UI.AnalisesFinanceiras.VisaosFluxo {
    public partial class FormVisaoDeFluxo : Obberel.UI.Form {

        /// <summary>
        /// Formata o grid de projetos
        /// </summary>
        private void FormatarGridProjetos() {
            // Only the code and name columns are defined, both editable so they can open the
            // selection lists attached below.
            viewProjeto.DefinirColunasCom<VisaoFluxoProjeto>()
                .IncluirCampo(u => u.Projeto, "Projeto").PermitirEdicao()
                .IncluirCampo(u => u.ProjetoNome, "Nome do Projeto").PermitirEdicao();
            // One resolved service feeds both selection lists, so searching by code or by name
            // queries the same source.
            var servicoDeConsultarProjeto = this.Resolve<ITodasListaDeSelecao<SboProjeto>>();
            // The parameter is built with the project field this column works on. Both lists share
            // the same callback, so a choice from either column fills both code and name of the
            // focused row.
            viewProjeto.Columns["Projeto"].CriarListaDeSelecaoPara(viewProjeto, this,
                servicoDeConsultarProjeto, new ListaDeSelecaoParametroSboProjeto("PrjCode"), null, AposSelecionarUmProjeto);
            viewProjeto.Columns["ProjetoNome"].CriarListaDeSelecaoPara(viewProjeto, this,
                servicoDeConsultarProjeto, new ListaDeSelecaoParametroSboProjeto("PrjName"), null, AposSelecionarUmProjeto);
            // Multicast handlers run in subscription order, so this one appends any new row before
            // AoAlterarCelulaDoProjeto sees the change.
            viewProjeto.CellValueChanged += viewProjeto_CellValueChanged;
            viewProjeto.CellValueChanged += AoAlterarCelulaDoProjeto;
            // The delete menu is given AlterarFormularioParaAtualizacao as its callback, the same
            // one every grid in this file passes.
            viewProjeto.IncluirMenuDeExclusao(AlterarFormularioParaAtualizacao);
            viewProjeto.CreateMenuExport();
            viewProjeto.MultiSelecaoComCheckoBox();
        }

        /// <summary>
        /// Apoós selecionar um projeto
        /// </summary>
        private void AposSelecionarUmProjeto(object sender, ListaDeSelecaoEventArg<SboProjeto> projetoArg) {
            try {
                // Nothing changes when the list closes without a choice, or when the focused row
                // is not yet a bound project, such as a row still being entered.
                if (projetoArg.ObjetoSelecionado == null) return;
                if (!(viewProjeto.GetFocusedRow() is VisaoFluxoProjeto visaoFluxoProjeto)) return;

                visaoFluxoProjeto.Projeto = projetoArg.ObjetoSelecionado.PrjCode;
                visaoFluxoProjeto.ProjetoNome = projetoArg.ObjetoSelecionado.PrjName;
                // RefreshData redraws the rows so the values set directly on the object appear in
                // the grid.
                viewProjeto.RefreshData();
            } catch (Exception exception) {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Quando é modificato o valor da célula
        /// </summary>
        private void viewProjeto_CellValueChanged(object sender, CellValueChangedEventArgs e) {
            try {
                // For a data row GetRow yields the bound project. For a row with no object behind
                // it, the type test fails and a new object is created below.
                var currentRow = viewProjeto.GetRow(e.RowHandle);

                // permite a edição apenas na linha nova
                if (currentRow is VisaoFluxoProjeto) return;

                var gridView = sender as GridView;
                var editorInfo = gridView?.ActiveEditor;
                // When no editor is active the value is null, and the new object is added without
                // any field set.
                var editor = editorInfo?.EditValue;

                var novoParametro = new VisaoFluxoProjeto();
                // The cast expects the grid to be bound to a List of this type. Any other source
                // throws, and no source at all fails on Add. Either way the error lands in the
                // catch below.
                var parametros = (List<VisaoFluxoProjeto>)grdProjeto.DataSource;
                // The object is added before the property lookup, so it stays in the list even if
                // the column has no matching property.
                parametros.Add(novoParametro);

                // The column's FieldName has to match a property name on the row type, as the
                // columns defined in FormatarGridProjetos do.
                var property = novoParametro.GetType().GetProperty(e.Column.FieldName);
                if (property == null) return;

                if (editor != null)
                    property.SetPropertyValue(novoParametro, editor);

                viewProjeto.RefreshData();

                //define o foco na ultima linha
                viewProjeto.FocusedRowHandle = parametros.Count - 1;
            } catch (Exception exception) {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Formata o grid de situação do boleto
        /// </summary>
        private void FormatarGridSituacaoBoleto()
        {
            // The situations are loaded once, when the grid is formatted, and kept in
            // _situacaoBoleto to back the combo.
            _situacaoBoleto =
                this.Resolve<ITodasAsBoletoDeCobrancaSituacao>().ObterTodos();
            // The combo stores the situation Id in SituacaoId but shows the Id and description
            // joined. Id 4 with description "Aberto" appears as "4 - Aberto".
            viewSituacaoBoleto.DefinirColunasCom<VisaoFluxoSituacaoBoleto>()
                .IncluirCampo(u => u.SituacaoId, "Situação do Boleto").PermitirEdicao().ComoCombo(_situacaoBoleto, c => c.Id, c => $"{c.Id} - {c.Descricao}");
            // As in the projects grid, this handler runs before AoAlterarCelulaDaSituacaoBoleto
            // because it was subscribed first.
            viewSituacaoBoleto.CellValueChanged += viewSituacaoBoleto_CellValueChanged;
            viewSituacaoBoleto.CellValueChanged += AoAlterarCelulaDaSituacaoBoleto;
            viewSituacaoBoleto.IncluirMenuDeExclusao(AlterarFormularioParaAtualizacao);
            viewSituacaoBoleto.CreateMenuExport();
            viewSituacaoBoleto.MultiSelecaoComCheckoBox();
        }

        /// <summary>
        /// Método chamado quando é modificado o valor da célula
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewSituacaoBoleto_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                var currentRow = viewSituacaoBoleto.GetRow(e.RowHandle);

                // permite a edição apenas na linha nova
                if (currentRow is VisaoFluxoSituacaoBoleto) return;

                var gridView = sender as GridView;
                var editorInfo = gridView?.ActiveEditor;
                var editor = editorInfo?.EditValue;

                // Same steps as the projects handler: a new situation object gets the typed value,
                // is appended to grdSituacaoBoleto's list and takes the focus.
                var novoParametro = new VisaoFluxoSituacaoBoleto();
                var parametros = (List<VisaoFluxoSituacaoBoleto>)grdSituacaoBoleto.DataSource;
                parametros.Add(novoParametro);

                var property = novoParametro.GetType().GetProperty(e.Column.FieldName);
                if (property == null) return;

                if (editor != null)
                    property.SetPropertyValue(novoParametro, editor);

                viewSituacaoBoleto.RefreshData();

                //define o foco na ultima linha
                viewSituacaoBoleto.FocusedRowHandle = parametros.Count - 1;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Método chamado quando é modificado o valor da célula
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewStatusBoleto_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                // The boleto status grid follows the same steps, keyed on VisaoFluxoStatusBoleto
                // and the list bound to grdStatusBoleto.
                var currentRow = viewStatusBoleto.GetRow(e.RowHandle);

                // permite a edição apenas na linha nova
                if (currentRow is VisaoFluxoStatusBoleto) return;

                var gridView = sender as GridView;
                var editorInfo = gridView?.ActiveEditor;
                var editor = editorInfo?.EditValue;

                var novoParametro = new VisaoFluxoStatusBoleto();
                var parametros = (List<VisaoFluxoStatusBoleto>)grdStatusBoleto.DataSource;
                parametros.Add(novoParametro);

                var property = novoParametro.GetType().GetProperty(e.Column.FieldName);
                if (property == null) return;

                // A null editor value leaves the appended status object with all its properties at
                // their defaults.
                if (editor != null)
                    property.SetPropertyValue(novoParametro, editor);

                viewStatusBoleto.RefreshData();

                //define o foco na ultima linha
                viewStatusBoleto.FocusedRowHandle = parametros.Count - 1;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Formata o grid de items de fluxo
        /// </summary>
        private void FormatarGridItemsFluxo() {
            viewItemFluxo.DefinirColunasCom<VisaoFluxoItemFluxo>()
                .IncluirCampo(u => u.ItemFluxoId, "Item de Fluxo").PermitirEdicao()
                .IncluirCampo(u => u.ItemFluxoNome, "Nome do Item de Fluxo").PermitirEdicao();
            // Flow items come from the form item lookup. The code column's list is built with
            // "Codigo" and the name column's with "Descricao".
            var servicoDeConsultarItemFluxo = this.Resolve<ITodasListaDeSelecao<SboItensDeFormulario>>();
            viewItemFluxo.Columns["ItemFluxoId"].CriarListaDeSelecaoPara(viewItemFluxo, this,
                servicoDeConsultarItemFluxo, new ListaDeSelecaoParametroItemFormulario("Codigo"), null, AposSelecionarUmItemFluxo);
            viewItemFluxo.Columns["ItemFluxoNome"].CriarListaDeSelecaoPara(viewItemFluxo, this,
                servicoDeConsultarItemFluxo, new ListaDeSelecaoParametroItemFormulario("Descricao"), null, AposSelecionarUmItemFluxo);
            // Subscribed first, this handler appends any new flow item before
            // AoAlterarCelulaDoItemFluxo runs.
            viewItemFluxo.CellValueChanged += viewItemFluxo_CellValueChanged;
            viewItemFluxo.CellValueChanged += AoAlterarCelulaDoItemFluxo;
            viewItemFluxo.IncluirMenuDeExclusao(AlterarFormularioParaAtualizacao);
            viewItemFluxo.CreateMenuExport();
            viewItemFluxo.MultiSelecaoComCheckoBox();
        }

        /// <summary>
        /// Apoós selecionar um item de fluxo
        /// </summary>
        private void AposSelecionarUmItemFluxo(object sender, ListaDeSelecaoEventArg<SboItensDeFormulario> itemFluxoArg) {
            try {
                // A choice sets ItemFluxoId from Codigo and ItemFluxoNome from Descricao on the
                // focused row, whichever column opened the list. Nothing happens when no item was
                // picked or the focused row holds no VisaoFluxoItemFluxo.
                if (itemFluxoArg.ObjetoSelecionado == null) return;
                if (!(viewItemFluxo.GetFocusedRow() is VisaoFluxoItemFluxo visaoFluxoItemFluxo)) return;

                visaoFluxoItemFluxo.ItemFluxoId = itemFluxoArg.ObjetoSelecionado.Codigo;
                visaoFluxoItemFluxo.ItemFluxoNome = itemFluxoArg.ObjetoSelecionado.Descricao;
                viewItemFluxo.RefreshData();
            } catch (Exception exception) {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Quando é modificato o valor da célula
        /// </summary>
        private void viewItemFluxo_CellValueChanged(object sender, CellValueChangedEventArgs e) {
            try {
                var currentRow = viewItemFluxo.GetRow(e.RowHandle);

                // permite a edição apenas na linha nova
                if (currentRow is VisaoFluxoItemFluxo) return;

                var gridView = sender as GridView;
                var editorInfo = gridView?.ActiveEditor;
                var editor = editorInfo?.EditValue;

                // Same pattern as the other grids: the typed value goes into a new flow item
                // appended to grdItemFluxo's list, and focus moves to its handle.
                var novoParametro = new VisaoFluxoItemFluxo();
                var parametros = (List<VisaoFluxoItemFluxo>)grdItemFluxo.DataSource;
                parametros.Add(novoParametro);

                var property = novoParametro.GetType().GetProperty(e.Column.FieldName);
                if (property == null) return;

                if (editor != null)
                    property.SetPropertyValue(novoParametro, editor);

                viewItemFluxo.RefreshData();

                //define o foco na ultima linha
                viewItemFluxo.FocusedRowHandle = parametros.Count - 1;
            } catch (Exception exception) {
                ShowMessageError(exception);
            }
        }
        /// <summary>
        /// Formata o grid de categorias
        /// </summary>
        private void FormatarGridCategorias() {
            viewCategoria.DefinirColunasCom<VisaoFluxoCategoriaFinanceira>()
                .IncluirCampo(u => u.CategoriaId, "Categoria").PermitirEdicao()
                .IncluirCampo(u => u.CategoriaNome, "Nome da Categoria").PermitirEdicao();
            // Categories use the same pattern, with "Codigo" for the code column's list and "Nome"
            // for the name column's.
            var servicoDeConsultarCategoriaFinanceira = this.Resolve<ITodasListaDeSelecao<CategoriaFinanceira>>();
            viewCategoria.Columns["CategoriaId"].CriarListaDeSelecaoPara(viewCategoria, this,
               servicoDeConsultarCategoriaFinanceira, new ListaDeSelecaoParametroCategoriaFinanceira("Codigo"), null, AposSelecionarUmaCategoriaFinceira);
            viewCategoria.Columns["CategoriaNome"].CriarListaDeSelecaoPara(viewCategoria, this,
                servicoDeConsultarCategoriaFinanceira, new ListaDeSelecaoParametroCategoriaFinanceira("Nome"), null, AposSelecionarUmaCategoriaFinceira);
            // Subscribed first, viewCategoria_CellValueChanged runs before
            // AoAlterarCelulaDaCategoria.
            viewCategoria.CellValueChanged += viewCategoria_CellValueChanged;
            viewCategoria.CellValueChanged += AoAlterarCelulaDaCategoria;
            viewCategoria.IncluirMenuDeExclusao(AlterarFormularioParaAtualizacao);
            viewCategoria.CreateMenuExport();
            viewCategoria.MultiSelecaoComCheckoBox();
        }

        /// <summary>
        /// Apoós selecionar uma categoria financeira
        /// </summary>
        private void AposSelecionarUmaCategoriaFinceira(object sender, ListaDeSelecaoEventArg<CategoriaFinanceira> categoriaArg) {
            try {
                if (categoriaArg.ObjetoSelecionado == null) return;
                // Returns without change when no category was picked or the focused row holds no
                // VisaoFluxoCategoriaFinanceira.
                if (!(viewCategoria.GetFocusedRow() is VisaoFluxoCategoriaFinanceira visaoFluxoCategorias)) return;

                visaoFluxoCategorias.CategoriaId = categoriaArg.ObjetoSelecionado.Codigo;
                visaoFluxoCategorias.CategoriaNome = categoriaArg.ObjetoSelecionado.Nome;
                // Redraws the grid so the category code and name written to the object become
                // visible.
                viewCategoria.RefreshData();
            } catch (Exception exception) {
                ShowMessageError(exception);
            }
        }
    }
}
