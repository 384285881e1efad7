/*
 * Configures the grid view that lists card movements from the acquirer statement in the card sales
 * reconciliation form. It loads the lookup data for the combo columns, then builds every column in
 * one fluent chain typed on MovimentoDeCartao. After that it wires the selection handler,
 * multi-selection and the export menu. The method belongs to a partial form class, so
 * ViewExtratoAdquirente, _todosTipoDeMovimentoDeCartao and _todosAgrupamentoNaBaixa are members
 * declared in the form's other parts.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI.Helpers.Extentions;
using System.Windows.Forms;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoVenda
{
    public partial class ConciliacaoDeVendaForm
    {
        private void FormataGridExtratoAdquirente()
        {
            // Movement types are read once, before the chain, so the combo gets a fixed list. Each
            // item supplies a Key, which is matched against TipoDeMovimento, and a Value, which is
            // shown.
            var _tiposDeMovimento = _todosTipoDeMovimentoDeCartao.ObterTodos();
            
            // Branches come from a resolved ITodasAsFiliais rather than a form field. In the
            // Filial combo, Codigo is the stored value that FilialId is matched against. The
            // display text joins code and company name, so a branch with Codigo 12 appears as "12
            // - " followed by its NomeDaEmpresa.
            var _filiais = this.Resolve<ITodasAsFiliais>().ObterTodas();

            // Columns appear in the order of the IncluirCampo calls, and the text after each
            // expression is the caption. Each modifier is written under the field it refers to.
            // Fields followed by PermitirEdicao are the ones marked editable. The others carry no
            // edit call in this chain.
            ViewExtratoAdquirente
                .DefinirColunasCom<MovimentoDeCartao>()
                .IncluirCampo(o => o.Id, "Código")
                .IncluirCampo(o => o.TipoDeMovimento, "Tipo de Movimento")
                .ComoCombo(_tiposDeMovimento, k => k.Key, v => v.Value)
                .IncluirCampo(o => o.FilialId, "Filial")
                .ComoCombo(_filiais, c => c.Codigo, c => $"{c.Codigo} - {c.NomeDaEmpresa}")
                .IncluirCampo(o => o.Operadora, "Operadora")
                .IncluirCampo(o=> o.ContratoCodigo, "Contrato")
                .IncluirCampo(o => o.NumeroDoPvFilial, "Número do PV")
                .PermitirEdicao()
                .IncluirCampo(o => o.DataDaTransacao, "Data da Transação")
                .PermitirEdicao()
                .IncluirCampo(o => o.NumeroDoComprovante, "Nº Doc/Nsu")
                .PermitirEdicao()
                .IncluirCampo(o => o.NumeroDaAutorizacao, "Nº Autorização")
                .PermitirEdicao()
                .IncluirCampo(o => o.AgrupadorNaBaixa, "Baixado Por")
                .ComoCombo(_todosAgrupamentoNaBaixa, o => o.ID, o => o.Description)
                .IncluirCampo(o => o.NumeroDoCartao, "Nº do Cartão")
                .IncluirCampo(o => o.NumeroDeParcelas, "Parcelas")
                .IncluirCampo(o => o.NumeroDaParcela, "Nº Parcela")
                .PermitirEdicao()
                .IncluirCampo(o => o.DataDoProcessamento, "Data de Processamento")
                .IncluirCampo(o => o.NumeroDoResumo, "Nº Resumo")
                .IncluirCampo(o => o.DataDoResumo, "Data do Resumo")
                .IncluirCampo(o => o.TipoDeTransacao, "Tipo de Transação")
                .IncluirCampo(o => o.DataDeVencimento, "Vencimento")
                .ComoData()
                .IncluirCampo(o => o.ValorDaVenda, "Valor da Venda")
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.ValorBrutoDaParcela, "Valor Bruto da Parcela")
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.TaxaDeAdministracao, "Taxa de Administração")
                .ComoDecimal(2)
                .ExibirRodape()
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.PercentualTaxaAdministracao, "% Taxa de Administração")
                .ComoDecimal(2)
                .IncluirCampo(o => o.TaxaDeAntecipacao, "Taxa de Antecipação")
                .ComoDecimal(2)
                .ExibirRodape()
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.ValorLiquidoVenda, "Valor Líquido")
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.Banco, "Nº Banco")
                .IncluirCampo(o => o.Agencia, "Nº Agência")
                .IncluirCampo(o => o.ContaCorrente, "Nº Conta")
                .IncluirCampo(o => o.DataDebitoCredito, "Data do Crédito")
                .ComoData()
                .IncluirCampo(o => o.NumeroOrdemDebitoCredito, "Nr.Ordem De Débito/Crédito")
                .IncluirCampo(o => o.Produto, "Produto")
                .IncluirCampo(o => o.Bandeira, "Bandeira")
                .IncluirCampo(o => o.TipoDeAjuste, "Tipo de Ajuste")
                .IncluirCampo(o => o.MotivoAjuste, "Motivo do Ajuste")
                .IncluirCampo(o => o.NumeroDoPvAjustado, "PV do Ajuste")
                .IncluirCampo(o => o.NumeroResumoAjustado, "Resumo do Ajuste")
                .IncluirCampo(o => o.ValorDoAjuste, "Valor do Ajuste")
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.ValorCancelado, "Valor Cancelado")
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.TipoDeCaptura, "Tipo de Captura")
                .IncluirCampo(o => o.StatusDoCredito, "Status do Crédito")
                .IncluirCampo(o => o.NumeroDoProcesso, "Nº do Processo")
                .IncluirCampo(o => o.NumeroDaCarta, "Nº da Carta")
                .IncluirCampo(o => o.DataDaCarta, "Data da Carta")
                .IncluirCampo(o => o.NumeroTid, "Nº TID")
                .PermitirEdicao()
                .IncluirCampo(o => o.NumeroDoPedido, "Nº do Pedido")
                .PermitirEdicao()
                .IncluirCampo(o => o.Projeto, "Projeto")
                .IncluirCampo(o => o.NumeroSerieTerminal, "Nr.Série Terminal")
                .PermitirEdicao()
                .IncluirCampo(o => o.ObservacaoMovimento, "Obervação Do Movimento")
                .IncluirCampo(o => o.ProcessadoPeloServico, "Processado Pelo Serviço")
                .ComoBooleano()
                .IncluirCampo(o => o.DataProcessamentoPeloServico, "Data Processamento Serviço")
                .ComoDataHora()
                .IncluirCampo(o => o.TransacaoId, "Transação");

            // The subscription is added each time this method runs. Calling it twice would attach
            // ViewExtratoAdquirente_SelectionChanged twice, so the handler would fire twice per
            // selection change.
            ViewExtratoAdquirente.SelectionChanged += ViewExtratoAdquirente_SelectionChanged;

            // This is applied after the columns exist and after the selection handler is attached.
            ViewExtratoAdquirente.MultiSelecaoComCheckoBox();

            ViewExtratoAdquirente.CreateMenuExport();
        }
    }
}
