/*
 * Sets up the grid of imported card-movement lines (ImportacaoDeMovimentoDeCartaoLinha) on the
 * conciliation form through a single fluent chain of column definitions on ViewArquivoLinhas.
 * Status, movement type, write-off grouping and origin columns are shown as combos fed by lookup
 * collections read just beforehand. Four identifier columns are marked editable: document/NSU,
 * authorization, TID and order number. Money columns are set to two decimals, and most of them are
 * summed in the footer. The view then gets an export menu and checkbox multi-selection.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoPagamento
{
    public partial class ConciliacaoDePagamentoForm : Obberel.UI.Form
    {
        /// <summary>
        /// Reads the lookup sources and builds every column of ViewArquivoLinhas in one pass.
        /// </summary>
        private void FormataGridArquivoLinhas()
        {
            // The status lookup comes from ObterTodosChavesEValores, while the other two use
            // ObterTodos; each result is later read only through Key and Value by its combo.
            var statusMovCartao = _todosStatusDoMovimentoDeCartao.ObterTodosChavesEValores();
            var tipoMovCartao = _todosTipoDeMovimentoDeCartao.ObterTodos();
            // Feeds the combo of the Origem column near the end of the chain.
            var tipoConciliacaoCartao = _todoTipoDeConciliacaoDeCartao.ObterTodos();

            // Of the eight columns set by ComoDecimal(2), seven are summed in the footer with
            // "{0:N2}", which prints two decimals with group separators, so 1234.5 appears as
            // 1,234.50 under an en-US culture. PercentualTaxaAdministracao gets no footer sum.
            // Only the two fee columns also call ExibirRodape. The "Baixado Por" combo reads the
            // field _todosAgrupamentoNaBaixa directly through ID and Description, not a local
            // loaded here.
            ViewArquivoLinhas
                .DefinirColunasCom<ImportacaoDeMovimentoDeCartaoLinha>()
                .IncluirCampo(x => x.Status, "Status", false)
                    .ComoCombo(statusMovCartao, k => k.Key, v => v.Value, null)
                .IncluirCampo(x => x.TipoDeMovimento, "Tipo de Movimento", false)
                    .ComoCombo(tipoMovCartao, k => k.Key, v => v.Value, null)
                .IncluirCampo(x => x.Operadora, "Operadora", false)
                .IncluirCampo(x => x.FilialId, "Filial", false)
                .IncluirCampo(x => x.NumeroDoPvFilial, "Número do PV", false)
                .IncluirCampo(x => x.DataDoProcessamento, "Data de Processamento", false)
                .IncluirCampo(x => x.NumeroDoResumo, "Nº Resumo", false)
                .IncluirCampo(x => x.DataDoResumo, "Data do Resumo", false)
                .IncluirCampo(x => x.TipoDeTransacao, "Tipo de Transação", false)
                .IncluirCampo(x => x.DataDaTransacao, "Data da Transação", false)
                .IncluirCampo(x => x.NumeroDoComprovante, "Nº Doc/Nsu", false).PermitirEdicao()
                .IncluirCampo(x => x.NumeroDaAutorizacao, "Nº Autorização", false).PermitirEdicao()
                .IncluirCampo(x => x.AgrupadorNaBaixa, "Baixado Por", false)
                    .ComoCombo(_todosAgrupamentoNaBaixa, x => x.ID, x => x.Description, null)
                .IncluirCampo(x => x.NumeroDoCartao, "Nº do Cartão", false)
                .IncluirCampo(x => x.NumeroDeParcelas, "Parcelas", false)
                .IncluirCampo(x => x.NumeroDaParcela, "Nº Parcela", false)
                .IncluirCampo(x => x.DataDeVencimento, "Vencimento", false).ComoData()
                .IncluirCampo(x => x.ValorDaVenda, "Valor da Venda", false).ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(x => x.ValorBrutoDaParcela, "Valor Bruto da Parcela", false).ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(x => x.TaxaDeAdministracao, "Taxa de Administração", false).ComoDecimal(2).ExibirRodape().SomarNoRodape("{0:N2}")
                .IncluirCampo(x => x.PercentualTaxaAdministracao, "% Taxa de Administração", false).ComoDecimal(2)
                .IncluirCampo(x => x.TaxaDeAntecipacao, "Taxa de Antecipação", false).ComoDecimal(2).ExibirRodape().SomarNoRodape("{0:N2}")
                .IncluirCampo(x => x.ValorLiquidoVenda, "Valor Líquido", false).ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(x => x.Banco, "Nº Banco", false)
                .IncluirCampo(x => x.Agencia, "Nº Agência", false)
                .IncluirCampo(x => x.ContaCorrente, "Nº Conta", false)
                .IncluirCampo(x => x.DataDebitoCredito, "Data do Crédito", false)
                .IncluirCampo(x => x.NumeroOrdemDebitoCredito, "Nr.Ordem De Débito/Crédito", false)
                .IncluirCampo(x => x.Produto, "Produto", false)
                .IncluirCampo(x => x.Bandeira, "Bandeira", false)
                .IncluirCampo(x => x.TipoDeAjuste, "Tipo de Ajuste", false)
                .IncluirCampo(x => x.MotivoAjuste, "Motivo do Ajuste", false)
                .IncluirCampo(x => x.NumeroDoPvAjustado, "PV do Ajuste", false)
                .IncluirCampo(x => x.NumeroResumoAjustado, "Resumo do Ajuste", false)
                .IncluirCampo(x => x.ValorDoAjuste, "Valor do Ajuste", false).ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(x => x.ValorCancelado, "Valor Cancelado", false).ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(x => x.TipoDeCaptura, "Tipo de Captura", false)
                .IncluirCampo(x => x.StatusDoCredito, "Status do Crédito", false)
                .IncluirCampo(x => x.NumeroDoProcesso, "Nº do Processo", false)
                .IncluirCampo(x => x.NumeroDaCarta, "Nº da Carta", false)
                .IncluirCampo(x => x.DataDaCarta, "Data da Carta", false)
                .IncluirCampo(x => x.NumeroTid, "Nº TID", false).PermitirEdicao()
                .IncluirCampo(x => x.NumeroDoPedido, "Nº do Pedido", false).PermitirEdicao()
                .IncluirCampo(x => x.Projeto, "Projeto", false)
                .IncluirCampo(x => x.NumeroSerieTerminal, "Nr.Série Terminal", false)
                .IncluirCampo(x => x.TransacaoId, "Transação", false)
                .IncluirCampo(x => x.Origem, "Origem", false)
                    .ComoCombo(tipoConciliacaoCartao, k => k.Key, v => v.Value, null)
                .IncluirCampo(x => x.Obervacao, "Obervação", false);
            // Export menu is attached to the view after all its columns have been defined.
            GridViewExtension.CreateMenuExport(ViewArquivoLinhas);
            // Turns on checkbox-based multi-selection for the file-lines view.
            ViewArquivoLinhas.MultiSelecaoComCheckoBox();
        }
    }
}
