/*
 * Drives the processed-lines and open-lines grids of a bank statement processing screen. It opens
 * an SAP reconciliation screen pre-filled from the focused line and colours rows by their posting
 * or error state. It also switches which columns can be edited, depending on the selected
 * statement configuration and the line's entry type. Project and cost-center pick lists are wired
 * onto grid columns, and each selection is written back into the focused line. Edited lines are
 * collected in `_extratoProcessamentoLinhaAlteradas`, and most edits end in
 * `AtualizarModoParaUpdate`, which puts the form in update mode and refreshes the update button
 * for the current tab.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Dominio.Sbo.Projetos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Sbo;
using Microsoft.Extensions.DependencyInjection;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MeldeVel.UI.ConciliacaoBancaria.Processamentos
{
    public partial class ExtratoBancarioProcessamentoForm : Obberel.UI.Form
    {
        /// <summary>
        /// Opens an SAP screen through its menu and fills its fields from the focused line. The
        /// account goes into the "de" and "para" fields, and the reconciliation id goes into both
        /// select fields. Because each pair gets the same value, the range covers one account and
        /// one reconciliation. The screen's own item "1" is then clicked.
        /// </summary>
        private void ExibirTelaDeAdministrarReconciliacoesExternasAnteriores(GridView gridViewBase)
        {
            // Returns when nothing valid is focused, for example with an empty grid or no focused
            // row, so the SAP screen is never opened without a line to fill it from.
            if (!gridViewBase.IsValidRowHandle(gridViewBase.FocusedRowHandle)) return;
            if (gridViewBase.GetFocusedRow() is not ExtratoProcessamentoLinha linha) return;

            // The menu must be activated before the form lookup below, because the form is found
            // by its type and instance count rather than created here.
            var menu = Obberel.UI.Application.GetInstance().GetMenu(MenuSapAdministradorReconciliacoesExternasAnteriores);
            menu.Activate();

            // Takes the first open instance of that form type. This is the one the menu activation
            // above is expected to have opened.
            var formSap = ApplicationSAP.GetInstance().SAPApp.Forms.GetFormByTypeAndCount(FormSapAdministradorReconciliacoesExternasAnteriores, 1);

            var itemSapContaDe = formSap.Items.Item("12");
            var itemSapContaPara = formSap.Items.Item("10");
            var itemSapSelectContaDe = formSap.Items.Item("18");
            var itemSapSelectContaPara = formSap.Items.Item("19");

            var txtSapContaDe = (EditText)itemSapContaDe.Specific;
            var txtSapContaPara = (EditText)itemSapContaPara.Specific;
            var txtSapSelectContaDe = (EditText)itemSapSelectContaDe.Specific;
            var txtSapSelectContaDPara = (EditText)itemSapSelectContaPara.Specific;


            txtSapContaDe.Value = linha.ContaContabil;
            txtSapContaPara.Value = linha.ContaContabil;
            // The reconciliation id is converted to text because the SAP edit fields hold string
            // values.
            txtSapSelectContaDe.Value = linha.ConciliacaoId.To<string>();
            txtSapSelectContaDPara.Value = linha.ConciliacaoId.To<string>();

            // Each item is updated after its value is set and before the click below, so the
            // clicked action works on the new values.
            itemSapContaDe.Update();
            itemSapContaPara.Update();
            itemSapSelectContaDe.Update();
            itemSapSelectContaPara.Update();


            formSap.Items.Item("1").Click();
        }


        /// <summary>
        /// Toggles whether the contra-account columns can be edited each time the focused row
        /// changes. When the selected configuration allows changes during processing, the handler
        /// leaves the columns as they are.
        /// </summary>
        private void ViewLinhasProcessadas_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (ObterExtratoConfiguracaoSelecionado().PermitirAlteracaoNoProcessamento)
                return;

            if (sender is not GridView gridView) return;
            if (gridView.GetFocusedRow() is not ExtratoProcessamentoLinha extratoProcessamentoLinha)
                return;



            // Only lines of type Multiplo get editable contra-account and description columns.
            // Every other type makes them read-only. The `?.` skips a column that is not present
            // in the view.
            if (extratoProcessamentoLinha.TipoDeLancamento is not TipoDeLancamentoEnvolvido.Multiplo)
            {


                gridView.Columns["ContaContabilContraPartida"]?.NaoPermitirEdicao();
                gridView.Columns["DescricaoContraPartida"]?.NaoPermitirEdicao();
            }
            else
            {


                gridView.Columns["ContaContabilContraPartida"]?.PermitirEdicao();
                gridView.Columns["DescricaoContraPartida"]?.PermitirEdicao();

                // Focusing a Multiplo line also puts the form in update mode, even before any cell
                // is edited.
                AtualizarModoParaUpdate();
            }

        }

        /// <summary>
        /// Colours cells by line status. A line with an SAP statement code above zero is painted
        /// light green. Otherwise, a line with a non-empty error log is painted orange-red. A line
        /// that has both is painted green, because that check returns first. Lines with neither
        /// keep the default appearance.
        /// </summary>
        private void viewLinhasProcessadas_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                if (sender is GridView gridView && gridView.IsValidRowHandle(e.RowHandle))
                {
                    var linha = gridView?.GetRow(e.RowHandle) as ExtratoProcessamentoLinha;

                    if (linha is null)
                        return;

                    if (linha.CodigoDoExtratoNoSap > 0)
                    {
                        e.Appearance.BackColor = Color.LightGreen;
                        return;
                    }


                    if (!string.IsNullOrEmpty(linha.LogDoErro))
                    {
                        e.Appearance.BackColor = Color.OrangeRed;
                        return;
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions during painting are shown to the user instead of escaping the draw
                // event.
                ShowMessageError(ex);
            }
        }




        /// <summary>
        /// Enables editing of the project and five dimension columns when `permitir` is true. When
        /// it is false the loop does nothing, so it never makes these columns read-only.
        /// </summary>
        private void PermitirEditarProjetoEDimensoes(bool permitir, GridView viewLinhasProcessadas)
        {
            List<string> NomeColunasDimensao = new List<string>
                { "Projeto",
                    "Dimensao1",
                    "Dimensao2",
                    "Dimensao3",
                    "Dimensao4",
                    "Dimensao5" };

            NomeColunasDimensao.ForEach(nomeColuna =>
            {
                if (permitir)
                    viewLinhasProcessadas.Columns[nomeColuna].PermitirEdicao();
            });
        }

        /// <summary>
        /// Attaches pick lists to the project column and to the five dimension columns of the given
        /// view. The project list has no before-open callback. The dimension lists share one
        /// service and one parameter object, and `AntesDeSelecionarCentroDeCusto` narrows each list
        /// to its own dimension.
        /// </summary>
        private void CriarListaDeSelecaoParaCategorias(GridView viewLinhasProcessadas)
        {

            #region Lista de Selecao - Projeto


            var sboProjetoService = this.Resolve<ITodasListaDeSelecao<SboProjeto>>();

            var parametroListaDeSelecaoProjeto = new ListaDeSelecaoParametroSboProjeto
                (nameof(SboProjeto.PrjCode));

            GridColumn viewColunaProjeto = viewLinhasProcessadas.Columns[nameof(ExtratoProcessamentoLinha.Projeto)];

            viewColunaProjeto.CriarListaDeSelecaoPara(viewLinhasProcessadas, this, sboProjetoService, parametroListaDeSelecaoProjeto,
                null, AposSelecionarProjetoParaCategoria);

            // Adds the linked-object arrow for project codes to the project column.
            viewColunaProjeto.ComoSetaLaranja(Obberel.UI.BoLinkedObject.lf_ProjectCodes);

            #endregion


            #region Lista de Selecao - Centro De Custo


            var centroDeCustoService = this.Resolve<ITodasListaDeSelecao<SboCentroDeCusto>>();

            // This single parameter instance is reused by all five dimension columns. Per-column
            // differences come only from the before-open filter.
            var parametroListaDeSelecao = new ListaDeSelecaoParametroSboCentroDeCusto
               (nameof(SboCentroDeCusto.Codigo));


            GridColumn viewColuna1 = viewLinhasProcessadas.Columns[nameof(ExtratoProcessamentoLinha.Dimensao1)];
            viewColuna1.CriarListaDeSelecaoPara(viewLinhasProcessadas, this, centroDeCustoService, parametroListaDeSelecao,
                AntesDeSelecionarCentroDeCusto, AposSelecionarCCustoCategoriaDimensao1);


            GridColumn viewColuna2 = viewLinhasProcessadas.Columns[nameof(ExtratoProcessamentoLinha.Dimensao2)];
            viewColuna2.CriarListaDeSelecaoPara(viewLinhasProcessadas, this, centroDeCustoService, parametroListaDeSelecao,
                AntesDeSelecionarCentroDeCusto, AposSelecionarCCustoCategoriaDimensao2);


            GridColumn viewColuna3 = viewLinhasProcessadas.Columns[nameof(ExtratoProcessamentoLinha.Dimensao3)];
            viewColuna3.CriarListaDeSelecaoPara(viewLinhasProcessadas, this, centroDeCustoService, parametroListaDeSelecao,
                 AntesDeSelecionarCentroDeCusto, AposSelecionarCCustoCategoriaDimensao3);


            GridColumn viewColuna4 = viewLinhasProcessadas.Columns[nameof(ExtratoProcessamentoLinha.Dimensao4)];
            viewColuna4.CriarListaDeSelecaoPara(viewLinhasProcessadas, this, centroDeCustoService, parametroListaDeSelecao,
                 AntesDeSelecionarCentroDeCusto, AposSelecionarCCustoCategoriaDimensao4);


            GridColumn viewColuna5 = viewLinhasProcessadas.Columns[nameof(ExtratoProcessamentoLinha.Dimensao5)];
            viewColuna5.CriarListaDeSelecaoPara(viewLinhasProcessadas, this, centroDeCustoService, parametroListaDeSelecao,
                 AntesDeSelecionarCentroDeCusto, AposSelecionarCCustoCategoriaDimensao5);


            #endregion
        }

        /// <summary>
        /// Runs before a cost-center list opens. It replaces the list's conditions with exactly one
        /// filter: `DimensaoId` equal to the code of the column being opened. Any condition set
        /// earlier is discarded, not appended to.
        /// </summary>
        private void AntesDeSelecionarCentroDeCusto(object colunaArg,
                                                        ListaDeSelecaoEventArg<SboCentroDeCusto> centroDeCustoArg)
        {
            try
            {
                // For example, opening the list on the Dimensao3 column filters by
                // `_servicoDeSboCentroDeCusto.DimensaoId3`.
                int codigoDimensao = ObterCodigoDimensao(colunaArg);

                CondicaoListaDeSelecao itemCondicaoLista = new CondicaoListaDeSelecao
                {
                    Operacao = CondicaoOperacaoEnum.Igual,
                    Propriedade = nameof(SboCentroDeCusto.DimensaoId),
                    ValorDaPropriedade = codigoDimensao,
                };

                centroDeCustoArg.CondicaoLista = new List<CondicaoListaDeSelecao>
                        {
                        itemCondicaoLista
            };

            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Maps a column's FieldName to the dimension id held by `_servicoDeSboCentroDeCusto`. Any
        /// name other than Dimensao1 to Dimensao5 falls back to DimensaoId1. An argument that is
        /// not a GridColumn throws on the cast, which the caller's try/catch turns into an error
        /// message.
        /// </summary>
        private int ObterCodigoDimensao(object coluna)
        {
            var colunaNome = (GridColumn)coluna;

            switch (colunaNome.FieldName)
            {
                case "Dimensao1":
                    return _servicoDeSboCentroDeCusto.DimensaoId1;
                case "Dimensao2":
                    return _servicoDeSboCentroDeCusto.DimensaoId2;
                case "Dimensao3":
                    return _servicoDeSboCentroDeCusto.DimensaoId3;
                case "Dimensao4":
                    return _servicoDeSboCentroDeCusto.DimensaoId4;
                case "Dimensao5":
                    return _servicoDeSboCentroDeCusto.DimensaoId5;

                default:
                    return _servicoDeSboCentroDeCusto.DimensaoId1;
            }
        }

        /// <summary>
        /// Writes the chosen project's PrjCode into the focused line and refreshes the view. It
        /// exits quietly when the sender is not a column, nothing was selected, or the focused row
        /// is not a processing line. Unlike the dimension handlers, it does not switch the form to
        /// update mode.
        /// </summary>
        private void AposSelecionarProjetoParaCategoria(object sender,
                                                            ListaDeSelecaoEventArg<SboProjeto> projetoArg)
        {
            try
            {
                if (sender is not GridColumn viewColun)
                    return;


                var view = viewColun.View;
                if (projetoArg.ObjetoSelecionado == null) return;

                if (view.GetFocusedRow() is not ExtratoProcessamentoLinha
                        processamentoLinha)
                    return;

                processamentoLinha.Projeto = projetoArg.ObjetoSelecionado.PrjCode;
                view.RefreshData();

            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }
        /// <summary>
        /// Pattern shared by the five dimension handlers: validate the sender, selection and
        /// focused row; copy the cost center Codigo into one dimension field; refresh the view;
        /// then put the form in update mode. This one writes Dimensao5.
        /// </summary>
        private void AposSelecionarCCustoCategoriaDimensao5(object sender,
                                                           ListaDeSelecaoEventArg<SboCentroDeCusto> centroDeCustoArg)
        {
            try
            {
                if (sender is not GridColumn viewColun)
                    return;


                var view = viewColun.View;
                if (centroDeCustoArg.ObjetoSelecionado == null) return;

                if (view.GetFocusedRow() is not ExtratoProcessamentoLinha
                        processamentoLinha)
                    return;

                processamentoLinha.Dimensao5 = centroDeCustoArg.ObjetoSelecionado.Codigo;
                view.RefreshData();
                AtualizarModoParaUpdate();

            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }
        /// <summary>
        /// Same pattern as the Dimensao5 handler, writing Dimensao4.
        /// </summary>
        private void AposSelecionarCCustoCategoriaDimensao4(object sender,
                                                            ListaDeSelecaoEventArg<SboCentroDeCusto> centroDeCustoArg)
        {
            try
            {
                if (sender is not GridColumn viewColun)
                    return;


                var view = viewColun.View;
                if (centroDeCustoArg.ObjetoSelecionado == null) return;

                if (view.GetFocusedRow() is not ExtratoProcessamentoLinha
                        processamentoLinha)
                    return;

                processamentoLinha.Dimensao4 = centroDeCustoArg.ObjetoSelecionado.Codigo;
                view.RefreshData();
                AtualizarModoParaUpdate();

            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Same pattern, writing Dimensao3.
        /// </summary>
        private void AposSelecionarCCustoCategoriaDimensao3(object sender,
                                                            ListaDeSelecaoEventArg<SboCentroDeCusto> centroDeCustoArg)
        {
            try
            {
                if (sender is not GridColumn viewColun)
                    return;


                var view = viewColun.View;
                if (centroDeCustoArg.ObjetoSelecionado == null) return;

                if (view.GetFocusedRow() is not ExtratoProcessamentoLinha
                        processamentoLinha)
                    return;

                processamentoLinha.Dimensao3 = centroDeCustoArg.ObjetoSelecionado.Codigo;
                view.RefreshData();
                AtualizarModoParaUpdate();

            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }
        /// <summary>
        /// Same pattern, writing Dimensao2.
        /// </summary>
        private void AposSelecionarCCustoCategoriaDimensao2(object sender,
                                                            ListaDeSelecaoEventArg<SboCentroDeCusto> centroDeCustoArg)
        {
            try
            {
                if (sender is not GridColumn viewColun)
                    return;


                var view = viewColun.View;
                if (centroDeCustoArg.ObjetoSelecionado == null) return;

                if (view.GetFocusedRow() is not ExtratoProcessamentoLinha
                        processamentoLinha)
                    return;

                processamentoLinha.Dimensao2 = centroDeCustoArg.ObjetoSelecionado.Codigo;
                view.RefreshData();
                AtualizarModoParaUpdate();

            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }
        /// <summary>
        /// Same pattern, writing Dimensao1.
        /// </summary>
        private void AposSelecionarCCustoCategoriaDimensao1(object sender,
                                                             ListaDeSelecaoEventArg<SboCentroDeCusto> centroDeCustoArg)
        {
            try
            {
                if (sender is not GridColumn viewColun)
                    return;


                var view = viewColun.View;
                if (centroDeCustoArg.ObjetoSelecionado == null) return;

                if (view.GetFocusedRow() is not ExtratoProcessamentoLinha
                        processamentoLinha)
                    return;

                processamentoLinha.Dimensao1 = centroDeCustoArg.ObjetoSelecionado.Codigo;
                view.RefreshData();
                AtualizarModoParaUpdate();

            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Copies the chosen SAP account's Codigo and Nome into the line's contra-account code and
        /// description, then refreshes the view. It does not change the form mode.
        /// </summary>
        private void AposSelecionarContaContabil(object sender,
                                                    ListaDeSelecaoEventArg<ContaContabilDoSap>
                                                                            sboContaContabilArg)
        {
            try
            {
                if (sender is not GridColumn viewColun)
                    return;


                var view = viewColun.View;
                if (sboContaContabilArg.ObjetoSelecionado == null) return;

                if (view.GetFocusedRow() is not ExtratoProcessamentoLinha
                        processamentoLinha)
                    return;

                processamentoLinha.ContaContabilContraPartida = sboContaContabilArg.ObjetoSelecionado.Codigo;
                processamentoLinha.DescricaoContraPartida = sboContaContabilArg.ObjetoSelecionado.Nome;
                view.RefreshData();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Records an edit made in the open-lines grid. The row is read from `ViewLinhasAbertas` by
        /// the event's row handle, not from `sender`.
        /// </summary>
        private void viewLinhasAbertas_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                var linhaAlterada = ViewLinhasAbertas.GetRow(e.RowHandle);
                if (linhaAlterada is ExtratoProcessamentoLinha linha)
                {
                    // Clearing the contra-account cell also clears its description, so no stale
                    // name stays next to an empty account.
                    if (string.IsNullOrEmpty(e.Value?.ToString()) && e.Column.FieldName.Equals("ContaContabilContraPartida"))
                        linha.DescricaoContraPartida = string.Empty;

                    if (_extratoProcessamentoLinhaAlteradas.Exists(x => x.Id == linha.Id))
                    {
                        // The filter creates a new list and reassigns the field. Code still
                        // holding the old list reference would not see the change.
                        _extratoProcessamentoLinhaAlteradas = _extratoProcessamentoLinhaAlteradas.Where(x => x.Id != linha.Id).ToList();
                    }

                    _extratoProcessamentoLinhaAlteradas.Add(linha);
                }

                // Update mode is set even when the edited row is not a processing line.
                AtualizarModoParaUpdate();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Same bookkeeping as the open-lines handler, but the row is read from
        /// `ViewLinhasProcessadas`.
        /// </summary>
        private void viewLinhasProcessadas_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {

                var linhaAlterada = ViewLinhasProcessadas.GetRow(e.RowHandle);
                if (linhaAlterada is ExtratoProcessamentoLinha linha)
                {
                    if (string.IsNullOrEmpty(e.Value?.ToString()) && e.Column.FieldName.Equals("ContaContabilContraPartida"))
                        linha.DescricaoContraPartida = string.Empty;

                    if (_extratoProcessamentoLinhaAlteradas.Exists(x => x.Id == linha.Id))
                    {
                        _extratoProcessamentoLinhaAlteradas = _extratoProcessamentoLinhaAlteradas.Where(x => x.Id != linha.Id).ToList();
                    }

                    _extratoProcessamentoLinhaAlteradas.Add(linha);
                }

                AtualizarModoParaUpdate();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Puts the form in update mode through `cmdAtualizar`, then shows or hides the update
        /// button according to the tab currently selected in `tbcRetornoBancario`. The tab check
        /// comes second, so it applies to the mode just set.
        /// </summary>
        private void AtualizarModoParaUpdate()
        {
            UpdateFormMode(cmdAtualizar, Obberel.UI.BoFormMode.fm_UPDATE_MODE);

            MostarEsconderAtualizar(tbcRetornoBancario.SelectedTabPageIndex);
        }
    }
}
