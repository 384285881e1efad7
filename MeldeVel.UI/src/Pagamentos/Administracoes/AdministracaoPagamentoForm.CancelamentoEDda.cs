/*
 * Provides the payment administration form's handlers for cancelling selected boletos and DDAs,
 * importing a DDA file, and clearing the DDA filters, plus the column layouts for the occurrence
 * and DDA installment grids. Both cancel handlers follow the same steps: a permission check, a
 * non-empty selection, a yes/no confirmation, and a required reason from the MotivoDeCancelamento
 * dialog. The reason is then copied onto each selected row before the service is called. Boleto
 * cancellation runs on a BackgroundWorker behind a modal progress bar, and any exception from the
 * worker is carried back to the UI thread.
 */
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.DDAs;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Pagamentos.Administracoes
{
    public partial class AdministracaoPagamentoForm : Obberel.UI.Form
    {
        private void FormatarListaOcorrenciaDoPagamento(GridView gridViewOcorrencia)
        {
            // Origem holds an int key that the combo shows as its text from
            // _todasOrigensDeOcorrencias; the two JSON columns are the only ones this layout opens
            // to editing.
            gridViewOcorrencia.DefinirColunasCom<OcorrenciasDoPagamento>()
                        .IncluirCampo(c => c.Origem, "Origem").ComoCombo(_todasOrigensDeOcorrencias, c => c.Key, c => c.Value)
                        .IncluirCampo(c => c.Ocorrencia, "Ocorrência")
                        .IncluirCampo(c => c.UsuarioProcesso, "Usuário")
                        .IncluirCampo(c => c.DataProcesso, "Data").ComoDataHora()
                        .IncluirCampo(c => c.JsonEnviadoNaApi, "JSON Enviado na API").PermitirEdicao()
                        .IncluirCampo(c => c.JsonRetornoApi, "JSON Retornado na API").PermitirEdicao();
            gridViewOcorrencia.ImprimirNumeroDeLinhas();
            // Widths are fitted only after every column has been defined, so each one is sized to
            // its content.
            gridViewOcorrencia.BestFitColumns();
        }

        private void ButtonCancelarPagamento_Click(object sender, EventArgs e)
        {
            try
            {
                // The return value is ignored, so this check stops the handler only by throwing;
                // such an exception reaches the catch below and is shown as an error.
                _permissao.TemPermisssao(Seguranca.PagamentoAdmPagamentoPrevisaoCancelar, TipoDePermissaoEnum.EXCLUIR, true);
                if (gridViewDeBoletos.SelectedRowsCount <= 0)
                    throw new Exception("Não foram selecionados nenhum Pagamento para o cancelamento!");

                if (MessageBox("Deseja Cancelar Todos os pagamentos selecionados?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                var motivoCancelamentoForm = this.Resolve<MotivoDeCancelamento>();
                if (motivoCancelamentoForm.ShowDialog(this) != DialogResult.OK)
                    return;

                // IsNullOrEmpty rejects only null or "", so a reason made only of spaces passes.
                if (string.IsNullOrEmpty(motivoCancelamentoForm.Comments))
                    throw new Exception("Não foi informado o motivo do(s) cancelamento(os)!");

                var listaDeBoletos = new List<Boleto>();
                // GetRow on a selected handle that is not a Boleto gives null from the cast, and
                // that row is skipped; listaDeBoletos can therefore hold fewer items than
                // SelectedRowsCount.
                for (var i = 0; i < gridViewDeBoletos.SelectedRowsCount; i++)
                {
                    var boleto = gridViewDeBoletos.GetRow(gridViewDeBoletos.GetSelectedRows()[i]) as Boleto;
                    if (boleto == null) continue;
                    // The grid's own Boleto objects are changed in place: Observacao gets the
                    // reason, and an occurrence with origin PorBloqueioDePagamento, the current
                    // user and the local time is appended. These changes are made before the
                    // service is called.
                    boleto.Observacao = motivoCancelamentoForm.Comments;
                    var ocorrenciaDoPagamento = new OcorrenciasDoPagamento
                                                    {
                                                        Ocorrencia = boleto.Observacao,
                                                        ChaveBoleto = boleto.BoeKey,
                                                        UsuarioProcesso = _usuarioConectado.UserName,
                                                        Origem = EnumOrigemOcorrenciaDoPagamento.PorBloqueioDePagamento.To<int>(),
                                                        DataProcesso = DateTime.Now
                                                    };
                    boleto.ListaDeOcorrenciasDoPagamento.Add(ocorrenciaDoPagamento);
                    listaDeBoletos.Add(boleto);
                }

                var progressoInterno = new BackgroundWorker();
                var quantidadeDeBoletos = listaDeBoletos.Count;
                // The progress form gets the worker and the boleto count, which it uses as the
                // total number of steps.
                var formDeBarraDeProgresso = new FormBarraDeProgresso(progressoInterno, quantidadeDeBoletos);
                progressoInterno.WorkerReportsProgress = true;
                // The worker lambda captures ex and sets it on the background thread; it is read
                // on the UI thread only after the progress dialog has closed.
                Exception ex = null;

                progressoInterno.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        // Each progress report from the service is forwarded to the worker through
                        // StepProgress, which is why WorkerReportsProgress is enabled above.
                        _servicoDePagamento.Cancelar(listaDeBoletos,
                                                     progresso => progressoInterno.StepProgress(progresso.Progresso, progresso.QuantidadeProgresso, progresso.Mensagem));
                    }
                    catch (Exception exception)
                    {
                        ex = exception;
                    }
                };

                // The worker must start before ShowDialog, because ShowDialog blocks this thread
                // until the progress form closes.
                progressoInterno.RunWorkerAsync();
                formDeBarraDeProgresso.ShowDialog(this);
                // Rethrowing sends a worker failure into the outer catch, so the success message
                // and the refresh are skipped.
                if (ex != null)
                    throw ex;
                ShowSucessfullMessage("Operação realizada com sucesso.");
                // Reloads the boleto list so that the cancelled payments show their new state.
                AplicarFiltroDePagamento();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void ButtonCancelarDda_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the boleto cancel handler, but the service call below runs
                // synchronously on the UI thread with no progress bar.
                _permissao.TemPermisssao(Seguranca.PagamentoAdmPagamentoDdaCancelar, TipoDePermissaoEnum.EXCLUIR, true);
                if (viewDDA.SelectedRowsCount <= 0)
                    throw new Exception("Não foram selecionados nenhum DDA para o cancelamento!");

                if (MessageBox("Deseja Cancelar Todos os DDAs selecionados?",
                               MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                var motivoCancelamentoForm = this.Resolve<MotivoDeCancelamento>();
                if (motivoCancelamentoForm.ShowDialog(this) != DialogResult.OK)
                    return;

                if (string.IsNullOrEmpty(motivoCancelamentoForm.Comments))
                    throw new Exception("Não foi informado o motivo dos cancelamento(os)!");

                var lista = new List<Dda>();

                for (var i = 0; i < viewDDA.SelectedRowsCount; i++)
                {
                    // Rows that do not cast to Dda are skipped, as with boletos; each DDA kept
                    // receives the reason in MotivoDeCancelamento.
                    var dda = viewDDA.GetRow(viewDDA.GetSelectedRows()[i]) as Dda;
                    if (dda == null) continue;
                    dda.MotivoDeCancelamento = motivoCancelamentoForm.Comments;
                    lista.Add(dda);
                }

                _servicoDeDda.CancelarDda(lista);
                ShowSucessfullMessage("Operação realizada com sucesso.");
                AplicarFiltroParaBuscaDeDda();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void ButtonLimparFiltroDDAs_Click(object sender, EventArgs e)
        {
            dataVencimentoDdaInicialEdit.EditValue = null;
            dataVencimentoDdaFinalEdit.EditValue = null;
            comboBoxSimpleStatusDDA.EditValue = null;

            // The branch filter goes back to the all-branches code instead of being left empty
            // like the other fields.
            cboFilialDda.AtribuirElementoPorCodigo(_codigoParaTodasAsFiliais);

            codigoParceiroDeNegocioDdaEdit.EditValue = null;
            nomeParceiroDeNegocioDdaEdit.EditValue = null;

            codigoDoContratoDdaEdit.EditValue = null;
            nomeDoContratoDdaEdit.EditValue = null;
            // The selected contract becomes a new empty instance, not null.
            _contratoSelecionadoDda = new ContratoBancarioDePagamento();

            LimparGridDda();
        }

        private void LimparGridDda()
        {
            // Clearing DataSource before assigning a new empty list forces the DDA grid to rebind.
            // The installment grid is left with no source at all.
            gridControlDDA.DataSource = null;
            gridControlDDA.DataSource = new List<Dda>();
            gridControlParcelasDDA.DataSource = null;
        }

        private void ButtonImportarDDA_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.PagamentoAdmPagamentoDdaAdd, TipoDePermissaoEnum.EXCLUIR, true);
                var openFileDialog = new OpenFileDialog { };
                if (openFileDialog.ShowDialog(this) != DialogResult.OK)
                    return;

                var caminhoDoArquivo = openFileDialog.FileName;
                var contratoDda = ObterContratoSelecionadoDda();
                // Only an inactive contract with Codigo above 0 is rejected. For example, an empty
                // contract with Codigo 0 goes through to the import even when Inativo is true.
                if (contratoDda.Inativo && contratoDda.Codigo > 0) throw new Exception("Contrato inativo não permitido essa operação!");

                // The wait cursor is set only after the file dialog and the checks, so the user is
                // not blocked while choosing the file.
                Cursor.Current = Cursors.WaitCursor;
                _servicoDeDda.ImportarDda(contratoDda, caminhoDoArquivo);

                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
            finally
            {
                // Runs on every exit, including the early return when the file dialog is
                // cancelled, so the cursor is always restored.
                Cursor.Current = Cursors.Default;
            }
        }

        private void FormatarParcelasDda()
        {
            // CodigoDaFilial is added twice: once as the raw code and once as a combo that shows
            // the branch name from _filiais. Money columns use two decimals, and most are summed
            // in the footer with the N2 format.
            viewParcelaDDA.DefinirColunasCom<Parcela>()
                .IncluirCampo(c => c.NumeroInterno, "N° Pagamento").ComoNumerico().QuantidadeNoRodape().ComSetaLaranja(BoLinkedObject.VendorPayment)
                .IncluirCampo(c => c.NumeroManual, "Nr. Documento").ComoNumerico().ComSetaLaranja(AoClicarSetaDeDocumento, false)
                .IncluirCampo(c => c.NumeroNota, "N° da Nota").ComoNumerico().ComSetaLaranja(AoClicarSetaDeDocumento, false)
                .IncluirCampo(c => c.CodigoFornecedor, "Código do PN").ComSetaLaranja(BoLinkedObject.BusinessPartner)
                .IncluirCampo(c => c.NomeFornecedor, "Nome do Parceiro")
                .IncluirCampo(c => c.DataLancamento, "Data de Lançamento").ComoData()
                .IncluirCampo(c => c.NumeroDaParcela, "N° da Parcela").ComoNumerico()
                .IncluirCampo(c => c.DataVencimento, "Data de Vencimento").ComoData()
                .IncluirCampo(c => c.CodigoDaFilial, "Código da Filial")
                .IncluirCampo(c => c.CodigoDaFilial, "Filial").ComoCombo(_filiais, c => c.Codigo, c => string.Format("{0}", c.NomeDaEmpresa))
                .IncluirCampo(c => c.Projeto, "Projeto").ComSetaLaranja(BoLinkedObject.Project)
                .IncluirCampo(c => c.ValorParcela, "Valor da Parcela", false).ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.SaldoParcela, "Saldo da Parcela", false).ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.PorcentagemDesconto, "% de Desconto", true).ComoDecimal(2)
                .IncluirCampo(c => c.ValorDoDesconto, "Valor do Desconto", true).ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.TotalAPagar, "Total a Pagar", true).ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.PorcentagemMulta, "% de Multa", true).ComoDecimal(2)
                .IncluirCampo(c => c.ValorMulta, "Valor da Multa", true).ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.PorcentagemJurosMora, "% de Juros", true).ComoDecimal(2)
                .IncluirCampo(c => c.ValorDoJurosMora, "Valor de Juros", true).ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.TotalDoPagamento, "Total do Pagamento", false).ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(c => c.Observacao, "Observação").ExibirRodape();
            if (_parametroPagamento.NaoUtilizarFuncionalidadeBoletosSap)
            {
                // Columns are keyed by field name, so "NumeroInterno" removes the "N° Pagamento"
                // column defined above whenever this parameter is set.
                viewParcelaDDA.Columns.Remove(viewParcelaDDA.Columns["NumeroInterno"]);
            }

            // Fitting after the removal sizes only the columns that remain.
            viewParcelaDDA.BestFitColumns();
            viewParcelaDDA.ImprimirNumeroDeLinhas();
        }
    }
}
