/*
 * Backs the product, statement-type and point-of-sale grids of the card contract form, and fills
 * its combos. It also wires chart-of-account pickers to header edits and to grid columns, and
 * saves the contract. The shared state is _contratoSelecionado. The load buttons fill its lists
 * through services and then rebind the grids, and grid edits push the form into Update mode. Save
 * copies the header and the grid lists back into it. It then checks the permission for the current
 * mode and calls the service's Incluir or Atualizar. On success cmdOK closes the dialog with OK;
 * on any exception it stays open and shows the error.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.ConciliacaoDeCartao.Contratos.TaxaProdutos;
using MeldeVel.UI.ConciliacaoDeCartao.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.DI;
using Obberel.DI.B1;
using Obberel.DI.B1.ChartOfAccounts;
using Obberel.Framework;
using Obberel.UI;
using Obberel.UI.Helpers;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using DevExpress.XtraEditors.Controls;

namespace MeldeVel.UI.ConciliacaoDeCartao.Contratos
{
   public partial class ContratoDeCartaoForm : Form
   {
      private void RemoverColunaTaxaParcelamentoDaViewProdutosCasonecessario()
      {
         // Only a contract with a positive Codigo keeps the installment-rate column. For any other
         // contract the column is removed from the view, not just hidden, so later lookups of
         // "TaxasParcelamento" by name will not find it.
         if (_contratoSelecionado.Codigo > 0)
            return;
         ViewProdutos.Columns.Remove(ViewProdutos.Columns["TaxasParcelamento"]);
      }

      /// <summary>
      /// Opens the installment-rate dialog for the focused product only. It returns quietly when no
      /// row is focused or the focused row is not a ProdutoDoContrato.
      /// </summary>
      private void AposClicarTaxaParcelamento(object sender, ButtonPressedEventArgs e)
      {
         try
         {
            var produtosDoContratos = ViewProdutos.GetFocusedRow() as ProdutoDoContrato;
            if (produtosDoContratos == null) return;

            // The dialog is resolved with a named argument "produtoDoContratos" holding a
            // one-element list, so that name and type must match what TaxaParcelamentoForm
            // expects. The dialog result is not read here.
            var formulario = this.Resolve<TaxaParcelamentoForm>(new KeyValuePair<string, object>("produtoDoContratos", new List<ProdutoDoContrato> { produtosDoContratos }));
            formulario.ShowDialog(this);

         }
         catch (Exception ex)
         {
            ShowMessageError(ex);
         }
      }

      /// <summary>
      /// This handler and the five below it share one rule: in Add mode the form stays in Add, so
      /// Save still takes the Incluir path. In any other mode, any row or cell change switches to
      /// Update so that cmdOK calls Atualizar.
      /// </summary>
      private void ViewTipoDeExtrato_RowCountChanged(object sender, EventArgs e)
      {
         try
         {
            if (FormMode != BoFormMode.Add)
               UpdateFormMode(cmdOK, BoFormMode.Update);
         }
         catch (Exception ex)
         {
            ShowMessageError(ex);
         }
      }

      /// <summary>
      /// Wires a picker to each of the six account columns, paired with its description column. The
      /// description columns are then hidden, yet ChooseAcct_AfterTryGetRecord still writes the
      /// account name into them.
      /// </summary>
      private void ConfiguraChooseParaViewDeProdutosDoContrato()
      {
         CreateChooseChartOfAccountToGrid(ViewProdutos, ViewProdutos.Columns["ContaDeProvisao"], ViewProdutos.Columns["ContaDeProvisaoDescricao"]);
         CreateChooseChartOfAccountToGrid(ViewProdutos, ViewProdutos.Columns["ContaDoBanco"], ViewProdutos.Columns["ContaCorrenteDescricao"]);
         CreateChooseChartOfAccountToGrid(ViewProdutos, ViewProdutos.Columns["ContaDeComissao"], ViewProdutos.Columns["ContaDeComissaoDescricao"]);
         CreateChooseChartOfAccountToGrid(ViewProdutos, ViewProdutos.Columns["ContaDeAntecipacao"], ViewProdutos.Columns["ContaDeAntecipacaoDescricao"]);
         CreateChooseChartOfAccountToGrid(ViewProdutos, ViewProdutos.Columns["ContaDeCancelamento"], ViewProdutos.Columns["ContaDeCancelamentoDescricao"]);
         CreateChooseChartOfAccountToGrid(ViewProdutos, ViewProdutos.Columns["ContaDeCompensacao"], ViewProdutos.Columns["ContaDeCompensacaoDescricao"]);
         // These names must match the second column passed in each call above, or the wrong
         // columns stay visible.
         var colunas = new List<string> { "ContaDeProvisaoDescricao", "ContaCorrenteDescricao", "ContaDeComissaoDescricao", "ContaDeAntecipacaoDescricao", "ContaDeCancelamentoDescricao", "ContaDeCompensacaoDescricao" };
         ViewProdutos.SetVisible(colunas, false);
      }

      private void ViewPontoDeVenda_RowCountChanged(object sender, EventArgs e)
      {
         try
         {
            if (FormMode != BoFormMode.Add)
               UpdateFormMode(cmdOK, BoFormMode.Update);
         }
         catch (Exception ex)
         {
            ShowMessageError(ex);
         }
      }

      private void ViewProdutos_RowCountChanged(object sender, EventArgs e)
      {
         try
         {
            if (FormMode != BoFormMode.Add)
               UpdateFormMode(cmdOK, BoFormMode.Update);
         }
         catch (Exception ex)
         {
            ShowMessageError(ex);
         }
      }

      private void ViewPontoDeVenda_CellValueChanged(object sender, CellValueChangedEventArgs e)
      {
         try
         {
            if (FormMode != BoFormMode.Add)
               UpdateFormMode(cmdOK, BoFormMode.Update);
         }
         catch (Exception ex)
         {
            ShowMessageError(ex);
         }
      }

      private void ViewTipoDeExtrato_CellValueChanged(object sender, CellValueChangedEventArgs e)
      {
         try
         {
            if (FormMode != BoFormMode.Add)
               UpdateFormMode(cmdOK, BoFormMode.Update);
         }
         catch (Exception ex)
         {
            ShowMessageError(ex);
         }
      }

      private void ViewProdutos_CellValueChanged(object sender, CellValueChangedEventArgs e)
      {
         try
         {
            if (FormMode != BoFormMode.Add)
               UpdateFormMode(cmdOK, BoFormMode.Update);
         }
         catch (Exception ex)
         {
            ShowMessageError(ex);
         }
      }

      /// <summary>
      /// Combo items are key/value pairs: the key is the stored value and the value is the text
      /// shown.
      /// </summary>
      private void FormataComboOrigemContaContabilCartao()
      {
         var origemContaContabilCartao = _todasOrigemContaContabilCartao.ObterTodas();
         origemContaCombo.PreencherComboCom(origemContaContabilCartao, c => c.Key, c => c.Value);
      }

      private void FormataComboStatusDoContrato()
      {
         var status = _todosStatusDoContratoDeCartao.ObterTodos();
         statusCombo.PreencherComboCom(status, c => c.Key, c => c.Value);
      }

      private void FormataComboAdquirenteVan()
      {
         // Operators are sorted by their code converted to int, so the codes "2" and "10" appear
         // as 2 then 10, not in string order "10" then "2". Only operators of the current
         // consolidator are listed.
         var operadoras = _todasAsOperadorasDoConsolidador.ObterTodasPor(_consolidadorDeCartao.Codigo).OrderBy(x => MeldeVel.Infra.Tipos.Extensoes.ConvertExtentions.To<int>(x.Codigo)).ToList();
         operadoraCombo.PreencherComboCom(operadoras, c => c.Codigo, c => c.Codigo + " - " + c.Nome);
      }

      private void FormataComboFilialEMatriz()
      {
         // When multiple branches are off, both combos are disabled and left empty.
         var multipasFiliaisAtivado = _detalhesDaEmpresa.MultiplasFiliaisAtivada;

         filialCombo.Enabled = matrizCombo.Enabled = multipasFiliaisAtivado;

         if (!multipasFiliaisAtivado) return;

         filialCombo.PreencherComboCom(_filiais, c => c.Codigo, c => c.Codigo + " - " + c.NomeDaEmpresa);
         matrizCombo.PreencherComboCom(_filiais, c => c.Codigo, c => c.Codigo + " - " + c.NomeDaEmpresa);
      }
      /// <summary>
      /// Wires nine header code/name edit pairs to the account picker. Each pair gets its own query
      /// and helper.
      /// </summary>
      private void FormatChooseChartOfAccount()
      {
         CreateChooseChartOfAccount(contaProvisaoEdit, contaProvisaoNomeEdit);
         CreateChooseChartOfAccount(contaBancoEdit, contaBancoNomeEdit);
         CreateChooseChartOfAccount(contaComissaoEdit, contaComissaoNomeEdit);
         CreateChooseChartOfAccount(contaCancelamentoEdit, contaCancelamentoNomeEdit);
         CreateChooseChartOfAccount(contaAntecipacaoEdit, contaAntecipacaoNomeEdit);
         CreateChooseChartOfAccount(contaAjusteDebitoEdit, contaAjusteDebitoNomeEdit);
         CreateChooseChartOfAccount(contaAjusteCreditoEdit, contaAjusteCreditoNomeEdit);
         CreateChooseChartOfAccount(contaAluguelEdit, contaAluguelNomeEdit);
         CreateChooseChartOfAccount(contaCompensacaoEdit, contaCompensacaoNomeEdit);
      }
      /// <summary>
      /// The query lists only accounts whose Postable field is Yes. The code edit receives AcctCode
      /// and the name edit receives AcctName. Before each lookup, the company database is set by
      /// chooseAny_BeforeTryGetRecord.
      /// </summary>
      private void CreateChooseChartOfAccount(EditText pCode, EditTextButton pName)
      {
         var accounts = new ChartOfAccount(Program.GetCompanyDb());
         var query = new TableQuery(accounts, false) { Where = { new QueryParam(accounts.Collumns[ChartOfAccount.FieldsName.Postable], YesNoClass.ToYesNoString(eYesNo.Yes)) } };
         var chooseAcct = new ChooseFromListHelper(pCode, pName, query, ChartOfAccount.FieldsName.AcctCode, ChartOfAccount.FieldsName.AcctName, "Conta Contábil");
         chooseAcct.BeforeTryGetRecord += chooseAny_BeforeTryGetRecord;
         chooseAcct.VisbleColumns.Add(ChartOfAccount.FieldsName.AcctCode);
         chooseAcct.VisbleColumns.Add(ChartOfAccount.FieldsName.AcctName);
      }
      /// <summary>
      /// Grid version of the picker. It stores the view and both columns on the helper as attached
      /// properties, because every grid picker shares one AfterTryGetRecord handler, which needs
      /// them to know which cells to fill.
      /// </summary>
      private void CreateChooseChartOfAccountToGrid(GridView pView, GridColumn pCode, GridColumn pName)
      {
         var accounts = new ChartOfAccount(Program.GetCompanyDb());
         var query = new TableQuery(accounts, false) { Where = { new QueryParam(accounts.Collumns[ChartOfAccount.FieldsName.Postable], YesNoClass.ToYesNoString(eYesNo.Yes)) } };
         var chooseAcct = new ChooseFromListHelper(pCode, pName, query, ChartOfAccount.FieldsName.AcctCode, ChartOfAccount.FieldsName.AcctName, "Conta Contábil");
         chooseAcct.VisbleColumns.Add(ChartOfAccount.FieldsName.AcctCode);
         chooseAcct.VisbleColumns.Add(ChartOfAccount.FieldsName.AcctName);

         chooseAcct.BeforeTryGetRecord += chooseAny_BeforeTryGetRecord;
         chooseAcct.AfterTryGetRecord += ChooseAcct_AfterTryGetRecord;

         chooseAcct.SetAttachedProperty("View", pView);
         chooseAcct.SetAttachedProperty("ColunaId", pCode);
         chooseAcct.SetAttachedProperty("ColunaDesc", pName);
      }

      /// <summary>
      /// Handles a chosen account in any grid picker. It reads back the view and columns stored by
      /// CreateChooseChartOfAccountToGrid.
      /// </summary>
      private void ChooseAcct_AfterTryGetRecord(object sender, ChooseFromListEventArgs e)
      {
         if (!(sender is ChooseFromListHelper)) return;
         var view = (GridView)sender.GetAttachedProperty("View");
         var colunaId = (GridColumn)sender.GetAttachedProperty("ColunaId");
         var colunaDesc = (GridColumn)sender.GetAttachedProperty("ColunaDesc");

         var focus = view.GetRow(view.FocusedRowHandle);

         // With no row under the focused handle (for example an empty grid), a new row is added
         // first. FocusedRowHandle then points at that row, and the two writes below go into it.
         if (focus == null)
            view.AddNewRow();

         view.SetRowCellValue(view.FocusedRowHandle, colunaId, e.Record.Field<string>(ChartOfAccount.FieldsName.AcctCode));
         view.SetRowCellValue(view.FocusedRowHandle, colunaDesc, e.Record.Field<string>(ChartOfAccount.FieldsName.AcctName));
      }

      /// <summary>
      /// Runs before every lookup, header or grid. It points the query at the logged-in company's
      /// database.
      /// </summary>
      private void chooseAny_BeforeTryGetRecord(object sender, ChooseFromListEventArgs e)
      {
         try
         {
            var choose = (sender as ChooseFromListHelper);
            if (choose != null) choose.Query.DbName = _empresaLogada.CompanyDb;
         }
         catch (Exception ex)
         {
            // If setting the database fails, the lookup is cancelled and the error is shown
            // instead of being rethrown.
            e.Cancel = true;
            ShowMessageError(ex);
         }
      }

      /// <summary>
      /// Properties are copied from the screen before the permission check and the service call, so
      /// the service receives the current grid contents. Only Add and Update persist; in any other
      /// FormMode nothing is saved, and cmdOK still closes with OK.
      /// </summary>
      private void Save()
      {
         PreencherPropriedades(_contratoSelecionado);

         switch (FormMode)
         {
            case BoFormMode.Add:
               _permissao.TemPermisssao(Seguranca.ConciliacaoDeCartaoContratoAdd, TipoDePermissaoEnum.Basico, true);
               _servicoDeContratoDeCartaoDeCredito.Incluir(_contratoSelecionado);
               return;
            case BoFormMode.Update:
               _permissao.TemPermisssao(Seguranca.ConciliacaoDeCartaoContratoUpdate, TipoDePermissaoEnum.Basico, true);
               _servicoDeContratoDeCartaoDeCredito.Atualizar(_contratoSelecionado);
               return;
         }
      }

      /// <summary>
      /// The header fields go into _contratoSelecionado while the grid lists go into currentRow.
      /// Save passes the same object for both, so everything lands on one contract.
      /// </summary>
      private void PreencherPropriedades(ContratoDeCartaoDeCredito currentRow)
      {
         _contratoDeCartaoForm.PreencherPropriedades(_contratoSelecionado);

         // The cast throws if the grid is bound to anything other than this BindingList type. A
         // null DataSource (grid never bound) leaves the contract's existing list untouched.
         // ToList puts the rows into a new List.
         var produtos = (BindingList<ProdutoDoContrato>)ViewProdutos.DataSource;
         if (produtos != null) currentRow.Produtos = produtos.ToList();

         var TiposDeExtrato = (BindingList<Dominio.ConciliacaoDeCartao.ContratoDeCartao.TiposDeExtrato.TipoDeExtratoDoContrato>)ViewTipoDeExtrato.DataSource;
         if (TiposDeExtrato != null) currentRow.TiposDeExtrato = TiposDeExtrato.ToList();

         var pontosDeVenda = (BindingList<Dominio.ConciliacaoDeCartao.ContratoDeCartao.PontosDeVenda.PontosDeVendaDoContrato>)ViewPontoDeVenda.DataSource;
         if (pontosDeVenda != null) currentRow.PontosDeVenda = pontosDeVenda.ToList();
      }

      /// <summary>
      /// Save runs first, so any failure in it, including a permission error thrown inside, keeps
      /// the form open with the error shown. DialogResult is set only after success.
      /// </summary>
      private void cmdOK_Click(object sender, EventArgs e)
      {
         try
         {
            Save();
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
         }
         catch (Exception ex)
         {
            ShowMessageError(ex);
         }
      }

      private void cmdCancel_Click(object sender, EventArgs e)
      {
         try
         {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
         }
         catch (Exception ex)
         {
            ShowMessageError(ex);
         }
      }

      private void cmdCarregaProduto_Click(object sender, EventArgs e)
      {
         try
         {
            // The confirmation text promises that products already set up are kept; that merge is
            // left to the service call below.
            var confirm = this.ConfirmQuertion("Deseja carregar os produtos da operadora, Os produtos que já foram configuradas não serão substituidos.\nContinuar?");
            if (!confirm) return;

            var operadoraDeCartao = operadoraCombo.ObterSelecionadoGenerico<Dominio.ConciliacaoDeCartao.Operadoras.OperadoraDeCartao>();
            // A null operator code aborts with a message; the catch below shows it.
            if (operadoraDeCartao.Codigo == null) throw new Exception("Selecione a operadora!");
            // The service receives the whole contract, so the chosen operator code is set on it
            // before the call.
            _contratoSelecionado.OperadoraCodigo = operadoraDeCartao.Codigo;

            _servicoDeContratoDeCartaoDeCredito.CarregarProdutosDoLayoutParaOContrato(_contratoSelecionado);
            PreencherTelaDeProdutos(_contratoSelecionado);
         }
         catch (Exception ex)
         {
            ShowMessageError(ex);
         }
      }

      /// <summary>
      /// Begin/End calls are paired in finally so the grid resumes drawing even if binding throws.
      /// A null argument falls back to _contratoSelecionado.
      /// </summary>
      private void PreencherTelaDeProdutos(ContratoDeCartaoDeCredito currentRow)
      {
         try
         {
            ViewProdutos.BeginDataUpdate();
            ViewProdutos.BeginUpdate();

            if (currentRow == null) currentRow = _contratoSelecionado;

            // BindingList wraps the contract's list rather than copying it, so rows added or
            // removed in the grid change currentRow.Produtos directly. A null Produtos makes the
            // constructor throw.
            grdProdutos.DataSource = new BindingList<ProdutoDoContrato>(currentRow.Produtos);
            ViewProdutos.BestFitColumns();
         }
         finally
         {
            ViewProdutos.EndDataUpdate();
            ViewProdutos.EndUpdate();
         }
      }
      /// <summary>
      /// Same binding pattern as PreencherTelaDeProdutos, for the statement-type grid.
      /// </summary>
      private void PreencherTelaDeTipoDeExtrato(ContratoDeCartaoDeCredito currentRow)
      {
         try
         {
            ViewTipoDeExtrato.BeginDataUpdate();
            ViewTipoDeExtrato.BeginUpdate();

            if (currentRow == null) currentRow = _contratoSelecionado;

            grdTipoDeExtrato.DataSource = new BindingList<Dominio.ConciliacaoDeCartao.ContratoDeCartao.TiposDeExtrato.TipoDeExtratoDoContrato>(currentRow.TiposDeExtrato);
            ViewTipoDeExtrato.BestFitColumns();
         }
         finally
         {
            ViewTipoDeExtrato.EndDataUpdate();
            ViewTipoDeExtrato.EndUpdate();
         }
      }
      /// <summary>
      /// Same binding pattern as PreencherTelaDeProdutos, for the point-of-sale grid.
      /// </summary>
      private void PreencherTelaDePontoDeVenda(ContratoDeCartaoDeCredito currentRow)
      {
         try
         {
            ViewPontoDeVenda.BeginDataUpdate();
            ViewPontoDeVenda.BeginUpdate();

            if (currentRow == null) currentRow = _contratoSelecionado;

            grdPontoDeVenda.DataSource = new BindingList<Dominio.ConciliacaoDeCartao.ContratoDeCartao.PontosDeVenda.PontosDeVendaDoContrato>(currentRow.PontosDeVenda);
            ViewPontoDeVenda.BestFitColumns();
         }
         finally
         {
            ViewPontoDeVenda.EndDataUpdate();
            ViewPontoDeVenda.EndUpdate();
         }
      }

      /// <summary>
      /// Unlike the product load, this load replaces every statement type already on the contract
      /// with one built from the operator's layouts.
      /// </summary>
      private void cmdCarregaTipoExtrato_Click(object sender, EventArgs e)
      {
         try
         {
            var confirm = this.ConfirmQuertion("Deseja carregar os Tipos de Extrato da Operadora, Os Tipos de Extrato que já foram configurados serão substituidos.\nContinuar?");
            if (!confirm) return;

            var operadoraDeCartao = operadoraCombo.ObterSelecionadoGenerico<Dominio.ConciliacaoDeCartao.Operadoras.OperadoraDeCartao>();
            if (operadoraDeCartao.Codigo == null) throw new Exception("Selecione a aperadora!");
            // Convert.ToInt32(true) is 1. When the consolidator has TemLayout 1, layouts are
            // fetched by the operator's ConsolidadorCodigo; for any other value they are fetched
            // by the operator's own Codigo. For example, TemLayout 0 with operator code "5"
            // fetches the layouts of "5". In both cases they are ordered by CodigoDoLayout.
            var layouts = _consolidadorDeCartao.TemLayout == Convert.ToInt32(true)
               ? _servicoDeLayoutDeConciliacaoDeCartao.ObterLayoutsPorOperadora(operadoraDeCartao.ConsolidadorCodigo).OrderBy(x => x.CodigoDoLayout)
               : _servicoDeLayoutDeConciliacaoDeCartao.ObterLayoutsPorOperadora(operadoraDeCartao.Codigo).OrderBy(x => x.CodigoDoLayout);

            var tiposDeExtratoDoContrato = new List<Dominio.ConciliacaoDeCartao.ContratoDeCartao.TiposDeExtrato.TipoDeExtratoDoContrato>();

            foreach (var layout in layouts)
            {
               // Each layout becomes one statement type with the same code, description and
               // reconciliation type, always created as Ativo.
               tiposDeExtratoDoContrato.Add(new Dominio.ConciliacaoDeCartao.ContratoDeCartao.TiposDeExtrato.TipoDeExtratoDoContrato { Codigo = layout.CodigoDoLayout, Descricao = layout.DescricaoDoLayout, TipoEnum = layout.TipoDeConciliacao, StatusEnum = StatusDoContratoEnum.Ativo });
            }

            // The new list replaces the old one on the contract before the grid is rebound to it.
            _contratoSelecionado.TiposDeExtrato = tiposDeExtratoDoContrato;
            PreencherTelaDeTipoDeExtrato(_contratoSelecionado);
         }
         catch (Exception ex)
         {
            ShowMessageError(ex);
         }
      }

      /// <summary>
      /// Focus is set on Shown, after the form is visible, to put the cursor in the contract
      /// number.
      /// </summary>
      private void ContratoDeCartaoForm_Shown(object sender, EventArgs e) { numeroDoContratoEdit.Focus(); }
   }
}
