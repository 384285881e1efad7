/*
 * Sets up the three grid views of the card contract form: contract products, statement types and
 * points of sale. Each view gets its columns from a fluent chain that binds a domain type's
 * properties to captioned columns. The chain can also make a column editable, add a
 * chart-of-accounts lookup arrow, set a two-decimal format or turn it into a code/description
 * combo. After its columns exist, each view gets menus and handlers for cell edits and row-count
 * changes. `_cartoesDeCredito`, `_metodoDePagamento` and the two status/type sources must be
 * populated before `FormataGrids` runs, because their contents are read here.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.PontosDeVenda;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.TiposDeExtrato;
using MeldeVel.Dominio.Sbo.CartoesDeCredito;
using MeldeVel.UI.Pagamentos.Extensoes;

using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ConciliacaoDeCartao.Contratos;

public partial class ContratoDeCartaoForm : Form
{
    /// <summary>
    /// Defines columns first and then adjusts, hides or wires them, since those later steps look up
    /// columns the chains have just created.
    /// </summary>
    private void FormataGrids()
    {
        // In this chain each indented call applies to the field included just above it.
        // Account-code fields get an orange arrow linked to the chart of accounts, paired with a
        // separate description field.
        ViewProdutos
            .DefinirColunasCom<ProdutoDoContrato>()
            .IncluirCampo(c => c.Codigo, "Código")
                .PermitirEdicao()
            .IncluirCampo(c => c.Descricao, "Descrição")
                .PermitirEdicao()
            .IncluirCampo(c => c.ContaDeProvisao, "Conta de Provisão")
                .PermitirEdicao()
                .ComSetaLaranja(BoLinkedObject.ChartOfAccounts)
            .IncluirCampo(c => c.ContaDeProvisaoDescricao, "Descrição da Conta de Provisão")
                .PermitirEdicao()

            .IncluirCampo(c => c.ContaDoBanco, "Conta do Banco")
                .PermitirEdicao()
                .ComSetaLaranja(BoLinkedObject.ChartOfAccounts)
            .IncluirCampo(c => c.ContaCorrenteDescricao, "Descrição da Conta do Banco")
                .PermitirEdicao()

            .IncluirCampo(c => c.ContaDeComissao, "Conta para Comissão")
                .PermitirEdicao()
                .ComSetaLaranja(BoLinkedObject.ChartOfAccounts)
            .IncluirCampo(c => c.ContaDeComissaoDescricao, "Descrição da Conta para Comissão")
                .PermitirEdicao()

            .IncluirCampo(c => c.ContaDeAntecipacao, "Conta de Antecipação")
                .PermitirEdicao()
                .ComSetaLaranja(BoLinkedObject.ChartOfAccounts)
            .IncluirCampo(c => c.ContaDeAntecipacaoDescricao, "Descrição da Conta de Antecipação")
                .PermitirEdicao()

            .IncluirCampo(c => c.ContaDeCancelamento, "Conta para Cancelamento")
                .PermitirEdicao()
                .ComSetaLaranja(BoLinkedObject.ChartOfAccounts)
            .IncluirCampo(c => c.ContaDeCancelamentoDescricao, "Descrição da Conta para Cancelamento")
                .PermitirEdicao()

            .IncluirCampo(c => c.PrazoDePagamentoEmDias, "Vencimento em Dias")
                .PermitirEdicao()
            .IncluirCampo(c => c.TaxaDeAdministracao, "Taxa de Admin. Rotativo")
                .PermitirEdicao()
                .ComoDecimal(2)
            .IncluirCampo(c => c.TaxaDeAdministracaoDoParcelado, "Taxa de Admin Parcelado")
                .PermitirEdicao()
                .ComoDecimal(2)
            .IncluirCampo(c => c.TaxaDeAntecipacao, "Taxa de Admin. Antecipação")
                .PermitirEdicao()
                .ComoDecimal(2)
            .IncluirCampo(c => c.TaxasParcelamento, "Taxa Parcelamento")
                .ComSetaLaranja(new ButtonPressedEventHandler(AposClicarTaxaParcelamento), false)
            .IncluirCampo(c => c.ContaDeCompensacao, "Conta de Compensação")
                .PermitirEdicao()
                .ComSetaLaranja(BoLinkedObject.ChartOfAccounts)
            .IncluirCampo(c => c.ContaDeCompensacaoDescricao, "Descrição da Conta de Compensação")
                .PermitirEdicao()
            .IncluirCampo(c => c.CartaoCreditoId, "Cartão")
                .PermitirEdicao()
                .ComoCombo<ProdutoDoContrato, SboCartaoDeCredito>(_cartoesDeCredito, c => c.Codigo, c => c.Descricao)
            .IncluirCampo(c => c.MetodoDePagamentoCartaoId, "Forma de Pagamento")
                .PermitirEdicao()
                .ComoCombo<ProdutoDoContrato, SboMetodoPagamentoCartao>(_metodoDePagamento, s => s.Codigo, s => s.Descricao)
            ;
        // Runs after the chain so the rate column it may remove already exists.
        RemoverColunaTaxaParcelamentoDaViewProdutosCasonecessario();
        ConfiguraChooseParaViewDeProdutosDoContrato();
        ViewProdutos.MultiSelecaoComCheckoBox();
        ViewProdutos.CreateMenuExport();
        ViewProdutos.IncluirMenuDeExclusao();
        // Handlers are attached with `+=`, so calling `FormataGrids` more than once would attach
        // them again and fire each one repeatedly.
        ViewProdutos.CellValueChanged += ViewProdutos_CellValueChanged;
        ViewProdutos.RowCountChanged += ViewProdutos_RowCountChanged;

        // Each list is fetched once. The status list feeds the Status combos of both the
        // statement-type and point-of-sale grids.
        var listaTodosOsStatusDoContratoDeCartao = _todosStatusDoContratoDeCartao.ObterTodos();
        var listaTodosOsTiposDeConciliacaoDeCartao = _todoTipoDeConciliacaoDeCartao.ObterTodos();

        // The `Tipo` and `Status` combos store the pair's integer `Key` and show its string
        // `Value`.
        ViewTipoDeExtrato
            .DefinirColunasCom<TipoDeExtratoDoContrato>()
            .IncluirCampo(c => c.Codigo, "Código")
            .IncluirCampo(c => c.Descricao, "Descrição")
            .IncluirCampo(c => c.Tipo, "Tipo de Conciliação")
                .ComoCombo<TipoDeExtratoDoContrato, KeyValuePair<int, string>>(listaTodosOsTiposDeConciliacaoDeCartao, x => x.Key, y => y.Value)
            .IncluirCampo(c => c.Status, "Status")
                .PermitirEdicao()
                .ComoCombo<TipoDeExtratoDoContrato, KeyValuePair<int, string>>(listaTodosOsStatusDoContratoDeCartao, x => x.Key, y => y.Value);

        // Called after the column chain, so it acts on columns that now exist.
        ViewTipoDeExtrato.SetAllEditable(false);
        ViewTipoDeExtrato.CreateMenuExport();

        ViewTipoDeExtrato.CellValueChanged += ViewTipoDeExtrato_CellValueChanged;
        ViewTipoDeExtrato.RowCountChanged += ViewTipoDeExtrato_RowCountChanged;

        // Point-of-sale columns follow the same pattern: account code plus description, a
        // two-decimal rent value and a status combo.
        ViewPontoDeVenda
            .DefinirColunasCom<PontosDeVendaDoContrato>()
            .IncluirCampo(c => c.NumeroDoPv, "Numero do Pv")
                .PermitirEdicao()
            .IncluirCampo(c => c.DescricaoDoPv, "Descrição")
                .PermitirEdicao()
            .IncluirCampo(c => c.ContaDoAluguel, "Conta para Aluguel")
                .PermitirEdicao()
                .ComSetaLaranja(BoLinkedObject.ChartOfAccounts)
            .IncluirCampo(c => c.ContaDoAluguelDescricao, "Descrição da Conta para Aluguel")
                .PermitirEdicao()
            .IncluirCampo(c => c.ContaCredito, "Conta para Crédito")
                .PermitirEdicao()
                .ComSetaLaranja(BoLinkedObject.ChartOfAccounts)
            .IncluirCampo(c => c.ContaCreditoDescricao, "Descrição da Conta para Crédito")
                .PermitirEdicao()
            .IncluirCampo(c => c.ValorDoAluguel, "Valor do Aluguel")
                .PermitirEdicao()
                .ComoDecimal(2)
            .IncluirCampo(c => c.Status, "Status")
                .PermitirEdicao()
                .ComoCombo<PontosDeVendaDoContrato, KeyValuePair<int, string>>(listaTodosOsStatusDoContratoDeCartao, x => x.Key, y => y.Value);

        // Links each account column to its description column for the chart-of-accounts chooser.
        // Columns are found by name strings, which must match the names the chain above gives
        // these properties.
        CreateChooseChartOfAccountToGrid(ViewPontoDeVenda, ViewPontoDeVenda.Columns["ContaDoAluguel"], ViewPontoDeVenda.Columns["ContaDoAluguelDescricao"]);
        CreateChooseChartOfAccountToGrid(ViewPontoDeVenda, ViewPontoDeVenda.Columns["ContaCredito"], ViewPontoDeVenda.Columns["ContaCreditoDescricao"]);

        // The description columns are hidden only after being passed to the chooser setup. They
        // stay in the view as its targets but are not shown.
        ViewPontoDeVenda.Columns["ContaDoAluguelDescricao"].Visible = false;
        ViewPontoDeVenda.Columns["ContaCreditoDescricao"].Visible = false;

        // This view gets export and delete menus like the products grid, but not the checkbox
        // multi-selection.
        ViewPontoDeVenda.CreateMenuExport();
        ViewPontoDeVenda.IncluirMenuDeExclusao();
        ViewPontoDeVenda.CellValueChanged += ViewPontoDeVenda_CellValueChanged;
        ViewPontoDeVenda.RowCountChanged += ViewPontoDeVenda_RowCountChanged;
    }

}
