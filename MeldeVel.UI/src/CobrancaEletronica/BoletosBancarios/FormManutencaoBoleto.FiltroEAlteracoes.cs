/*
 * Builds a boleto search filter from the form's fields, runs it through the boleto service and
 * binds the result to the grid, and acts on the grid's selected rows. The actions are print
 * preview and changes to modality, status, situation, bank contract and due date, plus a
 * background recalculation of the digitable line. Each action checks a permission first, works on
 * the list from ObterBoletosSelecionados, and most finish by calling FiltrarBoletos so the grid
 * shows the stored data again. CreateChangeMenu must run before cmdChange_Click has a menu to
 * show. It fills submenus from _modalidades, _statusDeBoleto and _situacoesBoleto, and the click
 * handlers look up their choice in those same lists by the item's Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.UI.CobrancaEletronica.Emails;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.Framework;
using Obberel.UI;
using Microsoft.Extensions.DependencyInjection;
namespace MeldeVel.UI.CobrancaEletronica.BoletosBancarios
{
    public partial class FormManutencaoBoleto : Obberel.UI.Form
    {
        /// <summary>
        /// Uf and municipality are always set, as an empty string when nothing is selected; every
        /// other criterion is set only when its field has text or a non-zero selection. The result
        /// replaces the grid's DataSource, so each call shows a fresh query.
        /// </summary>
        private void FiltrarBoletos()
        {
            var filtro = new FiltroBoletoCobranca
            {
                UfCobranca = (cboUf.Selected?.Value ?? string.Empty).ToString(),
                CodigoMunicipioCobranca = (cboMunicipio.Selected?.Value ?? string.Empty).ToString()
            };

            if (!string.IsNullOrEmpty(txtCardCode.Text)) filtro.ParceiroCodigo = txtCardCode.Text;

            if (!string.IsNullOrEmpty(txtContract.Text)) filtro.ContratoId = txtContract.Text.To<int>();

            // The single typed NFSe number is wrapped in a one-item list.
            if (!string.IsNullOrEmpty(txtNumeroNfse.Text)) filtro.NumerosNfse = new List<string> { txtNumeroNfse.Text };

            if (!string.IsNullOrEmpty(txtVencimentoInicio.Text)) filtro.VencimentoInicio = txtVencimentoInicio.Text.To<DateTime>();

            if (!string.IsNullOrEmpty(txtVencimentoFinal.Text)) filtro.VencimentoFinal = txtVencimentoFinal.Text.To<DateTime>();

            if (!string.IsNullOrEmpty(txtDataDocumentoInicio.Text)) filtro.EmissaoInicio = txtDataDocumentoInicio.Text.To<DateTime>();

            if (!string.IsNullOrEmpty(txtDataDocumentoFinal.Text)) filtro.EmissaoFinal = txtDataDocumentoFinal.Text.To<DateTime>();

            if (!string.IsNullOrEmpty(txtLancamentoInicio.Text)) filtro.LancamentoInicio = txtLancamentoInicio.Text.To<DateTime>();

            if (!string.IsNullOrEmpty(txtLancamentoFinal.Text)) filtro.LancamentoFinal = txtLancamentoFinal.Text.To<DateTime>();

            // No selection falls back to 0m, and 0 means "no status filter"; selecting an item
            // whose value is 3 adds 3 to StatusIds.
            var status = (cboStatus.Selected?.Value ?? 0m).To<int>() ;
            if(status != 0) filtro.StatusIds.Add(status);

            // Same zero-means-no-filter rule as status, applied to SituacaoIds.
            var situacao = (cboSituacao.Selected.Value ?? 0m).To<int>();
            if (situacao != 0m) filtro.SituacaoIds.Add(situacao);

            // The trim only decides whether to filter, so whitespace-only text is ignored; the
            // text added below is the untrimmed value.
            if (!string.IsNullOrEmpty(txtNossoNumero.Text?.Trim()))
            {
                filtro.NossosNumeros.Add(txtNossoNumero.Text);
            }

            // A typed serial takes precedence; the numbers held in _numerosNotas are used only
            // when txtSerial is empty, each NumeroDoDocumento converted to a string.
            var literalSerial = txtSerial.EditValue.To<string>();
            if (!string.IsNullOrEmpty(literalSerial))
                filtro.SerialNota = literalSerial;
            else
            {
                if (_numerosNotas.Any()) filtro.NumerosSerial.AddRange(_numerosNotas.Select(x => x.NumeroDoDocumento.ToString()));
            }

            if (!string.IsNullOrEmpty(projectEdit.Text)) filtro.Projeto = projectEdit.Text;

            if (_configuracaoGeral.ListarTituloEContratosSomenteDaBaseLogada)
            {
                // When no local company is selected, the null-conditional leaves
                // BancoDeDadosEmpresa null.
                filtro.BancoDeDadosEmpresa = _empresaLocalSelecionada?.BancoDeDados;
            }

            if (_exibirSomenteTituloFilialUsuario)
            {
                filtro.EmpresaIds = _empresasLocalUsuario.Select(x => x.Codigo).ToList();
            }

            // Order matters: a company chosen in the combobox is assigned after the user's company
            // list and replaces it. For example, user companies {1, 2} with combobox code 5 give
            // EmpresaIds = {5}.
            var codigoEmpresaCombobox = cboEmpresa.ObterCodigo<int>(0);
            if (codigoEmpresaCombobox != 0)
            {
                filtro.EmpresaIds = new List<int> { codigoEmpresaCombobox };
            }


            // default(TipoCobrancaEnum) is the enum's zero value, so no selection converts to 0
            // and adds no charge type.
            var tipoCobranca = (cboTipoCobranca.Selected.Value ?? default(TipoCobrancaEnum)).To<int>();
            if (tipoCobranca != 0) filtro.TiposCobranca.Add(tipoCobranca);

            grdBoe.DataSource = _servicoDeBoletoDeCobranca.ObterPor(filtro);
            grdBoe.RefreshDataSource();
            ViewBoe.RefreshData();
            // Columns are refitted after the refresh so their widths match the newly loaded rows.
            ViewBoe.BestFitColumns();
        }

        private void cmdPrintPreviewer_Click(object sender, EventArgs e)
        {
            try
            {
                // The permission call comes before any work; its return value is not used here.
                _permissao.TemPermisssao(Seguranca.TituloVisualizar, TipoDePermissaoEnum.Leitura);

                Cursor = Cursors.WaitCursor;
                var boletoDeCobrancas = ObterBoletosSelecionados();

                if (boletoDeCobrancas == null || boletoDeCobrancas.Count == 0)
                    throw new Exception("Não há Boletos selecionados.");

                // The same list instance is given to the service and then to the preview form, so
                // whatever the service puts into it reaches the viewer.
                var modelos = new List<RelatorioModeloFatura>();

                var boletosParaImpressao = _servicoDeBoletoDeCobranca.ObterBoletosParaImpressao(boletoDeCobrancas, modelos);

                // An empty result ends silently with no message; the finally block still restores
                // the cursor.
                if (!boletosParaImpressao.Any()) return;

                var formVisualizacaoDeBoleto = new FormVisualizacaoDeBoleto(boletosParaImpressao, modelos);
                formVisualizacaoDeBoleto.ShowDialog(this);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Collects the grid rows that are BoletoDeCobranca instances, skipping any other selected
        /// row. Returns an empty list, never null, when nothing qualifies.
        /// </summary>
        private List<BoletoDeCobranca> ObterBoletosSelecionados()
        {
            var boletoDeCobrancas = new List<BoletoDeCobranca>();
            for (int i = 0; i < ViewBoe.SelectedRowsCount; i++)
            {
                if (!(ViewBoe.GetRow(ViewBoe.GetSelectedRows()[i]) is BoletoDeCobranca boleto)) continue;
                boletoDeCobrancas.Add(boleto);
            }

            return boletoDeCobrancas;
        }

        private void cmdChange_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(sender is Control control)) return;
                // Shows whatever menu is attached to the clicked control at offset (10, 10);
                // nothing appears if none is attached yet. Errors go to the status bar, not to a
                // dialog.
                control.ContextMenuStrip?.Show(control, new Point(10, 10));
            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        /// <summary>
        /// Builds the change menu and attaches it to cmdChange. Each leaf item keeps its ID in Tag,
        /// which the click handlers read back. A submenu is disabled when its source list is empty.
        /// </summary>
        private void CreateChangeMenu()
        {
            var context = new ContextMenuStrip();

            var mode = context.Items.Add("Modalidade") as ToolStripMenuItem;
            // ID 0 is skipped, matching the filter's use of 0 as "none"; situations below are not
            // filtered this way.
            foreach (var modo in _modalidades.Where(p => p.ID != 0))
            {
                if (!(mode?.DropDownItems.Add(modo.Description) is ToolStripMenuItem item)) continue;
                item.Click += ChangeModeMenu_Click;
                item.Tag = modo.ID;
            }

            if (mode != null) mode.Enabled = !_modalidades.IsEmpty();

            var status = context.Items.Add("Status") as ToolStripMenuItem;
            foreach (var stb in _statusDeBoleto.Where(p => p.ID != 0))
            {
                if (!(status?.DropDownItems.Add(stb.Description) is ToolStripMenuItem item)) continue;
                item.Click += ChangeStatusMenu_Click;
                item.Tag = stb.ID;
            }

            if (status != null) status.Enabled = !_statusDeBoleto.IsEmpty();

            //Situação do boleto
            var situation = context.Items.Add("Situação") as ToolStripMenuItem;
            foreach (var situacao in _situacoesBoleto)
            {
                if (!(situation?.DropDownItems.Add(situacao.Descricao) is ToolStripMenuItem item)) continue;
                item.Click += ChangeSituationMenu_Click;
                item.Tag = situacao.Id;
            }

            if (situation != null) situation.Enabled = !_situacoesBoleto.IsEmpty();

            //Contratos Bancários
            var contractMenuItem = context.Items.Add("Contrato Bancário") as ToolStripMenuItem;
            // Bank contracts are read once, when the menu is built, and inactive ones are left
            // out. Contracts added later appear only after the menu is rebuilt.
            var contratoBancarios = _servicoDeContratoBancario.ObterTodos(false).Where(x => x.Inativo == false);
            if (contractMenuItem != null)
            {
                foreach (var contratoBancario in contratoBancarios)
                {
                    var menuItem = contractMenuItem.DropDownItems.Add(
                        $"{contratoBancario.Codigo}-{contratoBancario.Descricao}");

                    // Each lambda captures its own contratoBancario from the foreach, so every
                    // menu item applies the contract it shows.
                    menuItem.Click += (sender, objEvent) =>
                    {
                        try
                        {
                            _permissao.TemPermisssao(Seguranca.TituloAlterarContrato, TipoDePermissaoEnum.Leitura);
                            var boletoDeCobrancas = ObterBoletosSelecionados();

                            if (boletoDeCobrancas == null || boletoDeCobrancas.Count == 0)
                                throw new Exception("Não há Boletos selecionados.!");

                            _servicoDeBoletoDeCobranca.AtualizarContratoBancarioBoleto(boletoDeCobrancas, contratoBancario.Codigo);
                            // Refiltering after the update reloads the grid from the service so
                            // the new contract is visible.
                            FiltrarBoletos();
                            ShowSucessfullMessage("Operação realizada com sucesso.");
                        }
                        catch (Exception ex)
                        {
                            ShowMessageError(ex);
                        }
                    };
                }
            }

            var menuItemRecalcular = context.Items.Add("Recalcular Linha digitável do Boleto");
            menuItemRecalcular.Click += RecalcularBoleto_Click;

            var menuItemVencimento = context.Items.Add("Vencimento");
            menuItemVencimento.Click += AtualizarVencimento_Click;

            cmdChange.ContextMenuStrip = context;
        }
        /// <summary>
        /// The selected boletos are passed to the resolved dialog under the name
        /// "boletosBancarios". Only on OK is the dialog's BoletosBancarios list, not the original
        /// selection, sent to the service.
        /// </summary>
        private void AtualizarVencimento_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.TituloAlterarVencimento, TipoDePermissaoEnum.Leitura);
                var boletoDeCobrancas = ObterBoletosSelecionados();

                if (boletoDeCobrancas == null || boletoDeCobrancas.Count == 0)
                    throw new Exception("Não há Boletos selecionados.");


                var formAtualizacaoVencimentoBoletos = this.Resolve<FormAtualizacaoVencimentoBoletos>(new KeyValuePair<string, object>("boletosBancarios", boletoDeCobrancas));

                var resultado = formAtualizacaoVencimentoBoletos.ShowDialog(this);

                if (resultado != DialogResult.OK) return;

                // The second argument is passed as an empty string.
                _servicoDeBoletoDeCobranca.AtualizarVencimentoBoleto(formAtualizacaoVencimentoBoletos.BoletosBancarios, "");
                ShowSucessfullMessage("Operação realizada com sucesso.");
                FiltrarBoletos();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The recalculation runs on a BackgroundWorker while FormBarraDeProgresso is shown
        /// modally. Any exception inside DoWork is stored in excessao and rethrown after the dialog
        /// returns, so ShowMessageError reports it on the UI thread.
        /// </summary>
        private void RecalcularBoleto_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.TituloAlterarRecalcular, TipoDePermissaoEnum.Leitura);
                var worker = new BackgroundWorker();

                var f = new FormBarraDeProgresso(worker, 1.To<int>());

                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;
                Exception excessao = null;
                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        const string titulo = "Aguarde.. preparando as cobranças";

                        // Cancellation is checked once before any work starts.
                        worker.ThowIfTherIsCancelationPeding();

                        worker.StepProgress(0, 1, titulo);

                        var boletosDeCobrancas = ObterBoletosSelecionados();

                        if (boletosDeCobrancas == null || boletosDeCobrancas.Count == 0)
                            throw new Exception("Não há cobranças selecionados.");

                        // The service's callback position is reported against the total selected.
                        // With 10 boletos, position 4 shows step 4 of 10 with the service's
                        // message.
                        _servicoDeBoletoDeCobranca.RecalcularLinhaDigitavelBoleto(boletosDeCobrancas, (posicao, mensagem) =>
                        {
                            worker.StepProgress(posicao, boletosDeCobrancas.Count, mensagem);
                        }, atualizarNoBanco: true, false,(IContaCorrenteCobranca)null, (ContratoBancario)null, false);
                    }
                    catch (Exception ex)
                    {
                        excessao = ex;
                    }

                };
                worker.RunWorkerAsync();
                f.ShowDialog(this);

                // excessao is read only after ShowDialog returns, which is when the worker's
                // outcome is examined.
                if (excessao != null) throw excessao;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reads the modality ID from the clicked item's Tag and looks it up in _modalidades. If
        /// nothing matches, it returns without a message; otherwise it asks for confirmation,
        /// updates and refilters.
        /// </summary>
        private void ChangeModeMenu_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.TituloAlterarModalidade, TipoDePermissaoEnum.Leitura);
                var menu = sender as ToolStripItem;
                var boletoDeCobrancas = ObterBoletosSelecionados();

                if (boletoDeCobrancas == null || boletoDeCobrancas.Count == 0)
                    throw new Exception("Não há Boletos selecionados.");

                var modality = _modalidades.FirstOrDefault(p => p.ID.Equals(menu.Tag.To<int>()));

                if (modality == null) return;

                var quetion = "Deseja alterar a modalidade do(s) boleto(s) selecionado para [" + modality.Description + "] ?";

                // Only an explicit No aborts; the dialog offers just Yes and No.
                if (MessageBox(quetion, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

                _servicoDeBoletoDeCobranca.AtualizarModalidadeBoleto(boletoDeCobrancas, modality.ID);
                ShowSucessfullMessage("Operação realizada com sucesso.");

                FiltrarBoletos();

            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Same flow as the modality change, but only an explicit Yes proceeds. The service
        /// receives true and a fixed reason text with the new status ID.
        /// </summary>
        private void ChangeStatusMenu_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.TituloAlterarStatus, TipoDePermissaoEnum.Leitura);
                var menu = sender as ToolStripItem;
                var boletoDeCobrancas = ObterBoletosSelecionados();

                if (boletoDeCobrancas == null || boletoDeCobrancas.Count == 0)
                    throw new Exception("Não há Boletos selecionados.");


                var status = _statusDeBoleto.FirstOrDefault(p => p.ID.Equals(menu.Tag.To<int>()));

                if (status == null) return;

                if (boletoDeCobrancas.IsEmpty()) throw new Exception("Não há títulos selecionados selecionados!");

                var quetion = $"Deseja alterar o status do(s) boleto(s) selecionado para [{status.Description}] ?" + "\nA alteração do status pode causar comportamentos indesejáveis.";

                if (MessageBox(quetion, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

                _servicoDeBoletoDeCobranca.AtualizarStatusBoleto(boletoDeCobrancas, status.ID, true, "Atualização manual do Status da Cobrança");
                ShowSucessfullMessage("Operação realizada com sucesso.");
                FiltrarBoletos();

            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Unlike the other change handlers, the situation is looked up before the selection is
        /// checked, so a failed lookup returns silently even with no rows selected. The reason
        /// typed in FormMotivoSituacaoDoTitulo is passed to the service, and only a Yes result
        /// applies the change.
        /// </summary>
        private void ChangeSituationMenu_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.TituloAlterarSituacao, TipoDePermissaoEnum.Leitura);
                var menu = sender as ToolStripItem;
                var boletoDeCobrancas = ObterBoletosSelecionados();

                var situacao = _situacoesBoleto.FirstOrDefault(p => p.Id == menu?.Tag.To<int>());

                if (situacao == null) return;

                if (boletoDeCobrancas.IsEmpty()) throw new Exception("Não há Boletos selecionados.");

                var quetion = $"Deseja alterar o situação do(s) boleto(s) selecionado para [{situacao.Descricao}] ?";

                var frmMotivo = new FormMotivoSituacaoDoTitulo(quetion);

                if (frmMotivo.ShowDialog(this) != DialogResult.Yes) return;

                // The whole situation object is passed, not just its Id.
                _servicoDeBoletoDeCobranca.AtualizarSituacaoBoleto(boletoDeCobrancas, situacao, false, frmMotivo.Motivo);
                ShowSucessfullMessage("Operação realizada com sucesso.");
                FiltrarBoletos();

            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Event handler for e-mail sending. When partners are listed in the arguments, it shows
        /// them in a dialog, and any result other than OK sets Cancelar so the sender can stop. An
        /// empty list returns at once.
        /// </summary>
        private void SeHouveParceirosComErros(object arg1, EnviarEmailArgs arg2)
        {
            if (arg2.ParceirosEmail.Count <= 0) return;

            try
            {
                var formInformacaoEmailDeParceiro = new FormInformacaoEmailDeParceiro(arg2.ParceirosEmail);
                if (formInformacaoEmailDeParceiro.ShowDialog() != DialogResult.OK) arg2.Cancelar = true;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void cmdSendToEmail_Click(object sender, EventArgs e)
        {
            try
            {
                var control = sender as Control;
                // With the null-conditional, the argument is not evaluated when _optionMenu is
                // null, so nothing happens. A sender that is not a Control throws
                // InvalidOperationException, which ends up in the status bar.
                _optionMenu?.Show(control ?? throw new InvalidOperationException(), new Point(10, 10));
            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        private void btHistorico_Click(object sender, EventArgs e)
        {
            // Any error while showing the history is reported in an error dialog.
            try { ExibirHistoricoBoleto(); } catch (Exception ex) { ShowMessageError(ex); }
        }
    }
}
