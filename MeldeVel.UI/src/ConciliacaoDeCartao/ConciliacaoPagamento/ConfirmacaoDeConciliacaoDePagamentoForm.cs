/*
 * Shows a list of card movements in a grid so the user can confirm which ones to reconcile. The
 * constructor keeps the caller's list, builds the grid columns, binds a copy of that list and
 * selects every row. OK replaces the contents of the caller's list with the selected rows and
 * closes with DialogResult.OK; Cancel closes without touching the list. Each selection change
 * recomputes a count and money total for the label at the bottom, and only the count is shown once
 * more than 5000 rows are selected.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.TipoDeMovimentoDeVendaCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoPagamento
{
    public partial class ConfirmacaoDeConciliacaoDePagamentoForm : Obberel.UI.Form
    {
        /// <summary>
        /// Both input and output: this is the caller's own list object, so after OK the caller sees
        /// only the movements that were selected, and after Cancel it keeps every movement it
        /// passed in.
        /// </summary>
        private readonly List<MovimentoDeCartao> _movimentos;
        private readonly ITodosTipoDeMovimentoDeVendaComCartao _todosTipoDeMovimentoDeCartao;

        public ConfirmacaoDeConciliacaoDePagamentoForm(
            List<MovimentoDeCartao> movimentos,
            ITodosTipoDeMovimentoDeVendaComCartao todosTipoDeMovimentoDeVendaComCartao)
        {
            _movimentos = movimentos;
            _todosTipoDeMovimentoDeCartao = todosTipoDeMovimentoDeVendaComCartao;
            // InitializeComponent must run first because it creates ViewMovimentos. FormatarGrid
            // then defines the columns before PreencherDaddos binds the data, since
            // AutoPopulateColumns is off. FormatarGrid also attaches the SelectionChanged handler
            // before SelectAll runs.
            InitializeComponent();
            FormatarGrid();
            PreencherDaddos();
            cmdOk.Click += ButtonOK_Click;
            buttonCancel.Click += ButtonCancel_Click;
            WindowState = FormWindowState.Maximized;
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Leaves _movimentos unchanged, so the caller still holds the full list it passed in.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Selecting nothing is allowed after confirmation: answering Yes goes on, clears
                // the list and closes with OK, so the caller receives an empty list.
                if (ViewMovimentos.SelectedRowsCount <= 0)
                {
                    if (
                        MessageBox(
                            "Não foram selecionados nenhum Movimento para ser conciliado!\nDeseja continuar mesmo assim?",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }
                // Clearing here does not empty the grid, because the grid is bound to a copy made
                // with ToList in PreencherDaddos; the selected rows can still be read back below.
                _movimentos.Clear();

                for (int i = 0; i < ViewMovimentos.SelectedRowsCount; i++)
                {
                    // Any selected handle whose row is not a MovimentoDeCartao gives null and is
                    // skipped, so the list can end up shorter than SelectedRowsCount.
                    var peDoVendaComCartao =
                        ViewMovimentos.GetRow(ViewMovimentos.GetSelectedRows()[i]) as MovimentoDeCartao;
                    if (peDoVendaComCartao == null)
                        continue;
                    _movimentos.Add(peDoVendaComCartao);
                }
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // On an exception the error is shown and the form stays open with no DialogResult
                // set.
                ShowMessageError(ex);
            }
        }

        private void PreencherDaddos()
        {
            // ToList binds a separate list, which keeps the grid's rows intact when ButtonOK_Click
            // clears _movimentos. Selecting all rows means pressing OK without changes confirms
            // every movement.
            gridMovimentos.DataSource = _movimentos.ToList();
            ViewMovimentos.SelectAll();
        }

        private void FormatarGrid()
        {
            // Values of TipoAgrupadorNaBaixaEnum, resolved from the form's container, feed the
            // "Baixado Por" combo, which stores ID and displays Description.
            var atutorizadas =
                this.Resolve<ITodosOsEnumeradores>().ObterTodos<TipoAgrupadorNaBaixaEnum>().ToList();
            // Source for the "Tipo de Movimento" combo, which stores each entry's Key and displays
            // its Value.
            var tipos = _todosTipoDeMovimentoDeCartao.ObterTodos();
            ViewMovimentos
                .DefinirColunasCom<MovimentoDeCartao>()
                .IncluirCampo(o => o.TipoDeMovimento, "Tipo de Movimento", false)
                .ComoCombo(tipos, k => k.Key, v => v.Value, null)
                .IncluirCampo(o => o.Operadora, "Operadora", false)
                .IncluirCampo(o => o.ContratoCodigo, "Contrato", false)
                .IncluirCampo(o => o.ComprovanteDeCartaoCodigo, "Contas a Receber", false)
                .ComSetaLaranja(BoLinkedObject.ln_IncomingPayments)
                .IncluirCampo(o => o.CodigoDoParceiro, "Codigo do Parceiro", false)
                .ComSetaLaranja(BoLinkedObject.ln_Customers)
                .IncluirCampo(o => o.NomeDoParceiro, "Nome do Parceiro", false)
                .IncluirCampo(o => o.FilialId, "Filial", false)
                .IncluirCampo(o => o.NumeroDoPvFilial, "Numero do PV", false)
                .IncluirCampo(o => o.DataDoProcessamento, "Data de Processamento", false)
                .IncluirCampo(o => o.NumeroDoResumo, "Nº Resumo", false)
                .IncluirCampo(o => o.DataDoResumo, "Data do Resumo", false)
                .IncluirCampo(o => o.TipoDeTransacao, "Tipo de Transação", false)
                .IncluirCampo(o => o.DataDaTransacao, "Data da Transação", false)
                .PermitirEdicao()
                .IncluirCampo(o => o.NumeroDoComprovante, "Nº Doc/Nsu", false)
                .PermitirEdicao()
                .IncluirCampo(o => o.NumeroDaAutorizacao, "Nº Autorização", false)
                .PermitirEdicao()
                .IncluirCampo(o => o.AgrupadorNaBaixa, "Baixado Por", false)
                .ComoCombo(atutorizadas, x => x.ID, x => x.Description, null)
                .IncluirCampo(o => o.NumeroDoCartao, "Nº do Cartão", false)
                .IncluirCampo(o => o.NumeroDeParcelas, "Parcelas", false)
                .IncluirCampo(o => o.NumeroDaParcela, "Nº Parcela", false)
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
                .IncluirCampo(o => o.ValorLiquidoVenda, "Valor Liquido", false)
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.ComprovanteDeCartaoValor, "Valor Comprovantes SAP", false)
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.Banco, "Nº Banco", false)
                .IncluirCampo(o => o.Agencia, "Nº Agencia", false)
                .IncluirCampo(o => o.ContaCorrente, "Nº Conta", false)
                .IncluirCampo(o => o.DataDebitoCredito, "Data do Crédito", false)
                .IncluirCampo(o => o.NumeroOrdemDebitoCredito, "Nr.Ordem De Debito/Crédito", false)
                .IncluirCampo(o => o.Produto, "Produto", false)
                .IncluirCampo(o => o.Bandeira, "Bandeira", false)
                .IncluirCampo(o => o.TipoDeAjuste, "Tipo de Ajuste", false)
                .IncluirCampo(o => o.MotivoAjuste, "Motivo do Ajuste", false)
                .IncluirCampo(o => o.NumeroDoPvAjustado, "PV do Ajuste", false)
                .IncluirCampo(o => o.NumeroResumoAjustado, "Resumo do Ajuste", false)
                .IncluirCampo(o => o.ValorDoAjuste, "Valor do Ajuste", false)
                .IncluirCampo(o => o.ValorCancelado, "Valor Cancelado", false)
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
                .IncluirCampo(c => c.Observacoes, "Log", false);
            // Paints the whole row yellow (the final true argument) when the Observacoes column
            // equals "Valores divergentes".
            var condicaoLog =
                new DevExpress.XtraGrid.StyleFormatCondition(
                    DevExpress.XtraGrid.FormatConditionEnum.Equal, ViewMovimentos.Columns[nameof(MovimentoDeCartao.Observacoes)], null,
                    "Valores divergentes", null, true)
                {
                    Appearance =
                    {
                        BackColor = System.Drawing.Color.Yellow
                    }
                };
            ViewMovimentos.FormatConditions.Add(condicaoLog);
            ViewMovimentos.SetColors();
            ViewMovimentos.BestFitColumns();
            ViewMovimentos.MultiSelecaoComCheckoBox();
            ViewMovimentos.ImprimirNumeroDeLinhas();

            // Attached here, before PreencherDaddos runs, so every later selection change updates
            // the totals label.
            ViewMovimentos.SelectionChanged += ViewExtratoAdquirente_SelectionChanged;
            ViewMovimentos.CreateMenuExport();
        }

        /// <summary>
        /// Errors from the totalizer are shown in a message instead of escaping the grid event.
        /// </summary>
        private void ViewExtratoAdquirente_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                SomarTotalizador();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void SomarTotalizador()
        {
            // Above this many selected rows the sum is skipped and only the count is shown; 5000
            // selected rows are still summed, 5001 are not.
            var totalDeRegistrosMaximoParaSomarNaHora = 5000;
            // For these adjustment types the total uses ValorDoAjuste instead of ValorDaParcela.
            // For example, one plain movement with ValorDaParcela 100.00 plus an AjusteNegativo
            // with ValorDoAjuste -15.00 totals 85.00.
            var tipoAjustes = new List<TipoDeMovimentoCartaoEnum>()
                {
                    TipoDeMovimentoCartaoEnum.Ajuste,
                    TipoDeMovimentoCartaoEnum.AjusteManualDeCancelamento,
                    TipoDeMovimentoCartaoEnum.AjusteNegativo,
                    TipoDeMovimentoCartaoEnum.AjustePositivo
                };
            // With 5001 rows selected the label reads "Muitos Registros Selecionados: 5001" and no
            // total is computed.
            if (ViewMovimentos.SelectedRowsCount > totalDeRegistrosMaximoParaSomarNaHora)
            {
                lblExtratoAdquirenteSelecionado.Visible = true;
                lblExtratoAdquirenteSelecionado.Text =
                    $@"Muitos Registros Selecionados: {ViewMovimentos.SelectedRowsCount}";
                return;
            }

            var movimento = new List<MovimentoDeCartao>();

            // Walks the selected handles the same way as ButtonOK_Click and skips rows that are
            // not a MovimentoDeCartao, so the count passed on is the number of rows actually
            // summed.
            for (int i = 0; i < ViewMovimentos.SelectedRowsCount; i++)
            {
                var objetoLancamento = ViewMovimentos.GetRow(ViewMovimentos.GetSelectedRows()[i]) as MovimentoDeCartao;
                if (objetoLancamento == null)
                    continue;
                movimento.Add(objetoLancamento);
            }

            // Decimal Sum over an empty list gives 0, so deselecting everything gives a count of
            // zero and a total of zero.
            var sumLiquido = movimento.Sum(x => 
                                tipoAjustes.Contains(x.TipoDeMovimentoEnum) ? x.ValorDoAjuste : x.ValorDaParcela);

            AtualizarLabelExtratoAdquirenteSelecionados(movimento.Count(), sumLiquido);
        }

        /// <summary>
        /// The label is hidden when nothing is selected and shown otherwise. The total uses N2
        /// under the current culture, so 3 rows summing 1234.5 read as 1,234.50 or 1.234,50
        /// depending on the culture.
        /// </summary>
        private void AtualizarLabelExtratoAdquirenteSelecionados(int totalDocSel, decimal sumTotal = 0)
        {
            lblExtratoAdquirenteSelecionado.Visible = totalDocSel > 0;
            lblExtratoAdquirenteSelecionado.Text =
                $@"Registros Selecionados: {totalDocSel} Total R$ :  {sumTotal:N2} ";
        }
    }
}
