/*
 * Lists imported CSV boleto files by status, with open files on the first tab and processed files
 * on the second, and shows the lines of the file picked in each upper grid in the grid below it.
 * The constructor resolves the services and lookup lists before it formats the grids or builds the
 * change menu, because both read those lists. BoletosImportacoes holds only the file list loaded
 * most recently, and line filling and the bulk-change handlers look files up in it by Codigo.
 * Buttons import a file, remove or process selected files, validate selected lines on a background
 * worker behind a progress dialog, and apply bulk changes to the non-validated lines of the
 * focused open file.
 */
using MeldeVel.UI.Comum.BarrasDeProgesso;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ImportacoesBoletos;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using Obberel.Framework;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using SAPbobsCOM;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Application = Obberel.UI.Application;
using MeldeVel.UI.CobrancaEletronica.ContratosBancarios;
using MeldeVel.UI.Pagamentos.Extensoes;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.ImportacoesBoletosOutrosSoftware
{
    public partial class FormImportacaoBoletosOutroSoftware : Obberel.UI.Form
    {
        /// <summary>
        /// Set in CarregarDadosAuxiliares. Every import, list, remove, validate, process and
        /// line-update call on this form goes through it.
        /// </summary>
        IServicoImportacaoBoletos _servicoImportacaoBoletos;
        private ITodosOsEnumeradores _todosOsEnumeradores;
        /// <summary>
        /// Read once at startup. It feeds both the Situação column combo and the Situação submenu,
        /// and each menu item carries its Id in Tag.
        /// </summary>
        private List<MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletoDeCobrancaSituacao> _situacoesBoleto;
        /// <summary>
        /// Feeds the Status column combo and the Status submenu. The submenu leaves out the entry
        /// whose ID is 0, but the combo keeps every entry.
        /// </summary>
        private List<BaseParaEnumerador<StatusDeBoletoEnum>> _retornoStatusBoletos;
        private IServicoDeContratoBancario _servicoDeContratoBancario;
        /// <summary>
        /// Feeds the Tipo de Cobrança combo and submenu. The submenu stores each ID already
        /// converted to int in Tag.
        /// </summary>
        private List<BaseParaEnumerador<TipoCobrancaEnum>> _retornoTipoCobranca;
        private Obberel.UI.TabControl tabBoletosImportacao;
        /// <summary>
        /// Tab indices follow the order of the tab pages added in InitializeComponent: the open
        /// page is first and the processed page second. They are used both to read and to set
        /// SelectedTabPageIndex.
        /// </summary>
        private readonly int tabPaginaAberto = 0;
        private readonly int tabPaginaProcessados = 1;
        private XtraTabPage paginaProcessado;
        private System.Windows.Forms.SplitContainer splitProcessed;
        private Obberel.UI.DataGrid gridBoletosImportacaoProcesssados;
        private GridView viewBoletosImportacaoProcesssados;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private Obberel.UI.DataGrid grdBoletosImportacaoLinhasProcesssados;
        private GridView viewBoletosImportacaoLinhasProcesssados;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label3;
        private Obberel.UI.Button cmdOK;
        private XtraTabPage paginaAberto;
        private Obberel.UI.SpliContainer splitClient;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lbArquivosImportados;
        private Obberel.UI.Button cmdProcess;
        private Obberel.UI.Button cmdAdd;
        private Obberel.UI.Button cmdRemove;
        private Obberel.UI.DataGrid gridBoletosImportacaoAberto;
        private GridView viewBoletosImportacaoAberto;
        private System.Windows.Forms.Panel panel5;
        private Obberel.UI.Button btValidarBoletos;
        private Obberel.UI.DataGrid gridBoletosImportacaoLinhasAberto;
        private GridView ViewBoletosImportacaoLinhasAberto;
        private GridView viewDeParcelasDeTransacoesAbertas;
        private System.Windows.Forms.Label lbBoletosImportacao;
        private GridView gridView1;
        private GridView gridView2;
        private Obberel.UI.Button btAlterar;

        /// <summary>
        /// Replaced on every PreencherGrid call with the files of the status just loaded, newest
        /// Codigo first. It can be null if the service returns null. Lookups by Codigo only find
        /// files of that last-loaded status.
        /// </summary>
        private List<BoletosImportacao> BoletosImportacoes { get; set; }

        public FormImportacaoBoletosOutroSoftware()
        {
            // InitializeComponent must run first, because every later step touches the controls it
            // creates.
            InitializeComponent();
            // Must come before InicializarFormulario, because the line-grid combos and
            // CriarMenuAteracao enumerate the lists loaded here.
            CarregarDadosAuxiliares();
            InicializarFormulario();
        }

        private void CarregarDadosAuxiliares()
        {
            // Each dependency and lookup list is fetched once here and kept for the form's
            // lifetime, so lookup entries added later are not seen until the form is reopened.
            _servicoImportacaoBoletos = this.Resolve<IServicoImportacaoBoletos>();
            _situacoesBoleto = this.Resolve<ITodasAsBoletoDeCobrancaSituacao>().ObterTodos();
            _todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();
            _retornoStatusBoletos = _todosOsEnumeradores.ObterTodos<StatusDeBoletoEnum>();
            _retornoTipoCobranca = _todosOsEnumeradores.ObterTodos<TipoCobrancaEnum>();
            _servicoDeContratoBancario = this.Resolve<IServicoDeContratoBancario>();
        }
        private void InicializarFormulario()
        {
            // Each call formats the upper view for that status and also the matching line view.
            // Both upper views end up wired to the same SelectionChanged handler.
            FormatarGrid(viewBoletosImportacaoAberto, StatusBoletoImportacaoEnum.EM_ABERTO);
            FormatarGrid(viewBoletosImportacaoProcesssados, StatusBoletoImportacaoEnum.PROCESSADA);
            // Only the open tab is filled at startup. The processed files load the first time
            // their tab is selected.
            PreencherGrid(gridBoletosImportacaoAberto, StatusBoletoImportacaoEnum.EM_ABERTO);
            // Subscribed after the first fill, so the tab selection made inside that fill does not
            // run this handler.
            tabBoletosImportacao.SelectedPageChanged += TabBoletosImportacao_SelectedPageChanged;

            CriarMenuAteracao();
        }

        private void TabBoletosImportacao_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Reloads the list of whichever tab was just selected, so each switch shows fresh data
            // from the service.
            if (e.Page.TabControl.SelectedTabPageIndex == tabPaginaAberto)
            {
                PreencherGrid(gridBoletosImportacaoAberto, StatusBoletoImportacaoEnum.EM_ABERTO);
                // After the descending sort in PreencherGrid, row 0 is the file with the highest
                // Codigo.
                viewBoletosImportacaoAberto.SelectRow(0);
                return;
            }
            PreencherGrid(gridBoletosImportacaoProcesssados, StatusBoletoImportacaoEnum.PROCESSADA);
        }

        /// <summary>
        /// Loads the files of one status, sorts them newest first, binds them to the given grid and
        /// then moves the tab control to the matching page. A failure is shown on the status bar,
        /// and the grid keeps its previous data.
        /// </summary>
        private void PreencherGrid(Obberel.UI.DataGrid grdBoletosImportacao, StatusBoletoImportacaoEnum status)
        {
            try
            {
                var boletosImportacao = _servicoImportacaoBoletos.ObterTodosBoletosImportadosPor(status);
                // Sorted by Codigo descending, so codes 3, 7 and 5 are shown as 7, 5, 3. The ?.
                // leaves null in place when the service returns null, and the grid is then bound
                // to nothing.
                BoletosImportacoes = boletosImportacao?.OrderByDescending(c => c.Codigo).ToList();
                grdBoletosImportacao.DataSource = BoletosImportacoes;
                grdBoletosImportacao.RefreshDataSource();

                // Keeps the visible page matched to the list now held in BoletosImportacoes. When
                // the page actually changes, SelectedPageChanged runs and loads that same status
                // again.
                tabBoletosImportacao.SelectedTabPageIndex = status == StatusBoletoImportacaoEnum.EM_ABERTO ?
                                                                          tabPaginaAberto : tabPaginaProcessados;
            }
            catch (Exception e)
            {
                base.SetTextOnStatusBar(e.Message, BoMessageTime.bmt_Short, BoStatusBarMessageType.smt_Error);
            }
        }

        /// <summary>
        /// The imported files; one selection handler fills the line grid of the row's status.
        /// </summary>
        private void FormatarGridCabecalho(GridView gridView)
        {
            gridView.DefinirColunasCom<BoletosImportacao>()
                .IncluirCampo(b => b.Codigo, "Código")
                .IncluirCampo(b => b.DataImportacao, "Data da Importação").ComoDataHora()
                .IncluirCampo(b => b.NomeArquivo, "Arquivo")
                .IncluirCampo(b => b.NomeUsuario, "Usuário");
            gridView.CreateMenuExport();
            // The same handler serves both the open and the processed upper views. It tells them
            // apart by the file's own Status, not by the view that raised the event.
            gridView.SelectionChanged += ViewBoletosImportacao_SelectionChanged;
        }

        /// <summary>
        /// The lines of the focused file; the status and billing-type combos list the lists
        /// CarregarDadosAuxiliares loaded.
        /// </summary>
        private void FormatarGridBoletosLinhas(GridView gridView, StatusBoletoImportacaoEnum status)
        {
            // A count of Nosso Número and a two-decimal sum of Valor da Parcela appear in the
            // footer; lines of 10.50 and 4.25 show 14.75. The last column is captioned Validação
            // for open files and Log for processed ones.
            gridView.DefinirColunasCom<BoletosImportacaoLinha>()
                .ExibirRodape()
                .IncluirCampo(l => l.NossoNumero, "Nosso Número").QuantidadeNoRodape()
                .IncluirCampo(l => l.Status, "Status").ComoCombo(_retornoStatusBoletos, s => s.Value, s => s.Description)
                .IncluirCampo(l => l.Situacao, "Situação").ComoCombo(_situacoesBoleto, s => s.Id, s => s.Descricao)
                .IncluirCampo(l => l.TipoCobranca, "Tipo de Cobrança").ComoCombo(_retornoTipoCobranca, t => t.Value, t => t.Description)
                .IncluirCampo(l => l.ContratoBancario, "Contrato").ComSetaLaranja(AposClicarContratoBancario)
                .IncluirCampo(l => l.DocOrigem, "Documento de Origem").ComSetaLaranja(DocumentoSapLinkedClick)
                .IncluirCampo(l => l.SerialNF, "Nota")
                .IncluirCampo(l => l.CodigoParceiro, "Código Parceiro")
                .IncluirCampo(l => l.NomeParceiro, "Nome Parceiro")
                .IncluirCampo(l => l.VencimentoBoleto, "Vencimento").ComoData()
                .IncluirCampo(l => l.ValorParcela, "Valor da Parcela").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(l => l.ValorDocumento, "Valor do Documento").ComoDecimal(2)
                .IncluirCampo(l => l.LinhaDigitavel, "Linha Digitável")
                .IncluirCampo(l => l.LogValidacao, status == StatusBoletoImportacaoEnum.EM_ABERTO ? "Validação" : "Log");
            gridView.CreateMenuExport();
        }

        /// <summary>
        /// Statuses other than the two handled cases only get the upper-grid columns, and no line
        /// view is formatted for them.
        /// </summary>
        private void FormatarGrid(GridView gridView, StatusBoletoImportacaoEnum status)
        {
            FormatarGridCabecalho(gridView);
            switch (status)
            {
                case StatusBoletoImportacaoEnum.EM_ABERTO:
                    FormatarGridBoletosLinhas(ViewBoletosImportacaoLinhasAberto, status);
                    break;
                case StatusBoletoImportacaoEnum.PROCESSADA:
                    FormatarGridBoletosLinhas(viewBoletosImportacaoLinhasProcesssados, status);
                    break;
            }
        }

        private void ViewBoletosImportacao_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Ignores events from anything that is not a GridView, and ignores a focused row that
            // is not a file, such as an empty grid or a group row.
            var gridView = sender as GridView;
            if (gridView == null) return;
            var boletosImportacao = gridView.GetFocusedRow() as BoletosImportacao;
            if (boletosImportacao == null) return;
            // The target line grid is chosen from the file's Status. An open file always fills the
            // open line grid, even if its row were shown somewhere else.
            switch (boletosImportacao.Status)
            {
                case StatusBoletoImportacaoEnum.EM_ABERTO:
                    PreencherGridLinha(gridBoletosImportacaoLinhasAberto, boletosImportacao.Codigo);
                    break;
                case StatusBoletoImportacaoEnum.PROCESSADA:
                    PreencherGridLinha(grdBoletosImportacaoLinhasProcesssados, boletosImportacao.Codigo);
                    break;
            }
            // Both line views are best-fitted, whichever one was filled.
            ViewBoletosImportacaoLinhasAberto.BestFitColumns();
            viewBoletosImportacaoLinhasProcesssados.BestFitColumns();
        }

        /// <summary>
        /// Looks the file up by Codigo in BoletosImportacoes and binds its Linhas. If the Codigo is
        /// not there, the grid ends up empty.
        /// </summary>
        private void PreencherGridLinha(Obberel.UI.DataGrid dataGrid, int boletoImportacaoCodigo)
        {
            // Setting null first makes the grid drop the old binding before the new list is
            // assigned.
            dataGrid.DataSource = null;
            dataGrid.DataSource = BoletosImportacoes.FirstOrDefault(c => c.Codigo == boletoImportacaoCodigo)?.Linhas;
        }

        /// <summary>
        /// Runs when the orange arrow in the Contrato cell is pressed. It loads the contract of the
        /// focused line and opens it in view mode as a non-modal window owned by this form.
        /// </summary>
        private void AposClicarContratoBancario(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                var boleto = ObterBoletoImportacaoLinhaSelecionada();
                if (boleto == null) return;
                // The two flags are passed as given. A null result becomes the "Contrato não
                // encontrado!" error, which is shown on the status bar.
                var contratoBancario = _servicoDeContratoBancario.ObterPor(boleto.ContratoBancario, true, false);
                if (contratoBancario == null) throw new Exception("Contrato não encontrado!");
                var formContratoBancario = new FormContratoBancario(contratoBancario, BoFormMode.fm_VIEW_MODE, 0);
                formContratoBancario.Show(this);
            }
            catch (Exception ex)
            {
                ApplicationSAP.GetInstance().StatusBar(ex.Message, BoMessageTime.bmt_Short, BoStatusBarMessageType.smt_Error);
            }
        }

        /// <summary>
        /// Picks the line view from the current tab. It returns null when the focused handle is not
        /// a valid row (for example an empty grid) or the row is not a BoletosImportacaoLinha.
        /// </summary>
        private BoletosImportacaoLinha ObterBoletoImportacaoLinhaSelecionada()
        {
            var gridView = tabBoletosImportacao.SelectedTabPageIndex == tabPaginaAberto ? ViewBoletosImportacaoLinhasAberto :
                                                                                                  viewBoletosImportacaoLinhasProcesssados;
            if (!gridView.IsValidRowHandle(gridView.FocusedRowHandle)) return null;
            var boleto = gridView.GetFocusedRow() as BoletosImportacaoLinha;
            if (boleto == null) return null;
            return boleto;
        }

        /// <summary>
        /// Runs when the orange arrow in the Documento de Origem cell is pressed. It asks the
        /// application to open the linked document whose key is the line's DocOrigem.
        /// </summary>
        private void DocumentoSapLinkedClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                var boleto = ObterBoletoImportacaoLinhaSelecionada();
                if (boleto == null) return;
                var docEntry = boleto.DocOrigem;
                var objType = boleto.TipoDocumento;
                var args = new LinkedButtonEventArgs
                {
                    LinkedObjectType = (BoLinkedObject)Math.Abs(objType),
                    Values = new List<object> { docEntry }
                };
                Application.GetInstance().PeformLinkedButton(this, args);
            }
            catch (Exception ex)
            {
                base.ShowMessageError(ex);
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing through Fechar always reports Cancel to whoever showed the form.
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                base.ShowMessageError(ex);
            }
        }

        private List<BoletosImportacao> ObterBoletosImportacaoGrid()
        {
            // On the open tab this returns the file rows selected in the upper grid. Remover and
            // Processar both act on this list.
            if (tabBoletosImportacao.SelectedTabPageIndex == tabPaginaAberto) return viewBoletosImportacaoAberto.GetRowsSelected<BoletosImportacao>();
            return viewBoletosImportacaoLinhasProcesssados.GetRowsSelected<BoletosImportacao>();
        }

        /// <summary>
        /// Returns the chosen path, or null when the user cancels or the dialog throws. Callers
        /// treat null and empty as "do nothing".
        /// </summary>
        private string ObterNomeLocalArquivo()
        {
            try
            {
                var openFileDialog1 = new OpenFileDialog
                {
                    Filter = "(*.csv)|*.CSV",
                    Title = "Selecionar Arquivo"
                };
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    return openFileDialog1.FileName;
            }
            catch (Exception ex)
            {
                base.ShowMessageError(ex);
            }

            return null;
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            try
            {
                var localArquivo = ObterNomeLocalArquivo();
                if (string.IsNullOrEmpty(localArquivo)) return;
                // The service reads and stores the file. The open list is then reloaded so the new
                // import appears, and the first row, which has the highest Codigo, is selected.
                _servicoImportacaoBoletos.ImportaBoletosApartirDoArquivo(localArquivo);
                PreencherGrid(gridBoletosImportacaoAberto, StatusBoletoImportacaoEnum.EM_ABERTO);
                base.ShowSucessfullMessage("Operação realizada com sucesso.");
                viewBoletosImportacaoAberto.SelectRow(0);
            }
            catch (Exception ex)
            {
                // Import errors go to the status bar instead of a message box, so a failed import
                // does not block the form.
                base.SetTextOnStatusBar(ex.Message, BoMessageTime.bmt_Short, BoStatusBarMessageType.smt_Error);
            }
        }

        private void cmdRemove_Click(object sender, EventArgs e)
        {
            try
            {
                var boletosImportacaoSelecionados = ObterBoletosImportacaoGrid();
                // Runs before the confirmation, so an empty selection never shows the Yes/No
                // prompt.
                if (!boletosImportacaoSelecionados.Any()) throw new Exception("Nenhum arquivo Selecionado!");
                if (MessageBox("Deseja remover os arquivos selecionados?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes) return;
                // The status filter runs after the user confirms. If three files are selected and
                // one is open, only that one is removed. If none is open, the error below is shown
                // even after a Yes.
                var boletosParaRemover = boletosImportacaoSelecionados.Where(c => c.Status == StatusBoletoImportacaoEnum.EM_ABERTO).ToList();
                if (!boletosParaRemover.Any()) throw new Exception("Somente Arquivos com Status em Aberto Podem ser Removidos");
                _servicoImportacaoBoletos.RemoverBoletosImportacaoPor(boletosParaRemover);
                PreencherGrid(gridBoletosImportacaoAberto, StatusBoletoImportacaoEnum.EM_ABERTO);
                // The line grid is cleared because the file whose lines it showed may have just
                // been removed.
                gridBoletosImportacaoLinhasAberto.DataSource = null;
                gridBoletosImportacaoLinhasAberto.RefreshDataSource();
                base.ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                base.ShowMessageError(ex);
            }
        }

        private void btValidarBoletos_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Works on the lines selected in the open line grid, which allows multiple
                // selection.
                var rowsSelected = ViewBoletosImportacaoLinhasAberto.GetRowsSelected<BoletosImportacaoLinha>();
                if (!rowsSelected.Any()) throw new Exception("Nenhum boleto selecionado!");
                // Only lines not yet VALIDADO are sent. For example, five selected lines of which
                // two are validated send three to the service.
                var boletosParaValidacao = rowsSelected.Where(c =>
                    c.SituacaoImportacaoEnum != SituacaoBoletoImportacaoEnum.VALIDADO).ToList();
                if (!boletosParaValidacao.Any()) throw new Exception("Boletos já Validados");

                var worker = new BackgroundWorker();
                var frmBarraProgresso = new FormBarraDeProgresso(worker, ((decimal)0).To<int>());
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;

                // Captured by the DoWork lambda so an error raised on the worker thread can be
                // rethrown on the UI thread once the dialog returns.
                Exception excessao = null;

                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        worker.ThowIfTherIsCancelationPeding();
                        // The service reports progress through this callback, and each report is
                        // passed on to the worker's StepProgress, which updates the progress
                        // dialog.
                        _servicoImportacaoBoletos.ValidarBoletosImportados(boletosParaValidacao, (progresso, tamanhoMaximo, menssagem) =>
                        {
                            worker.StepProgress(progresso, tamanhoMaximo, menssagem);
                        });
                    }
                    catch (Exception ex)
                    {
                        excessao = ex;
                    }
                };
                worker.RunWorkerAsync();
                // ShowDialog blocks here. The code below, including the check of the captured
                // exception, runs only after the dialog closes.
                frmBarraProgresso.ShowDialog(this);

                if (excessao != null) throw excessao;

                // Moves back to the open tab and best-fits the line columns. The line grid keeps
                // the same objects it was bound to, and the grid is not rebound.
                tabBoletosImportacao.SelectedTabPageIndex = tabPaginaAberto;
                ViewBoletosImportacaoLinhasAberto.BestFitColumns();
                base.ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                base.SetTextOnStatusBar(ex.Message, BoMessageTime.bmt_Short, BoStatusBarMessageType.smt_Error);
            }
        }

        /// <summary>
        /// Builds the context menu of the Alterar button, with submenus filled from the lookup
        /// lists. Each item's Tag holds the ID that its click handler uses to find the chosen entry
        /// again.
        /// </summary>
        private void CriarMenuAteracao()
        {
            var cm = new ContextMenuStrip();
            var menuEditarComentarios = cm.Items.Add("Incluir Comentários") as ToolStripMenuItem;
            menuEditarComentarios.Click += changeIncluirComentariosMenu_Click;
            var menuSituacao = cm.Items.Add("Status") as ToolStripMenuItem;
            // Entries whose ID is 0 are left out of the Status submenu.
            foreach (var statusBoleto in _retornoStatusBoletos.Where(p => (int)p.ID != 0))
            {
                var menuItem = menuSituacao.DropDownItems.Add(statusBoleto.Description);
                menuItem.Click += ChangeStatusMenu_Click;
                menuItem.Tag = statusBoleto.ID;
            }
            // Each submenu is disabled when its source list is empty, so the user is not offered a
            // submenu with no items.
            menuSituacao.Enabled = !_retornoStatusBoletos.IsEmpty();

            var menuSituacaoCobranca = cm.Items.Add("Situação") as ToolStripMenuItem;
            foreach (var situacaoBoleto in _situacoesBoleto)
            {
                var menuItem = menuSituacaoCobranca.DropDownItems.Add(situacaoBoleto.Descricao);
                menuItem.Click += ChangeSituationMenu_Click;
                menuItem.Tag = situacaoBoleto.Id;
            }
            menuSituacaoCobranca.Enabled = !_situacoesBoleto.IsEmpty();

            var menuTipoCobranca = cm.Items.Add("Tipo Cobrança") as ToolStripMenuItem;
            foreach (var tipoCobranca in _retornoTipoCobranca)
            {
                var menuItem = menuTipoCobranca.DropDownItems.Add(tipoCobranca.Description);
                menuItem.Click += ChangeTipoCobrancaMenu_Click;
                menuItem.Tag = tipoCobranca.ID.To<int>();
            }
            menuTipoCobranca.Enabled = !_retornoTipoCobranca.IsEmpty();

            // The menu is attached to the button, and btAlterar_Click also opens it on a left
            // click.
            btAlterar.ContextMenuStrip = cm;
        }

        /// <summary>
        /// Applies the chosen Tipo de Cobrança to every non-validated line of the file focused in
        /// the open upper grid, after a Yes/No confirmation. The updated lines are then saved
        /// through the service.
        /// </summary>
        private void ChangeTipoCobrancaMenu_Click(object sender, EventArgs e)
        {
            try
            {
                var menu = sender as ToolStripItem;
                var boletosImportacaoFocado = viewBoletosImportacaoAberto.GetFocusedRow() as BoletosImportacao;
                if (boletosImportacaoFocado == null) throw new Exception("Não foi selecionadado nenhum registro");
                // Matches the clicked item's Tag against each entry's ID converted to int. If
                // nothing matches, the handler returns silently.
                var tipoCobrancaBoleto = _retornoTipoCobranca.FirstOrDefault(s => s.ID.To<int>() == menu?.Tag.To<int>());
                if (tipoCobrancaBoleto == null) return;
                var msg = "Deseja alterar o tipo de cobrança para todos os boletos para [" + tipoCobrancaBoleto.Description + "]?";
                if (MessageBox(msg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                // The lines are taken from BoletosImportacoes, so they are the same objects the
                // open line grid is bound to when that file is the one shown. A file with four
                // lines, one of them validated, gets three lines updated.
                var BoletoImportado = BoletosImportacoes.FirstOrDefault(c => c.Codigo == boletosImportacaoFocado.Codigo);
                List<BoletosImportacaoLinha>? boletosAbertoImportacao = BoletoImportado?.Linhas.Where(x => x.SituacaoImportacaoEnum != SituacaoBoletoImportacaoEnum.VALIDADO).ToList();
                boletosAbertoImportacao?.ForEach(c => c.TipoCobranca = tipoCobrancaBoleto.ID.To<int>());
                _servicoImportacaoBoletos.AtualizarBoletosImportacaoLinas(boletosAbertoImportacao);
            }
            catch (Exception ex)
            {
                base.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Same flow as the Tipo de Cobrança handler, but it writes the chosen situation Id into
        /// each non-validated line's Situacao.
        /// </summary>
        private void ChangeSituationMenu_Click(object sender, EventArgs e)
        {
            try
            {
                var menu = sender as ToolStripItem;
                var boletosImportacaoFocado = viewBoletosImportacaoAberto.GetFocusedRow() as BoletosImportacao;
                if (boletosImportacaoFocado == null) throw new Exception("Não foi selecionadado nenhum arquivo");
                var situacaoBoleto = _situacoesBoleto.FirstOrDefault(s => s.Id.To<int>() == menu?.Tag.To<int>());
                if (situacaoBoleto == null) return;
                var msg = "Deseja alterar a situação de todos os boletos para [" + situacaoBoleto.Descricao + "]?";
                if (MessageBox(msg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                var BoletoImportado = BoletosImportacoes.FirstOrDefault(c => c.Codigo == boletosImportacaoFocado.Codigo);
                List<BoletosImportacaoLinha>? boletosAbertoImportacao = BoletoImportado?.Linhas.Where(x => x.SituacaoImportacaoEnum != SituacaoBoletoImportacaoEnum.VALIDADO).ToList();
                boletosAbertoImportacao?.ForEach(c => c.Situacao = situacaoBoleto.Id.To<int>());
                _servicoImportacaoBoletos.AtualizarBoletosImportacaoLinas(boletosAbertoImportacao);
            }
            catch (Exception ex)
            {
                base.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Same flow again, this time writing the chosen status ID into each non-validated line's
        /// Status.
        /// </summary>
        private void ChangeStatusMenu_Click(object sender, EventArgs e)
        {
            try
            {
                var menu = sender as ToolStripItem;
                var boletosImportacaoFocado = viewBoletosImportacaoAberto.GetFocusedRow() as BoletosImportacao;
                if (boletosImportacaoFocado == null) throw new Exception("Não foi selecionadado nenhum Arquivo");
                var statusBoleto = _retornoStatusBoletos.FirstOrDefault(s => s.ID.To<int>() == menu?.Tag.To<int>());
                if (statusBoleto == null) return;
                var msg = "Deseja alterar o status de todos os boletos para [" + statusBoleto.Description + "]?";
                if (MessageBox(msg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                var BoletoImportado = BoletosImportacoes.FirstOrDefault(c => c.Codigo == boletosImportacaoFocado.Codigo);
                List<BoletosImportacaoLinha>? boletosAbertoImportacao = BoletoImportado?.Linhas.Where(x => x.SituacaoImportacaoEnum != SituacaoBoletoImportacaoEnum.VALIDADO).ToList();
                boletosAbertoImportacao?.ForEach(c => c.Status = statusBoleto.ID.To<int>());
                _servicoImportacaoBoletos.AtualizarBoletosImportacaoLinas(boletosAbertoImportacao);
            }
            catch (Exception ex)
            {
                base.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Opens the comments dialog and, only when it returns OK, puts the entered text into
        /// Observacoes on every non-validated line of the focused open file. Any text already there
        /// is replaced.
        /// </summary>
        private void changeIncluirComentariosMenu_Click(object sender, EventArgs e)
        {
            try
            {
                var boletosImportacaoFocado = viewBoletosImportacaoAberto.GetFocusedRow() as BoletosImportacao;
                if (boletosImportacaoFocado == null) throw new Exception("Não foi selecionadado nenhum arquivo");
                var formComentarios = new ComentariosForm();
                if (formComentarios.ShowDialog(this) != DialogResult.OK) return;
                var BoletoImportado = BoletosImportacoes.FirstOrDefault(c => c.Codigo == boletosImportacaoFocado.Codigo);
                List<BoletosImportacaoLinha>? boletosAbertoImportacao = BoletoImportado?.Linhas.Where(x => x.SituacaoImportacaoEnum != SituacaoBoletoImportacaoEnum.VALIDADO).ToList();
                boletosAbertoImportacao?.ForEach(c => c.Observacoes = formComentarios.Comments);
                _servicoImportacaoBoletos.AtualizarBoletosImportacaoLinas(boletosAbertoImportacao);
            }
            catch (Exception ex)
            {
                base.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// A left click opens the context menu 10 pixels right of and below the button's top-left
        /// corner, then forces the open tab. The menu handlers all read the focused row of the open
        /// upper grid.
        /// </summary>
        private void btAlterar_Click(object sender, EventArgs e)
        {
            try
            {
                var btn = sender as Control;
                if (btn != null)
                    btn.ContextMenuStrip.Show(btn, new System.Drawing.Point(10, 10));
                tabBoletosImportacao.SelectedTabPageIndex = tabPaginaAberto;
            }
            catch (Exception ex)
            {
                base.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Sends every selected file to the service, whatever its status, after confirmation. It
        /// then switches to the processed tab, which reloads that list, and clears the open line
        /// grid.
        /// </summary>
        private void cmdProcess_Click(object sender, EventArgs e)
        {
            try
            {
                var boletosImportacaoSelecionados = ObterBoletosImportacaoGrid();
                if (!boletosImportacaoSelecionados.Any()) throw new Exception("Nenhum Arquivo Selecionado!");
                if (MessageBox("Deseja processar os arquivos selecionados?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes) return;
                _servicoImportacaoBoletos.ProcessarBoletosImportados(boletosImportacaoSelecionados);
                base.ShowSucessfullMessage("Operação realizada com sucesso.");
                tabBoletosImportacao.SelectedTabPageIndex = tabPaginaProcessados;
                gridBoletosImportacaoLinhasAberto.DataSource = null;
            }
            catch (Exception ex)
            {
                // Processing errors go to the status bar, not a message box, as in the import
                // handler.
                base.SetTextOnStatusBar(ex.Message, BoMessageTime.bmt_Short, BoStatusBarMessageType.smt_Error);
            }
        }
    }
}
