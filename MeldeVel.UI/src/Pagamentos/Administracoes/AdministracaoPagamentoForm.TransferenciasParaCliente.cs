/*
 * Builds the search filter for the customer-transfer grid from the date, contract, situation,
 * client and status inputs, and handles the actions on that tab: creating transfers through two
 * dialogs and a background worker, cancelling selected rows, opening the contract form and opening
 * the payment report. Creating and cancelling both show a log form for rows the service returned
 * as not processed, then re-run the search so the grid shows the change. Every click handler
 * catches its own exceptions and shows them through ShowMessageError.
 */
using Castle.Core.Internal;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MeldeVel.Dominio;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Pagamentos;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Boletos;
using MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.TransferenciaParaClientes;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Pagamentos.RelatoriosPagamento;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Dynamic;
using System.Linq;
using System.Windows.Forms;

namespace MeldeVel.UI.Pagamentos.Administracoes 
{
    public partial class AdministracaoPagamentoForm : Obberel.UI.Form
    {
        #region Administração de pagamentos
        #region Transferências para cliente

        /// <summary>
        /// Only fields with a value are set, so an empty control adds no condition. The contract
        /// restriction has three outcomes: a chosen contract restricts to that one code; otherwise,
        /// with branch-only display and multiple branches both on, it restricts to every contract
        /// of the user's branches; otherwise ContratosCodigo is left untouched.
        /// </summary>
        private FiltroTransferenciaParaCliente ObterListaDeFiltrosParaTransferenciaParaClientes() 
        {
            var filtros = new FiltroTransferenciaParaCliente();

            filtros.DataLancamentoDe = dataLancamentoTransfClienteDeEdit.DateTime.ObterNullIfDateMin();

            filtros.DataLancamentoAte = dataLancamentoTransfClienteAteEdit.DateTime.ObterNullIfDateMin();

            filtros.DataVencimentoDe = dataVencimentoTrasnfClienteDeEdit.DateTime.ObterNullIfDateMin();

            filtros.DataVencimentoAte = dataVencimentoTrasnfClienteAteEdit.DateTime.ObterNullIfDateMin();

            var contratoBancario = ObterContratoSelecionadoTransferenciaParaCliente();

            // A code above zero means a real contract is selected. The returned object is
            // dereferenced here, so the helper must not return null.
            if (contratoBancario.Codigo > 0) 
            {
                filtros.ContratosCodigo = new List<int>() { contratoBancario.Codigo };
            }
            else if (_exibirSomenteTituloFilialUsuario && _detalhesDaEmpresa.MultiplasFiliaisAtivada)
            {
                var filtro = this.Resolve<IFiltraContratoBancarioDePagamentoPorFilial>();

                filtro.CodigoFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList();

                var contratos = _servicoDoContrato.ObterPor(new IFiltraContratoBancarioDePagamento[] { filtro }, false);

                // If none of the user's branches has a contract, this sets an empty list rather
                // than leaving the property unset.
                filtros.ContratosCodigo = contratos.Select(x => x.Codigo).ToList();
            }

            // The checked values are cast to int, so every item in this combo must hold an int
            // value or Cast throws InvalidCastException.
            var situacoesSelecionadas = checkedComboBoxEditSituacaoTransfCliente.Properties.GetItems().GetCheckedValues().Cast<int>().ToList();

            if (situacoesSelecionadas.Any())
            {
                filtros.ListaDeSituacao = situacoesSelecionadas;
            }

            if (!string.IsNullOrEmpty(codigoParceiroDeNegocioTransfClienteEdit.Text))
            {
                filtros.CodigoCliente = codigoParceiroDeNegocioTransfClienteEdit.Text;
            }

            var statusSelecionados = checkedComboBoxEditStatusTransfCliente.Properties.GetItems().GetCheckedValues().Cast<int>().ToList();

            // With no status checked, ListaDeStatus keeps its default value.
            if (!statusSelecionados.Any()) return filtros;

            filtros.ListaDeStatus = statusSelecionados;

            return filtros;
        }

        /// <summary>
        /// Runs permission check, parameter dialog, installment picker, then generation and saving
        /// on a worker thread behind a progress dialog. Cancelling either dialog ends the handler
        /// without any change.
        /// </summary>
        private void btNovaTransferencia_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.PagamentoAdmPagamentoPrevisaoAddTransCliente, TipoDePermissaoEnum.Adicionar, true);

                var parametrosTransferenciaParaClienteForm = this.Resolve<ParametrosTransferenciaParaClienteForm>();

                if (parametrosTransferenciaParaClienteForm.ShowDialog(this) != DialogResult.OK) return;

                var paramentroTransferencia = parametrosTransferenciaParaClienteForm.ParametrosTransferenciaParaCliente;

                var listaParcelasDeClienteParaTransferenciaForm = this.Resolve<ListaParcelasDeClienteParaTransferenciaForm>(new KeyValuePair<string, object>("parametrosTransferenciaParaCliente", paramentroTransferencia));

                if (listaParcelasDeClienteParaTransferenciaForm.ShowDialog(this) != DialogResult.OK) return;

                var parcelas = listaParcelasDeClienteParaTransferenciaForm.ParcelasCliente;

                // An exception thrown on the worker thread would not reach the outer catch, so the
                // lambda stores it here and it is rethrown on the UI thread.
                Exception excecao = null;

                // Starts at 0 because the count is unknown until the service builds the transfers.
                // The lambda overwrites this captured variable and passes it to every StepProgress
                // call.
                var tamanhoMaximo = 0;

                var worker = new System.ComponentModel.BackgroundWorker();

                worker.WorkerReportsProgress = true;

                var barraDeProgresso = new FormBarraDeProgresso(worker, tamanhoMaximo);

                var transferenciaNaoGerada = new List<TransferenciaParaCliente>();

                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        worker.StepProgress(0, tamanhoMaximo, "[MeldeVel] Preparando as transferência aguarde...");

                        // Item1 holds the transfers to save and Item2 those the service did not
                        // generate.
                        var obterTransferenciasGeradas = _servicoDeTransferenciaParaCliente.ObterTransferenciaParaClienteDe(parcelas, paramentroTransferencia);

                        var transferencias = obterTransferenciasGeradas.Item1;

                        tamanhoMaximo = transferencias.Count;

                        worker.StepProgress(0, tamanhoMaximo, "[MeldeVel] Salvando as transferêcias aguarde...");

                        // The callback forwards each saving step to the progress form. With 5
                        // transfers, steps are reported against a maximum of 5.
                        _servicoDeTransferenciaParaCliente.GerarTransferenciaParaClientes(transferencias, (progresso, mensagem) =>
                        {
                            worker.StepProgress(progresso, tamanhoMaximo, mensagem);
                        });

                        // Assigned only after saving succeeds, so on an error the list stays empty
                        // and no log form opens.
                        transferenciaNaoGerada = obterTransferenciasGeradas.Item2;

                        worker.StepProgress(tamanhoMaximo, tamanhoMaximo, "[MeldeVel] Aplicando os filtros para as transferência novamente...");
                    }
                    catch (Exception erro)
                    {
                        excecao = erro;
                    }
                };

                worker.RunWorkerAsync();

                // The lines below read excecao and transferenciaNaoGerada, which the worker
                // writes, so they rely on this dialog staying open until the worker ends.
                barraDeProgresso.ShowDialog(this);

                if (transferenciaNaoGerada.Any())
                {
                    var formLinhasTransferenciaClienteNaoProcessadasForm = this.Resolve<LogsTransferenciaParaClienteForm>(new KeyValuePair<string, object>("transferenciaParaClientes", transferenciaNaoGerada));

                    formLinhasTransferenciaClienteNaoProcessadasForm.ShowDialog(this);
                }

                // Rethrown after the log form so partially skipped rows are still shown. On error
                // the refresh and the success message are skipped.
                if (excecao != null) throw excecao;

                AplicarFiltroParaBuscaDeTransferenciaParaCliente();

                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Rows that are not TransferenciaParaCliente objects, such as group rows, are skipped.
        /// When nothing usable is selected it throws, and the calling handler's catch shows the
        /// message.
        /// </summary>
        private List<TransferenciaParaCliente> ObterTrasnferenciaParaClienteSelecionadas() {

            var transferenciaParaClientes = new List<TransferenciaParaCliente>();

            var linhasSelecionadas = viewTransferenciaCliente.GetSelectedRows();

            foreach (var linhaSelecionada in linhasSelecionadas)
            {
                var linhaTransferenciaParaCliente = viewTransferenciaCliente.GetRow(linhaSelecionada);

                if (!(linhaTransferenciaParaCliente is TransferenciaParaCliente transferenciaParaCliente)) continue;

                transferenciaParaClientes.Add(transferenciaParaCliente);
            }

            if (!transferenciaParaClientes.Any()) throw new Exception("Nenhuma transferência selecionada!");

            return transferenciaParaClientes;
        }

        private void linkedButtonContrato_Click(object sender, EventArgs e)
        {
            try
            {
                var formContrato = this.Resolve<ContratosBancariosForm>();

                var contrato = ObterContratoSelecionadoTransferenciaParaCliente();

                // The contract is focused before Show. The form opens non-modally, so this screen
                // stays usable.
                formContrato.FocarNoContrato(contrato);

                formContrato.Show();

                formContrato.BringToFront();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }
        
        private void btCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                // Confirmation comes before the selection check, so with nothing selected the user
                // confirms first and then sees the error.
                if (!this.ConfirmQuertion("Deseja cancelar as transferências para cliente selecionadas?")) return;

                var transferenciaParaClientesSelecionadas = ObterTrasnferenciaParaClienteSelecionadas();

                // Cancelar returns the transfers it could not cancel. Those are listed in the log
                // form, while the others count as cancelled.
                var linhasNaoProcessadas = _servicoDeTransferenciaParaCliente.Cancelar(transferenciaParaClientesSelecionadas);

                if (linhasNaoProcessadas.Any())
                {
                    var formLinhasTransferenciaClienteNaoProcessadasForm = this.Resolve<LogsTransferenciaParaClienteForm>(new KeyValuePair<string, object>("transferenciaParaClientes", linhasNaoProcessadas));

                    formLinhasTransferenciaClienteNaoProcessadasForm.ShowDialog(this);
                }

                // Unlike creation, the success message appears before the grid is refreshed.
                ShowSucessfullMessage("Operação realizada com sucesso.");

                AplicarFiltroParaBuscaDeTransferenciaParaCliente();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        #endregion

        /// <summary>
        /// Opens the payment report as a modal dialog owned by this form.
        /// </summary>
        private void cmdRelatorio_Click(object sender, EventArgs e)
        {
            try
            {
                var relatoriosPagamentoForm = this.Resolve<RelatorioPagamentoForm>();

                relatoriosPagamentoForm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose call, not when called
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
