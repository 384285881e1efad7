/*
 * Sets up the statement configuration form's category grid and its per-category account grid, and
 * handles what happens after a user picks from their lookups. Column definitions are built from
 * entity properties, and lookups are then attached by looking those columns up by field name, so
 * columns must exist before lookups are wired. Cost-center lookups for the five dimension columns
 * share one list and one parameter, and a pre-selection hook narrows each to the dimension
 * matching the column. Accepting the history dialog or deleting an account row sets the form into
 * update mode via AtualizarModoParaUpdate.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.Dominio.Sbo.CodigosTransacao;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Dominio.Sbo.Projetos;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;   
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Sbo;
using Ninject;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GridColumn = DevExpress.XtraGrid.Columns.GridColumn;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ConciliacaoBancaria.Configuracoes;

public partial class ExtratoConfiguracaoForm : Obberel.UI.Form
{
    /// <summary>
    /// Opens the history dialog for the focused category, handing it the form's full history
    /// collection so the dialog can show and change entries for that category.
    /// </summary>
    private void ExibirContasHistoricoSetaLaranja()
    {
        // The as cast yields null when no category row is focused, and that null is passed to the
        // dialog unchanged.
        var configuracaoCategoria = viewDeCategorias.GetFocusedRow() as ExtratoConfiguracaoCategoria;
        var formulario = new HistoricoContasContabeisForm(_todosOsExtratoConfiguracaoHistoricoContaContabil, configuracaoCategoria);
        var resposta = formulario.ShowDialog(this);
        // Only an OK result changes form state; cancelling leaves the current category, the edited
        // flag and the mode as they were.
        if (resposta == DialogResult.OK)
        {
            // The current category is recorded and the configuration flagged as edited before
            // switching to update mode, so a later save has both.
            _configuracaoCategoriaDeExtratoCorrente = configuracaoCategoria;
            _configuracaoDeExtratoCorrente.FoiEditado = true;
            AtualizarModoParaUpdate();
        }
    }

    /// <summary>
    /// Defines the category grid columns, wires its edit, focus and export handlers, then attaches
    /// the lookups, which need the columns to exist first.
    /// </summary>
    private void FormataGridCategorias()
    {
        // Each lambda names a property whose name becomes the column's field name;
        // CriarListaDeSelecaoParaCategoria and ObterCodigoDimensao look columns up by those same
        // names, so renaming a property here breaks the lookups.
        viewDeCategorias.DefinirColunasCom<ExtratoConfiguracaoCategoria>()
            .IncluirCampo(c => c.CategoriaCodigo, "Categoria", true)
            .IncluirCampo(c => c.CategoriaDescricao, "Descrição", true)
            .IncluirCampo(c => c.ContaContabil, "Conta Contábil", true)
            .IncluirCampo(c => c.ContaContabilDescricao, "Nome da Conta Contábil", true)
            .IncluirCampo(c => c.ContaTransitoria, "Conta Transitória", true)
            .IncluirCampo(c => c.ContaTransitoriaDescricao, "Nome da Conta Transitória", true)
            .IncluirCampo(c => c.CodigoTransacao, "Código de Transação", true)
            .IncluirCampo(c => c.Projeto, "Projeto", true)
            .IncluirCampo(c => c.Dimensao1, "Dimensão 1", true)
            .IncluirCampo(c => c.Dimensao2, "Dimensão 2", true)
            .IncluirCampo(c => c.Dimensao3, "Dimensão 3", true)
            .IncluirCampo(c => c.Dimensao4, "Dimensão 4", true)
            .IncluirCampo(c => c.Dimensao5, "Dimensão 5", true);

        viewDeCategorias.CreateMenuExport();
        viewDeCategorias.FocusedRowChanged += ViewDeCategoria_FocusedRowChanged;

        // Relies on the columns defined above already being present in viewDeCategorias.Columns.
        CriarListaDeSelecaoParaCategoria();
    }

    private void FormataGridContasDaCategoria()
    {
        // Every account column is made editable, and both bank columns (agency and account) link
        // through the orange arrow to the house bank account object.
        viewDeContas.DefinirColunasCom<ExtratoConfiguracaoCategoriaConta>()
            .IncluirCampo(c => c.Agencia, "Agência", false)
            .PermitirEdicao()
            .ComSetaLaranja(BoLinkedObject.lf_HouseBankAccount)
            .IncluirCampo(c => c.ContaBancaria, "Conta Bancária", false)
            .PermitirEdicao()
            .ComSetaLaranja(BoLinkedObject.lf_HouseBankAccount)
            .IncluirCampo(c => c.ContaContabil, "Conta Contábil Contrapartida", false)
            .PermitirEdicao()
            .IncluirCampo(c => c.ContaTransitoria, "Conta Transitória Contrapartida", false)
            .PermitirEdicao()
            .IncluirCampo(c => c.Projeto, "Projeto", false)
            .PermitirEdicao()
            .IncluirCampo(c => c.Dimensao1, "Dimensão 1", false)
            .PermitirEdicao()
            .IncluirCampo(c => c.Dimensao2, "Dimensão 2", false)
            .PermitirEdicao()
            .IncluirCampo(c => c.Dimensao3, "Dimensão 3", false)
            .PermitirEdicao()
            .IncluirCampo(c => c.Dimensao4, "Dimensão 4", false)
            .PermitirEdicao()
            .IncluirCampo(c => c.Dimensao5, "Dimensão 5", false)
            .PermitirEdicao();

        viewDeContas.CreateMenuExport();

        viewDeContas.CellValueChanged += ViewDeContas_CellValueChanged;

        // Deleting a row from the context menu switches the form into update mode so the removal
        // is saved.
        viewDeContas.IncluirMenuDeExclusao(
            (s, e) => AtualizarModoParaUpdate());

        viewDeContas.InitNewRow += ViewDeContas_InitNewRow;

        // Runs last, after the account columns exist.
        CriarListaDeSelecaoESetaLaranjaParaCategoriaConta();
    }

    private void CriarListaDeSelecaoParaCategoria()
    {
        var listaSboContaContabilParaListaDeSelecao = this.Resolve<ITodasListaDeSelecao<ContaContabilDoSap>>();
        // The same account list backs both the code and the name columns; these two parameters
        // choose which field each column searches by.
        var codigo = new ListaDeSelecaoParametroSboContaContabil("Codigo");
        var nome = new ListaDeSelecaoParametroSboContaContabil("Nome");

        var colunaContaContabilCodigo = viewDeCategorias.Columns["ContaContabil"];
        // Code and name columns share AposSelecionarContaContabil, so picking an account from
        // either column fills the same row.
        colunaContaContabilCodigo.CriarListaDeSelecaoPara(viewDeCategorias, this, listaSboContaContabilParaListaDeSelecao, codigo, aposSelecionar: AposSelecionarContaContabil);
        // Only the code column gets the orange arrow to the G/L account object; the name column
        // has a lookup but no link.
        colunaContaContabilCodigo.ComoSetaLaranja(BoLinkedObject.lf_GLAccounts);

        var colunaContaContabilNome = viewDeCategorias.Columns["ContaContabilDescricao"];
        colunaContaContabilNome.CriarListaDeSelecaoPara(viewDeCategorias, this, listaSboContaContabilParaListaDeSelecao, nome, aposSelecionar: AposSelecionarContaContabil);

        var listaSboProjetoParaListaDeSelecao = this.Resolve<ITodasListaDeSelecao<SboProjeto>>();
        var codigoProjeto = new ListaDeSelecaoParametroSboProjeto("PrjCode");

        var colunaProjeto = viewDeCategorias.Columns["Projeto"];
        colunaProjeto.CriarListaDeSelecaoPara(viewDeCategorias, this, listaSboProjetoParaListaDeSelecao, codigoProjeto, aposSelecionar: AposSelecionarProjetoParaCategoria);
        colunaProjeto.ComoSetaLaranja(BoLinkedObject.lf_ProjectCodes);

        var listaSboCentroDeCustoParaListaDeSelecao = this.Resolve<ITodasListaDeSelecao<SboCentroDeCusto>>();
        // One parameter and one list serve all five dimension columns;
        // AntesDeSelecionarCentroDeCusto is what restricts each column to its own dimension.
        var codigoCentroDeCusto = new ListaDeSelecaoParametroSboCentroDeCusto("Codigo");
        var colunaDimensao1 = viewDeCategorias.Columns["Dimensao1"];
        colunaDimensao1.CriarListaDeSelecaoPara(viewDeCategorias, this, listaSboCentroDeCustoParaListaDeSelecao, codigoCentroDeCusto, AntesDeSelecionarCentroDeCusto, AposSelecionarCCustoCategoriaDimensao1);

        var colunaDimensao2 = viewDeCategorias.Columns["Dimensao2"];
        colunaDimensao2.CriarListaDeSelecaoPara(viewDeCategorias, this, listaSboCentroDeCustoParaListaDeSelecao, codigoCentroDeCusto, AntesDeSelecionarCentroDeCusto, AposSelecionarCCustoCategoriaDimensao2);

        var colunaDimensao3 = viewDeCategorias.Columns["Dimensao3"];
        colunaDimensao3.CriarListaDeSelecaoPara(viewDeCategorias, this, listaSboCentroDeCustoParaListaDeSelecao, codigoCentroDeCusto, AntesDeSelecionarCentroDeCusto, AposSelecionarCCustoCategoriaDimensao3);

        var colunaDimensao4 = viewDeCategorias.Columns["Dimensao4"];
        colunaDimensao4.CriarListaDeSelecaoPara(viewDeCategorias, this, listaSboCentroDeCustoParaListaDeSelecao, codigoCentroDeCusto, AntesDeSelecionarCentroDeCusto, AposSelecionarCCustoCategoriaDimensao4);

        var colunaDimensao5 = viewDeCategorias.Columns["Dimensao5"];
        colunaDimensao5.CriarListaDeSelecaoPara(viewDeCategorias, this, listaSboCentroDeCustoParaListaDeSelecao, codigoCentroDeCusto, AntesDeSelecionarCentroDeCusto, AposSelecionarCCustoCategoriaDimensao5);

        // The transitory account columns reuse the account list and the codigo/nome parameters
        // from above, differing only in the post-selection handler.
        var colunaContaTransitoriaCodigo = viewDeCategorias.Columns["ContaTransitoria"];
        colunaContaTransitoriaCodigo.CriarListaDeSelecaoPara(viewDeCategorias, this, listaSboContaContabilParaListaDeSelecao, codigo, aposSelecionar: AposSelecionarContaTransitoria);
        colunaContaTransitoriaCodigo.ComoSetaLaranja(BoLinkedObject.lf_GLAccounts);

        var colunaContaTransitoriaNome = viewDeCategorias.Columns["ContaTransitoriaDescricao"];
        colunaContaTransitoriaNome.CriarListaDeSelecaoPara(viewDeCategorias, this, listaSboContaContabilParaListaDeSelecao, nome, aposSelecionar: AposSelecionarContaTransitoria);

        var listaSboCodigoTransacaoParaListaDeSelecao = this.Resolve<ITodasListaDeSelecao<CodigoTransacao>>();
        var codigoTransacao = new ListaDeSelecaoParametroCodigoTransacao("Codigo");

        var colunaCodigoTransacao = viewDeCategorias.Columns["CodigoTransacao"];
        colunaCodigoTransacao.CriarListaDeSelecaoPara(viewDeCategorias, this, listaSboCodigoTransacaoParaListaDeSelecao, codigoTransacao, aposSelecionar: AposSelecionarCategoriaCodigoTransacao);
    }
        
    /// <summary>
    /// Runs before a cost-center lookup opens and replaces its whole condition list with one
    /// filter, DimensaoId equal to the column's dimension id; any error is shown to the user
    /// instead of propagating.
    /// </summary>
    private void AntesDeSelecionarCentroDeCusto(object colunaArg, ListaDeSelecaoEventArg<SboCentroDeCusto> centroDeCustoArg)
    {
        try
        {
            var codigoDimensao = ObterCodigoDimensao(colunaArg);

            var condicao = new CondicaoListaDeSelecao()
            {
                Operacao = CondicaoOperacaoEnum.Igual,
                Propriedade = "DimensaoId",
                ValorDaPropriedade = codigoDimensao
            };

            centroDeCustoArg.CondicaoLista = new List<CondicaoListaDeSelecao>() { condicao };
        }
        catch (Exception ex)
        {
            ShowMessageError(ex, false);
        }
    }

    /// <summary>
    /// Maps a grid column to its configured dimension id, e.g. the Dimensao3 column returns
    /// DimensaoId3; any other field name falls back to DimensaoId1. A non-GridColumn argument makes
    /// the cast throw, which the caller catches.
    /// </summary>
    private int ObterCodigoDimensao(object coluna)
    {
        var coluna_ = (GridColumn)coluna;
        switch (coluna_.FieldName)
        {
            case nameof(ExtratoConfiguracaoCategoria.Dimensao1): return _servicoDeSboCentroDeCusto.DimensaoId1;
            case nameof(ExtratoConfiguracaoCategoria.Dimensao2): return _servicoDeSboCentroDeCusto.DimensaoId2;
            case nameof(ExtratoConfiguracaoCategoria.Dimensao3): return _servicoDeSboCentroDeCusto.DimensaoId3;
            case nameof(ExtratoConfiguracaoCategoria.Dimensao4): return _servicoDeSboCentroDeCusto.DimensaoId4;
            case nameof(ExtratoConfiguracaoCategoria.Dimensao5): return _servicoDeSboCentroDeCusto.DimensaoId5;
            default:
                return _servicoDeSboCentroDeCusto.DimensaoId1;
        }
    }

    /// <summary>
    /// Handles a pick in either transitory account column (code or name) by copying the chosen
    /// account's code and name into the focused category.
    /// </summary>
    private void AposSelecionarContaTransitoria(object arg1, ListaDeSelecaoEventArg<ContaContabilDoSap> sboContaContabilArg)
    {
        try
        {
            // No selected object means nothing to copy, so the row is left as is.
            if (sboContaContabilArg.ObjetoSelecionado is null)
                return;

            var categoria = viewDeCategorias.GetFocusedRow() as ExtratoConfiguracaoCategoria;
            if (categoria is null)
                return;

            categoria.ContaTransitoria = sboContaContabilArg.ObjetoSelecionado.Codigo;
            categoria.ContaTransitoriaDescricao = sboContaContabilArg.ObjetoSelecionado.Nome;

            // The values are set on the bound object directly, not through the grid, so
            // RefreshData is needed for the grid to show them.
            viewDeCategorias.RefreshData();
        }
        catch (Exception ex)
        {
            ShowMessageError(ex, false);
        }
    }
}
