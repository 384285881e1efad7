/*
 * Sets the payment administration form's starting filter dates and lays out the account-to-account
 * transfer grid. It also reacts to clicks and focus changes in the transfer and payment grids by
 * loading the related occurrences and installments. Date defaults come from the server clock, and
 * the ends of the date ranges all share one value computed from today. Laying out the transfer
 * grid also attaches its RowClick and FocusedRowChanged handlers, so those handlers only run once
 * that layout has been done. Each handler reads the focused row and stops when it is not the
 * expected domain type. Any exception is shown on the status bar instead of escaping.
 */
using System;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.DDAs;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Pagamentos.Administracoes
{
    partial class AdministracaoPagamentoForm
    {
        private void DefinirFiltrosInicias()
        {
            // Today comes from _dataDoServidor, not the workstation clock, and .Date drops the
            // time so every range starts at midnight.
            var hoje = _dataDoServidor.DataAgora().Date;
            // The end of every range below is the value LastDayOfMonth gives for today; computing
            // it once keeps the due, DDA, forecast and transfer ranges identical.
            var aPrimeiroDiaDoMes = hoje.Date.LastDayOfMonth();

            // The launch-date filters start empty, so only the other ranges get a default period.
            dataLancamentoInicialEdit.EditValue = "";
            dataLancamentoAteEdit.EditValue = "";

            dataVencimentoInicialEdit.EditValue = hoje;
            dataVencimentoAteEdit.EditValue = aPrimeiroDiaDoMes;

            dataVencimentoDdaInicialEdit.EditValue = hoje;
            dataVencimentoDdaFinalEdit.EditValue = aPrimeiroDiaDoMes;

            dataDaPrevisaDeEdit.EditValue = hoje;
            dataPrevisaoAteEdit.EditValue = aPrimeiroDiaDoMes;

            // The DDA status combo is filled from _status together with the DDA due-date range set
            // just above.
            comboBoxSimpleStatusDDA.PreencherComboDeStatusDDA(_status);

            dataVencimentoTrasnfDeEdit.EditValue = hoje;
            dataVencimentoTrasnfAteEdit.EditValue = aPrimeiroDiaDoMes;
        }

        /// <summary>
        /// Drops the Titular column from the payments grid unless the general parameters exist and
        /// HabilitarPropriedadeDados is on; a missing parameter record counts as off. It must run
        /// after FormatarListaDeBoletos has added the DonoTitularNome column, which is the order in
        /// which that method calls it.
        /// </summary>
        private void RemoverColunasTitularDoBoletoSeNecessario()
        {
            var parametroGeral = this.Resolve<MeldeVel.Dominio.ParametroGerais.IServicoDeParametrosGerais>().Obter();

            if (parametroGeral != null && parametroGeral.HabilitarPropriedadeDados)
                return;

            gridViewDeBoletos.Columns.Remove(gridViewDeBoletos.Columns["DonoTitularNome"]);
        }

        /// <summary>
        /// Each IncluirCampo starts a column, and the calls chained after it set that column's
        /// editor, footer and editability. Code fields such as ContratoOrigem, Status, Situacao and
        /// FilialDestinoCodigo show descriptions through lookup combos. The transfer amount is
        /// summed in the footer with two decimals, e.g. 1500 and 250.5 show 1,750.50 under an
        /// English culture.
        /// </summary>
        private void FormatarListaDeTransferenciaEntreContas()
        {
            gridViewTransferencia
                .DefinirColunasCom<MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.TransferenciaEntreConta>()
                .IncluirCampo(t => t.Id, "Código", false)
                .IncluirCampo(t => t.NrTransferencia, "Nº Transferência", false)
                .NaoPermitirEdicao()
                .IncluirCampo(t => t.ContratoOrigem, "Conta Origem", false)
                .ComoCombo(_dicionarioDeTodosOsContratos, p => p.Codigo, p => p.DescricaoComContaEBanco)
                .IncluirCampo(t => t.Usuario, "Usuário", false)
                .NaoPermitirEdicao()
                .IncluirCampo(t => t.FavorecidoContaNome, "Conta Destino", false)
                .IncluirCampo(t => t.Status, "Status", false)
                .ComoCombo(_todoOsStatusDasTransferencias, c => c.Key, c => c.Value)
                .IncluirCampo(t => t.Situacao, "Situação", false)
                .ComoCombo(_todasSituacaoBoleto, c => c.Key, c => c.Value)
                .IncluirCampo(t => t.DataTransferencia, "Vencimento", false)
                .ComoData().NaoPermitirEdicao()
                .IncluirCampo(t => t.DataLancamento, "Lançamento", false)
                .ComoData().NaoPermitirEdicao()
                .IncluirCampo(t => t.ValorDaTransferencia, "Valor da Transferência", false)
                .ComoDecimal(2).SomarNoRodape("{0:N2}").NaoPermitirEdicao()
                .IncluirCampo(t => t.TipoDeTransfrencia, "Tipo De Transferência", false)
                .ComoCombo(_todosTiposDeTransferencia, c => c.Key, c => c.Value)
                .IncluirCampo(t => t.FormaDePagamentoBanco, "Forma de Pagamento Banco", false)
                .ComoCombo(_todasFormaDePagamentoBanco, c => c.Key, c => c.Value)
                .IncluirCampo(t => t.ContasAPagarCodigo, "Contas a pagar", false)
                .ComSetaLaranja(Obberel.UI.BoLinkedObject.lf_VendorPayment)
                .IncluirCampo(t => t.UtilizarContaContabilProvisoria, "Utilizar conta contábil provisória", false)
                .IncluirCampo(t => t.LcmDestino, "LCM Destino", false)
                .ComSetaLaranja(Obberel.UI.BoLinkedObject.lf_JournalEntry)
                .PermitirEdicao()
                .IncluirCampo(t => t.FilialDestinoCodigo, "Filial Destino", false)
                .ComoCombo(_filiais, c => c.Codigo, c => c.NomeDaFilial)
                .IncluirCampo(t => t.AutenticacaoDoPagamento, "Autenticação do Pagamento", false)
                .IncluirCampo(t => t.ProtocoloPagamentoOnline, "Protocolo Pagamento Online", false)
                .IncluirCampo(t => t.Observacao, "Observação", false)
                .IncluirCampo(t => t.ProjetoDestino, "Projeto", false)
                .ComSetaLaranja(Obberel.UI.BoLinkedObject.lf_ProjectCodes)
                .MultiSelecaoComCheckBox()
                .ExibirRodape();

            gridViewTransferencia.CreateMenuExport();
            gridViewTransferencia.ImprimirNumeroDeLinhas();

            // Both a click and a focus change reload the occurrences grid, so keyboard navigation
            // as well as mouse clicks keep it in step with the selected transfer.
            gridViewTransferencia.RowClick += gridViewTransferencia_RowClick;
            gridViewTransferencia.FocusedRowChanged += GridViewTransferencia_FocusedRowChanged;
        }

        private void GridViewTransferencia_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                // The as-cast yields null when nothing usable is focused or the row is not a
                // TransferenciaEntreConta.
                var transf = gridViewTransferencia.GetFocusedRow() as MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.TransferenciaEntreConta;

                // Returning here leaves the previous transfer's occurrences on screen.
                if (transf == null)
                    return;

                // Clearing the source first means that if the lookup below throws, the grid is
                // left empty rather than still showing another transfer's occurrences.
                gridTransfOcorrencia.DataSource = null;

                // Occurrences are matched by the transfer's Id.
                var ocorrenciaDoBoleto = _todasOcorrenciasDoPagamento.ObterPorTransferencia(transf.Id);

                gridTransfOcorrencia.DataSource = ocorrenciaDoBoleto;
                gridViewTransfOcorrencia.BestFitColumns();
            }
            catch (System.Exception ex)
            {
                // Errors appear on the status bar as a long-lived error message instead of
                // propagating out of the grid event.
                this.SetTextOnStatusBar(ex.Message, BoMessageTime.bmt_Long, BoStatusBarMessageType.smt_Error);
            }
        }

        /// <summary>
        /// Does the same load as the focus handler but without clearing the grid first, so clicking
        /// the already-focused row refreshes its occurrences; if the lookup throws, the previous
        /// rows stay.
        /// </summary>
        private void gridViewTransferencia_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            try
            {
                var transf = gridViewTransferencia.GetFocusedRow() as MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.TransferenciaEntreConta;

                if (transf == null)
                    return;

                var ocorrenciaDoBoleto = _todasOcorrenciasDoPagamento.ObterPorTransferencia(transf.Id);

                gridTransfOcorrencia.DataSource = ocorrenciaDoBoleto;
                gridViewTransfOcorrencia.BestFitColumns();
            }
            catch (System.Exception ex)
            {
                this.SetTextOnStatusBar(ex.Message, BoMessageTime.bmt_Long, BoStatusBarMessageType.smt_Error);
            }
        }

        /// <summary>
        /// Shows the focused payment's linked installments and its history; installments are looked
        /// up by the payment's BoeNum, while occurrences are looked up by BoeKey.
        /// </summary>
        private void Parcelas_RowClick(object sender, EventArgs e)
        {
            try
            {
                var boleto = gridViewDeBoletos.GetFocusedRow() as MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Boleto;

                if (boleto == null)
                    return;

                var boeKeyDoBoleto = boleto.BoeNum;

                var todasAsParcelasVinculadas = _todasAsParcelas.ObtemParcelaVinculadaAoBoletoPor(boeKeyDoBoleto);
                // Sorting by DataProcesso descending puts the newest event in the first row, and
                // ToList binds the grid to a fixed list.
                var ocorrenciaDoBoleto = _todasOcorrenciasDoPagamento.ObterPorPagamento(boleto.BoeKey).OrderByDescending(x => x.DataProcesso).ToList();

                // Each grid is best-fitted right after its data is bound, so column widths follow
                // the new content.
                gridDeParcelasDoPagamento.DataSource = todasAsParcelasVinculadas;
                gridViewDeParcelas.BestFitColumns();

                gridControlHistoricoPagamento.DataSource = ocorrenciaDoBoleto;
                viewHistoricoPagamento.BestFitColumns();

            }
            catch (System.Exception ex)
            {
                this.SetTextOnStatusBar(ex.Message, BoMessageTime.bmt_Long, BoStatusBarMessageType.smt_Error);
            }
        }

        /// <summary>
        /// Runs on every click in the payments grid, as wired in FormatarListaDeBoletos; it only
        /// checks that the focused row is a Boleto and reports any exception on the status bar.
        /// </summary>
        private void GridViewDeBoletos_RowClick(object sender, RowClickEventArgs e)
        {
            try
            {
                var c = gridViewDeBoletos.GetFocusedRow();

                var boleto = c as MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Boleto;

                if (boleto == null)
                    return;
            }
            catch (System.Exception ex)
            {
                this.SetTextOnStatusBar(ex.Message, BoMessageTime.bmt_Long, BoStatusBarMessageType.smt_Error);
            }
        }
    }
}
