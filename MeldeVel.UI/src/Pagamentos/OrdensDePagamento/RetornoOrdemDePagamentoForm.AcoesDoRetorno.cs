/*
 * Handles the user commands on the payment-order return screen: removing, validating, processing
 * and cancelling the validation of selected returns, filling the payment-entry grid for the
 * focused occurrence, and opening the contract form. Each command handler follows one path. It
 * checks the permission, collects the selected returns from the grid tied to the required status,
 * and rejects an empty selection. It then asks for confirmation, calls
 * _servicoDeRetornoDePagamento, and refreshes through AplicarFiltros and the occurrence and entry
 * grids. Any exception along the way is caught and shown through ShowMessageError, so no handler
 * lets an error escape to the caller.
 */
#nullable disable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;



namespace MeldeVel.UI.Pagamentos.OrdensDePagamento
{
    public partial class RetornoOrdemDePagamentoForm : Obberel.UI.Form
    {
        private void PreencheGridLancamentoPagamento(GridView viewOcorrencias, GridView viewLancamentoPagamento)
        {
            // The grid is emptied first, so it stays empty when there is no valid focused row or
            // the focused row is not an occurrence.
            viewLancamentoPagamento.GridControl.DataSource = new List<LancamentoPagamento>();

            // An empty grid or no focused row gives an invalid handle, and the method returns with
            // the empty list already bound.
            if (!viewOcorrencias.IsValidRowHandle(viewOcorrencias.FocusedRowHandle))
                return;

            // The as-cast yields null for a row of any other type, which the next check turns into
            // an early return.
            var ocorrencia = viewOcorrencias.GetFocusedRow()
                as OcorrenciaDoRetornoDeOrdemDePagamento;

            if (ocorrencia == null)
                return;

            // The entries are matched on both the occurrence's Boleto and its RetornoPagamento_Id,
            // so two occurrences with the same Boleto in different returns show different entries.
            viewLancamentoPagamento.GridControl.DataSource =
                _todosOsLancamentoPagamento
                    .ObterTodosNumeroPagamentoECodigoRetorno(
                        ocorrencia.Boleto,
                        ocorrencia.RetornoPagamento_Id
                    );
            viewLancamentoPagamento.BestFitColumns();
            viewOcorrencias.BestFitColumns();
        }

        private void cmdRemover_Click(object sender, EventArgs e)
        {
            try
            {
                // The return value is ignored; with geraExcessao set, a denied permission is left
                // to surface as an exception, which the catch below shows.
                _permissao.TemPermisssao(
                    Seguranca.PagamentoRetOrdemPagamentoRemove,
                    TipoDePermissaoEnum.Executar,
                    geraExcessao: true
                );

                // Only rows selected in the open-returns grid are used, so removal applies only to
                // returns with Aberto status.
                var retornosParaRemover = ObterRetornosDeOrdemDePagamentoSelecionados(
                    StatusDoRetornoDeOrdemDePagamento.Aberto);

                // An empty selection is turned into an exception so the shared catch shows it like
                // any other error.
                if (!retornosParaRemover.Any())
                    throw new Exception(
                        "Não há retorno de Ordem de pagamento selecionado!"
                    );

                // If the user declines, the handler returns before any data or grid changes.
                if (!this.ConfirmQuertion(
                        "Deseja remover retorno(s) selecionado(s)?"))
                    return;

                Cursor.Current = Cursors.WaitCursor;
                _servicoDeRetornoDePagamento.Remover(retornosParaRemover);

                // The refresh order matters: the filters reload the return grids, then the
                // occurrences follow the focused open return, then the entries follow the focused
                // occurrence.
                AplicarFiltros();

                this.PreencheGridOcorrenciasRetornoDePagamentoELancamentoPagamento(ViewAbertos,
                    ViewOcorrenciasAbertas);
                this.PreencheGridLancamentoPagamento(ViewOcorrenciasAbertas, ViewLancamentoPagamento);
                this.ShowSucessfullMessage("Operação realizada com sucesso.");

            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception, false);
            }
        }


        /// <summary>
        /// Maps the status to its grid (Aberto to ViewAbertos, Validado to ViewValidados,
        /// Processado to ViewProcessados) and returns the selected rows of that grid. Any other
        /// status throws. For example, three selected handles where one row is not a
        /// RetornoDeOrdemDePagamento give a list of two. No selection gives an empty list, never
        /// null.
        /// </summary>
        private List<RetornoDeOrdemDePagamento> ObterRetornosDeOrdemDePagamentoSelecionados(
            StatusDoRetornoDeOrdemDePagamento statusDoRetorno)
        {
            GridView gridParaASelecao;
            switch (statusDoRetorno)
            {
                case StatusDoRetornoDeOrdemDePagamento.Aberto:
                    gridParaASelecao = ViewAbertos;
                    break;
                case StatusDoRetornoDeOrdemDePagamento.Validado:
                    gridParaASelecao = ViewValidados;
                    break;
                case StatusDoRetornoDeOrdemDePagamento.Processado:
                    gridParaASelecao = ViewProcessados;
                    break;
                default:
                    throw new Exception(
                        "Status [statusDoRetorno]não permitido para obter os retornos de Ordens selecionados");
            }

            // GetSelectedRows returns row handles, not objects, so each handle is resolved through
            // GetRow below.
            var linhasSelecionadasNoGrid = gridParaASelecao.GetSelectedRows().ToList();

            var retornosSelecionados = new List<RetornoDeOrdemDePagamento>();

            linhasSelecionadasNoGrid.ForEach((linha) =>
            {
                var retorno = gridParaASelecao.GetRow(linha) as RetornoDeOrdemDePagamento;

                if (retorno != null)
                    retornosSelecionados.Add(retorno);
            });
            return retornosSelecionados;
        }

        private void cmdValidar_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(
                    Seguranca.PagamentoRetOrdemPagamentoValidar,
                    TipoDePermissaoEnum.Executar,
                    geraExcessao: true
                );

                // Validation also reads from the open-returns grid, like removal.
                var retornosParaValidar = ObterRetornosDeOrdemDePagamentoSelecionados(
                    StatusDoRetornoDeOrdemDePagamento.Aberto);

                if (!retornosParaValidar.Any())
                    throw new Exception(
                        "Não há retorno de Ordem de pagamento selecionado!"
                    );

                if (!Obberel.UI.Helpers.Extentions.UtilityUiExtentions.ConfirmQuertion(this,
                        "Deseja validar arquivo(s) de retorno(s) selecionados?"))
                    return;

                Cursor.Current = Cursors.WaitCursor;


                // The service exception is held in a local instead of propagating at once, so the
                // status can be updated before the handler reports the error.
                Exception exception = new();
                bool estouro = false;
                try
                {
                    _servicoDeRetornoDePagamento.Validar(retornosParaValidar, null);
                }
                catch (Exception e2)
                {
                    exception = e2;
                    estouro = true;
                }

                if (estouro)
                {
                    // On failure, the selected returns are marked as failed in validation and the
                    // grids are refreshed so the new status is visible. Then only the message is
                    // rethrown in a new Exception; the original type and stack trace do not reach
                    // the outer catch.
                    _servicoDeRetornoDePagamento.AtualizarStatusRetornoComoErroNaValidacao(retornosParaValidar);
                    AplicarFiltros();
                    throw new Exception(exception.Message);
                }

                AplicarFiltros();

                this.PreencheGridOcorrenciasRetornoDePagamentoELancamentoPagamento(ViewAbertos,
                    ViewOcorrenciasAbertas);

                this.PreencheGridLancamentoPagamento(ViewOcorrenciasAbertas, ViewLancamentoPagamento);
                this.ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception, false);
            }
            finally
            {
                // The finally restores the cursor on every path, including the early return when
                // the user declines confirmation.
                Cursor.Current = Cursors.Default;
            }
        }

        private void cmdProcessar_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(
                    Seguranca.PagamentoRetOrdemPagamentoProcessar,
                    TipoDePermissaoEnum.Executar,
                    geraExcessao: true
                );
                // Processing takes its returns from the validated grid, so it applies only after a
                // successful validation.
                var retornosParaProcessar = ObterRetornosDeOrdemDePagamentoSelecionados(
                    StatusDoRetornoDeOrdemDePagamento.Validado);

                if (!retornosParaProcessar.Any())
                    throw new Exception(
                        "Não há retorno de Ordem de pagamento selecionado!"
                    );

                if (!this.ConfirmQuertion(
                        "Deseja processar os arquivos de retornos selecionados?"))
                    return;

                Cursor.Current = Cursors.WaitCursor;

                Exception exception = new();
                bool estouro = false;
                try
                {
                    _servicoDeRetornoDePagamento.Processar(retornosParaProcessar, null);
                }
                catch (Exception e2)
                {
                    exception = e2;
                    estouro = true;
                }

                if (estouro)
                {
                    // Same failure handling as validation, but with the processing-error status
                    // update.
                    _servicoDeRetornoDePagamento.AtualizarStatusRetornoComoErroNoProcessamento(retornosParaProcessar);
                    AplicarFiltros();
                    throw new Exception(exception.Message);
                }

                AplicarFiltros();

                this.PreencheGridOcorrenciasRetornoDePagamentoELancamentoPagamento(ViewAbertos,
                    ViewOcorrenciasAbertas);

                this.PreencheGridLancamentoPagamento(ViewOcorrenciasAbertas, ViewLancamentoPagamento);
                this.ShowSucessfullMessage("Operação realizada com sucesso.");
                // Without a finally here, the cursor is reset separately on the success path and
                // in the catch.
                Cursor.Current = Cursors.Default;
            }
            catch (Exception exception)
            {
                Cursor.Current = Cursors.Default;
                this.ShowMessageError(exception, false);
            }
        }

        private void cmdCancelarValidacao_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(
                    Seguranca.PagamentoRetOrdemPagamentoCancelar,
                    TipoDePermissaoEnum.Executar,
                    geraExcessao: true
                );

                // Cancelling also takes validated returns; the confirmation text tells the user
                // that they return to open status.
                var retornosParaCancelar = ObterRetornosDeOrdemDePagamentoSelecionados(
                    StatusDoRetornoDeOrdemDePagamento.Validado);

                if (!retornosParaCancelar.Any())
                    throw new Exception(
                        "Não há retorno de Ordem de pagamento selecionado!");

                if (
                    !this.ConfirmQuertion(
                        "Deseja cancelar os arquivo de retornos selecionados?\n" +
                        "O arquivo selecionado voltará para o status de aberto."))
                    return;

                Cursor.Current = Cursors.WaitCursor;
                _servicoDeRetornoDePagamento.Cancelar(retornosParaCancelar);
                AplicarFiltros();
                this.PreencheGridOcorrenciasRetornoDePagamentoELancamentoPagamento(ViewAbertos, ViewOcorrenciasAbertas);
                this.PreencheGridLancamentoPagamento(ViewOcorrenciasAbertas, ViewLancamentoPagamento);
                this.ShowSucessfullMessage("Operação realizada com sucesso.");
                Cursor.Current = Cursors.Default;
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception, false);
            }
        }

        #region Lançamento de Pagamento

        /// <summary>
        /// Resolves the contract in three steps. A stored _contratoSelecionado with a positive
        /// Codigo wins. Otherwise an empty code field gives a new, blank contract. Otherwise the
        /// field's text is converted and looked up, so "42" calls ObterPor(42). Convert.ToInt32
        /// throws on non-numeric text, and ContratoLinkedButton_Click catches and shows that
        /// exception.
        /// </summary>
        public ContratoBancarioDePagamento ObterContratoSelecionado()
        {
            if (_contratoSelecionado.Codigo > 0)
            {
                return _contratoSelecionado;
            }

            if (string.IsNullOrEmpty(this.codigoDoContratoEdit.Text))
                return new();

            var contratoFiltro = _todosOsContratos.ObterPor(Convert.ToInt32(this.codigoDoContratoEdit.Text));

            return contratoFiltro;
        }

        #region Eventos

        /// <summary>
        /// Botão para pesquisar Contrato
        /// </summary>
        private void ContratoLinkedButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The contract form is resolved through this.Resolve, focused on the current
                // contract, and shown without blocking this screen.
                var contratoBancarioForm = this.Resolve<ContratosBancariosForm>();
                var contratoSelecionado = ObterContratoSelecionado();
                contratoBancarioForm.FocarNoContrato(contratoSelecionado);
                contratoBancarioForm.Show();
                contratoBancarioForm.BringToFront();
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception, false);
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Follows the designer Dispose pattern: components are released only when disposing is
        /// true, and the base form is always disposed afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
