/*
 * Builds the card-import origin menu, runs imports in the background behind a modal progress form,
 * and fills the cascading filter combos of the payment reconciliation form. Each menu item stores
 * its OrigemDeImportacaoDeCartao in Tag, and the click handlers read it back. A handler checks
 * write permission, hands the import to a BackgroundWorker, and keeps any worker exception in a
 * local. It shows the progress form with ShowDialog, refreshes the file filter and then rethrows
 * so the shared catch reports the error. Changing a consolidator or operator clears the combos
 * below it before refilling them, and PreencherConsolidadores attaches those handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Filiais;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using _Imagens = MeldeVel.UI.Properties.Resources;
using DevExpress.XtraGrid;
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Operadoras;
using DevExpress.XtraEditors.Controls;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.UI.ConciliacaoDeCartao.Extensoes;
using MeldeVel.Dominio.ConciliacaoDeCartao.Layouts;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;
using DevExpress.XtraEditors.Repository;
using System.Linq.Expressions;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using Obberel.DI;
using TiposDeComunicacao = MeldeVel.Infra.Tipos.TiposDeComunicacao;

namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoPagamento
{
    public partial class ConciliacaoDePagamentoForm : Obberel.UI.Form
    {
        /// <summary>
        /// File-based origins get a submenu with two entries, one to pick a single file and one to
        /// import every file of the selected consolidator. Other origins get one direct item. Each
        /// item keeps the origin in Tag so the shared click handler can tell which origin was
        /// chosen.
        /// </summary>
        private void IncluirOrigemDeImportacaoDeCartao(ContextMenuStrip menuOrigemDeImportacao, OrigemDeImportacaoDeCartao origemDeImportacaoDeCartao)
        {
            if (origemDeImportacaoDeCartao.TipoDeComunicacao == TiposDeComunicacao.TipoDeComunicacaoEnum.Arquivo)
            {
                var menuArquivo = new ToolStripMenuItem(origemDeImportacaoDeCartao.Descricao, ObterImagemParaOMenu(origemDeImportacaoDeCartao));
                menuOrigemDeImportacao.Items.Add(menuArquivo);

                var menuArquivoSelecionar = menuArquivo.DropDownItems.Add("Selecionar Arquivo", ObterImagemParaOMenu(origemDeImportacaoDeCartao), origemDaImportacaoDeCartaoMenu_Click);
                menuArquivoSelecionar.Tag = origemDeImportacaoDeCartao;

                var menuArquivoTodosDoConsolidador = menuArquivo.DropDownItems.Add("Todos do Consolidador", ObterImagemParaOMenu(origemDeImportacaoDeCartao), todosOsArquivosDoConsolidador_Click);
                menuArquivoTodosDoConsolidador.Tag = origemDeImportacaoDeCartao;
            }
            else
            {
                var menu = menuOrigemDeImportacao.Items.Add(origemDeImportacaoDeCartao.Descricao, ObterImagemParaOMenu(origemDeImportacaoDeCartao), origemDaImportacaoDeCartaoMenu_Click);
                menu.Tag = origemDeImportacaoDeCartao;
            }
        }

        /// <summary>
        /// Imports all files of the consolidator selected in consolidadorCombo, not of the clicked
        /// origin. The clicked item is only checked to be a menu item.
        /// </summary>
        private void todosOsArquivosDoConsolidador_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(sender is ToolStripMenuItem itemDeMenu))
                    throw new Exception("O menu que foi clicado não uma origem de importação válida");

                // Write permission is checked before any selection is read or any import starts.
                _permissao.TemPermisssao(Seguranca.ConciliacaoDePagamentoNovo, TipoDePermissaoEnum.Escrita);

                var consolidadorCodigo = consolidadorCombo.ObterCodigoGenerico<int>(0);

                // Zero is the default passed to ObterCodigoGenerico, so it stands for "nothing
                // selected".
                if (consolidadorCodigo == 0)
                {
                    throw new Exception("Selecione o consolidador para a importação dos arquivos!");
                }

                Cursor.Current = Cursors.WaitCursor;

                // The repository is looked up by a zero-padded three-digit code, so code 7 becomes
                // "007" and 12 becomes "012".
                var consolidador = _todosConsolidadorDeCartao.ObterPor(consolidadorCodigo.ToString("000"));

                // Only consolidators that deliver files are accepted. Web service consolidators
                // are rejected before a worker is created.
                if (consolidador.TipoDeComunicacaoEnum != TiposDeComunicacao.TipoDeComunicacaoEnum.Arquivo)
                {
                    throw new Exception("Selecionar Apenas consolidadores que tenham arquivos!");
                }

                Cursor.Current = Cursors.WaitCursor;

                var worker = new BackgroundWorker();
                var barraDeProgresso = new FormBarraDeProgresso(worker, 1.To<int>());

                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;

                // DoWork runs on a worker thread. Its exception is kept here so it can be rethrown
                // on the UI thread after the progress form returns and then reach the catch below.
                Exception excessao = null;

                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        _servicoDeImportacaoDeMovimentoDeCartao.ImportacaoAutomatica(consolidador, (progresso, total, mensagem) =>
                        {
                            worker.StepProgress(progresso, total, mensagem);
                        });
                    }
                    catch (Exception ex)
                    {
                        excessao = ex;
                    }
                };

                // The worker is started before ShowDialog, which blocks this method until the
                // progress form closes.
                worker.RunWorkerAsync();
                barraDeProgresso.ShowDialog(this);

                // The file grid is refreshed before the saved exception is rethrown, so it runs
                // after both successful and failed imports.
                AplicarFiltroDeImportacaoDeArquivo();

                if (excessao != null)
                    throw excessao;

                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Maps the communication type to a menu icon. Any type not listed gets null, so its menu
        /// item shows no image.
        /// </summary>
        private static Image ObterImagemParaOMenu(OrigemDeImportacaoDeCartao origemDeImportacaoDeCartao)
        {
            return origemDeImportacaoDeCartao.TipoDeComunicacao switch
            {
                TiposDeComunicacao.TipoDeComunicacaoEnum.Arquivo => _Imagens.Text,
                TiposDeComunicacao.TipoDeComunicacaoEnum.WS_XML => _Imagens.Xml,
                TiposDeComunicacao.TipoDeComunicacaoEnum.WS_JSON => _Imagens.Json,
                _ => null
            };
        }

        /// <summary>
        /// Handles both single-file origins and web service origins. The worker and progress form
        /// are created once and used by whichever path runs. The file path passes the chosen path
        /// and a null origin list. The web service path passes an empty path and a one-item origin
        /// list.
        /// </summary>
        private void origemDaImportacaoDeCartaoMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(sender is ToolStripMenuItem itemDeMenu))
                    throw new Exception("O menu que foi clicado não uma origem de importação válida");

                _permissao.TemPermisssao(Seguranca.ConciliacaoDePagamentoNovo, TipoDePermissaoEnum.Escrita);

                // The Tag was set by IncluirOrigemDeImportacaoDeCartao, so it holds the origin
                // that this item represents.
                var origemDaImportacao = new List<OrigemDeImportacaoDeCartao> { (OrigemDeImportacaoDeCartao)itemDeMenu.Tag };

                var worker = new BackgroundWorker();
                var barraDeProgresso = new FormBarraDeProgresso(worker, 1.To<int>());
                Exception excessao = null;

                ParamImportacaoWebServiceForm paramImportacaoWebServiceForm;
                if (origemDaImportacao[0].TipoDeComunicacao == TiposDeComunicacao.TipoDeComunicacaoEnum.Arquivo)
                {
                    var abrirArquivo = new OpenFileDialog();
                    // Cancelling the file dialog returns quietly with no message, while cancelling
                    // the web service parameters below is reported as an error. The finally block
                    // still resets the cursor.
                    if (abrirArquivo.ShowDialog(this) != DialogResult.OK) return;
                    var caminhoRetorno = abrirArquivo.FileName;
                    Cursor.Current = Cursors.WaitCursor;

                    worker.WorkerReportsProgress = true;
                    worker.WorkerSupportsCancellation = true;

                    worker.DoWork += (workSender, workEvent) =>
                    {
                        try
                        {
                            _servicoDeImportacaoDeMovimentoDeCartao.Aberto(caminhoRetorno, MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums.TipoDeConciliacao.AprovisionamentoManual, null, (progresso, total, mensagem) =>
                                {
                                    worker.StepProgress(progresso, total, mensagem);
                                });
                        }
                        catch (Exception ex)
                        {
                            excessao = ex;
                        }
                    };

                    worker.RunWorkerAsync();
                    barraDeProgresso.ShowDialog(this);

                    // As in the consolidator import, the grid is refreshed before any worker
                    // exception is rethrown.
                    AplicarFiltroDeImportacaoDeArquivo();

                    if (excessao != null)
                        throw excessao;

                    ShowSucessfullMessage("Operação realizada com sucesso.");

                    return;
                }

                // The parameter form is resolved from the container with the origin list passed
                // under the key "origemDeImportacaoDeCartao".
                paramImportacaoWebServiceForm = this.Resolve<ParamImportacaoWebServiceForm>(
                    new KeyValuePair<string, object>("origemDeImportacaoDeCartao", origemDaImportacao));

                // A non-OK result becomes an exception, so the shared catch shows the cancellation
                // as an error message.
                if (paramImportacaoWebServiceForm.ShowDialog(this) != DialogResult.OK)
                {
                    throw new Exception("Operação de importação cancelada!");
                }

                Cursor.Current = Cursors.WaitCursor;

                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;

                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        _servicoDeImportacaoDeMovimentoDeCartao.Aberto(string.Empty, MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums.TipoDeConciliacao.AprovisionamentoManual, origemDaImportacao, (progresso, total, mensagem) =>
                            {
                                worker.StepProgress(progresso, total, mensagem);
                            });
                    }
                    catch (Exception ex)
                    {
                        excessao = ex;
                    }
                };

                worker.RunWorkerAsync();
                barraDeProgresso.ShowDialog(this);

                AplicarFiltroDeImportacaoDeArquivo();

                if (excessao != null)
                    throw excessao;

                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The branch combo is disabled and left unfilled when the company does not have multiple
        /// branches enabled. Branch codes are the combo values and "code - name" is the display
        /// text.
        /// </summary>
        private void PreencherComboFilial()
        {
            var parametrosDaEmpresa = _detalhesDaEmpresa.Obter();

            filialCombo.Enabled = parametrosDaEmpresa.MultiplasFiliaisAtivada;

            if (!parametrosDaEmpresa.MultiplasFiliaisAtivada)
                return;

            filialCombo.PreencherComboCom(_filiais, c => c.Codigo, c => $"{c.Codigo} - {c.NomeDaEmpresa}");
        }

        /// <summary>
        /// One consolidator list feeds both the import combo and the reconciliation combo. The
        /// EditValueChanged handlers that drive the dependent combos are attached here, so the
        /// cascade only works after this method has run.
        /// </summary>
        private void PreencherConsolidadores()
        {
            var consolidadorDeCartao = _todosConsolidadorDeCartao.ObterTodos();
            consolidadorCombo.PreencherComboCom(consolidadorDeCartao, c => c.Codigo, o => o.Codigo + " - " + o.Nome);
            consolidadorConciliacaoCombo.PreencherComboCom(consolidadorDeCartao, c => c.Codigo, o => o.Codigo + " - " + o.Nome);
            consolidadorCombo.EditValueChanged += ConsolidadorCombo_EditValueChanged;
            consolidadorConciliacaoCombo.EditValueChanged += ConsolidadorConciliacaoCombo_EditValueChanged;
            operadoraConciliacaoCombo.EditValueChanged += OperadoraConciliacaoCombo_EditValueChanged;
        }

        /// <summary>
        /// Contracts are cleared first, so an operator value that is empty or not found leaves the
        /// contract combo empty instead of showing stale contracts.
        /// </summary>
        private void OperadoraConciliacaoCombo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                contratosCombo.Text = "";
                contratosCombo.Properties.Items.Clear();

                var valorDoCombo = ((ComboBoxSimple)sender).EditValue;

                if (string.IsNullOrEmpty(valorDoCombo?.ToString()))
                    return;

                var operadoraDeCartao = operadoraConciliacaoCombo.ObterSelecionadoGenerico<OperadoraDeCartao>();

                if (operadoraDeCartao == null) return;

                // Only the operator is passed, so contracts are filtered by the operator's
                // consolidator code and its own code.
                PreecherContratosDoConsolidador(null, operadoraDeCartao);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Clears the operator combo, then refills operators and contracts for the new
        /// consolidator. Contracts are filled after operators, so the contract list ends up
        /// covering the whole consolidator rather than one operator.
        /// </summary>
        private void ConsolidadorConciliacaoCombo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                operadoraConciliacaoCombo.Text = "";
                operadoraConciliacaoCombo.Properties.Items.Clear();

                var valorDoCombo = ((ComboBoxSimple)sender).EditValue;

                if (string.IsNullOrEmpty(valorDoCombo?.ToString()))
                    return;

                var consolidadorDeCartao = consolidadorConciliacaoCombo.ObterSelecionadoGenerico<ConsolidadorDeCartao>();

                if (consolidadorDeCartao == null) return;

                PreecherOperadorasDoConsolidador(consolidadorDeCartao);
                PreecherContratosDoConsolidador(consolidadorDeCartao);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void PreecherContratosDoConsolidador(ConsolidadorDeCartao consolidador = null, OperadoraDeCartao operadora = null)
        {
            contratosCombo.Text = "";
            contratosCombo.Properties.Items.Clear();

            var contratosDoConsolidador = ObterContratosDoConsolidadorOuOperadora(consolidador, operadora);

            contratosDoConsolidador.Insert(0, new ContratoDeCartaoDeCredito()
            {
                Codigo = _codigoParaTodosOsContratos,
                Descricao = "Todos os Contratos"
            });

            contratosCombo.PreencherComboCom(contratosDoConsolidador.ToList()
                , c => c.Codigo, c => $"{c.Codigo} - {c.Descricao}");
        }

        private void PreecherOperadorasDoConsolidador(ConsolidadorDeCartao consolidador)
        {
            operadoraConciliacaoCombo.Text = "";
            operadoraConciliacaoCombo.Properties.Items.Clear();

            var operadorasDoConsolidador = ObterOperadorasDoConsolidador(consolidador);

            operadoraConciliacaoCombo.PreencherComboCom(operadorasDoConsolidador, c => c.Codigo, c => $"{c.Codigo} - {c.Nome}");

            // A sole operator is selected automatically. The combo is enabled only when there is
            // more than one item, so a single operator stays selected and locked, and an empty
            // list is also disabled.
            if (operadorasDoConsolidador.Count == 1)
            {
                operadoraConciliacaoCombo.SelectedItem = operadoraConciliacaoCombo.Properties.Items[0];
            }

            operadoraConciliacaoCombo.Enabled = operadoraConciliacaoCombo.Properties.Items.Count > 1;
        }

        /// <summary>
        /// Collects the distinct operators used by the consolidator's contracts, keeping the first
        /// one found for each operator code. For contracts with operator codes 1, 2, 1, the result
        /// is operators 1 and 2. The consolidator is dereferenced, so it must not be null, and
        /// callers check for that.
        /// </summary>
        private List<OperadoraDeCartao> ObterOperadorasDoConsolidador(ConsolidadorDeCartao consolidador)
        {
            var contratos = _servicoDeContratoDeCartaoDeCredito.ObterTodos()
                .Where(c => c.ConsolidadorCodigo == consolidador.Codigo);

            List<OperadoraDeCartao> operadoras = new();
            foreach (var contrato in contratos)
            {
                // Operators are looked up by consolidator code and operator code together, once
                // per contract, including contracts whose operator has already been added.
                var operadora = _todasAsOperadoras.ObterPor(consolidador.Codigo, contrato.OperadoraCodigo);
                if (operadoras.Count(x => x.Codigo == operadora.Codigo) < 1)
                    operadoras.Add(operadora);
            }

            return operadoras;
        }

        /// <summary>
        /// Returns an empty list when both arguments are null. When both are given, the
        /// consolidator wins and the operator is ignored.
        /// </summary>
        private List<ContratoDeCartaoDeCredito> ObterContratosDoConsolidadorOuOperadora(ConsolidadorDeCartao consolidador = null, OperadoraDeCartao operadora = null)
        {
            if (consolidador == null && operadora == null)
                return new List<ContratoDeCartaoDeCredito>();

            if (consolidador != null)
            {
                return _servicoDeContratoDeCartaoDeCredito.ObterTodos()
                    .Where(c => c.ConsolidadorCodigo == consolidador.Codigo).ToList();
            }
            // The operator path matches both the consolidator code and the operator code, because
            // operators are identified within a consolidator.
            return _servicoDeContratoDeCartaoDeCredito.ObterTodos()
                    .Where(c => c.ConsolidadorCodigo == operadora.ConsolidadorCodigo
                                && c.OperadoraCodigo == operadora.Codigo).ToList();
        }

        /// <summary>
        /// Drives the import-side filter. A consolidator change clears the statement type combo and
        /// refills it for the selected consolidator. Empty or unknown values leave it empty.
        /// </summary>
        private void ConsolidadorCombo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                tipoDeExtratoCombo.Text = "";
                tipoDeExtratoCombo.Properties.Items.Clear();

                var valorDoCombo = ((ComboBoxSimple)sender).EditValue;

                if (string.IsNullOrEmpty(valorDoCombo?.ToString()))
                    return;

                var consolidadorDeCartao = consolidadorCombo.ObterSelecionadoGenerico<ConsolidadorDeCartao>();

                if (consolidadorDeCartao == null) return;

                PreecherTipoDeExtratoCombo(consolidadorDeCartao);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }
        /// <summary>
        /// Resets every file-import filter. The date edits are set to an empty string, the
        /// consolidator to null and every status check is cleared.
        /// </summary>
        private void DefinirLimpezaDeFiltrosDeArquivo()
        {
            dataDeCriacaoInicialEdit.EditValue = "";
            dataDeCriacaoFinalEdit.EditValue = "";

            dataDoExtratoInicialEdit.EditValue = "";
            dataDoExtratoFinalEdit.EditValue = "";

            consolidadorCombo.EditValue = null;

            // Statement types depend on the consolidator, so their items are cleared as well as
            // the selected value.
            tipoDeExtratoCombo.EditValue = null;
            tipoDeExtratoCombo.Properties.Items.Clear();

            foreach (CheckedListBoxItem item in ckbComboBoxEditArquivoStatus.Properties.Items)
            {
                item.CheckState = CheckState.Unchecked;
            }

            // Both grids are bound to empty lists rather than null, so they show no rows and keep
            // their typed columns.
            ViewArquivos.GridControl.DataSource = new List<ImportacaoDeMovimentoDeCartao>();
            ViewArquivoLinhas.GridControl.DataSource = new List<ImportacaoDeMovimentoDeCartaoLinha>();
        }

        /// <summary>
        /// Formats the five grids of the form in turn.
        /// </summary>
        private void FormataGrid()
        {
            FormataGridArquivos();
            FormataGridArquivoLinhas();
            FormataGridExtratoAdquirente();
            FormataGridMovimentoConciliado();
            FormataGridComprovanteCartao();
        }
    }
}
