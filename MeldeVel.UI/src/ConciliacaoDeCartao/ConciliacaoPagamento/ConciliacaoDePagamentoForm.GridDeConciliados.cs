/*
 * Sets up the grid that lists reconciled card movements on the payment reconciliation form. It
 * first gathers the lookup data for the grid's drop-downs: movement types, a yes/no list, branches
 * and the form's write-off grouping list. It then declares the grid's columns against
 * MovimentoDeCartao in one fluent chain, with combos, linked-object arrows, decimal formats,
 * footer sums and editable cells. Last, it turns on checkbox multi-selection and adds an export
 * menu and a log viewer item.
 */
namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoPagamento
{
    using System.Collections.Generic;
    using System.Linq;

    using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
    using MeldeVel.Dominio.Filiais;
    using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
    using MeldeVel.UI.Pagamentos.Extensoes;
    using MeldeVel.UI.Properties;

    using Obberel.UI;
    using Obberel.UI.Helpers.Extentions;
    using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

    public partial class ConciliacaoDePagamentoForm : Obberel.UI.Form
    {
        /// <summary>
        /// Reads two instance members that must already be set when it runs: the movement type
        /// source and _todosAgrupamentoNaBaixa, which feeds the "Baixado Por" combo.
        /// </summary>
        private void FormataGridMovimentoConciliado()
        {
            // Each item is read through Key and Value in the combo below, so the stored movement
            // type code is shown as its text.
            var todosTipoDeMovimento = this._todosTipoDeMovimentoDeCartao.ObterTodos();

            // Although its name starts with an underscore, this is a local. ToList gives a list of
            // KeyValuePair<int, string>, so the "Conciliado Manual" combo can use Key as the
            // stored value and Value as the label. A ConciliadoManual of 0 shows "Não" and 1 shows
            // "Sim".
            var _todosConciliadosManual = new Dictionary<int, string>()
                                          {
                                              {0,"Não"},
                                              {1,"Sim"}
                                          }.ToList();

            // Branches are resolved from the container on every call and are not cached in a
            // field. The combo stores Codigo against FilialId and shows code and company name
            // joined by " - ". For example, code 3 with name "Loja Centro" displays "3 - Loja
            // Centro".
            var todasAsFiliais = this.Resolve<ITodasAsFiliais>()
                                     .ObterTodas();

            // Every IncluirCampo call passes false as its third argument. PermitirEdicao is
            // chained after seven fields: journal entry, deposit, partner code, document number,
            // authorization number, TID and order number. Each money field is chained with
            // ComoDecimal(2) and SomarNoRodape("{0:N2}"), so footer totals have two decimals and
            // group separators, e.g. 1234.5 becomes "1,234.50" under an invariant culture. Only
            // the two fee columns also call ExibirRodape. The percentage column has no footer sum,
            // since a total of percentages would not be a meaningful figure.
            this.ViewMovimentoConciliado.DefinirColunasCom<MovimentoDeCartao>()
                .IncluirCampo(o => o.Id, "Código", false)
                .IncluirCampo(o => o.TipoDeMovimento, "Tipo de Movimento", false)
                .ComoCombo(todosTipoDeMovimento, d => d.Key, d => d.Value)
                .IncluirCampo(o => o.ProjetoContaAReceber, "Projetos", false)
                .ComSetaLaranja(BoLinkedObject.boLinkedObject_Projects)
                .IncluirCampo(o => o.ConciliadoManual, "Conciliado Manual", false)
                .ComoCombo(_todosConciliadosManual, d => d.Key, d => d.Value)
                .IncluirCampo(o => o.Operadora, "Operadora", false)
                .IncluirCampo(o => o.ContratoCodigo, "Contrato", false)
                .IncluirCampo(o => o.ComprovanteDeCartaoCodigo, "Contas a Receber", false)
                .ComSetaLaranja(BoLinkedObject.boLinkedObject_IncomingPayments)
                .IncluirCampo(o => o.FilialId, "Filial", false)
                .ComoCombo(todasAsFiliais, c => c.Codigo, c => string.Format("{0} - {1}", c.Codigo, c.NomeDaEmpresa))
                .IncluirCampo(o => o.LancamentoContabilId, "Lançamento Contábil", false)
                .ComSetaLaranja(BoLinkedObject.boLinkedObject_JournalEntries)
                .PermitirEdicao()
                .IncluirCampo(o => o.DepositoFinanceiroId, "Depósito", false)
                .ComSetaLaranja(BoLinkedObject.boLinkedObject_Deposits)
                .PermitirEdicao()
                .IncluirCampo(o => o.CodigoDoParceiro, "Código do Parceiro", false)
                .ComSetaLaranja(BoLinkedObject.boLinkedObject_BusinessPartners)
                .PermitirEdicao()
                .IncluirCampo(o => o.NomeDoParceiro, "Nome do Parceiro", false)
                .IncluirCampo(o => o.DataDaTransacao, "Data da Transação", false)
                .IncluirCampo(o => o.NumeroDoComprovante, "Nº Doc/Nsu", false)
                .PermitirEdicao()
                .IncluirCampo(o => o.NumeroDaAutorizacao, "Nº Autorização", false)
                .PermitirEdicao()
                .IncluirCampo(o => o.AgrupadorNaBaixa, "Baixado Por", false)
                .ComoCombo(this._todosAgrupamentoNaBaixa, x => x.ID, x => x.Description)
                .IncluirCampo(o => o.NumeroDoCartao, "Nº do Cartão", false)
                .IncluirCampo(o => o.NumeroDaParcela, "Nº Parcela", false)
                .IncluirCampo(o => o.NumeroDoPvFilial, "Número do PV", false)
                .IncluirCampo(o => o.DataDoProcessamento, "Data de Processamento", false)
                .IncluirCampo(o => o.NumeroDoResumo, "Nº Resumo", false)
                .IncluirCampo(o => o.DataDoResumo, "Data do Resumo", false)
                .IncluirCampo(o => o.TipoDeTransacao, "Tipo de Transação", false)
                .IncluirCampo(o => o.NumeroDeParcelas, "Parcelas", false)
                .IncluirCampo(o => o.DataDeVencimento, "Vencimento", false)
                .ComoData()
                .IncluirCampo(o => o.ValorDaVenda, "Valor da Venda", false)
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.ValorBrutoDaParcela, "Valor Bruto da Parcela", false)
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.TaxaDeAdministracao, "Taxa de Administração", false)
                .ComoDecimal(2)
                .ExibirRodape()
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.PercentualTaxaAdministracao, "% Taxa de Administração", false)
                .ComoDecimal(2)
                .IncluirCampo(o => o.TaxaDeAntecipacao, "Taxa de Antecipação", false)
                .ComoDecimal(2)
                .ExibirRodape()
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.ValorLiquidoVenda, "Valor Líquido", false)
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.Banco, "Nº Banco", false)
                .IncluirCampo(o => o.Agencia, "Nº Agência", false)
                .IncluirCampo(o => o.ContaCorrente, "Nº Conta", false)
                .IncluirCampo(o => o.DataDebitoCredito, "Data do Crédito", false)
                .IncluirCampo(o => o.NumeroOrdemDebitoCredito, "Nr.Ordem De Débito/Crédito", false)
                .IncluirCampo(o => o.Produto, "Produto", false)
                .IncluirCampo(o => o.Bandeira, "Bandeira", false)
                .IncluirCampo(o => o.TipoDeAjuste, "Tipo de Ajuste", false)
                .IncluirCampo(o => o.MotivoAjuste, "Motivo do Ajuste", false)
                .IncluirCampo(o => o.NumeroDoPvAjustado, "PV do Ajuste", false)
                .IncluirCampo(o => o.NumeroResumoAjustado, "Resumo do Ajuste", false)
                .IncluirCampo(o => o.ValorDoAjuste, "Valor do Ajuste", false)
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.ValorCancelado, "Valor Cancelado", false)
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.TipoDeCaptura, "Tipo de Captura", false)
                .IncluirCampo(o => o.StatusDoCredito, "Status do Crédito", false)
                .IncluirCampo(o => o.NumeroDoProcesso, "Nº do Processo", false)
                .IncluirCampo(o => o.NumeroDaCarta, "Nº da Carta", false)
                .IncluirCampo(o => o.DataDaCarta, "Data da Carta", false)
                .IncluirCampo(o => o.NumeroTid, "Nº TID", false)
                .PermitirEdicao()
                .IncluirCampo(o => o.NumeroDoPedido, "Nº do Pedido", false)
                .PermitirEdicao()
                .IncluirCampo(o => o.Projeto, "Projeto", false)
                .IncluirCampo(o => o.NumeroSerieTerminal, "Nr.Série Terminal", false)
                .IncluirCampo(o => o.ObservacaoMovimento, "Obeservação do Movimento", false)
                .IncluirCampo(o => o.ProcessadoPeloServico, "Processado Pelo Serviço", false)
                .ComoBooleano()
                .IncluirCampo(o => o.DataProcessamentoPeloServico, "Data Processamento Serviço", false)
                .ComoDataHora();

            // Lets the user tick several reconciled movements at once rather than select a single
            // row.
            this.ViewMovimentoConciliado.MultiSelecaoComCheckoBox();

            // Adds the grid's export menu before the custom item is appended below.
            this.ViewMovimentoConciliado.CreateMenuExport();
            // Adds a "Visualizar Log" menu entry with the PrintPreviewHS resource icon. The entry
            // is handled by this form's VisualizarLogMovimentoConciliado_Click.
            this.ViewMovimentoConciliado.IncluirMenuItem("Visualizar Log", this.VisualizarLogMovimentoConciliado_Click, Resources.PrintPreviewHS);
        }
    }
}
