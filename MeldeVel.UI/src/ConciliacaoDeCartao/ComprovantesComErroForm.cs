/*
 * Shows a list of card movements that failed reconciliation in a multi-select grid, with an
 * optional caption in place of the designer's. The constructor stores the list and caption,
 * applies the caption, defines the grid columns and only then binds the list, so the bound rows
 * use the configured columns. Pressing Ok closes the dialog with an OK result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.TipoDeMovimentoDeVendaCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ConciliacaoDeCartao
{
    public partial class ComprovantesComErroForm : Form
    {
        private readonly List<MovimentoDeCartao> _movimentosComErro;
        private readonly string _titulo;

        /// <summary>
        /// When titulo is null or empty, the caption set in InitializeComponent stays.
        /// </summary>
        public ComprovantesComErroForm(List<MovimentoDeCartao> movimentosComErro, string titulo = null)
        {
            InitializeComponent();
            _movimentosComErro = movimentosComErro;
            _titulo = titulo;
            // Must follow InitializeComponent, which would otherwise overwrite Text and the group
            // box caption with its own text.
            AtualizarTituloSeNecessario();
            FormatarGridMovimentosErro();
            PreencherControles();
        }

        private void PreencherControles()
        {
            // Clearing first means assigning the list is always a change, even if the same list
            // instance is assigned again.
            grdMovimentosErro.DataSource = null;
            grdMovimentosErro.DataSource = _movimentosComErro;
        }

        private void AtualizarTituloSeNecessario()
        {
            // Only null or "" are skipped; a whitespace-only title still replaces both captions.
            if (string.IsNullOrEmpty(_titulo)) return;
            
            Text = _titulo;
            gbMensagens.Text = _titulo;
        }

        private void FormatarGridMovimentosErro()
        {
            // Lookup lists for the two combo columns, so stored codes show as descriptions: tipo
            // agrupador by ID to Description, movement type by Key to Value.
            var enumeradorTiposAgrupador = this.Resolve<ITodosOsEnumeradores>().ObterTodos<TipoAgrupadorNaBaixaEnum>().ToList();
            var tiposDeTransacao = this.Resolve<ITodosTipoDeMovimentoDeVendaComCartao>().ObterTodos();
            
            // Field order here is the column order; Observacoes comes first, under the header
            // "Log". ValorDaParcela has 2 decimals and a footer total in {0:N2}, so rows of 10.5
            // and 4.25 total 14.75.
            viewMovimentosErro
                .DefinirColunasCom<MovimentoDeCartao>()
                .IncluirCampo(c => c.Observacoes, "Log", false)
                .IncluirCampo(o => o.TipoDeMovimento, "Tipo de Movimento", false)
                .ComoCombo(tiposDeTransacao, k => k.Key, v => v.Value, null)
                .IncluirCampo(o => o.Operadora, "Operadora", false)
                .IncluirCampo(o => o.ContratoCodigo, "Contrato", false)
                .IncluirCampo(o => o.FilialId, "Filial", false)
                .IncluirCampo(o => o.DepositoFinanceiroId, "Deposito", false)
                .ComSetaLaranja(BoLinkedObject.lf_Deposit)
                .IncluirCampo(o => o.CodigoDoParceiro, "Codigo do Parceiro", false)
                .ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo(o => o.NomeDoParceiro, "Nome do Parceiro", false)
                .IncluirCampo(o => o.DataDaTransacao, "Data da Transação", false)
                .IncluirCampo(o => o.NumeroDoComprovante, "Nº Doc/Nsu", false)
                .IncluirCampo(o => o.NumeroDaAutorizacao, "Nº Autorização", false)
                .IncluirCampo(o => o.AgrupadorNaBaixa, "Baixado Por", false)
                .ComoCombo(enumeradorTiposAgrupador, x => x.ID, x => x.Description, null)
                .IncluirCampo(o => o.NumeroDoCartao, "Nº do Cartão", false)
                .IncluirCampo(o => o.NumeroDaParcela, "Nº Parcela", false)
                .IncluirCampo(o => o.ValorDaParcela, "Valor da Parcela", false)
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.NumeroDoPvFilial, "Numero do PV", false)
                .IncluirCampo(o => o.DataDoProcessamento, "Data de Processamento", false)
                .IncluirCampo(o => o.NumeroDoResumo, "Nº Resumo", false)
                .IncluirCampo(o => o.DataDoResumo, "Data do Resumo", false)
                .IncluirCampo(o => o.TipoDeTransacao, "Tipo de Transação", false)
                .IncluirCampo(o => o.NumeroDeParcelas, "Parcelas", false)
                .IncluirCampo(o => o.DataDeVencimento, "Vencimento", false)
                .ComoData();

            // The designer turns off ColumnAutoWidth, so columns are sized to their content and
            // the grid scrolls sideways instead of squeezing them.
            viewMovimentosErro.BestFitColumns();
            viewMovimentosErro.CreateMenuExport();
        }

        /// <summary>
        /// Setting DialogResult before Close lets a caller using ShowDialog see OK; any exception
        /// is shown in a message instead of being raised.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }
    }
}
