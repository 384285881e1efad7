/*
 * Handles part of the cash-flow view form: moving grouping rows up or down, removing selected rows
 * from the filter grids, showing or hiding filter tabs, and setting up grid columns, including the
 * accounts-to-disregard grid with its lookup lists. Reordering swaps the `Ordem` value of the
 * focused row with its neighbour, re-sorts the grid's list into a new list stored in
 * `_visaoFluxo.Agrupamentos`, rebinds it and refocuses the moved row. Reordering and row removal
 * call `AtualizaFormParaUpdate` once they change something. The event handlers catch every
 * exception and report it through `ShowMessageError`, so a failure never escapes to the UI loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using MeldeVel.Dominio.AnalisesFinanceiras.Enums;
using MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Sbo;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.AnalisesFinanceiras.VisaosFluxo
{
   public partial class FormVisaoDeFluxo: Obberel.UI.Form
   {
      /// <summary>
      /// Moves the focused grouping row one place up by swapping its `Ordem` with the row whose
      /// `Ordem` is one lower. For example, a row at 3 and a row at 2 end up at 2 and 3. A missing
      /// focused row or a missing list throws; an `Ordem` of 0 or a gap in the numbering leaves
      /// everything unchanged.
      /// </summary>
      private void MoverOrdemParaCima(DevExpress.XtraGrid.Views.Grid.GridView viewAg)
      {
         var row = viewAg.GetFocusedRow() as VisaoFluxoAgrupamento;
         if (row == null)
         {
            throw new Exception("Não há linha selecionada");
         }

         // Zero is treated as the top position, so there is nothing to swap with.
         if (row.Ordem == 0)
            return;

         var listaDeRegistros = viewAg.DataSource as List<VisaoFluxoAgrupamento>;
         if (listaDeRegistros == null)
         {
            throw new Exception("Não há nenhum item na lista para ordenar");
         }

         var anteriorOrdem = row.Ordem - 1;

         // The neighbour is found by value, not by list position, so this relies on `Ordem`
         // numbers being consecutive.
         var anterior = listaDeRegistros.FirstOrDefault(c => c.Ordem == anteriorOrdem);
         if (anterior == null)
            return;

         // Keep the old value before overwriting it, so the two rows exchange positions rather
         // than sharing one.
         var ordemValorMoveParaCima = row.Ordem;
         row.Ordem = anteriorOrdem;
         anterior.Ordem = ordemValorMoveParaCima;

         // Sorting builds a new list; the grid is rebound to it below so that the swapped values
         // show up as a new row order.
         listaDeRegistros = listaDeRegistros.OrderBy(x => x.Ordem).ToList();
         _visaoFluxo.Agrupamentos = listaDeRegistros;

         viewAg.GridControl.DataSource = _visaoFluxo.Agrupamentos;
         viewAg.RefreshData();

         // The moved row's index in the sorted list is used as the row handle, so focus and
         // selection follow the row to its new place.
         var index = listaDeRegistros.IndexOf(row);
         viewAg.FocusedRowHandle = index;
         viewAg.SelectRow(index);
         AtualizaFormParaUpdate();
      }

      private void CmdOrdemParaBaixoOnClick(object sender, EventArgs e)
      {
         try
         {
            MoverOrdemParaBaixo(viewAgrupamento);
         }
         catch (Exception ex)
         {
            ShowMessageError(ex, false);
         }
      }

      /// <summary>
      /// Mirror of `MoverOrdemParaCima`: swaps the focused row's `Ordem` with the row one number
      /// higher. Unlike moving up, it throws when the row is already at the computed last position
      /// instead of returning quietly.
      /// </summary>
      private void MoverOrdemParaBaixo(DevExpress.XtraGrid.Views.Grid.GridView viewAg)
      {
         var row = viewAg.GetFocusedRow() as VisaoFluxoAgrupamento;
         if (row == null)
         {
            throw new Exception("Não há linha selecionada");
         }
         // The last allowed position equals the number of `TipoAgrupamentoFluxoFinanceiroEnum`
         // values other than zero. For example, a zero member plus five others gives 5, so a row
         // with `Ordem` 5 cannot move down.
         int qdadeItemsEnum = Enum.GetValues(typeof(TipoAgrupamentoFluxoFinanceiroEnum)).Cast<TipoAgrupamentoFluxoFinanceiroEnum>().Count(foundBy => foundBy != 0);

         if(row.Ordem == qdadeItemsEnum)
            throw new Exception("A linha seleciona já é a última na ordem");

         var listaDeRegistros = viewAg.DataSource as List<VisaoFluxoAgrupamento>;
         if (listaDeRegistros == null)
         {
            throw new Exception("Não há nenhum item na lista para ordenar");
         }

         var proximoNaOrdem = row.Ordem + 1;
         var nextRow = listaDeRegistros.FirstOrDefault(c => c.Ordem == proximoNaOrdem);
         
         // When no row holds the next number, nothing changes and the form is not marked for
         // update.
         if(nextRow == null)
            return;

         var ordemValorMoveParaBaixo = row.Ordem;
         row.Ordem = proximoNaOrdem;
         nextRow.Ordem = ordemValorMoveParaBaixo;

         listaDeRegistros = listaDeRegistros.OrderBy(x => x.Ordem).ToList();
         _visaoFluxo.Agrupamentos = listaDeRegistros;

         viewAg.GridControl.DataSource = _visaoFluxo.Agrupamentos;
         viewAg.RefreshData();

         var index = listaDeRegistros.IndexOf(row);
         viewAg.FocusedRowHandle = index;
         viewAg.SelectRow(index);
         AtualizaFormParaUpdate();
      }

      /// <summary>
      /// Reads the combo's selected value, falling back to "0" when nothing is selected, converts
      /// it to int and uses it to enable or disable the cash-account filter.
      /// </summary>
      private void CbTipoFluxoOnSelectedValueChanged(object sender, EventArgs e)
      {
         try
         {
            Obberel.UI.ComboBox b = sender as Obberel.UI.ComboBox;
            if (b == null) return;
            var valorSelecionado = b.Selected?.Value ?? "0";

            var tipoDeFluxo = valorSelecionado.To<int>();
            ExibirEsconderContaCaixa(tipoDeFluxo);
         }
         catch (Exception ex)
         {
            ShowMessageError(ex, false);
         }
      }

      /// <summary>
      /// For the `Desconsiderar` flow type, the cash-account checkbox is disabled and its tab
      /// hidden; any other value enables and shows them. The checkbox's checked state is not
      /// changed here.
      /// </summary>
      private void ExibirEsconderContaCaixa(int tipoDeFluxo)
      {
         bool mostrarControlesContaCaixa = (tipoDeFluxo != (int) TipoFluxoFinanceiroEnum.Desconsiderar);
         chkFiltrarContaCaixa.Enabled = mostrarControlesContaCaixa;
        
         ExibirEsconderAba(tabContaCaixa, mostrarControlesContaCaixa);
      }

      /// <summary>
      /// Each remove handler follows the same pattern. It returns early with no selection, so the
      /// form is only marked for update when rows are actually deleted from that grid.
      /// </summary>
      private void CmdRemoverProjetoOnClick(object sender, EventArgs e)
      {
         try
         {
            if (viewProjeto.SelectedRowsCount <= 0) return;
            viewProjeto.DeleteSelectedRows();
            AtualizaFormParaUpdate();
         }
         catch (Exception ex)
         {
            ShowMessageError(ex, false);
         }
      }

      /// <summary>
      /// Deletes the selected rows from the bill-situation filter grid.
      /// </summary>
      private void CmdRemoverSitBolOnClick(object sender, EventArgs e)
      {
         try
         {
            if (viewSituacaoBoleto.SelectedRowsCount <= 0) return;
            viewSituacaoBoleto.DeleteSelectedRows();
            AtualizaFormParaUpdate();
         }
         catch (Exception ex)
         {
            ShowMessageError(ex, false);
         }
      }

      /// <summary>
      /// Deletes the selected rows from the bill-status filter grid.
      /// </summary>
      private void CmdRemoverStatusBoletoOnClick(object sender, EventArgs e)
      {
         try
         {
            if (viewStatusBoleto.SelectedRowsCount <= 0) return;
            viewStatusBoleto.DeleteSelectedRows();
            AtualizaFormParaUpdate();
         }
         catch (Exception ex)
         {
            ShowMessageError(ex, false);
         }
      }

      /// <summary>
      /// Deletes the selected rows from the flow-item filter grid.
      /// </summary>
      private void CmdRemoverItemFluxoOnClick(object sender, EventArgs e)
      {
         try
         {
            if (viewItemFluxo.SelectedRowsCount <= 0) return;
            viewItemFluxo.DeleteSelectedRows();
            AtualizaFormParaUpdate();
         }
         catch (Exception ex)
         {
            ShowMessageError(ex, false);
         }
      }

      /// <summary>
      /// Deletes the selected rows from the category filter grid.
      /// </summary>
      private void CmdRemoverCategoriaOnClick(object sender, EventArgs e)
      {
         try
         {
            if (viewCategoria.SelectedRowsCount <= 0) return;
            viewCategoria.DeleteSelectedRows();
            AtualizaFormParaUpdate();
         }
         catch (Exception ex)
         {
            ShowMessageError(ex, false);
         }
      }

      /// <summary>
      /// Deletes the selected rows from the cash-account filter grid.
      /// </summary>
      private void CmdRemoverContaCaixaOnClick(object sender, EventArgs e)
      {
         try
         {
            if (viewContaCaixa.SelectedRowsCount <= 0) return;
            viewContaCaixa.DeleteSelectedRows();
            AtualizaFormParaUpdate();
         }
         catch (Exception ex)
         {
            ShowMessageError(ex, false);
         }
      }

      /// <summary>
      /// Deletes the selected rows from the branch filter grid.
      /// </summary>
      private void CmdRemoverFilOnClick(object sender, EventArgs e)
      {
         try
         {
            if (viewFilial.SelectedRowsCount <= 0) return;
            viewFilial.DeleteSelectedRows();
            AtualizaFormParaUpdate();
         }
         catch (Exception ex)
         {
            ShowMessageError(ex, false);
         }
      }

      /// <summary>
      /// Removing grouping rows leaves the remaining `Ordem` values as they are, which can leave
      /// gaps that the move methods then stop at.
      /// </summary>
      private void CmdRemoverAgrupOnClick(object sender, EventArgs e)
      {
         try
         {
            if (viewAgrupamento.SelectedRowsCount <= 0) return;
            viewAgrupamento.DeleteSelectedRows();
            AtualizaFormParaUpdate();
         }
         catch (Exception ex)
         {
            ShowMessageError(ex, false);
         }
      }

      /// <summary>
      /// Deletes the selected rows from the user-restriction grid.
      /// </summary>
      private void CmdRemoverUsuarioOnClick(object sender, EventArgs e)
      {
         try
         {
            if (viewUsuario.SelectedRowsCount <= 0) return;
            viewUsuario.DeleteSelectedRows();
            AtualizaFormParaUpdate();
         }
         catch (Exception ex)
         {
            ShowMessageError(ex, false);
         }
      }

      /// <summary>
      /// Each filter checkbox shows its tab when checked and hides it when unchecked. A sender that
      /// is not a Obberel checkbox is ignored.
      /// </summary>
      private void ChkFiltarProjetoOnCheckStateChanged(object sender, EventArgs e)
      {
         try
         {
            Obberel.UI.CheckBox chk = sender as Obberel.UI.CheckBox;
            if (chk == null) return;
            ExibirEsconderAba(tabProjetos, chk.Checked);
         }
         catch (Exception ex)
         {
            ShowMessageError(ex, false);
         }
      }

      private void ChkFiltrarSituacaoBoletoOnCheckStateChanged(object sender, EventArgs e)
      {
         try
         {
            Obberel.UI.CheckBox chk = sender as Obberel.UI.CheckBox;
            if (chk == null) return;
            ExibirEsconderAba(tabSituacaoBoleto, chk.Checked);
         }
         catch (Exception ex)
         {
            ShowMessageError(ex, false);
         }
      }

      private void ChkFiltrarStatusBoletoOnCheckStateChanged(object sender, EventArgs e)
      {
         try
         {
            Obberel.UI.CheckBox chk = sender as Obberel.UI.CheckBox;
            if (chk == null) return;
            ExibirEsconderAba(tabStatusBoleto, chk.Checked);
         }
         catch (Exception ex)
         {
            ShowMessageError(ex, false);
         }
      }

      private void ChkFiltrarItemFluxoOnCheckStateChanged(object sender, EventArgs e)
      {
         try
         {
            Obberel.UI.CheckBox chk = sender as Obberel.UI.CheckBox;
            if (chk == null) return;
            ExibirEsconderAba(tabItemFluxo, chk.Checked);
         }
         catch (Exception ex)
         {
            ShowMessageError(ex, false);
         }
      }

      private void ChkFiltrarPorCategoriaOnCheckStateChanged(object sender, EventArgs e)
      {
         try
         {
            Obberel.UI.CheckBox chk = sender as Obberel.UI.CheckBox;
            if (chk == null) return;
            ExibirEsconderAba(tabCategorias, chk.Checked);
         }
         catch (Exception ex)
         {
            ShowMessageError(ex, false);
         }
      }

      /// <summary>
      /// This tab is also hidden by `ExibirEsconderContaCaixa`, so its visibility follows whichever
      /// of the two events ran last.
      /// </summary>
      private void ChkFiltrarContaCaixaOnCheckStateChanged(object sender, EventArgs e)
      {
         try
         {
            Obberel.UI.CheckBox chk = sender as Obberel.UI.CheckBox;
            if (chk == null) return;
            ExibirEsconderAba(tabContaCaixa, chk.Checked);
         }
         catch (Exception ex)
         {
            ShowMessageError(ex, false);
         }
      }

      private void ChkFiltrarFilialOnCheckStateChanged(object sender, EventArgs e)
      {
         try
         {
            Obberel.UI.CheckBox chk = sender as Obberel.UI.CheckBox;
            if (chk == null) return;
            ExibirEsconderAba(tabFilial, chk.Checked);
         }
         catch (Exception ex)
         {
            ShowMessageError(ex, false);
         }
      }

      private void ChkAgruparFluxoPorOnCheckStateChanged(object sender, EventArgs e)
      {
         try
         {
            Obberel.UI.CheckBox chk = sender as Obberel.UI.CheckBox;
            if (chk == null) return;
            ExibirEsconderAba(tabAgrupamento, chk.Checked);
         }
         catch (Exception ex)
         {
            ShowMessageError(ex, false);
         }
      }

      private void ChkRestringirUsuarioOnCheckStateChanged(object sender, EventArgs e)
      {
         try
         {
            Obberel.UI.CheckBox chk = sender as Obberel.UI.CheckBox;
            if (chk == null) return;
            ExibirEsconderAba(tabUsuario, chk.Checked);
         }
         catch (Exception ex)
         {
            ShowMessageError(ex, false);
         }
      }

      /// <summary>
      /// Sets up columns, handlers and menus for every filter grid. Each helper attaches event
      /// handlers, so calling this more than once would subscribe them again.
      /// </summary>
      private void FormatarGrids()
      {
         FormatarGridUsuario();
         FormatarGridAgrupamento();
         FormatarGridFiliais();
         FormatarGridContasCaixa();
         FormatarGridCategorias();
         FormatarGridItemsFluxo();
         FormatarGridStatusBoleto();
         FormatarGridSituacaoBoleto();
         FormatarGridProjetos();
         FormatarGridContasParaDesconsiderar();
         FormatarGridTipoDocumento();
      }

      /// <summary>
      /// Shows code and description columns for document types. The grid gets a cell-change
      /// handler, a delete menu that marks the form for update, an export menu and checkbox
      /// multi-selection.
      /// </summary>
      private void FormatarGridTipoDocumento()
      {
         viewTipoDocumento
            .DefinirColunasCom<VisaoFluxoTipoDeDocumento>()
            .IncluirCampo(c => c.TipoDocumento, "Código", false)
            .IncluirCampo(c => c.Descricao, "Descrição", false)
            ;

         viewTipoDocumento.CellValueChanged += ViewTipoDocumentoOnCellValueChanged;
         viewTipoDocumento.IncluirMenuDeExclusao(AlterarFormularioParaAtualizacao);
         this.viewTipoDocumento.CreateMenuExport();
         viewTipoDocumento.MultiSelecaoComCheckoBox();
      }

      /// <summary>
      /// Both the account code and account name columns are editable and each opens the same
      /// resolved account lookup list. One searches by `Codigo` and the other by `Nome`, and they
      /// share the same before-selection and after-selection callbacks.
      /// </summary>
      private void FormatarGridContasParaDesconsiderar()
      {
         viewContasParaDesconsiderar
            .DefinirColunasCom<VisaoFluxoContasParaDesconsiderar>()
            .IncluirCampo(u => u.ContaContabil, "Conta", false)
            .PermitirEdicao()
            .IncluirCampo(u => u.ContaContabilNome, "Nome da Conta", false)
            .PermitirEdicao()
            ;

         // The lookup source is resolved from the form's container rather than created here.
         ITodasListaDeSelecao<ContaContabilDoSap> listaDeSelecaoContaContabil =
            this.Resolve<ITodasListaDeSelecao<ContaContabilDoSap>>();


         var condicaoContaContabil = new ListaDeSelecaoParametroSboContaContabil(nameof(ContaContabilDoSap.Codigo));
         viewContasParaDesconsiderar.Columns[nameof(VisaoFluxoContasParaDesconsiderar.ContaContabil)]
            .CriarListaDeSelecaoPara(viewContasParaDesconsiderar, this, listaDeSelecaoContaContabil, 
               condicaoContaContabil,
               AntesDeSelecionarContaContabil, 
               AposSelecionarUmaContasParaDesconsiderar
            );

         var condicaoNomeContaContabil = new ListaDeSelecaoParametroSboContaContabil(nameof(ContaContabilDoSap.Nome));
         viewContasParaDesconsiderar.Columns[nameof(VisaoFluxoContasParaDesconsiderar.ContaContabilNome)]
            .CriarListaDeSelecaoPara(viewContasParaDesconsiderar, this, listaDeSelecaoContaContabil,
               condicaoNomeContaContabil,
               AntesDeSelecionarContaContabil,
               AposSelecionarUmaContasParaDesconsiderar
            );

         viewContasParaDesconsiderar.CellValueChanged += ViewContasParaDesconsiderarOnCellValueChanged;

         viewContasParaDesconsiderar.IncluirMenuDeExclusao(AlterarFormularioParaAtualizacao);
         this.viewContasParaDesconsiderar.CreateMenuExport();
         viewContasParaDesconsiderar.MultiSelecaoComCheckoBox();
      }

      /// <summary>
      /// Runs before the account lookup opens and replaces any existing conditions with two
      /// equality filters. The values come from a sample `ContaContabilDoSap` with
      /// `EhContaControle` false and `EhContaTitulo` true, read back through its `ContaControle`
      /// and `ContaTitulo` properties.
      /// </summary>
      private void AntesDeSelecionarContaContabil(object sender, ListaDeSelecaoEventArg<ContaContabilDoSap> contaContabilArg)
      {
         try
         {
            var objFiltro = new ContaContabilDoSap
            {
               EhContaControle = false,
               EhContaTitulo = true
            };

            // Assigning a new list discards conditions set by earlier openings, so the filter does
            // not pile up across lookups.
            contaContabilArg.CondicaoLista = new List<CondicaoListaDeSelecao>()
            {
               new CondicaoListaDeSelecao()
               {
                  Operacao = CondicaoOperacaoEnum.Igual,
                  Propriedade = nameof(ContaContabilDoSap.ContaControle),
                  ValorDaPropriedade = objFiltro.ContaControle
               },
               new CondicaoListaDeSelecao()
               {
                  Operacao = CondicaoOperacaoEnum.Igual,
                  Propriedade = nameof(ContaContabilDoSap.ContaTitulo),
                  ValorDaPropriedade = objFiltro.ContaTitulo
               },
            };
         }
         catch (Exception e)
         {
            ShowMessageError(e, false);
         }
      }

      /// <summary>
      /// Writes the chosen account's code and name into the focused row, or appends a new row when
      /// none is focused. A lookup closed without a selection changes nothing. Unlike the remove
      /// handlers, it does not call `AtualizaFormParaUpdate`.
      /// </summary>
      private void AposSelecionarUmaContasParaDesconsiderar(object sender, ListaDeSelecaoEventArg<ContaContabilDoSap> contaContabilArg)
      {
         try
         {
            if (contaContabilArg.ObjetoSelecionado == null) return;

            var row = viewContasParaDesconsiderar.GetFocusedRow() as VisaoFluxoContasParaDesconsiderar;
            if (row == null)
            {
               // If the grid has no list yet, a fresh empty list is used for the new row.
               var lista = (List<VisaoFluxoContasParaDesconsiderar>)viewContasParaDesconsiderar.DataSource ??
                           new List<VisaoFluxoContasParaDesconsiderar>();
               lista.Add(new VisaoFluxoContasParaDesconsiderar()
               {
                  ContaContabil = contaContabilArg.ObjetoSelecionado.Codigo,
                  ContaContabilNome = contaContabilArg.ObjetoSelecionado.Nome,
               });

               viewContasParaDesconsiderar.RefreshData();
               // The new row was appended last, so focus moves to the final index.
               viewContasParaDesconsiderar.FocusedRowHandle = lista.Count - 1;
               return;
            }

            // Code and name are both overwritten, so the two columns always describe the same
            // account whichever column opened the lookup.
            row.ContaContabil = contaContabilArg.ObjetoSelecionado.Codigo;
            row.ContaContabilNome = contaContabilArg.ObjetoSelecionado.Nome;
            viewContasParaDesconsiderar.RefreshData();
         }
         catch (Exception e)
         {
            ShowMessageError(e, false);
         }
      }


   }
}
