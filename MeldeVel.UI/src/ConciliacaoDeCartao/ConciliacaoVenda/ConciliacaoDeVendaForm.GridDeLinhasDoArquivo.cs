/*
 * Sets up the grid view that shows the lines of an imported card-movement file, inside one part of
 * the partial form class. A single method defines the columns in one fluent chain: code fields are
 * shown through lookup combos, some identifier fields are made editable, and money fields get
 * two-decimal formatting and footer totals. It then adds an export menu and checkbox
 * multi-selection to the same view. The lookup sources come from the form's fields when the method
 * runs, so they must be filled before it is called.
 */
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Ninject;
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao;
using MeldeVel.Infra.Arquivos;
using MeldeVel.Infra.Tipos;
using Obberel.DI.B1;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System.ComponentModel;
using Application = System.Windows.Forms.Application;
using System.Windows.Forms;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using Microsoft.Extensions.DependencyInjection;
using MeldeVel.UI.Pagamentos.Extensoes;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoVenda
{
    public partial class ConciliacaoDeVendaForm
    {
        /// <summary>
        /// Defines every column of ViewArquivoLinhas in display order, as a chain on
        /// ImportacaoDeMovimentoDeCartaoLinha. Modifiers such as ComoCombo, PermitirEdicao,
        /// ComoDecimal and SomarNoRodape follow the IncluirCampo call they configure, so moving a
        /// modifier to another spot in the chain changes which column it affects. The lookups are
        /// read once at the start of the method, so the combos show whatever the lookup fields hold
        /// at that moment.
        /// </summary>
        private void FormataGridArquivoLinhas()
        {
            // Gets the status lookup as key/value pairs. The Status combo later stores the Key and
            // shows the Value.
            var todos_todosStatusDoMovimentoDeCartao = _todosStatusDoMovimentoDeCartao.ObterTodosChavesEValores();
            // Gets the movement-type lookup. Its items are read through Key and Value by the Tipo
            // de Movimento combo.
            var todosTodosOsTipoDeMovimento = _todosTipoDeMovimentoDeCartao.ObterTodos();
            // Gets the conciliation-type lookup. It feeds the combo on the Origem column, not a
            // column named after conciliation type.
            var todosTodosOsTodosTipoDeConciliacao = _todoTipoDeConciliacaoDeCartao.ObterTodos();
            // Only five columns call PermitirEdicao: Nº Doc/Nsu, Nº Autorização, Nº Conta, Nº TID
            // and Nº do Pedido. The combo for Baixado Por takes its list from
            // _todosAgrupamentoNaBaixa, using ID as the stored value and Description as the text.
            // Vencimento is the only column formatted with ComoData. Money columns use
            // ComoDecimal(2), and most of them add a footer sum with format "{0:N2}". That format
            // gives two decimals with group separators, so a total of 1234.5 shows as 1,234.50 in
            // an en-US culture; the separators follow the current culture. The two fee columns,
            // Taxa de Administração and Taxa de Antecipação, also call ExibirRodape before
            // SomarNoRodape. The % Taxa de Administração column has decimal formatting but no
            // footer total.
            var gridColunaDeImportacaoLinha = ViewArquivoLinhas.DefinirColunasCom<ImportacaoDeMovimentoDeCartaoLinha>()
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.Status, "Status", false)
                        .ComoCombo(todos_todosStatusDoMovimentoDeCartao, x => x.Key, y => y.Value)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.TipoDeMovimento, "Tipo de Movimento", false)
                        .ComoCombo(todosTodosOsTipoDeMovimento, x => x.Key, y => y.Value)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.FilialId, "Filial", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.Operadora, "Operadora", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.NumeroDoPvFilial, "Número do PV", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.DataDoProcessamento, "Data de Processamento", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.NumeroDoResumo, "Nº Resumo", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.DataDoResumo, "Data do Resumo", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.TipoDeTransacao, "Tipo de Transação", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.DataDaTransacao, "Data da Transação", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.NumeroDoComprovante, "Nº Doc/Nsu", false).PermitirEdicao()
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.NumeroDaAutorizacao, "Nº Autorização", false).PermitirEdicao()
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.AgrupadorNaBaixa, "Baixado Por", false)
                        .ComoCombo(_todosAgrupamentoNaBaixa, x => x.ID, x => x.Description)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.NumeroDoCartao, "Nº do Cartão", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.NumeroDeParcelas, "Parcelas", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.NumeroDaParcela, "Nº Parcela", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.DataDeVencimento, "Vencimento", false).ComoData()

                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.ValorDaVenda, "Valor da Venda", false).ComoDecimal(2).SomarNoRodape("{0:N2}")
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.ValorBrutoDaParcela, "Valor Bruto da Parcela", false).ComoDecimal(2).SomarNoRodape("{0:N2}")
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.TaxaDeAdministracao, "Taxa de Administração", false).ComoDecimal(2).ExibirRodape().SomarNoRodape("{0:N2}")
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.PercentualTaxaAdministracao, "% Taxa de Administração", false).ComoDecimal(2)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.TaxaDeAntecipacao, "Taxa de Antecipação", false).ComoDecimal(2).ExibirRodape().SomarNoRodape("{0:N2}")
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.ValorLiquidoVenda, "Valor Líquido", false).ComoDecimal(2).SomarNoRodape("{0:N2}")
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.Banco, "Nº Banco", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.Agencia, "Nº Agência", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.ContaCorrente, "Nº Conta", false).PermitirEdicao()
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.DataDebitoCredito, "Data do Crédito", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.NumeroOrdemDebitoCredito, "Nr.Ordem De Débito/Crédito", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.Produto, "Produto", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.Bandeira, "Bandeira", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.TipoDeAjuste, "Tipo de Ajuste", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.MotivoAjuste, "Motivo do Ajuste", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.NumeroDoPvAjustado, "PV do Ajuste", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.NumeroResumoAjustado, "Resumo do Ajuste", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.ValorDoAjuste, "Valor do Ajuste", false).ComoDecimal(2).SomarNoRodape("{0:N2}")
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.ValorCancelado, "Valor Cancelado", false).ComoDecimal(2).SomarNoRodape("{0:N2}")
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.TipoDeCaptura, "Tipo de Captura", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.StatusDoCredito, "Status do Crédito", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.NumeroDoProcesso, "Nº do Processo", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.NumeroDaCarta, "Nº da Carta", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.DataDaCarta, "Data da Carta", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.NumeroTid, "Nº TID", false).PermitirEdicao()
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.NumeroDoPedido, "Nº do Pedido", false).PermitirEdicao()
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.Projeto, "Projeto", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.NumeroSerieTerminal, "Nr.Série Terminal", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.TransacaoId, "Transação", false)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.Origem, "Origem", false)
                        .ComoCombo(todosTodosOsTodosTipoDeConciliacao, x => x.Key, y => y.Value)
                        .IncluirCampo((ImportacaoDeMovimentoDeCartaoLinha o) => o.Obervacao, "Observação", false);

            // Adds the export menu to the view after the columns are defined, so an export uses
            // the column set built above.
            ViewArquivoLinhas.CreateMenuExport();

            // Turns on multi-row selection through a checkbox column on the same view.
            ViewArquivoLinhas.MultiSelecaoComCheckoBox();
        }
    }
}
