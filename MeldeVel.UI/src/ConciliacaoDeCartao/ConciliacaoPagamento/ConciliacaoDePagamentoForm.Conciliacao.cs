/*
 * Handles the reconciliation tab of the card-payment reconciliation form: cancelling file
 * approvals, listing, clearing and reconciling acquirer statement movements. Listing builds one
 * filter for movements and a set of filter objects for receipts from the editors. It then loads
 * movements through the movement service and receipts through the receipt repository, and splits
 * the movements by status into an open grid and a reconciled grid. Reconciling takes the selected
 * open rows, or every open row, and asks the service to identify matches. The matches are
 * confirmed in a dialog, then processed, and the grids are reloaded. Each handler reports
 * exceptions through error messages instead of letting them escape.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Filtros;
using MeldeVel.UI.ConciliacaoDeCartao.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;

namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoPagamento
{
    public partial class ConciliacaoDePagamentoForm : Obberel.UI.Form
    {
        /// <summary>
        /// Checks the cancel permission before anything else. An empty selection is an error, but
        /// selected rows that yield no imports end the handler silently.
        /// </summary>
        private void cmdCancelarAprovacao_Click(object sender, System.EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ConciliacaoDePagamentoCancelar, TipoDePermissaoEnum.Atualizar, true);
                if (Enumerable.Any(ViewArquivos.GetSelectedRows()) == false)
                    throw new Exception("Não há nenhuma arquivo selecionado");

                List<ImportacaoDeMovimentoDeCartao> importacoes = ObterArquivosSelecionados();

                if (importacoes.Any() == false) return;

                const string msg = "Deseja cancelar a aprovação do(s) Arquivo(s) [{0}]?\n";
                // The count goes into the placeholder, so three selected files read "Arquivo(s)
                // [3]".
                if (this.ConfirmQuertion(String.Concat(string.Format(msg, importacoes.Count), 
                    "O(s) arquivo(s) selecionado(s) voltará para o status de aberto.")) == false)
                    return;

                Cursor.Current = Cursors.WaitCursor;
                // Hides the button while the loop runs so it cannot be clicked again; the finally
                // block shows it again on every path, including a declined confirmation.
                cmdCancelarAprovacao.Visible = false;

                // Imports are cancelled one at a time. If one throws, the ones before it stay
                // cancelled, and the success message and the refresh are skipped.
                foreach (ImportacaoDeMovimentoDeCartao importacao in importacoes)
                {
                   _servicoDeImportacaoDeMovimentoDeCartao.Cancelar(importacao);                   
                }                
                
                ShowSucessfullMessage("Operação realizada com sucesso.");
                
                // Reloads the file list so the cancelled files show their new status.
                AplicarFiltroDeImportacaoDeArquivo();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                cmdCancelarAprovacao.Visible = true;
            }
        }

        private void cmdListarConciliacao_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Sets the form's own cursor, not Cursor.Current, and the finally block restores
                // it after both success and error.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                AplicarFiltroDeMovimentoDeCartao();
            }
            catch (System.Exception ex)
            {
                this.ShowMessageError(ex, false);
                return;
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void AplicarFiltroDeMovimentoDeCartao()
        {
            // Resets the selection counters to zero, because the grids are about to get new data
            // sources.
            AtualizarLabelExtratoAdquirenteSelecionados(0, 0);

            FiltroMovimentoDeCartao filtroMovimento = ObterListaDeFiltrosParaMovimentoDeCartao();
            List<IFiltroComprovanteDeCartao> filtroComprovante = ObterListaDeFiltroParaComprovante();


            var movimentos = _servicoDeMovimentoDeCartao.ObterPor(filtroMovimento);
            var comprovantes = _todosComprovanteDeCartaoDoSap.ObterPor(filtroComprovante.ToArray());

            // Only Conciliado and Aberto movements are shown; a movement with any other status
            // appears in neither grid.
            var movimentosConciliados = movimentos.Where(m => m.StatusEnum == StatusDoMovimentoDeCartaoEnum.Conciliado);
            var movimentosNaoConciliados = movimentos.Where(m => m.StatusEnum == StatusDoMovimentoDeCartaoEnum.Aberto);
            grdComprovanteCartao.DataSource = comprovantes;
            this.ViewComprovanteCartao.FocusedRowHandle = -100;

            grdExtratoAdquirente.DataSource = movimentosNaoConciliados;
            this.ViewExtratoAdquirente.FocusedRowHandle = -100;            

            grdMovimentoConciliado.DataSource = movimentosConciliados;
            this.ViewMovimentoConciliado.FocusedRowHandle = -100;

            // Runs after every reload, so the edit button follows the consolidator currently
            // chosen in the combo.
            HebilitarDesabilitarEdicaoDeExtrato();
        }

        private void HebilitarDesabilitarEdicaoDeExtrato()
        {
            string consolidador = consolidadorConciliacaoCombo.ObterCodigoGenerico<string>();
            var parametrosConsolidador = _todosConsolidadorDeCartao.ObterPor(consolidador);

            // The button is enabled only when parameters are found for the consolidator and they
            // allow changes; a null lookup leaves it disabled.
            cmdEditarExtrato.Enabled = parametrosConsolidador?.PermitirAlterarMovimentoCartao == true;
        }

        /// <summary>
        /// Always returns the paid-off, cancelled and document-date filters; the due-date and
        /// branch filters are added only when their values are present. The filter objects are form
        /// fields, so each call overwrites the values set by the previous one.
        /// </summary>
        private List<IFiltroComprovanteDeCartao> ObterListaDeFiltroParaComprovante()
        {
            var empresaFiliais = new List<int>();

            var lista = new List<IFiltroComprovanteDeCartao>
            {
                _filtroContasReceberCartaoPorStatusBaixa,
                _filtroComprovanteDeCartaoPorStatusCancelado,
                _filtroContasReceberCartaoPorDataDoDocumento
            };

            DateTime? dataDeVencimentoInicio = vencimentoInicioEdit.DateTime.ObterNullIfDateMin();
            DateTime? dataDeVencimentoTermino = vencimentoFinalEdit.DateTime.ObterNullIfDateMin();

            // Either due-date bound may be set alone; one bound is enough for the due-date filter
            // to be added.
            if (dataDeVencimentoInicio.HasValue || dataDeVencimentoTermino.HasValue)
            {
                _filtroComprovanteDeCartaoPorDataDeVencimento.DataDeInicio = dataDeVencimentoInicio;
                _filtroComprovanteDeCartaoPorDataDeVencimento.DataDeTermino = dataDeVencimentoTermino;
                lista.Add(_filtroComprovanteDeCartaoPorDataDeVencimento);
            }

            // A positive code from the branch combo restricts receipts to that single branch.
            var filtroFilialCodigo = filialCombo.ObterCodigoGenerico<int>(0);
            if (filtroFilialCodigo > 0)
            {
                empresaFiliais.Add(filtroFilialCodigo);
            }
            else
            {
                // With no branch chosen and the restriction flag on, the user's own branches are
                // used; a user with branches 2 and 5 gets FilialIds [2, 5].
                if (_exibirSomenteTituloFilialUsuario)
                {
                    var filiaisDoUsuario = _filiaisUsuario.Select(c => c.FilialCodigo).ToList();

                    empresaFiliais = empresaFiliais.Where(x => filiaisDoUsuario.Contains(x)).ToList();
                    empresaFiliais.AddRange(filiaisDoUsuario);
                }
            }

            // With no branch list, the branch filter is left out and receipts from every branch
            // are returned.
            if (empresaFiliais.Any())
            {
                _filtroComprovanteDeCartaoPorFilial.FilialIds = empresaFiliais;
                lista.Add(_filtroComprovanteDeCartaoPorFilial);
            }

            // Convert.ToInt32(false) is 0, so only receipts that are neither paid off nor
            // cancelled are requested.
            _filtroContasReceberCartaoPorStatusBaixa.Baixado = Convert.ToInt32(false);
            _filtroComprovanteDeCartaoPorStatusCancelado.Cancelado = Convert.ToInt32(false);

            var codigoConsolidador = consolidadorConciliacaoCombo.ObterCodigoGenerico<string>();
            var contratoDeCartaoDeCredito = operadoraConciliacaoCombo.ObterCodigoGenerico<string>();

            // The default contract applies when the consolidator or the operator is blank, and
            // then the document date is used instead of the transaction date.
            ContratoDeCartaoDeCredito contratoDetalhe = new ContratoDeCartaoDeCredito { UsarDataTransacaoCartao = false };

            if (string.IsNullOrEmpty(codigoConsolidador) == false
                && string.IsNullOrEmpty(contratoDeCartaoDeCredito) == false)
            {
                // FirstOrDefault may return null when no contract matches; the null-conditional
                // below then also falls back to false.
                contratoDetalhe = _servicoDeContratoDeCartaoDeCredito
                    .ObterPorOperadora(codigoConsolidador, contratoDeCartaoDeCredito).FirstOrDefault();
            }

            _filtroContasReceberCartaoPorDataDoDocumento.UsarDataDaTransacao = contratoDetalhe?.UsarDataTransacaoCartao ?? false;
            
            // The sale-date editors bound the document-date filter; the contract decides whether
            // that filter uses the transaction date.
            _filtroContasReceberCartaoPorDataDoDocumento.DataDeInicio
                = vendaInicioEdit.DateTime.ObterNullIfDateMin();
            _filtroContasReceberCartaoPorDataDoDocumento.DataDeTermino
                = vendaFinalEdit.DateTime.ObterNullIfDateMin();

            return lista;
        }

         
        private void cmdLimparConciliacao_Click(object sender, System.EventArgs e)
        {
            try
            {
                DefinirLimpezaDeFiltrosDaConciliacao();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Assigns empty lists rather than null to the grids, so a later read of the statement
        /// grid's data source gets an empty list and not stale rows.
        /// </summary>
        private void DefinirLimpezaDeFiltrosDaConciliacao()
        {
            AtualizarLabelExtratoAdquirenteSelecionados(0, 0);

            vendaInicioEdit.EditValue = "";
            vendaFinalEdit.EditValue = "";
            debitoCreditoInicioEdit.EditValue = "";
            debitoCreditoFinalEdit.EditValue = "";
            vencimentoInicioEdit.EditValue = "";
            vencimentoFinalEdit.EditValue = "";

            filialCombo.EditValue = null;
            consolidadorConciliacaoCombo.EditValue = null;
            operadoraConciliacaoCombo.EditValue = null;

            // Puts the movement-type combo back on the element with code 0.
            tipoDeMovimentoCombo.AtribuirElementoPorCodigo(0);

            foreach (CheckedListBoxItem item in ckbStatusDaConciliacao.Properties.Items)
            {
                item.CheckState = CheckState.Unchecked;
            }

            ViewExtratoAdquirente.GridControl.DataSource = new List<MovimentoDeCartao>();
            ViewMovimentoConciliado.GridControl.DataSource = new List<MovimentoDeCartao>();
            ViewComprovanteCartao.GridControl.DataSource = new List<ComprovanteDeCartaoSap>();
        }

        private void cmdConciliar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Checks the reconcile permission before reading any grid.
                _permissao.TemPermisssao(Seguranca.ConciliacaoDePagamentoConciliar, TipoDePermissaoEnum.Atualizar, true);
                
                var extratosDaAdquirente = ObterExtratosDaAdquirente();

                if (extratosDaAdquirente.Any() == false)
                {
                    throw new Exception("Não existe nenhum extrato da adquitente disponivel para conciliar!");
                }

                lblMsgProcessamento.Text = string.Empty;
                lblMsgProcessamento.Visible = true;
                Cursor.Current = Cursors.WaitCursor;

                int filialCodigo = filialCombo.ObterCodigoGenerico<int>(0);
                var movimentoConciliacao = new List<MovimentoDeCartao>();

                // Errors during identification are shown here and not rethrown. The list then
                // stays empty, and the check below stops the handler with its own message.
                try
                {
                    if (extratosDaAdquirente.Any())
                    {
                        AtualizarProgresso("[BankPlus] Realizando a identificação dos comprovantes do extrato da adquirente ...");
                        movimentoConciliacao = _servicoDeMovimentoDeCartao
                       .ValidaConciliacaoAutomaticaDePagamento(extratosDaAdquirente.ToList(), filialCodigo);
                    }
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex, false);
                }

                if (movimentoConciliacao.Any() == false)
                {
                    throw new Exception("Nenhum movimento de extrato da adquirente foi identificado na conciliação!");
                }

                // The confirmation form is resolved with the identified movements passed under the
                // "movimentos" key.
                var confirmContasAPagar
               = this.Resolve<ConfirmacaoDeConciliacaoDePagamentoForm>(
                    new KeyValuePair<string, object>("movimentos", movimentoConciliacao));

                // Closing the dialog without OK processes nothing; the finally block still
                // restores the button, label and cursor.
                if (confirmContasAPagar.ShowDialog(this) != DialogResult.OK) return;

                if (movimentoConciliacao.Any() == false) return;

                var movimentosComErro = new List<MovimentoDeCartao>();

                try
                {
                    DateTime inicio = DateTime.Now;
                    cmdConciliar.Visible = false;

                    lblMsgProcessamento.Text = "Aguarde a Conciliação de Pagamento..";
                    lblMsgProcessamento.Visible = true;

                    // Lets the label repaint before the long synchronous processing call blocks
                    // the UI thread.
                    Application.DoEvents();

                    // The error list is passed in and read afterwards; any movements in it are
                    // shown in a separate dialog.
                    _servicoDeMovimentoDeCartao.ProcessarConciliacaoDePagamento(movimentoConciliacao, true, null,
                        movimentosComErro);
                    DateTime termino = DateTime.Now;
                    TimeSpan tempo = termino - inicio;
                    // The elapsed time is written as days.hours:minutes:seconds, so 1 hour 2
                    // minutes 3 seconds gives "00.01:02:03".
                    var texto = $"Conciliação de Cartão Vendas, Inicio [{inicio}], termino [{termino}], tempo gasto [{tempo:dd\\.hh\\:mm\\:ss}]";
                    ApplicationSAP.GetInstance().StatusBar(texto);
                    
                    if (movimentosComErro.Any())
                        new ComprovantesComErroForm(movimentosComErro, "Comprovantes com erro na conciliação de cartão").ShowDialog(this);

                }
                catch (Exception ex)
                {
                    ShowMessageError(ex, false);
                }

                // The reload runs even when processing failed, so the grids show whatever state
                // the service left.
                try
                {
                    AtualizarProgresso("[BankPlus] Aplicando os filtros novamente ...");
                    AplicarFiltroDeMovimentoDeCartao();
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex, false);
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
            finally
            {                
                cmdConciliar.Visible = true;
                lblMsgProcessamento.Visible = false;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Selected statement rows take precedence; with no selection, every row bound to the
        /// open-statement grid is used.
        /// </summary>
        private List<MovimentoDeCartao> ObterExtratosDaAdquirente()
        {
            var extratosSelecionados = ObterExtratosDaAdquirenteSelecionados();

            if (extratosSelecionados.Any()) return extratosSelecionados;

            var dataSource = ViewExtratoAdquirente.GridControl.DataSource
                as IEnumerable<MovimentoDeCartao>;

            // A list is returned as is, and any other sequence is copied into a new list. The
            // Where query that listing binds to the grid is evaluated here.
            extratosSelecionados = dataSource as List<MovimentoDeCartao>
                                        ?? dataSource?.ToList();

            return extratosSelecionados;
        }
    }
}
