/*
 * Sets up the grid that lists reconciled card movements, one MovimentoDeCartao per row. The single
 * method loads three lookup sources (movement types, a yes/no pair and the branches) and defines
 * every column in one fluent chain. It then turns on checkbox multi-selection, adds an export menu
 * and adds a "Visualizar Log" menu item wired to VisualizarLogMovimentoConciliado_Click. The
 * lookups are read before the chain, so they must be available when this method runs.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.UI;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Properties;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoVenda
{
    public partial class ConciliacaoDeVendaForm : Form
    {
        #region Conciliados

        /// <summary>
        /// Builds the whole column layout of ViewMovimentoConciliado in the order the columns are
        /// declared, then adds selection and menus.
        /// </summary>
        private void FormataGridMovimentoConciliado()
        {
            // Movement types fill the "Tipo de Movimento" combo, with each entry's Key as the
            // stored value and its Value as the shown text.
            var movimentoConciliado = _todosTipoDeMovimentoDeCartao.ObterTodos();
            // Yes/no lookup for ConciliadoManual only: a stored 0 shows "Não" and 1 shows "Sim".
            // ToList turns it into key/value pairs for ComoCombo. "Baixado Por" uses the field
            // _todosAgrupamentoNaBaixa instead, not this local.
            var todosAgrupamentoNaBaixa = new Dictionary<int, string>
            {
                { 0, "Não" },
                { 1, "Sim"}
            }.ToList();

            // Branches are resolved through the form's Resolve call. The "Filial" combo matches
            // FilialId against Codigo and shows "Codigo - NomeDaEmpresa", so code 3 is shown as "3
            // - " followed by that branch's company name.
            var todasAsFiliais = this.Resolve<ITodasAsFiliais>().ObterTodas();
            // Each modifier is written right after the IncluirCampo it configures, so moving a
            // line can attach it to a different column. ComSetaLaranja gives a link arrow to
            // projects, receipts, journal postings, deposits and business partners. Only the
            // document/NSU, authorization, PV, TID and order-number columns get PermitirEdicao.
            // Money columns use two decimals and footer totals in "{0:N2}", for example 1234.5
            // becomes 1,234.50 under an English culture. Only the two fee columns also call
            // ExibirRodape.
            ViewMovimentoConciliado
               .DefinirColunasCom<MovimentoDeCartao>()
               .IncluirCampo(x => x.Id, "Código")
               .IncluirCampo(x => x.TipoDeMovimento, "Tipo de Movimento")
                    .ComoCombo(movimentoConciliado, k => k.Key, v => v.Value)
               .IncluirCampo(x => x.ProjetoContaAReceber, "Projetos")
               .ComSetaLaranja(BoLinkedObject.lf_ProjectCodes)
               .IncluirCampo(x => x.ConciliadoManual, "Conciliado Manual")
                     .ComoCombo(todosAgrupamentoNaBaixa, d => d.Key, d => d.Value)
               .IncluirCampo(x => x.Operadora, "Operadora")
               .IncluirCampo(x => x.ContratoCodigo, "Contrato")
               .IncluirCampo(x => x.ComprovanteDeCartaoCodigo, "Contas a Receber")
               .ComSetaLaranja(BoLinkedObject.lf_Receipt)
               .IncluirCampo(x => x.FilialId, "Filial")
                    .ComoCombo(todasAsFiliais, c => c.Codigo, c => $"{c.Codigo} - {c.NomeDaEmpresa}")
               .IncluirCampo(x => x.LancamentoContabilId, "Lançamento Contábil")
               .ComSetaLaranja(BoLinkedObject.lf_JournalPosting)
               .IncluirCampo(x => x.DepositoFinanceiroId, "Depósito")
               .ComSetaLaranja(BoLinkedObject.lf_Deposit)
               .IncluirCampo(x => x.CodigoDoParceiro, "Código do Parceiro")
               .ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
               .IncluirCampo(x => x.NomeDoParceiro, "Nome do Parceiro")
               .IncluirCampo(x => x.DataDaTransacao, "Data da Transação")
               .IncluirCampo(x => x.NumeroDoComprovante, "Nº Doc/Nsu")
               .PermitirEdicao()
               .IncluirCampo(x => x.NumeroDaAutorizacao, "Nº Autorização")
               .PermitirEdicao()
               .IncluirCampo(x => x.AgrupadorNaBaixa, "Baixado Por")
                    .ComoCombo(_todosAgrupamentoNaBaixa, x => x.ID, x => x.Description)
               .IncluirCampo(x => x.NumeroDoCartao, "Nº do Cartão")
               .IncluirCampo(x => x.NumeroDaParcela, "Nº Parcela")
               .IncluirCampo(x => x.NumeroDoPvFilial, "Número do PV")
               .PermitirEdicao()
               .IncluirCampo(x => x.DataDoProcessamento, "Data de Processamento")
               .IncluirCampo(x => x.NumeroDoResumo, "Nº Resumo")
               .IncluirCampo(x => x.DataDoResumo, "Data do Resumo")
               .IncluirCampo(x => x.TipoDeTransacao, "Tipo de Transação")
               .IncluirCampo(x => x.NumeroDeParcelas, "Parcelas")
               .IncluirCampo(x => x.DataDeVencimento, "Vencimento")
               .ComoData()
               .IncluirCampo(x => x.ValorDaVenda, "Valor da Venda")
               .ComoDecimal(2).SomarNoRodape("{0:N2}")
               .IncluirCampo(x => x.ValorBrutoDaParcela, "Valor Bruto da Parcela")
               .ComoDecimal(2).SomarNoRodape("{0:N2}")
               .IncluirCampo(x => x.TaxaDeAdministracao, "Taxa de Administração")
               .ComoDecimal(2).ExibirRodape().SomarNoRodape("{0:N2}")
               .IncluirCampo(x => x.PercentualTaxaAdministracao, "% Taxa de Administração")
               .ComoDecimal(2)
               .IncluirCampo(x => x.TaxaDeAntecipacao, "Taxa de Antecipação")
               .ComoDecimal(2).ExibirRodape().SomarNoRodape("{0:N2}")
               .IncluirCampo(x => x.ValorLiquidoVenda, "Valor Líquido")
               .ComoDecimal(2).SomarNoRodape("{0:N2}")
               .IncluirCampo(x => x.Banco, "Nº Banco")
               .IncluirCampo(x => x.Agencia, "Nº Agência")
               .IncluirCampo(x => x.ContaCorrente, "Nº Conta")
               .IncluirCampo(x => x.DataDebitoCredito, "Data do Crédito")
               .IncluirCampo(x => x.NumeroOrdemDebitoCredito, "Nr.Ordem De Débito/Crédito")
               .IncluirCampo(x => x.Produto, "Produto")
               .IncluirCampo(x => x.Bandeira, "Bandeira")
               .IncluirCampo(x => x.TipoDeAjuste, "Tipo de Ajuste")
               .IncluirCampo(x => x.MotivoAjuste, "Motivo do Ajuste")
               .IncluirCampo(x => x.NumeroDoPvAjustado, "PV do Ajuste")
               .IncluirCampo(x => x.NumeroResumoAjustado, "Resumo do Ajuste")
               .IncluirCampo(x => x.ValorDoAjuste, "Valor do Ajuste")
               .ComoDecimal(2).SomarNoRodape("{0:N2}")
               .IncluirCampo(x => x.ValorCancelado, "Valor Cancelado")
               .ComoDecimal(2).SomarNoRodape("{0:N2}")
               .IncluirCampo(x => x.TipoDeCaptura, "Tipo de Captura")
               .IncluirCampo(x => x.StatusDoCredito, "Status do Crédito")
               .IncluirCampo(x => x.NumeroDoProcesso, "Nº do Processo")
               .IncluirCampo(x => x.NumeroDaCarta, "Nº da Carta")
               .IncluirCampo(x => x.DataDaCarta, "Data da Carta")
               .IncluirCampo(x => x.NumeroTid, "Nº TID")
               .PermitirEdicao()
               .IncluirCampo(x => x.NumeroDoPedido, "Nº do Pedido")
               .PermitirEdicao()
               .IncluirCampo(x => x.Projeto, "Projeto")
               .IncluirCampo(x => x.NumeroSerieTerminal, "Nr.Série Terminal")
               .IncluirCampo(x => x.ObservacaoMovimento, "Observação do Movimento")
               .IncluirCampo(x => x.ProcessadoPeloServico, "Processado Pelo Serviço")
               .ComoBooleano()
               .IncluirCampo(x => x.DataProcessamentoPeloServico, "Data Processamento Serviço")
               .ComoDataHora();

            // Called after the columns are defined, so the checkbox selection is added on top of
            // the finished layout.
            ViewMovimentoConciliado.MultiSelecaoComCheckoBox();

            // Adds the grid's export option to its menu.
            ViewMovimentoConciliado.CreateMenuExport();

            // The log item uses the PrintPreviewHS icon from the project resources and runs
            // VisualizarLogMovimentoConciliado_Click when chosen.
            ViewMovimentoConciliado.IncluirMenuItem("Visualizar Log", VisualizarLogMovimentoConciliado_Click, Resources.PrintPreviewHS);
        }
        #endregion
    }
}
