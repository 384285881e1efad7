/*
 * Lists the connected user's flow views in a grid and drives their maintenance and execution. The
 * constructor checks the search permission, defines the grid columns and loads the list through
 * PreencherControles. Add, update, remove and duplicate each call PreencherControles again to
 * rebuild the grid from the service after they succeed. Each action checks its own permission
 * first and opens FormVisaoDeFluxo or a parameter dialog modally, and add, update, duplicate and
 * execute stop unless that dialog returns OK. Execution runs the analysis on a BackgroundWorker
 * behind a modal progress form, then shows the result in a form resolved by name-value parameters.
 */
namespace MeldeVel.UI.AnalisesFinanceiras.VisaosFluxo
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Base;
    using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo;
    using MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo;
    using MeldeVel.Dominio.AutorizacoesDeUsuario;
    using MeldeVel.Dominio.Comum;
    using MeldeVel.Dominio.ContextoDaAplicacao;
    using MeldeVel.Dominio.DetalhesDaEmpresas;
    using MeldeVel.Infra.Tipos.Extensoes;
    using MeldeVel.UI.AnalisesFinanceiras.AnalisesDeFluxo;
    using MeldeVel.UI.Comum.BarrasDeProgesso;
    using Obberel.UI;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

    public partial class FormVisaoDeFluxoLista : Obberel.UI.Form
    {
        #region Constructor

        private readonly IServicoDeAnaliseVisaoFluxo _servicoDeAnaliseVisaoFluxo;
        private readonly IDetalhesDaEmpresa _detalhesDaEmpresa;
        private readonly IServicoDeVisaoFluxo _servicoDeVisaoFluxo;
        private readonly IUsuarioConectado _usuarioConectado;
        /// <summary>
        /// Holds the list last loaded by PreencherControles; it is also the grid's DataSource, so
        /// its Count is used to find the last row after a reload.
        /// </summary>
        private List<VisaoFluxo> _visoesDeFluxo;
        private readonly IPermissao _permissao;

        /// <summary>
        /// If any step in the try throws, the message only goes to the application status bar and
        /// the form is still built, with the fields assigned after the failing step left null.
        /// </summary>
        public FormVisaoDeFluxoLista(IServicoDeVisaoFluxo servicoDeVisaoFluxo, IUsuarioConectado usuarioConectado, IDetalhesDaEmpresa detalhesDaEmpresa, IServicoDeAnaliseVisaoFluxo servicoDeAnaliseVisaoFluxo)
        {
            this._servicoDeAnaliseVisaoFluxo = servicoDeAnaliseVisaoFluxo;

            try
            {
                InitializeComponent();
                _permissao = this.Resolve<IPermissao>();
                // The returned value is ignored, so this line blocks opening only if the call
                // throws.
                this._permissao.TemPermisssao(Seguranca.AnaliseFinanceiraVisao, TipoDePermissaoEnum.Buscar, true);

                _detalhesDaEmpresa = detalhesDaEmpresa;
                _servicoDeVisaoFluxo = servicoDeVisaoFluxo;
                _usuarioConectado = usuarioConectado;

                // Anchoring on all four sides makes the grid grow and shrink with the form.
                this.grdVisaoFluxo.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Top;
                this.FormatarControles();
                this.PreencherControles();
            }
            catch (Exception ex)
            {
                ApplicationSAP.GetInstance().StatusBar(ex.Message);
            }
        }

        /// <summary>
        /// Columns are declared from VisaoFluxo properties, so a property rename must be made here
        /// too; dates and the Inativo flag get their own editors.
        /// </summary>
        private void FormatarControles()
        {
            this.viewVisaoFluxo
                .DefinirColunasCom<VisaoFluxo>()
                .IncluirCampo(c => c.Id, "Código")
                .IncluirCampo(c => c.Descricao, "Descrição")
                .IncluirCampo(c => c.PeriodoInicio, "Período Inicial").ComoData()
                .IncluirCampo(c => c.PeriodoFinal, "Período Final").ComoData()
                .IncluirCampo(c => c.Inativo, "Inativo").ComoBooleano();
        }

        /// <summary>
        /// Replaces the data source with a fresh list each time, so row handles held from before
        /// the call refer to positions, not to records.
        /// </summary>
        private void PreencherControles()
        {
            // The false argument is passed as is to ObterPor together with the user name; the grid
            // shows only what this query returns.
            this._visoesDeFluxo = _servicoDeVisaoFluxo.ObterPor(_usuarioConectado.UserName, false);

            this.grdVisaoFluxo.DataSource = this._visoesDeFluxo;
            this.viewVisaoFluxo.BestFitColumns(); 
        }

        #endregion

        #region Events

        private void cmdOK_Click(object sender, EventArgs e)
        {

            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }

        }

        /// <summary>
        /// A new view starts with both period dates set to today and is edited in add mode; nothing
        /// is reloaded unless the dialog returns OK.
        /// </summary>
        private void cmdAdd_Click(object sender, EventArgs e)
        {
            try
            {
                this._permissao.TemPermisssao(Seguranca.AnaliseFinanceiraVisaoAdd, TipoDePermissaoEnum.Buscar, true);

                var visaoFluxo = new VisaoFluxo()
                {
                    PeriodoInicio = DateTime.Today, 
                    PeriodoFinal = DateTime.Today,
                };

                var frmVisaoFluxo = new FormVisaoDeFluxo(visaoFluxo, BoFormMode.fm_ADD_MODE);
                if (frmVisaoFluxo.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    return;

                PreencherControles();
                // Focuses the last row of the reloaded list; with 5 views the handle is 4, and
                // with an empty list it becomes -1.
                this.viewVisaoFluxo.FocusedRowHandle = this._visoesDeFluxo.Count - 1;
                this.ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        private void cmdUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                this._permissao.TemPermisssao(Seguranca.AnaliseFinanceiraVisaoUpdate, TipoDePermissaoEnum.Buscar, true);

                // A negative handle means no data row is focused, so the message is shown through
                // the catch below.
                if (this.viewVisaoFluxo.FocusedRowHandle < 0)
                    throw new Exception("Não há linha selecionada");

                var focusedRowHandle = this.viewVisaoFluxo.FocusedRowHandle;

                var visaoFluxo = (VisaoFluxo)this.viewVisaoFluxo.GetRow(focusedRowHandle);
                if (visaoFluxo == null) return;

                var frmVisaoFluxo = new FormVisaoDeFluxo(visaoFluxo, BoFormMode.fm_EDIT_MODE);
                if (frmVisaoFluxo.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    return;

                PreencherControles();
                // The saved handle restores the same position, not the same record: if the reload
                // changed the list, that index may hold another view.
                this.viewVisaoFluxo.FocusedRowHandle = focusedRowHandle;
                this.ShowSucessfullMessage("Operação realizada com sucesso.");

            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        private void cmdRemove_Click(object sender, EventArgs e)
        {
            try
            {
                this._permissao.TemPermisssao(Seguranca.AnaliseFinanceiraVisaoRemove, TipoDePermissaoEnum.Buscar, true);

                // Removal works on the selected rows, not the focused one, and asks for
                // confirmation before touching any record.
                if (this.viewVisaoFluxo.SelectedRowsCount == 0)
                    throw new Exception("Não há Van selecionada");

                if (this.MessageBox("Deseja excluir permanentimente a visão selecionada?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                    return;

                var visoesDeFluxo = ObterVisaoDeFluxoSelecionadas();
                // Views are removed one at a time; if one call throws, the views removed before it
                // stay removed and the grid is not reloaded.
                visoesDeFluxo.ForEach(x => _servicoDeVisaoFluxo.Remover(x));

                PreencherControles();
                // After removal the focus moves to the last remaining row, for example handle 2
                // when three views are left.
                this.viewVisaoFluxo.FocusedRowHandle = this._visoesDeFluxo.Count - 1;

                this.ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Turns the selected row handles into VisaoFluxo objects; handles whose row is not a
        /// VisaoFluxo are skipped, so the result can be shorter than the selection.
        /// </summary>
        private List<VisaoFluxo> ObterVisaoDeFluxoSelecionadas()
        {
            var linhasDeErrosSelecionadas = this.viewVisaoFluxo.GetSelectedRows();

            var visoesDeFluxo = new List<VisaoFluxo>();
            foreach (var linhaDeErroSelecionada in linhasDeErrosSelecionadas)
            {
                var visaoFluxo = this.viewVisaoFluxo.GetRow(linhaDeErroSelecionada) as VisaoFluxo;
                if (visaoFluxo != null) visoesDeFluxo.Add(visaoFluxo);
            }

            return visoesDeFluxo;
        }

        #endregion

        /// <summary>
        /// Paints every cell of an inactive view OrangeRed; rows with invalid handles or
        /// non-VisaoFluxo rows keep the default look.
        /// </summary>
        private void ViewContrato_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                if (!this.viewVisaoFluxo.IsValidRowHandle(e.RowHandle))
                    return;

                var visaoFluxo = this.viewVisaoFluxo.GetRow(e.RowHandle) as VisaoFluxo;
                if (visaoFluxo == null) return;

                if (visaoFluxo.Inativo)
                {
                    e.Appearance.BackColor = Color.OrangeRed;
                }
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        private void viewContrato_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Double-clicking reuses the update button, so it goes through the same permission
                // check, focus check and error display.
                this.cmdUpdate.PerformClick();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        private void cmdDuplicar_Click(object sender, EventArgs e)
        {
            try
            {
                this._permissao.TemPermisssao(Seguranca.AnaliseFinanceiraVisaoDuplicate, TipoDePermissaoEnum.Buscar, true);

                if (this.viewVisaoFluxo.FocusedRowHandle < 0)
                    throw new Exception("Não há linha selecionada");

                var focusedRowHandle = this.viewVisaoFluxo.FocusedRowHandle;

                var visaoFluxo = (VisaoFluxo)this.viewVisaoFluxo.GetRow(focusedRowHandle);
                if (visaoFluxo == null) return;

                // The service returns the copy that is then edited in add mode, so saving it
                // creates a new view; cancelling leaves the grid unchanged.
                visaoFluxo = this._servicoDeVisaoFluxo.Duplicar(visaoFluxo);
                var frmVisaoFluxo = new FormVisaoDeFluxo(visaoFluxo, BoFormMode.fm_ADD_MODE);
                if (frmVisaoFluxo.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    return;

                PreencherControles();
                // Focus returns to the index of the row that was duplicated, not to the new copy.
                this.viewVisaoFluxo.FocusedRowHandle = focusedRowHandle;
                this.ShowSucessfullMessage("Operação realizada com sucesso.");

            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        private void cmdExecutar_Click(object sender, EventArgs e)
        {
            try
            {
                this._permissao.TemPermisssao(Seguranca.AnaliseFinanceiraVisaoExecute, TipoDePermissaoEnum.Buscar, true);

                if (this.viewVisaoFluxo.FocusedRowHandle < 0)
                    throw new Exception("Não há linha selecionada");

                var focusedRowHandle = this.viewVisaoFluxo.FocusedRowHandle;

                var visaoFluxo = (VisaoFluxo)this.viewVisaoFluxo.GetRow(focusedRowHandle);
                if (visaoFluxo == null) return;

                var worker = new BackgroundWorker();
                // The progress form is given the worker and the value 1 converted to int.
                var frmBarraDeProgresso = new FormBarraDeProgresso(worker, 1M.To<int>());
                Exception excessao = null;

                // The user picks the execution parameters first; cancelling here returns before
                // any work starts.
                var parametroExecucao = new FormParamExecucaoAnaliseDeFluxo(visaoFluxo);
                if (parametroExecucao.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    return;

                // The parameter form may hand back a changed view, and that view is the one
                // analysed and later shown.
                visaoFluxo = parametroExecucao.VisaoFluxo;
                Cursor.Current = Cursors.WaitCursor;

                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;

                var retornoAnaliseDoFluxo = (RetornoAnaliseDoFluxo)null;
                // The analysis runs on a background thread; its result and any exception are
                // stored in captured locals for the UI thread to read after the progress dialog
                // closes.
                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        retornoAnaliseDoFluxo = _servicoDeAnaliseVisaoFluxo.ExecutarAnaliseDeFluxo(visaoFluxo, (progresso, total, mensagem) =>
                        {
                            // Each progress report from the service is forwarded to the worker so
                            // the progress form can update.
                            worker.StepProgress(progresso, total, mensagem);
                        });
                    }
                    catch (Exception ex)
                    {
                        // The exception is captured instead of being left to the worker, so it can
                        // be rethrown below and reach ShowMessageError.
                        excessao = ex;
                    }
                };

                worker.RunWorkerAsync();

                // ShowDialog blocks here, so the checks below read the captured result and
                // exception only after this dialog has closed.
                frmBarraDeProgresso.ShowDialog(this);
                if (excessao != null)
                    throw excessao;

                // A null result with no exception ends the action without opening the analysis
                // view.
                if (retornoAnaliseDoFluxo == null) return;

                // The view and result are passed by the parameter names "visaoFluxo" and
                // "retornoAnaliseDoFluxo", so these strings must match the form's constructor.
                var frmVisualizacaoAnalise = this.Resolve<FormVisualizacaoAnaliseFluxoFinanceiro>(
                    new KeyValuePair<string, object>("visaoFluxo", visaoFluxo),
                    new KeyValuePair<string, object>("retornoAnaliseDoFluxo", retornoAnaliseDoFluxo)
                );

                frmVisualizacaoAnalise.ShowDialog(this);
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
            finally
            {
                // Runs on every exit, including the early returns and errors, so the wait cursor
                // set above never stays on.
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
