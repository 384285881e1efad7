/*
 * Loads credit-score records into the main grid and fills the detail grids and JSON box from
 * whichever row is focused. The search filter is built from the partner, date, risk, entity,
 * agreement and CPF/CNPJ controls, and the results are listed highest code first. Both partner
 * text boxes share one selection source and the same before/after callbacks, so the list only
 * offers clients. The two consult actions first check permission and resolve the selected
 * agreement, then collect partners in a dialog. They run ProcessarScore on a BackgroundWorker
 * behind a modal progress form, rethrow any captured error on the UI thread, and then reload the
 * grid.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AdministracoesDeCredito.Scores;
using MeldeVel.Dominio.AdministracoesDeCredito.Scores.Filtros;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Parceiros;
using MeldeVel.UI.Sbo;
using Obberel.Framework;
using Obberel.UI;
using Form = Obberel.UI.Form;
using ComboBox = Obberel.UI.ComboBox;

namespace MeldeVel.UI.AdministracoesDeCredito.Scores
{
    public partial class FormAdministracaoDeCreditoScores : Form
    {
        /// <summary>
        /// Each PreencheGrid…Linha method follows the same steps: bind an empty typed list, look up
        /// the line code of the focused score row, then bind whatever the service returns for that
        /// code and size the columns.
        /// </summary>
        private void PreencheGridEmpresaLinha(GridView viewAdministracoesScore)
        {
            // If the code lookup or service call below throws, the grid keeps this empty list
            // instead of still showing the previous row's details.
            viewEmpresaScore.GridControl.DataSource = new List<AdministracaoCreditoScoreEmpresa>();
            var codigoLinha = ObterCodigoLinha(viewAdministracoesScore);
            viewEmpresaScore.GridControl.DataSource = _servicoDeAdministracaoDeCreditoScore!.ObterEmpresas(codigoLinha);
            viewEmpresaScore.BestFitColumns();
        }

        private void PreencheGridSocioLinha(GridView viewAdministracoesScore)
        {
            viewSocioScore.GridControl.DataSource = new List<AdministracaoCreditoScoreSocio>();
            var codigoLinha = ObterCodigoLinha(viewAdministracoesScore);
            viewSocioScore.GridControl.DataSource = _servicoDeAdministracaoDeCreditoScore!.ObterSocios(codigoLinha);
            viewSocioScore.BestFitColumns();
        }

        private void PreencheGridContatoLinha(GridView viewAdministracoesScore)
        {
            viewContatoScore.GridControl.DataSource = new List<AdministracaoCreditoScoreContato>();
            var codigoLinha = ObterCodigoLinha(viewAdministracoesScore);
            viewContatoScore.GridControl.DataSource = _servicoDeAdministracaoDeCreditoScore!.ObterContatos(codigoLinha);
            viewContatoScore.BestFitColumns();
        }

        private void PreencheGridEnderecoLinha(GridView viewAdministracoesScore)
        {
            viewEnderecoScore.GridControl.DataSource = new List<AdministracaoCreditoScoreEndereco>();
            var codigoLinha = ObterCodigoLinha(viewAdministracoesScore);
            viewEnderecoScore.GridControl.DataSource = _servicoDeAdministracaoDeCreditoScore!.ObterEnderecos(codigoLinha);
            viewEnderecoScore.BestFitColumns();
        }

        private void PreencheGridUltimaConsultaLinha(GridView viewAdministracoesScore)
        {
            viewUltimaConsulta.GridControl.DataSource = new List<AdministracaoCreditoScoreUltimaConsulta>();
            var codigoLinha = ObterCodigoLinha(viewAdministracoesScore);
            viewUltimaConsulta.GridControl.DataSource = _servicoDeAdministracaoDeCreditoScore!.ObterUltimasConsultas(codigoLinha);
            viewUltimaConsulta.BestFitColumns();
        }

        private void PreencheGridCobrancaEmAbertoLinha(GridView viewAdministracoesScore)
        {
            viewCobEmAberto.GridControl.DataSource = new List<AdministracaoCreditoScoreCobrancaEmAberto>();
            var codigoLinha = ObterCodigoLinha(viewAdministracoesScore);
            viewCobEmAberto.GridControl.DataSource = _servicoDeAdministracaoDeCreditoScore!.ObterCobrancasEmAberto(codigoLinha, false);
            viewCobEmAberto.BestFitColumns();
        }

        private void PreencheGridJsonDeRetorno(GridView viewAdministracoesScore)
        {
            // With no valid focused row the method returns early, so the text box keeps whatever
            // JSON it already held.
            if (!viewAdministracoesScore.IsValidRowHandle(viewAdministracoesScore.FocusedRowHandle)) return;
            var administracaoScore = viewAdministracoesScore.GetFocusedRow() as AdministracaoCreditoScore;
            // A focused row that is not an AdministracaoCreditoScore is ignored the same way.
            if (administracaoScore is null) return;
            txtJsonDeRetorno.Text = administracaoScore.JsonDeRetorno;
        }

        /// <summary>
        /// None of these calls has its own catch, so an exception in one stops every later one and
        /// propagates to the caller's handler.
        /// </summary>
        private void PreencherGridsDeAdministracao(GridView viewAdministracoesScore)
        {
            PreencheGridDebitoLinha(viewAdministracoesScore);
            PreencheGridProtestoLinha(viewAdministracoesScore);
            PreencheGridAtividadeLinha(viewAdministracoesScore);
            PreencheGridCadastroLinha(viewAdministracoesScore);
            PreencheGridContatoLinha(viewAdministracoesScore);
            PreencheGridEmpresaLinha(viewAdministracoesScore);
            PreencheGridEnderecoLinha(viewAdministracoesScore);
            PreencheGridSocioLinha(viewAdministracoesScore);
            PreencheGridUltimaConsultaLinha(viewAdministracoesScore);
            PreencheGridCobrancaEmAbertoLinha(viewAdministracoesScore);
            PreencheGridJsonDeRetorno(viewAdministracoesScore);
        }

        private void CriarListaDeSelecaoParaParceiroDeNegocio()
        {
            // One selection source serves both the code box and the name box; only the searched
            // property differs.
            var todasListaDeSelecao = this.Resolve<ITodasListaDeSelecao<Parceiro>>();
            var listaDeSelecaoParametroCodigo = new ListaDeSelecaoParametroParceiro("Codigo");
            var listaDeSelecaoParametroNome = new ListaDeSelecaoParametroParceiro("RazaoSocial");

            // Both boxes use the same callbacks, so choosing a partner by code or by name fills
            // both fields.
            txtParceiroCodigo.CriarListaDeSelecaoPara(this, todasListaDeSelecao, listaDeSelecaoParametroCodigo, AntesDeSelecionarParceiro, AposSelecionarParceiro);
            txtParceiroNome.CriarListaDeSelecaoPara(this, todasListaDeSelecao, listaDeSelecaoParametroNome, AntesDeSelecionarParceiro, AposSelecionarParceiro);
        }

        private void AposSelecionarParceiro(object arg1, ListaDeSelecaoEventArg<Parceiro> parceiroArg)
        {
            try
            {
                // A null selection leaves both boxes as they were.
                if (parceiroArg.ObjetoSelecionado is null) return;
                txtParceiroCodigo.Text = parceiroArg.ObjetoSelecionado.Codigo;
                txtParceiroNome.Text = parceiroArg.ObjetoSelecionado.RazaoSocial;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void AntesDeSelecionarParceiro(object arg1, ListaDeSelecaoEventArg<Parceiro> parceiroArg)
        {
            try
            {
                // Restricts the lookup to the logged-in company's database and to partners whose
                // type code equals a client's; the throwaway Parceiro exists only to read that
                // code from TipoDeParceiro.
                parceiroArg.BancoDeDados = _empresaLocalLogada!.BancoDeDados;
                var parceirosCondicao = new Parceiro() { TipoDeParceiro = TipoDeParceiro.Cliente };
                parceiroArg.CondicaoLista = new List<CondicaoListaDeSelecao>()
                {
                    new CondicaoListaDeSelecao
                    {
                        Operacao = CondicaoOperacaoEnum.Igual,
                        Propriedade = "CodigoDoTipoDeParceiro",
                        ValorDaPropriedade = parceirosCondicao.CodigoDoTipoDeParceiro
                    }
                };
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void ParceiroLinkeButton_Click(object? sender, EventArgs e)

        {
            try
            {
                // An empty code opens nothing and leaves the cursor untouched, because the return
                // comes before the wait cursor is set.
                var itemCodigo = txtParceiroCodigo.EditValue?.ToString();
                if (string.IsNullOrEmpty(itemCodigo)) return;
                Cursor.Current = Cursors.WaitCursor;

                var linkedArgs = new LinkedButtonEventArgs
                {
                    LinkedObjectType = BoLinkedObject.lf_BusinessPartner,
                    Values = new List<object> { itemCodigo! }
                };

                Obberel.UI.Application.GetInstance().PeformLinkedButton(this, linkedArgs);
            }
            catch (Exception ex)
            {
                // Failures here go to the status bar rather than an error dialog.
                ApplicationSAP.GetInstance().StatusBar(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void cmdListar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Any exception from loading, including one from the detail grids, surfaces here
                // as an error message.
                PreencherGrdScore();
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
        /// There is no catch here, so callers handle failures. The finally block still runs, so the
        /// focus reset happens whether or not loading succeeded.
        /// </summary>
        private void PreencherGrdScore()
        {
            try
            {
                var filtro = FiltrarScores();
                var consulta = _servicoDeAdministracaoDeCreditoScore!.ObterPor(filtro);
                // Sorting by Codigo descending puts the highest code first, and ToList
                // materialises the query before binding.
                grdAdministracoesScore.DataSource = consulta.OrderByDescending(s => s.Codigo).ToList();
                grdAdministracoesScore.RefreshDataSource();
                viewAdministracoesScore.RefreshData();
                viewAdministracoesScore.BestFitColumns();
                // The detail grids are filled before the finally block changes the focused row
                // handle, so they reflect the row focused right after binding.
                PreencherGridsDeAdministracao(viewAdministracoesScore);
            }
            finally
            {
                // Runs on success and on failure.
                viewAdministracoesScore.FocusedRowHandle = -100;
            }
        }

        /// <summary>
        /// Always returns a filter object, and each control adds a condition only when it has a
        /// value. A combo with no selection falls back to zero, and zero means "no condition". For
        /// example, risk value 3 adds 3 to TiposRisco, while an empty risk combo adds nothing.
        /// </summary>
        private FiltroAdministracaoCreditoScore? FiltrarScores()
        {
            var filtro = new FiltroAdministracaoCreditoScore();

            if (!string.IsNullOrEmpty(txtParceiroCodigo.Text)) filtro.ParceiroCodigo = txtParceiroCodigo.Text;
            if (!string.IsNullOrEmpty(txtConsultaDe.Text)) filtro.DataInicio = txtConsultaDe.Text.To<DateTime>();
            if (!string.IsNullOrEmpty(txtConsultaAte.Text)) filtro.DataFinal = txtConsultaAte.Text.To<DateTime>();
            var tipoRisco = ((object?)cboRisco.Selected?.Value ?? decimal.Zero).To<int>();
            // The int is widened to decimal for this comparison, so 0 matches decimal.Zero.
            if (tipoRisco != decimal.Zero) filtro.TiposRisco.Add(tipoRisco);
            var entidade = ((object?)cboEntidade.Selected?.Value ?? decimal.Zero).To<int>();
            if (entidade != decimal.Zero) filtro.EntidadeId = entidade;
            var convenio = ((object?)cboConvenio.Selected?.Value ?? decimal.Zero).To<int>();
            if (convenio != decimal.Zero) filtro.ConvenioId = convenio;
            var cpfCnpj = txtCpfCnpj.EditValue?.ToString();
            if (!string.IsNullOrEmpty(cpfCnpj)) filtro.CpfCnpj = cpfCnpj;

            return filtro;
        }

        private void cmdLimpar_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors while resetting controls are shown as messages instead of escaping the
                // click handler.
                LimparControles();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void LimparControles()
        {
            // Only the entity and risk combos are reset; the agreement combo and the JSON text box
            // keep their values.
            cboEntidade.SelectedIndex = 0;
            cboRisco.SelectedIndex = 0;
            txtParceiroCodigo.Text = string.Empty;
            txtParceiroNome.Text = string.Empty;
            txtConsultaDe.EditValue = null;
            txtConsultaAte.EditValue = null;
            txtCpfCnpj.EditValue = null;
            // Setting every grid to null clears the master and all detail grids together.
            grdAdministracoesScore.DataSource = null;
            grdProtestosScore.DataSource = null;
            grdDebitoScore.DataSource = null;
            grdAtividadeScore.DataSource = null;
            grdCadastroScore.DataSource = null;
            grdContatoScore.DataSource = null;
            grdEmpresaScore.DataSource = null;
            grdEnderecoScore.DataSource = null;
            grdSocioScore.DataSource = null;
            grdUltimaConsulta.DataSource = null;
            grdCobEmAberto.DataSource = null;
        }

        private void cmdOK_Click(object? sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void consultarParceiroCadastrado_Click(object sender, EventArgs e)
        {
            try
            {
                // The permission check runs before the agreement is resolved or any dialog opens.
                _permissao!.TemPermisssao(Seguranca.AdminCreditoScoreConsultar, TipoDePermissaoEnum.Superior);
                PreencherConvenioSelecionado();
                // An agreement must resolve to a nonzero code; PreencherConvenioSelecionado sets
                // it to null when nothing is selected or the lookup fails.
                if (_convenioSelecionado is null || _convenioSelecionado.Codigo == decimal.Zero) return;
                var formParceiro = new UI.Parceiros.FormSelecaoDeParceiro(FormularioOrigemEnum.SerasaScore);
                // A cancelled dialog, or one that returns no partners, ends the action before any
                // processing starts.
                if (formParceiro.ShowDialog(this) != DialogResult.OK || formParceiro.Parceiros.Count == decimal.Zero) return;
                Cursor.Current = Cursors.WaitCursor;

                var worker = new BackgroundWorker();
                // The progress form is built around the worker so that StepProgress updates can
                // drive it while it is shown.
                var barraDeProgresso = new UI.Comum.BarrasDeProgesso.FormBarraDeProgresso(worker, 1.To<int>());
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;
                Exception? excessao = null;

                // DoWork runs off the UI thread. The exception is stored in a captured local so it
                // can be rethrown after the progress form closes, instead of being lost inside the
                // worker. The callback passes the service's (total, progresso, mensagem) to
                // StepProgress with progresso first.
                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        _servicoDeAdministracaoDeCreditoScore!.ProcessarScore(_convenioSelecionado,
                            formParceiro.Parceiros,
                            (total, progresso, mensagem) => { worker.StepProgress(progresso, total, mensagem); });
                    }
                    catch (Exception ex)
                    {
                        excessao = ex;
                    }
                };
                // The worker starts before the modal progress form is shown, and ShowDialog blocks
                // this handler until that form closes.
                worker.RunWorkerAsync();
                barraDeProgresso.ShowDialog(this);
                // Rethrowing on the UI thread sends the processing error to the catch below, where
                // ShowMessageError displays it.
                if (excessao != null) throw excessao;

                ShowSucessfullMessage("Operação realizada com sucesso.");
                // The grid is reloaded so the newly processed scores appear.
                PreencherGrdScore();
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
        /// Same flow as the registered-partner consult, except the partners come from
        /// FormConsultaDeParceiroSemCadastro.
        /// </summary>
        private void consultarParceiroSemCadastro_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao!.TemPermisssao(Seguranca.AdminCreditoScoreConsultar, TipoDePermissaoEnum.Superior);
                PreencherConvenioSelecionado();
                if (_convenioSelecionado is null || _convenioSelecionado.Codigo == decimal.Zero) return;
                var formParceiro = new FormConsultaDeParceiroSemCadastro();
                if (formParceiro.ShowDialog(this) != DialogResult.OK || formParceiro.Parceiros.Count == decimal.Zero) return;
                Cursor.Current = Cursors.WaitCursor;

                var worker = new BackgroundWorker();
                var barraDeProgresso = new UI.Comum.BarrasDeProgesso.FormBarraDeProgresso(worker, 1.To<int>());
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;
                Exception? excessao = null;

                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        // Service failures are stored and rethrown after the progress form closes,
                        // exactly as in the registered-partner flow.
                        _servicoDeAdministracaoDeCreditoScore!.ProcessarScore(_convenioSelecionado,
                            formParceiro.Parceiros,
                            (total, progresso, mensagem) => { worker.StepProgress(progresso, total, mensagem); });
                    }
                    catch (Exception ex)
                    {
                        excessao = ex;
                    }
                };
                worker.RunWorkerAsync();
                barraDeProgresso.ShowDialog(this);
                if (excessao != null) throw excessao;

                ShowSucessfullMessage("Operação realizada com sucesso.");
                PreencherGrdScore();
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

        private void ConvenioLinkedButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a resolved agreement there is nothing to open.
                if (_convenioSelecionado is null) return;
                var convenio = new Configuracoes.FormAdminCreditoConvenio(_convenioSelecionado);
                // Show is non-modal, so this form stays usable while the agreement window is open.
                convenio.Show();
            }
            catch (Exception ex)
            {
                ApplicationSAP.GetInstance().StatusBar(ex.Message);
            }
        }

        private void cboConvenio_OnSelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The handler reacts only when the sender is the Obberel ComboBox.
                if (sender is not ComboBox) return;
                // The agreement is resolved before the reload, so the cadastrar button's
                // visibility matches the new choice.
                PreencherConvenioSelecionado();
                PreencherGrdScore();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void PreencherConvenioSelecionado()
        {
            try
            {
                // Thrown only to be caught just below, so with no agreement selected the message
                // goes to the status bar and _convenioSelecionado is cleared.
                if (cboConvenio.Selected is null) throw new Exception("Nenhum convênio selecionado!");
                // The null check above guarantees a selection here; the zero fallback covers a
                // selection whose Value is null.
                var convenioId = ((object?)cboConvenio.Selected?.Value ?? 0).To<int>();
                _convenioSelecionado = _servicoDeConvenioAdminCredito!.ObterPor(convenioId);
                // The cadastrar button shows only when an agreement was found and its
                // CadastrarPnDaConsulta flag is true; the catch path leaves the button's
                // visibility unchanged.
                cmdCadastrar.Visible = _convenioSelecionado != null && _convenioSelecionado.CadastrarPnDaConsulta;
            }
            catch (Exception ex)
            {
                _convenioSelecionado = null;
                ApplicationSAP.GetInstance().StatusBar(ex.Message);
            }
        }

        private void btnRelatorio_Click(object sender, EventArgs e)
        {
            try
            {
                // The cursor is reset to Default at the start as well as in the finally block.
                Cursor.Current = Cursors.Default;
                // Only the focused row is used for the report.
                if (!viewAdministracoesScore.IsValidRowHandle(viewAdministracoesScore.FocusedRowHandle)) throw new Exception("Para Gerar o Relatório selecione uma ou mais linhas!");
                if (MessageBox("Gerar relatório para linha selecionada?", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) != DialogResult.Yes) return;
                var focusedRow = viewAdministracoesScore.GetRow(viewAdministracoesScore.FocusedRowHandle) as AdministracaoCreditoScore;
                if (focusedRow is null) return;
                // The PDF is built before the save dialog opens, so cancelling the dialog discards
                // the finished report.
                var stream = _servicoRelatorioScore!.ObterRelatorioPdf(focusedRow);
                var saveFileDialog1 = new SaveFileDialog
                {
                    Filter = @"Arquivos Pdf (*.pdf)|*.pdf|Todos os arquivos (*.*)|*.*",
                    FileName = $" Relatorio_De_Administração_De_Crédito_{focusedRow.ParceiroNome}_{DateTime.Today:ddMMyyyy}_{DateTime.Now:HHmmss}.pdf",
                    RestoreDirectory = true
                };
                if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;
                var nomeArquivo = saveFileDialog1.FileName;
                // The whole report buffer is written to the new file, then flushed and closed
                // before the file is opened.
                Stream fileStream = File.Create(nomeArquivo);
                stream.WriteTo(fileStream);
                fileStream.Flush();
                fileStream.Close();

                // UseShellExecute lets the operating system open the file with the default handler
                // for PDFs.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(nomeArquivo) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                // Validation failures, such as no focused row, and write errors both end up in the
                // status bar.
                ApplicationSAP.GetInstance().StatusBar(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
