/*
 * Sets up and handles the editable grids of the cash-flow view form for cash accounts, branches,
 * users, categories and groupings. Each Formatar method declares a grid's editable columns and
 * attaches pick lists from resolved lookup services to its code and name columns. It also wires
 * the cell-change handlers, a delete menu, an export menu and checkbox multi-selection. "Before"
 * pick-list callbacks narrow the lookup with conditions, and "after" callbacks copy the chosen
 * record into the focused row or append a row. Grouping rows keep a background color as an ARGB
 * integer, which the color editor writes and the custom-draw handler paints back.
 */
using System;
using System.Collections.Generic;
using FluentValidation;
using FluentValidation.Results;
using MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Dominio.Sbo.Usuarios;
using MeldeVel.UI.Comum.ListaDeSelecao;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Filiais;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Sbo;
using Obberel.DI;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.AnalisesFinanceiras.VisaosFluxo
{
  public partial class FormVisaoDeFluxo : Form
  {
    /// <summary>
    /// Runs when a category cell changes. If the row handle already maps to a
    /// VisaoFluxoCategoriaFinanceira, nothing is done. Otherwise, for example for a value typed in
    /// the new-item row, a new category is appended to the list behind grdCategoria and the typed
    /// value is copied onto it.
    /// </summary>
    private void viewCategoria_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
      try
      {
        if (viewCategoria.GetRow(e.RowHandle) is VisaoFluxoCategoriaFinanceira categoria)
        {
          return;
        }

        // The value is read from the grid's active editor rather than from e.Value. With no
        // editor, the new item is still added but keeps its default values.
        var editor = (sender as DevExpress.XtraGrid.Views.Grid.GridView)?.ActiveEditor;
        var novo = new VisaoFluxoCategoriaFinanceira();

        // The cast requires grdCategoria to be bound to a List of this type; any other data source
        // throws, and the catch reports it.
        var lista = (List<VisaoFluxoCategoriaFinanceira>)grdCategoria.DataSource;
        lista.Add(novo);
        // Reflection matches the edited column's FieldName to a property name, so columns must be
        // named after the model's properties.
        var propriedade = novo.GetType().GetProperty(e.Column.FieldName);
        if (propriedade == null)
        {
          return;
        }

        if (editor?.EditValue != null)
        {
          propriedade.SetPropertyValue(novo, editor.EditValue);
        }

        viewCategoria.RefreshData();
        // Focus moves to the appended item, which is the last index of the list: with three items
        // before the edit, the list has four and focus goes to handle 3.
        viewCategoria.FocusedRowHandle = lista.Count - 1;
      }
      catch (Exception exception)
      {
        // Errors are shown to the user rather than rethrown, so a failed edit leaves the form
        // open.
        ShowMessageError(exception);
      }
    }

    private void FormatarGridContasCaixa()
    {
      // Both columns are editable, so a value can be typed or picked from the lookups attached
      // below.
      viewContaCaixa.DefinirColunasCom<VisaoFluxoContaCaixa>()
                    .IncluirCampo(u => u.ContaContabil, "Conta")
                    .PermitirEdicao()
                    .IncluirCampo(u => u.ContaContabilNome, "Nome da Conta")
                    .PermitirEdicao();

      var acessoContaContabil = this.Resolve<ITodasListaDeSelecao<ContaContabilDoSap>>();

      // Column keys are the property names given to IncluirCampo, so renaming a property requires
      // changing these strings.
      var colunaCodigo = viewContaCaixa.Columns["ContaContabil"];

      var parametroCodigo = new ListaDeSelecaoParametroSboContaContabil("Codigo");
      // The code and name columns share the same before and after callbacks, so selecting by
      // either one fills both fields of the row.
      colunaCodigo.CriarListaDeSelecaoPara(viewContaCaixa, this, acessoContaContabil, parametroCodigo, antesDeSelecionar: AntesDeSelecionarUmaContaCaixa, aposSelecionar: AposSelecionarUmaContaCaixa);

      var colunaNome = viewContaCaixa.Columns["ContaContabilNome"];

      var parametroNome = new ListaDeSelecaoParametroSboContaContabil("Nome");
      colunaNome.CriarListaDeSelecaoPara(viewContaCaixa, this, acessoContaContabil, parametroNome, antesDeSelecionar: AntesDeSelecionarUmaContaCaixa, aposSelecionar: AposSelecionarUmaContaCaixa);

      // Unlike the branch and user grids, no row-creating handler is attached here; rows are
      // appended by AposSelecionarUmaContaCaixa instead.
      viewContaCaixa.CellValueChanged += AposAlterarContaCaixa;

      viewContaCaixa.IncluirMenuDeExclusao(AlterarFormularioParaAtualizacao);
      viewContaCaixa.CreateMenuExport();
      viewContaCaixa.MultiSelecaoComCheckoBox();
    }

    /// <summary>
    /// Limits the lookup to accounts whose RelevanteNoFluxoDeCaixa equals "Y". The condition is
    /// appended to the argument's existing list, so conditions already present are kept.
    /// </summary>
    private void AntesDeSelecionarUmaContaCaixa(object arg1, ListaDeSelecaoEventArg<ContaContabilDoSap> contaContabilArg)
    {
      try
      {
        if (contaContabilArg == null)
        {
          return;
        }

        var condicao = new CondicaoListaDeSelecao
        {
          Operacao = CondicaoOperacaoEnum.Igual,
          Propriedade = nameof(ContaContabilDoSap.RelevanteNoFluxoDeCaixa),
          ValorDaPropriedade = "Y",
        };
        contaContabilArg.CondicaoLista.Add(condicao);
      }
      catch (Exception priV)
      {
        ShowMessageError(priV);
      }
    }

    /// <summary>
    /// Writes the chosen account's code and name into the focused cash-account row. When no such
    /// row is focused, a row with those values is appended to the view's list instead.
    /// </summary>
    private void AposSelecionarUmaContaCaixa(object sender, ListaDeSelecaoEventArg<ContaContabilDoSap> contaContabilArg)
    {
      try
      {
        if (contaContabilArg.ObjetoSelecionado == null)
        {
          return;
        }

        if (viewContaCaixa.GetFocusedRow() is not VisaoFluxoContaCaixa contaCaixaBanco)
        {
          var novaConta = (List<VisaoFluxoContaCaixa>)viewContaCaixa.DataSource ?? new List<VisaoFluxoContaCaixa>();
          novaConta.Add(new VisaoFluxoContaCaixa
          {
            ContaContabil = contaContabilArg.ObjetoSelecionado.Codigo,
            ContaContabilNome = contaContabilArg.ObjetoSelecionado.Nome
          });
          viewContaCaixa.RefreshData();
          // The appended row is the last one, so focus goes to Count - 1: a list that grows from
          // two items to three focuses handle 2.
          viewContaCaixa.FocusedRowHandle = novaConta.Count - 1;

          return;
        }

        contaCaixaBanco.ContaContabil = contaContabilArg.ObjetoSelecionado.Codigo;
        contaCaixaBanco.ContaContabilNome = contaContabilArg.ObjetoSelecionado.Nome;
        viewContaCaixa.RefreshData();
      }
      catch (Exception priV)
      {
        ShowMessageError(priV);
      }
    }

    private void FormatarGridFiliais()
    {
      viewFilial.DefinirColunasCom<VisaoFluxoFilial>()
                .IncluirCampo(u => u.FilialId, "Codigo")
                .PermitirEdicao()
                .IncluirCampo(u => u.FilialNome, "Nome da Filial")
                .PermitirEdicao();

      var acessoFilial = this.Resolve<ITodasListaDeSelecao<Filial>>();

      var colunaCodigo = viewFilial.Columns["FilialId"];

      var parametroCodigo = new ListaDeSelecaoParametroFiliais("Codigo");
      // The code column searches with the "Codigo" parameter and the name column with
      // "NomeDaFilial", but both lead to AposSelecionarUmaFilial.
      colunaCodigo.CriarListaDeSelecaoPara(viewFilial, this, acessoFilial, parametroCodigo, antesDeSelecionar: AntesSelecionarUmaFilial, aposSelecionar: AposSelecionarUmaFilial);

      var colunaNome = viewFilial.Columns["FilialNome"];

      var parametroNome = new ListaDeSelecaoParametroFiliais("NomeDaFilial");
      colunaNome.CriarListaDeSelecaoPara(viewFilial, this, acessoFilial, parametroNome, antesDeSelecionar: AntesSelecionarUmaFilial, aposSelecionar: AposSelecionarUmaFilial);

      // Handlers run in subscription order, so viewFilial_CellValueChanged creates the row before
      // AposAlterarFilial sees the same change.
      viewFilial.CellValueChanged += viewFilial_CellValueChanged;
      viewFilial.CellValueChanged += AposAlterarFilial;


      viewFilial.IncluirMenuDeExclusao(AlterarFormularioParaAtualizacao);
      viewFilial.CreateMenuExport();
      viewFilial.MultiSelecaoComCheckoBox();
    }

    /// <summary>
    /// Replaces the whole condition list, so the lookup offers only branches whose Desabilitada
    /// value equals the Nao value of SimNaoEnum. Any conditions set earlier on the argument are
    /// dropped.
    /// </summary>
    private void AntesSelecionarUmaFilial(object arg1, ListaDeSelecaoEventArg<Filial> filialArg)
    {
      try
      {
        if (filialArg == null)
        {
          return;
        }

        var condicoes = new List<CondicaoListaDeSelecao>
        {
          new()
          {
            Operacao = CondicaoOperacaoEnum.Igual,
            Propriedade = nameof(Filial.Desabilitada),
            ValorDaPropriedade = SimNaoClasse.ParaSimNaoString(SimNaoEnum.Nao),
          },
        };

        filialArg.CondicaoLista = condicoes;
      }
      catch (Exception priV)
      {
        ShowMessageError(priV);
      }
    }

    /// <summary>
    /// Unlike the cash-account callback, this one does nothing when no branch row is focused. The
    /// name field receives the selected branch's NomeDaEmpresa.
    /// </summary>
    private void AposSelecionarUmaFilial(object sender, ListaDeSelecaoEventArg<Filial> filialArg)
    {
      try
      {
        if (filialArg.ObjetoSelecionado == null)
        {
          return;
        }

        if (viewFilial.GetFocusedRow() is not VisaoFluxoFilial visaoFluxoFilial)
        {
          return;
        }

        visaoFluxoFilial.FilialId = filialArg.ObjetoSelecionado.Codigo;
        visaoFluxoFilial.FilialNome = filialArg.ObjetoSelecionado.NomeDaEmpresa;
        viewFilial.RefreshData();
      }
      catch (Exception priV)
      {
        ShowMessageError(priV);
      }
    }

    /// <summary>
    /// Applies the same new-row logic as the category handler to grdFilial's List of
    /// VisaoFluxoFilial.
    /// </summary>
    private void viewFilial_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
      try
      {
        if (viewFilial.GetRow(e.RowHandle) is VisaoFluxoFilial filial)
        {
          return;
        }

        var editor = (sender as DevExpress.XtraGrid.Views.Grid.GridView)?.ActiveEditor;
        var novo = new VisaoFluxoFilial();

        var lista = (List<VisaoFluxoFilial>)grdFilial.DataSource;
        lista.Add(novo);
        var propriedade = novo.GetType().GetProperty(e.Column.FieldName);
        if (propriedade == null)
        {
          return;
        }

        if (editor?.EditValue != null)
        {
          propriedade.SetPropertyValue(novo, editor.EditValue);
        }

        viewFilial.RefreshData();
        viewFilial.FocusedRowHandle = lista.Count - 1;
      }
      catch (Exception exception)
      {
        ShowMessageError(exception);
      }
    }


    /// <summary>
    /// Stores the color picked in a ColorEdit as an ARGB integer in the focused grouping's
    /// CorDoFundo, redraws only that row, then calls AtualizaFormParaUpdate. Nothing is stored when
    /// no grouping is focused or the sender is not a ColorEdit.
    /// </summary>
    private void ComboEditOnColorChanged(object sender, EventArgs e)
    {
      try
      {
        var row = viewAgrupamento.GetFocusedRow() as VisaoFluxoAgrupamento;
        if (row == null)
        {
          return;
        }

        var comboEdit = sender as DevExpress.XtraEditors.ColorEdit;
        if (comboEdit?.Color is not System.Drawing.Color color)
        {
          return;
        }

        // ToArgb packs alpha, red, green and blue into one int; opaque red becomes -65536
        // (0xFFFF0000).
        row.CorDoFundo = color.ToArgb();
        viewAgrupamento.RefreshRow(viewAgrupamento.FocusedRowHandle);
        AtualizaFormParaUpdate();
      }
      catch (Exception exception)
      {
        ShowMessageError(exception);
      }
    }

    /// <summary>
    /// Paints each grouping cell with the color stored on its row.
    /// </summary>
    private void ViewAgrupamentoOnCustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
    {
      try
      {
        // Skips handles that do not map to a data row, such as group rows.
        if (!viewAgrupamento.IsValidRowHandle(e.RowHandle))
        {
          return;
        }

        var row = viewAgrupamento.GetRow(e.RowHandle) as VisaoFluxoAgrupamento;
        if (row == null)
        {
          return;
        }

        // FromArgb reverses ToArgb. A CorDoFundo of zero yields alpha 0, which is a fully
        // transparent background.
        var color = System.Drawing.Color.FromArgb(row.CorDoFundo);
        e.Appearance.BackColor = color;
      }
      catch (Exception exception)
      {
        ShowMessageError(exception);
      }
    }

    /// <summary>
    /// Uses the same new-row logic as the category handler, and also sets the new grouping's Ordem
    /// to its index in the list.
    /// </summary>
    private void viewAgrupamento_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
      try
      {
        if (viewAgrupamento.GetRow(e.RowHandle) is VisaoFluxoAgrupamento category)
        {
          return;
        }

        var editor = (sender as DevExpress.XtraGrid.Views.Grid.GridView)?.ActiveEditor;
        var novo = new VisaoFluxoAgrupamento();

        var lista = (List<VisaoFluxoAgrupamento>)grdAgrupamento.DataSource;
        lista.Add(novo);
        // The item has already been added, so Count is at least one and Ordem equals the new
        // index: with two existing groupings, Count becomes 3 and Ordem becomes 2.
        novo.Ordem = lista.Count > 0 ? lista.Count - 1 : 0;
        var propriedade = novo.GetType().GetProperty(e.Column.FieldName);
        if (propriedade == null)
        {
          return;
        }

        if (editor?.EditValue != null)
        {
          propriedade.SetPropertyValue(novo, editor.EditValue);
        }

        viewAgrupamento.RefreshData();
        viewAgrupamento.FocusedRowHandle = lista.Count - 1;
      }
      catch (Exception exception)
      {
        ShowMessageError(exception);
      }
    }

    /// <summary>
    /// The user grid has a single editable column, which holds the user code.
    /// </summary>
    private void FormatarGridUsuario()
    {
      viewUsuario.DefinirColunasCom<VisaoFluxoUsuario>()
                 .IncluirCampo(u => u.Usuario, "Usuário")
                 .PermitirEdicao();

      var acessoUsuario = this.Resolve<ITodasListaDeSelecao<UsuarioSbo>>();

      var colunaNome = viewUsuario.Columns["Usuario"];

      var parametroNome = new ListaDeSelecaoParametroUsuariosSbo("UsuarioCodigo");
      // No before-selection callback is passed, so this grid adds no filter to the user lookup.
      colunaNome.CriarListaDeSelecaoPara(viewUsuario, this, acessoUsuario, parametroNome, null, AposSelecionarUsuario);

      // viewUsuario_CellValueChanged is subscribed first, so it runs before AposAlterarUsuario for
      // each change.
      viewUsuario.CellValueChanged += viewUsuario_CellValueChanged;
      viewUsuario.CellValueChanged += AposAlterarUsuario;


      viewUsuario.IncluirMenuDeExclusao(AlterarFormularioParaAtualizacao);
      viewUsuario.CreateMenuExport();
      viewUsuario.MultiSelecaoComCheckoBox();
    }

    /// <summary>
    /// Applies the same new-row logic as the category handler to grdUsuario's List of
    /// VisaoFluxoUsuario.
    /// </summary>
    private void viewUsuario_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
      try
      {
        if (viewUsuario.GetRow(e.RowHandle) is VisaoFluxoUsuario categoria)
        {
          return;
        }

        var editor = (sender as DevExpress.XtraGrid.Views.Grid.GridView)?.ActiveEditor;
        var novo = new VisaoFluxoUsuario();

        var lista = (List<VisaoFluxoUsuario>)grdUsuario.DataSource;
        lista.Add(novo);
        var propriedade = novo.GetType().GetProperty(e.Column.FieldName);
        if (propriedade == null)
        {
          return;
        }

        if (editor?.EditValue != null)
        {
          propriedade.SetPropertyValue(novo, editor.EditValue);
        }

        viewUsuario.RefreshData();
        viewUsuario.FocusedRowHandle = lista.Count - 1;
      }
      catch (Exception exception)
      {
        ShowMessageError(exception);
      }
    }

    /// <summary>
    /// Copies only the selected user's UsuarioCodigo into the focused row. When no
    /// VisaoFluxoUsuario row is focused, the selection is ignored.
    /// </summary>
    private void AposSelecionarUsuario(object sender, ListaDeSelecaoEventArg<UsuarioSbo> sboContaContabilArg)
    {
      try
      {
        if (sboContaContabilArg.ObjetoSelecionado == null)
        {
          return;
        }

        if (viewUsuario.GetFocusedRow() is not VisaoFluxoUsuario visaoUsuario)
        {
          return;
        }

        visaoUsuario.Usuario = sboContaContabilArg.ObjetoSelecionado.UsuarioCodigo;
        viewUsuario.RefreshData();
      }
      catch (Exception exception)
      {
        ShowMessageError(exception);
      }
    }
  }
}
