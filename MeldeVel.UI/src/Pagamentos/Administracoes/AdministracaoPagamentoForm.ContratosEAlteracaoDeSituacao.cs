/*
 * Wires contract pick-lists into four pairs of code and description editors (Dda, Previsao,
 * Transf, TransfCliente), builds the cmdAlterar menu that acts on the selected rows of
 * gridViewDeBoletos, and sets up the columns of the payment occurrence history grid. Each editor
 * pair shares one list, one pre-edit filter hook and one after-selection handler, and the handler
 * stores the contract reloaded from _servicoDoContrato in that pair's own field. The two menu
 * actions check permission, ask for confirmation, open a dialog, call _servicoDePagamento, and
 * finally reapply the payment filter to refresh the grid. The contract transfer runs on a
 * BackgroundWorker with a progress form and may then show an error log.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using Castle.Core.Internal;
using DevExpress.XtraEditors.Repository;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Pagamentos.LogsErrosProcessoPagamentos;
using Obberel.DI;
using Obberel.UI;
using Button = Obberel.UI.Button;
using static MeldeVel.Dominio.AutorizacoesDeUsuario.Seguranca;
using DevExpress.XtraEditors;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Filiais;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;
namespace MeldeVel.UI.Pagamentos.Administracoes
{
    public partial class AdministracaoPagamentoForm : Obberel.UI.Form
    {
        private void PrepararListaDeSelecaoDeContrato()
        {
            // One list instance feeds all eight editors. The two parameters differ only in the
            // property name passed: the code editors get "Codigo" and the description editors get
            // "DescricaoComContaEBanco".
            var lista = this.Resolve<ITodasListaDeSelecao<ContratoBancarioDePagamento>>();
            var parametroPorCodigo = new ListaDeSelecaoParametroContratoDePagamento("Codigo");
            var parametroPorDescricao = new ListaDeSelecaoParametroContratoDePagamento("DescricaoComContaEBanco");

            codigoDoContratoDdaEdit.CriarListaDeSelecaoPara(this, lista, parametroPorCodigo, AntesDeEditarContrato, AposSelecionarUmContratoParaDda);
            nomeDoContratoDdaEdit.CriarListaDeSelecaoPara(this, lista, parametroPorDescricao, AntesDeEditarContrato, AposSelecionarUmContratoParaDda);
            // Each selection field starts as an empty contract, not null, so code that reads it
            // before the user picks anything gets an object.
            _contratoSelecionadoDda = new ContratoBancarioDePagamento();

            codigoDoContratoPrevisaoEdit.CriarListaDeSelecaoPara(this, lista, parametroPorCodigo, AntesDeEditarContrato, AposSelecionarUmContratoParaPrevisao);
            nomeDoContratoPrevisaoEdit.CriarListaDeSelecaoPara(this, lista, parametroPorDescricao, AntesDeEditarContrato, AposSelecionarUmContratoParaPrevisao);
            _contratoSelecionadoPrevisao = new ContratoBancarioDePagamento();

            codigoDoContratoTransfEdit.CriarListaDeSelecaoPara(this, lista, parametroPorCodigo, AntesDeEditarContrato, AposSelecionarUmContratoParaTransferencia);
            nomeDoContratoTransfEdit.CriarListaDeSelecaoPara(this, lista, parametroPorDescricao, AntesDeEditarContrato, AposSelecionarUmContratoParaTransferencia);
            _contratoSelecionadoTransferencia = new ContratoBancarioDePagamento();

            codigoDoContratoTransfClienteEdit.CriarListaDeSelecaoPara(this, lista, parametroPorCodigo, AntesDeEditarContrato, AposSelecionarUmContratoParaTransferenciaCliente);
            nomeDoContratoTransfClienteEdit.CriarListaDeSelecaoPara(this, lista, parametroPorDescricao, AntesDeEditarContrato, AposSelecionarUmContratoParaTransferenciaCliente);
            _contratoSelecionadoTransferenciaCliente = new ContratoBancarioDePagamento();
        }

        /// <summary>
        /// Runs before any of the eight editors opens its list. It only changes the event argument
        /// when _exibirSomenteTituloFilialUsuario is set. In every other case, including a null
        /// argument, the list keeps whatever conditions it already had.
        /// </summary>
        private void AntesDeEditarContrato(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoArg)
        {
            try
            {
                if (contratoArg == null) return;
                if (!_exibirSomenteTituloFilialUsuario) return;

                // The filter object is a shared field, so its branch list is overwritten on every
                // call. For example, if the user's branches have codes 1 and 3, CodigoFilial
                // becomes [1, 3].
                _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList();

                var condicoesDaLista =
                    new List<CondicaoListaDeSelecao>
                    {
                        new CondicaoListaDeSelecao
                        {
                            Filtros = new List<object>{ _filtraContratoBancarioDePagamentoPorFilial }

                        }
                    };

                // This replaces any existing conditions with a single condition whose only filter
                // is the branch filter.
                contratoArg.CondicaoLista = condicoesDaLista;
            }
            catch (Exception e)
            {
                ShowMessageError(e);
            }
        }

        /// <summary>
        /// A null selection returns early and leaves both editors and the stored contract
        /// unchanged. Both editors are filled, so code and description stay in step whichever one
        /// the user searched in. The stored contract is fetched again by code rather than taken
        /// from the list row.
        /// </summary>
        private void AposSelecionarUmContratoParaTransferencia(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg)
        {
            try
            {
                if (contratoEventArg.ObjetoSelecionado == null) return;
                codigoDoContratoTransfEdit.EditValue = contratoEventArg.ObjetoSelecionado.Codigo;
                nomeDoContratoTransfEdit.EditValue = contratoEventArg.ObjetoSelecionado.DescricaoComContaEBanco;
                _contratoSelecionadoTransferencia = _servicoDoContrato.ObterPorCodigo(contratoEventArg.ObjetoSelecionado.Codigo);
            }
            catch (Exception e)
            {
                ShowMessageError(e);
            }
        }

        private void AposSelecionarUmContratoParaTransferenciaCliente(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg)
        {
            try
            {
                if (contratoEventArg.ObjetoSelecionado == null) return;
                codigoDoContratoTransfClienteEdit.EditValue = contratoEventArg.ObjetoSelecionado.Codigo;
                nomeDoContratoTransfClienteEdit.EditValue = contratoEventArg.ObjetoSelecionado.DescricaoComContaEBanco;
                _contratoSelecionadoTransferenciaCliente = _servicoDoContrato.ObterPorCodigo(contratoEventArg.ObjetoSelecionado.Codigo);
            }
            catch (Exception e)
            {
                ShowMessageError(e);
            }
        }

        private void AposSelecionarUmContratoParaPrevisao(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg)
        {
            try
            {
                if (contratoEventArg.ObjetoSelecionado == null) return;
                codigoDoContratoPrevisaoEdit.EditValue = contratoEventArg.ObjetoSelecionado.Codigo;
                nomeDoContratoPrevisaoEdit.EditValue = contratoEventArg.ObjetoSelecionado.DescricaoComContaEBanco;
                // Previsao and Dda copy the list row's DescricaoComContaEBanco onto the reloaded
                // contract. The two transfer handlers do not make this copy.
                _contratoSelecionadoPrevisao = _servicoDoContrato.ObterPorCodigo(contratoEventArg.ObjetoSelecionado.Codigo);
                _contratoSelecionadoPrevisao.DescricaoComContaEBanco = contratoEventArg.ObjetoSelecionado.DescricaoComContaEBanco;
            }
            catch (Exception e)
            {
                ShowMessageError(e);
            }
        }

        private void AposSelecionarUmContratoParaDda(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg)
        {
            try
            {
                if (contratoEventArg.ObjetoSelecionado == null) return;
                codigoDoContratoDdaEdit.EditValue = contratoEventArg.ObjetoSelecionado.Codigo;
                nomeDoContratoDdaEdit.EditValue = contratoEventArg.ObjetoSelecionado.DescricaoComContaEBanco;
                _contratoSelecionadoDda = _servicoDoContrato.ObterPorCodigo(contratoEventArg.ObjetoSelecionado.Codigo);
                _contratoSelecionadoDda.DescricaoComContaEBanco = contratoEventArg.ObjetoSelecionado.DescricaoComContaEBanco;
            }
            catch (Exception e)
            {
                ShowMessageError(e);
            }
        }

        /// <summary>
        /// The menu also opens on a normal click, at the cursor and growing up and to the left.
        /// Each call to this method adds one more Click handler to cmdAlterar.
        /// </summary>
        private void CriarMenuAlterarSituacaoECopiarPara()
        {
            var listMenu = new ContextMenuStrip();
            listMenu.Items.Add("Transferência para outro Contrato", null, menuCopiarParaOutroContrato_Click);
            listMenu.Items.Add("Alterar Situação", null, menuAlterarSituacao_Click);
            cmdAlterar.ContextMenuStrip = listMenu;
            cmdAlterar.Click += delegate { cmdAlterar.ContextMenuStrip.Show(Cursor.Position, ToolStripDropDownDirection.AboveLeft); };
        }

        private void menuAlterarSituacao_Click(object sender, EventArgs e)
        {
            try
            {
                // The steps run in this order: permission check, selected rows, Yes/No
                // confirmation, then the situation dialog. Every guard that returns ends the
                // action without calling the service.
                _permissao.TemPermisssao(PagamentoAdmPagamentoPrevisaoAltSituacao, TipoDePermissaoEnum.Alterar);
                var linhasSelecionadas = gridViewDeBoletos.GetSelectedRows();
                if (!linhasSelecionadas.Any()) return;
                var pergunta = "Deseja Alterar a situação de todos os pagamentos selecionadas?";
                if (MessageBox(pergunta, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

                var formAlterarSituacaoPrevisaoForm = this.Resolve<AlteracaoSituacaoPrevisaoForm>();
                if (formAlterarSituacaoPrevisaoForm.ShowDialog(this) != DialogResult.OK) return;
                var situacao = formAlterarSituacaoPrevisaoForm.BoletoSituacao;
                // A situation value of zero or below from the dialog ends the action as well.
                if (situacao <= 0) return;

                var pagamentos = new List<Boleto>();

                // Rows that are not a Boleto are skipped. Boletos already in the Descontado
                // situation are also left out without any message, so the service can receive an
                // empty list.
                foreach (var selecionado in linhasSelecionadas)
                {
                    var pagamento = gridViewDeBoletos.GetRow(selecionado) as Boleto;

                    if (pagamento == null)
                    {
                        continue;
                    }

                    if (pagamento.BoletoSituacaoEnum == BoletoSituacao.Descontado)
                    {
                        continue;
                    }

                    pagamentos.Add(pagamento);
                }

                // The wait cursor is set only after the rows are gathered. The finally block
                // restores the default cursor on every exit path, including the early returns.
                Cursor.Current = Cursors.WaitCursor;

                _servicoDePagamento.AlterarSituacaoPrevisaoPagamento(pagamentos, situacao);
                // The filter is reapplied so the grid reloads and shows the new situations.
                AplicarFiltroDePagamento();
            }

            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void menuCopiarParaOutroContrato_Click(object sender, EventArgs e)
        {
            try
            {
                // The guards follow the same pattern as the situation change: permission,
                // non-empty selection, confirmation text that warns the originals are cancelled,
                // then a contract chosen in SelecaoDeContratoForm.
                _permissao.TemPermisssao(PagamentoAdmPagamentoPrevisaoCopiarPara, TipoDePermissaoEnum.Alterar);
                var pagamentosSelecionados = gridViewDeBoletos.GetSelectedRows();
                if (!pagamentosSelecionados.Any()) return;
                var pergunta = "Deseja transferir os pagamentos para um outro Contrato?" + "\n" +
                               "Todos os pagamentos selecionados serão cancelados no contrato atual e Gerados no contrato escolhido com os mesmos valores e utilizando a finalidade padrão do novo contrato!" + "\n" +
                               "Deseja continuar mesmo assim?";

                if (MessageBox(pergunta, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

                var formSelecaoDeContrato = this.Resolve<SelecaoDeContratoForm>();
                if (formSelecaoDeContrato.ShowDialog(this) != DialogResult.OK) return;
                var contratoSelecionado = formSelecaoDeContrato.ContratoSelecionado;
                if (contratoSelecionado == null) return;

                var progressoInterno = new BackgroundWorker();
                // The progress form receives the number of selected rows. Rows skipped later still
                // count toward this number.
                var quantidadeDeRegistros = pagamentosSelecionados.Length;
                var formBarraDeProgresso = new FormBarraDeProgresso(progressoInterno, quantidadeDeRegistros);
                progressoInterno.WorkerReportsProgress = true;
                // logsErro starts empty and is replaced by the service result inside the worker.
                // If the worker throws, it stays empty and no log form opens.
                var logsErro = new List<LogErroProcessoPagamento>();

                // This body runs on the BackgroundWorker. Errors thrown here are shown through
                // ShowMessageError and do not reach the outer catch.
                progressoInterno.DoWork += (sd, ev) =>
                {
                    try
                    {
                        var pagamentos = new List<Boleto>();
                        foreach (var selecionado in pagamentosSelecionados)
                        {
                            var pagamento = gridViewDeBoletos.GetRow(selecionado) as Boleto;
                            if (pagamento == null)
                            {
                                continue;
                            }
                            // Payments that already belong to the chosen contract are skipped, so
                            // transferring a payment to its own contract does nothing.
                            if (pagamento.CodigoDoContrato == contratoSelecionado.Codigo)
                            {
                                continue;
                            }

                            // Each payment gets its parcelas, looked up by BoeNum, before the
                            // transfer. The service therefore receives boletos with their linked
                            // installments attached.
                            pagamento.Parcelas = _todasAsParcelas.ObtemParcelaVinculadaAoBoletoPor(pagamento.BoeNum);
                            pagamentos.Add(pagamento);
                        }

                        Cursor.Current = Cursors.WaitCursor;
                        // The service reports progress through the callback. Each report's
                        // position, total and message are passed to StepProgress on the worker.
                        logsErro = _servicoDePagamento.TransferirPagamentoDeContrato(
                            pagamentos, contratoSelecionado,
                            progresso => { progressoInterno.StepProgress(progresso.Progresso, progresso.QuantidadeProgresso, progresso.Mensagem); });
                    }
                    catch (Exception e)
                    {
                        ShowMessageError(e);
                    }
                };

                // The worker starts first and ShowDialog then blocks this method. Because of this,
                // logsErro is read only after the progress form has closed.
                progressoInterno.RunWorkerAsync();
                formBarraDeProgresso.ShowDialog(this);
                // The error log form opens only when the transfer returned at least one entry.
                if (logsErro.Any()) new LogErroProcessoPagamentoForm(logsErro).ShowDialog(this);

                // The grid is refreshed whether or not errors were logged.
                AplicarFiltroDePagamento();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// In the fluent chain, each modifier applies to the field listed just before it. Origem
        /// becomes a combo that maps keys to values from _todasOrigensDeOcorrencias, and
        /// DataProcesso shows date and time.
        /// </summary>
        private void FormatarListaOcorrenciaPagamentos()
        {
            viewHistoricoPagamento
                .DefinirColunasCom<OcorrenciasDoPagamento>()
                .IncluirCampo(c => c.Origem, "Origem")
                .ComoCombo(_todasOrigensDeOcorrencias, c => c.Key, c => c.Value)
                .IncluirCampo(c => c.Ocorrencia, "Ocorrência")
                .IncluirCampo(c => c.UsuarioProcesso, "Usuário")
                .IncluirCampo(c => c.DataProcesso, "Data")
                .ComoDataHora()
                .IncluirCampo(c => c.JsonEnviadoNaApi, "JSON Enviado na API")
                .PermitirEdicao()
                .IncluirCampo(c => c.JsonRetornoApi, "JSON Retornado na API")
                .PermitirEdicao();

            // Row numbering and best-fit sizing run after the columns are defined, so they cover
            // the final column set.
            viewHistoricoPagamento.ImprimirNumeroDeLinhas();
            viewHistoricoPagamento.BestFitColumns();
        }
    }
}
