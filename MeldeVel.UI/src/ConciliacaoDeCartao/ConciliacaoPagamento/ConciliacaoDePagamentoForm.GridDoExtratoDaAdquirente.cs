/*
 * Builds the column layout of the acquirer statement grid for card movements, binding each column
 * to a MovimentoDeCartao property with a caption. It turns the movement type, branch and
 * settlement-grouping lookups into combo columns. FormataGridExtratoAdquirente loads the first two
 * lookup lists before the column chain runs, because the combo columns take them as arguments.
 * Once the columns exist, it hooks the selection handler, turns on checkbox multi-selection and
 * adds an export menu to the same view.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.DI;
using Obberel.Framework;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System.Drawing;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoPagamento
{
    public partial class ConciliacaoDePagamentoForm : Obberel.UI.Form
    {
        /// <summary>
        /// Of all the columns set up here, only five call PermitirEdicao: document/NSU number,
        /// authorization number, installment number, TID and order number.
        /// </summary>
        private void FormataGridExtratoAdquirente()
        {
            // Movement types arrive as key/value pairs. The combo is given Key as the value
            // selector, matched against TipoDeMovimento, and Value as the display selector.
            var tiposLanc = _todosTipoDeMovimentoDeCartao.ObterTodos();
            // Branches are resolved from the container against this form rather than from a field.
            // Each is keyed by Codigo to match FilialId and displayed as "Codigo - NomeDaEmpresa",
            // so a branch with code 7 named Centro shows as "7 - Centro".
            var lancamentoFililais = AppExtentions.Resolve<ITodasAsFiliais>(this).ObterTodas();

            // Each modifier in the chain, such as ComoCombo, ComoDecimal, SomarNoRodape or
            // ColorirFundoDaCelula, applies to the column added just before it. The chain sets up
            // money columns with two decimals, and their footer sums use the N2 format, which
            // groups thousands and rounds to two places under the current culture. For example,
            // 1234.5 becomes 1,234.50 with an English culture.
            ViewExtratoAdquirente
            .DefinirColunasCom<MovimentoDeCartao>()
            .IncluirCampo(o => o.Id, "Código")
            .IncluirCampo(o => o.TipoDeMovimento, "Tipo de Movimento").ComoCombo(tiposLanc, k => k.Key, v => v.Value)
            .IncluirCampo(o => o.Operadora, "Operadora")
            .IncluirCampo(o => o.FilialId, "Filial").ComoCombo(lancamentoFililais, f => f.Codigo, c => string.Format("{0} - {1}", c.Codigo, c.NomeDaEmpresa))
            .IncluirCampo(o => o.ContratoCodigo, "Contrato")
            .IncluirCampo(o => o.NumeroDoPvFilial, "Número do PV")

            .IncluirCampo(o => o.DataDaTransacao, "Data da Transação")
                    .IncluirCampo(o => o.NumeroDoComprovante, "Nº Doc/Nsu").PermitirEdicao()
                    .IncluirCampo(o => o.NumeroDaAutorizacao, "Nº Autorização").PermitirEdicao()
                .IncluirCampo(o => o.AgrupadorNaBaixa, "Baixado Por").ComoCombo(_todosAgrupamentoNaBaixa, x => x.ID, x => x.Description)
                .IncluirCampo(o => o.NumeroDoCartao, "Nº do Cartão")
                    .IncluirCampo(o => o.NumeroDeParcelas, "Parcelas")
                    .IncluirCampo(o => o.NumeroDaParcela, "Nº Parcela").PermitirEdicao()

            .IncluirCampo(o => o.DataDoProcessamento, "Data de Processamento")
                .IncluirCampo(o => o.NumeroDoResumo, "Nº Resumo")
                    .IncluirCampo(o => o.DataDoResumo, "Data do Resumo")
                .IncluirCampo(o => o.TipoDeTransacao, "Tipo de Transação")
                    .IncluirCampo(o => o.DataDeVencimento, "Vencimento").ComoData()

            .IncluirCampo(o => o.ValorDaVenda, "Valor da Venda").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.ValorBrutoDaParcela, "Valor Bruto da Parcela").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.TaxaDeAdministracao, "Taxa de Administração").ComoDecimal(2).ExibirRodape().SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.PercentualTaxaAdministracao, "% Taxa de Administração").ComoDecimal(2)
                .IncluirCampo(o => o.TaxaDeAntecipacao, "Taxa de Antecipação").ComoDecimal(2).ExibirRodape().SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.ValorLiquidoVenda, "Valor Líquido").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.Banco, "Nº Banco")
                .IncluirCampo(o => o.Agencia, "Nº Agência")
                .IncluirCampo(o => o.ContaCorrente, "Nº Conta")
                    .IncluirCampo(o => o.DataDebitoCredito, "Data do Crédito").ComoData()
                .IncluirCampo(o => o.NumeroOrdemDebitoCredito, "Nr.Ordem De Débito/Crédito")
                .IncluirCampo(o => o.Produto, "Produto")
                .IncluirCampo(o => o.Bandeira, "Bandeira")
                .IncluirCampo(o => o.TipoDeAjuste, "Tipo de Ajuste")
                .IncluirCampo(o => o.MotivoAjuste, "Motivo do Ajuste")
                .IncluirCampo(o => o.NumeroDoPvAjustado, "PV do Ajuste")
                .IncluirCampo(o => o.NumeroResumoAjustado, "Resumo do Ajuste")
                    .IncluirCampo(o => o.ValorDoAjuste, "Valor do Ajuste").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.ValorCancelado, "Valor Cancelado").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.TipoDeCaptura, "Tipo de Captura")
                .IncluirCampo(o => o.StatusDoCredito, "Status do Crédito")
                .IncluirCampo(o => o.NumeroDoProcesso, "Nº do Processo")
                .IncluirCampo(o => o.NumeroDaCarta, "Nº da Carta")
                .IncluirCampo(o => o.DataDaCarta, "Data da Carta")
                .IncluirCampo(o => o.NumeroTid, "Nº TID").PermitirEdicao()
                .IncluirCampo(o => o.NumeroDoPedido, "Nº do Pedido").PermitirEdicao()
                .IncluirCampo(o => o.Projeto, "Projeto")
                .IncluirCampo(o => o.NumeroSerieTerminal, "Nr.Série Terminal")
                .IncluirCampo(o => o.UsuarioAlteracaoManual, "Usuário da Alteração Manual").ColorirFundoDaCelula(Color.Gray)
                .IncluirCampo(o => o.AlteracaoManual, "Alteração Manual").ColorirFundoDaCelula(Color.Gray)
                    .IncluirCampo(o => o.ObservacaoMovimento, "Observação do Movimento")
                .IncluirCampo(o => o.ProcessadoPeloServico, "Processado Pelo Serviço").ComoBooleano()
                    .IncluirCampo(o => o.DataProcessamentoPeloServico, "Data Processamento Serviço").ComoDataHora()
                .IncluirCampo(o => o.TransacaoId, "Transação")
                ;

            // The handler is attached only after the columns are defined. Because += adds one
            // subscription per call, calling this method twice would make the handler run twice
            // per selection change.
            ViewExtratoAdquirente.SelectionChanged += ViewExtratoAdquirente_SelectionChanged;

            // Multi-selection goes through checkboxes on the same view whose SelectionChanged
            // event was just hooked.
            ViewExtratoAdquirente.MultiSelecaoComCheckoBox();
            // The export menu is created last, after all columns and selection behaviour are in
            // place.
            ViewExtratoAdquirente.CreateMenuExport();
        }
    }
}
