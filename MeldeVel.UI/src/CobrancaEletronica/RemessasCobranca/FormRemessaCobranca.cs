/*
 * Lets the user pick a bank contract and manage its collection remittances: create them from the
 * contract's occurrence actions, attach or detach slips, process them into a bank file, save that
 * file, or cancel a processed one. The constructor loads the contracts, which may be narrowed by
 * database or by the user's branches, and formats the four grids before any contract is selected.
 * Choosing a contract in the combo is what fills everything else: it stores _contratoSelecionado,
 * builds the occurrence combos and the add menu, and loads the open and processed remittance
 * lists. Focusing a remittance row then loads its slips into the grid below it. After each change,
 * the affected grids are reloaded from the service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.UI.CobrancaEletronica.BoletosBancarios;
using MeldeVel.UI.CobrancaEletronica.ContratosBancarios;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.Framework;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;
using DevExpress.Data;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;

namespace MeldeVel.UI.CobrancaEletronica.RemessasCobranca
{
    public partial class FormRemessaCobranca : Obberel.UI.Form
    {
        /// <summary>
        /// Contracts that can be offered in the combo. They are read once in the constructor,
        /// either only from the logged company's database or from all of them.
        /// </summary>
        private readonly List<ContratoBancario> _contatosBancarios;
        private readonly IServicoDeContratoBancario _servicoDeContratoBancario;
        private readonly ITodosOsEnumeradores _todosOsEnumeradores;
        private readonly IEmpresaLocalLogada _empresaLocalLogada;
        private readonly IServicoDeRemessaDeCobranca _servicoDeRemessaDeCobranca;
        private readonly IServicoDeContaCorrente _servicoDeContaCorrente;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        /// <summary>
        /// Full contract for the current combo value, with its remittance actions. It is set in
        /// cboContrato_SelectedValueChanged and read by the add menu, the license lookup and the
        /// contract link button. It stays null until a contract is chosen.
        /// </summary>
        private ContratoBancario _contratoSelecionado;
        /// <summary>
        /// Menu shown by the "Nova" button, with one entry per occurrence code. It is rebuilt on
        /// every contract change and is null before the first one, so the button then shows
        /// nothing.
        /// </summary>
        private ContextMenuStrip AddMenu { get; set; }

        /// <summary>
        /// A single date editor instance, reused for every due-date cell that asks for one.
        /// </summary>
        private readonly RepositoryItemDateEdit _repositoryItem = new RepositoryItemDateEdit();
        /// <summary>
        /// True only when the general parameter asks to show titles of the user's branches and
        /// multiple branches are enabled. A missing parameter or company detail counts as false.
        /// </summary>
        private readonly bool _exibirSomenteTituloFilialUsuario;
        /// <summary>
        /// Both lists are always replaced by PreencherFilialUsuario. They stay empty when branch
        /// filtering is off.
        /// </summary>
        private List<FilialUsuario> _filiaisUsuario;
        private List<EmpresaLocal> _empresasLocalUsuario;
        private readonly IPermissao _permissao;
        private readonly ConfiguracaoGeral _configuracaoGeral;

        public FormRemessaCobranca(IServicoDeContratoBancario servicoDeContratoBancario,
                IServicoDeEmpresaLocal servicoDeEmpresaLocal, 
                ITodosOsEnumeradores todosOsEnumeradores, 
                IEmpresaLocalLogada empresaLocalLogada, 
                IServicoDeRemessaDeCobranca servicoDeRemessaDeCobranca, 
                IServicoDeContaCorrente servicoDeContaCorrente, 
                IServicoDeConfiguracoesGerais servicoDeConfiguracoesGerais, 
                IUsuarioConectado usuarioConectado)
        {
            InitializeComponent();
            // The permission service is resolved before the other fields are set, because the
            // check on the next line needs it.
            _permissao = this.Resolve<IPermissao>();
            _permissao.TemPermisssao(Seguranca.Rem, TipoDePermissaoEnum.Inclusao);
            tabRemittance.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            var configuracaoGeral = servicoDeConfiguracoesGerais.Obter();
            _servicoDeContratoBancario = servicoDeContratoBancario;
            _todosOsEnumeradores = todosOsEnumeradores;
            _empresaLocalLogada = empresaLocalLogada;
            _servicoDeRemessaDeCobranca = servicoDeRemessaDeCobranca;
            _servicoDeContaCorrente = servicoDeContaCorrente;
            _usuarioConectado = usuarioConectado;
            _servicoDeEmpresaLocal = servicoDeEmpresaLocal;
            _configuracaoGeral = this.Resolve<IServicoDeConfiguracoesGerais>().Obter();
            var servicoParametroGeral = this.Resolve<ITodosOsParametrosGerais>();
            var parametroGeral = servicoParametroGeral.Obter();
            // The flag is built in two steps. It is true here only if the parameter exists and is
            // set, and the AND on the next lines also requires multiple branches. For example,
            // parameter on but multiple branches off gives false.
            _exibirSomenteTituloFilialUsuario = parametroGeral != null && parametroGeral.ExibirSomenteTituloFilialUsuario;
            var detalheDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter();
            _exibirSomenteTituloFilialUsuario &= detalheDaEmpresa != null && detalheDaEmpresa.MultiplasFiliaisAtivada;
            // With ListarTituloEContratosSomenteDaBaseLogada set, only contracts of the logged
            // company's database are listed. Otherwise every contract is listed.
            _contatosBancarios = configuracaoGeral.ListarTituloEContratosSomenteDaBaseLogada
				? _servicoDeContratoBancario.ObterPor(_empresaLocalLogada.BancoDeDados)
				: _servicoDeContratoBancario.ObterTodos();
            // The order matters. The branch lists must exist before PreencherContratos filters by
            // them, and both grids must have their columns before a contract selection looks
            // columns up by name.
            PreencherFilialUsuario();
            FormatarGridRemessa();
            FormatarGridBoletoRemessa();
            PreencherContratos();
        }

        /// <summary>
        /// Loads the companies of the branches the connected user belongs to, which are used to
        /// narrow the contract list. When branch filtering is off, both lists are left empty and no
        /// service is called.
        /// </summary>
        private void PreencherFilialUsuario()
        {
            _filiaisUsuario = new List<FilialUsuario>();
            _empresasLocalUsuario = new List<EmpresaLocal>();
            if (!_exibirSomenteTituloFilialUsuario) return;
            _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName);
            var filtro = new FiltroEmpresaLocal { CodigosDeFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList() };
            _empresasLocalUsuario = _servicoDeEmpresaLocal.ObterPor(filtro);
            // A placeholder company with code 0 is always appended. This makes the list non-empty
            // when filtering is on and adds id 0 to the contract filter. For example, a user in
            // branches 1 and 3 gets those branches' companies plus code 0.
            _empresasLocalUsuario.Add(new EmpresaLocal()
            {
                Codigo = 0,
                NomeDaEmpresa = "Empresa sem cadastro para filtro de empresa do usuário"
            });
        }

        /// <summary>
        /// Fills the contract combo and preselects the first contract. The grids and the add menu
        /// are filled only by cboContrato_SelectedValueChanged, not by this method.
        /// </summary>
        private void PreencherContratos()
        {
            try
            {
                var contratos = _contatosBancarios;
                // With branch filtering on, the preloaded list is replaced by contracts whose
                // company id is in the user's companies, including the placeholder id 0.
                if (_exibirSomenteTituloFilialUsuario && _empresasLocalUsuario.Any())
                {
                    var filtro = new FiltroContratoBancario
                    {
                        EmpresasIds = _empresasLocalUsuario.Select(x => x.Codigo).ToList()
                    };
                    contratos = _servicoDeContratoBancario.ObterPor(filtro);
                }

                // With no contracts, the combo is left untouched and only the status bar message
                // is shown.
                if (!contratos.Any()) throw new Exception("Não há nenhum contrato disponível!");
                cboContrato.ValidValues.Clear();
                foreach (var m in contratos)
                    cboContrato.ValidValues.Add(m.Codigo, m.Descricao);
                cboContrato.Select(contratos.FirstOrDefault()?.Codigo);
            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        /// <summary>
        /// Pops the add menu at an offset of (10, 10) from the clicked button. Choosing an entry
        /// runs AddMenu_Click.
        /// </summary>
        private void cmdAdd_Click(object sender, EventArgs e)
        {
            try
            {
                var control = sender as Control;
                AddMenu?.Show(control ?? throw new InvalidOperationException(), new System.Drawing.Point(10, 10));
            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        /// <summary>
        /// Cancels the focused processed remittance after a permission check and a confirmation.
        /// Nothing is reloaded if the service returns false or the focused row is not a
        /// RemessaCobranca.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
           try
           {
                _permissao.TemPermisssao(Seguranca.RemCancel, TipoDePermissaoEnum.Inclusao);
                if (!ViewRemittanceProcessed.IsValidRowHandle(ViewRemittanceProcessed.FocusedRowHandle))  throw new Exception("Não há linha selecionada!");
                if(MessageBox("Deseja cancelar a remessa processada?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                if (!(ViewRemittanceProcessed.GetRow(ViewRemittanceProcessed.FocusedRowHandle) is RemessaCobranca remessaProcess)) return;
                if (!_servicoDeRemessaDeCobranca.Cancelar(remessaProcess)) return;
                // Both lists of the remittance's contract are reloaded, so they reflect the
                // service's changes after the cancel.
                PreencherRemessa(remessaProcess.ContratoId, RemessaCobrancaStatusEnum.EmAberto, ViewRemittanceOpen);
                PreencherRemessa(remessaProcess.ContratoId, RemessaCobrancaStatusEnum.Processada, ViewRemittanceProcessed);
           }
           catch (Exception exception)
           {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
           }
        }

        /// <summary>
        /// Processes the focused open remittance into a bank file on a background worker, while a
        /// modal progress dialog runs on the UI thread.
        /// </summary>
        private void cmdRemittanceProcess_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.RemProcess, TipoDePermissaoEnum.Inclusao);
                // The service fills this list with the slips it leaves out of the file. It is
                // shown after processing, even when processing failed.
                var boletoExecao = new List<BoletoExcecao>();
                // A negative handle, such as the reset one from PreencherRemessa or a group row,
                // counts as no selection.
                if (ViewRemittanceOpen.FocusedRowHandle < 0) throw new Exception("Não há linha selecionada!");
                if (MessageBox("Essa operação irá gerar o arquivo de remessa para o banco do contrato selecionado. Deseja continuar?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                Cursor = Cursors.WaitCursor;
                if (!(ViewRemittanceOpen.GetRow(ViewRemittanceOpen.FocusedRowHandle) is RemessaCobranca remessaCobrancaSeleciona)) return;
                bool processado = false;
                var worker = new System.ComponentModel.BackgroundWorker();
                var frm = new FormBarraDeProgresso(worker, (1).To<int>());
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;
                Exception excessao = null;
                var inicio = DateTime.Now;
                // Exceptions are caught inside the worker and kept in excessao. They are rethrown
                // on the UI thread below, so they reach the status bar handler like every other
                // error.
                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        processado = _servicoDeRemessaDeCobranca.Processar(remessaCobrancaSeleciona, null,  boletoExecao, (progresso, totalProgresso, msg) =>
                             {
                                 // The service's progress callback is forwarded to the worker,
                                 // which drives the progress dialog.
                                 worker.StepProgress(progresso, totalProgresso, msg);

                             });
                    }
                    catch (Exception ex)
                    {
                        excessao = ex;
                    }
                };
                worker.RunWorkerAsync();
                // The code after this line runs only once the modal dialog closes. Only then are
                // processado and excessao read.
                frm.ShowDialog(this);

                if (boletoExecao.Any())
                    new FormBoletoExcecao(boletoExecao, "Boletos não gerados no arquivo de remessa").ShowDialog(this);
                if (excessao != null)
                    throw excessao;
                // A false result without an exception ends quietly, with no message and no reload.
                if (!processado) return;
                var fim = DateTime.Now;
                // The elapsed time is split into its hour, minute and second components. For
                // example, a run of 3725 seconds gives 1 h, 2 min and 5 s, shown as 01:02:05.
                var horas = (fim - inicio).Hours;
                var minutos = (fim - inicio).Minutes;
                var segundos = (fim - inicio).Seconds;
                
                var mensagem = $"Operação realizada com sucesso, Tempo gasto: {horas:00}:{minutos:00}:{segundos:00}";
                ShowSucessfullMessage(mensagem);
                // Both lists are reloaded, so they reflect the service's changes after processing.
                PreencherRemessa(remessaCobrancaSeleciona.ContratoId, RemessaCobrancaStatusEnum.EmAberto, ViewRemittanceOpen);
                PreencherRemessa(remessaCobrancaSeleciona.ContratoId, RemessaCobrancaStatusEnum.Processada, ViewRemittanceProcessed);
            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
            finally
            {
                // The wait cursor is restored on every path, including the early returns and the
                // errors.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Saves the generated file of the focused processed remittance into a folder the user
        /// picks. Cancelling the folder dialog does nothing.
        /// </summary>
        private void cmdSaveFile_Click(object sender, EventArgs e)
        {
            try
            {

                _permissao.TemPermisssao(Seguranca.RemSaveFile, TipoDePermissaoEnum.Inclusao);
                if (!ViewRemittanceProcessed.IsValidRowHandle(ViewRemittanceProcessed.FocusedRowHandle)) throw new Exception("Não há linha selecionada!");
                if (!(ViewRemittanceProcessed.GetRow(ViewRemittanceProcessed.FocusedRowHandle) is RemessaCobranca remessaCobranca)) return;
                var selecionarPasta = new FolderBrowserDialog();
                if (selecionarPasta.ShowDialog() != DialogResult.OK)  return;
                _servicoDeRemessaDeCobranca.SalvarArquivo(remessaCobranca,selecionarPasta.SelectedPath);
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                Close();

            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        /// <summary>
        /// Reloads one remittance grid with the contract's remittances in the given status, highest
        /// code first. Exceptions are not caught here, so each caller's handler reports them.
        /// </summary>
        private void PreencherRemessa(int contratoId, RemessaCobrancaStatusEnum statusEnum, GridView pView)
        {
            try
            {
                var remittances = _servicoDeRemessaDeCobranca.ObterPor(contratoId, statusEnum).OrderByDescending(r => r.Codigo).ToList();
                pView.BeginDataUpdate();
                // Clearing the data source first makes the grid rebind even when a list with the
                // same content is assigned.
                pView.GridControl.DataSource = null;
                pView.GridControl.DataSource = remittances;
                pView.BestFitColumns();
            }
            finally
            {
                pView.EndDataUpdate();
                // Focus is reset after every reload. The focus-changed handlers check
                // IsValidRowHandle and then clear or refill the matching slip grid.
                pView.FocusedRowHandle = -100;
            }
        }

        private void ViewRemittanceProcessedOnCustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                var pView = sender as GridView;
                if (pView != null && !pView.IsValidRowHandle(e.RowHandle)) return;
                if (!(pView?.GetRow(e.RowHandle) is RemessaCobranca remittance)) return;
                if (!remittance.ErroProcessoVan) return;
                e.Appearance.BackColor = System.Drawing.Color.OrangeRed;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        private void ViewBoeOpen_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            var pView = sender as GridView;
            if (pView == null) return;
            if (e.Column.FieldName != "DataVencimento" || !pView.IsValidRowHandle(e.RowHandle)) return;
            _repositoryItem.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            _repositoryItem.Mask.EditMask = "dd/MM/yyyy";
            e.RepositoryItem = _repositoryItem;

        }

        /// <summary>
        /// Opens the source document of the focused slip through the application's linked-object
        /// mechanism. The slip's TipoDeDocumento is used directly as the linked object type, and
        /// DocumentoId is used as its key.
        /// </summary>
        private void CriarSetaLaranjaParaDocumento(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // The grid is reached through the button editor's parent control, and its first
                // view is used.
                if (!(((sender as DevExpress.XtraEditors.ButtonEdit)?.Parent is GridControl pControl) && pControl.Views[0] is GridView pView)) return;
                if (!pView.IsValidRowHandle(pView.FocusedRowHandle)) return;
                if (!(pView.GetRow(pView.FocusedRowHandle) is RemessaCobrancaBoleto remessaCobrancaBoleto)) return;
                // A document type of 10000 is rejected with an error instead of being opened.
                if (remessaCobrancaBoleto.TipoDeDocumento == 10000)  throw new Exception("Tipo de documento sem origem!");
                var empresa = _servicoDeEmpresaLocal.ObterPor(remessaCobrancaBoleto.EmpresaId);
                // Linking works only for slips whose company uses the same database as the logged
                // company. Other slips are reported on the status bar.
                if(empresa.BancoDeDados != _empresaLocalLogada.BancoDeDados) throw new Exception("A empresa do Boleto não é a empresa corrente.");
                var linkedButtonEventArgs = new LinkedButtonEventArgs
                {
                    LinkedObjectType = (BoLinkedObject)remessaCobrancaBoleto.TipoDeDocumento,
                    Values = new List<object> { remessaCobrancaBoleto.DocumentoId }
                };
                Obberel.UI.Application.GetInstance().PeformLinkedButton(this, linkedButtonEventArgs);
            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        /// <summary>
        /// Works the same way as the document link, but always opens the slip's business partner by
        /// ParceiroCodigo, after the same company-database check.
        /// </summary>
        private void CriarSetaLaranjaParaParceiro(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                if (!(((sender as DevExpress.XtraEditors.ButtonEdit)?.Parent is GridControl pControl) && pControl.Views[0] is GridView pView)) return;
                if (!pView.IsValidRowHandle(pView.FocusedRowHandle)) return;
                if (!(pView.GetRow(pView.FocusedRowHandle) is RemessaCobrancaBoleto remessaCobrancaBoleto)) return;
                var empresa = _servicoDeEmpresaLocal.ObterPor(remessaCobrancaBoleto.EmpresaId);
                if(empresa.BancoDeDados != _empresaLocalLogada.BancoDeDados) throw new Exception("A empresa do Boleto não é a empresa corrente.");
                var linkedButtonEventArgs = new LinkedButtonEventArgs
                {
                    LinkedObjectType = BoLinkedObject.lf_BusinessPartner,
                    Values = new List<object> { remessaCobrancaBoleto.ParceiroCodigo }
                };
                Obberel.UI.Application.GetInstance().PeformLinkedButton(this, linkedButtonEventArgs);
            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        /// <summary>
        /// Both remittance grids get the same columns, bound through the RemessaCobranca property
        /// expressions, plus an export menu and colors.
        /// </summary>
        private void FormatarGridRemessa()
        {
            foreach (var view in new[] { ViewRemittanceOpen, ViewRemittanceProcessed })
            {
                view.DefinirColunasCom<RemessaCobranca>()
                    .IncluirCampo(r => r.Codigo, "Remessa Nº")
                    .IncluirCampo(r => r.SequenciaRemessa, "Sequência")
                    .IncluirCampo(r => r.Descricao, "Descrição")
                    .IncluirCampo(r => r.Data, "Data").ComoData()
                    .IncluirCampo(r => r.Ocorrencia, "Ocorrência")
                    .IncluirCampo(r => r.Vencimento, "Vencimento").ComoData()
                    .IncluirCampo(r => r.StatusDescricao, "Status")
                    .IncluirCampo(r => r.Usuario, "Usuário")
                    .IncluirCampo(r => r.ErroProcessoVan, "Erro na VAN").ComoBooleano();
                view.CreateMenuExport();
                view.SetColors();
            }
            // The processed grid's handler is attached by the designer.
            ViewRemittanceOpen.FocusedRowChanged += ViewRemittanceOpen_FocusedRowChanged;
        }

        /// <summary>
        /// Both slip grids get the same columns and footer, and the open and processed views stay
        /// alike. The column field names created here are the strings that the edit-enabling
        /// methods and the cell-change handler look up later.
        /// </summary>
        private void FormatarGridBoletoRemessa()
        {
            foreach (var view in new[] { ViewBoeOpen, ViewBoeProcessed })
            {
                view.DefinirColunasCom<RemessaCobrancaBoleto>()
                    .ExibirRodape()
                    .IncluirCampo(b => b.NossoNumero, "Nosso Número")
                    .IncluirCampo(b => b.ParceiroCodigo, "Código Parceiro").ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
                    .IncluirCampo(b => b.ParceiroNome, "Nome Parceiro")
                    .IncluirCampo(b => b.SerialNota, "Nota")
                    .IncluirCampo(b => b.DataDocumento, "Data Documento").ComoData()
                    .IncluirCampo(b => b.DataVencimento, "Vencimento").ComoData()
                    .IncluirCampo(b => b.ValorParcela, "Valor Parcela").ComoDecimal(2)
                    .IncluirCampo(b => b.DescontoComissionadoPercentual, "Desconto Comissionado %").ComoDecimal(2)
                    .IncluirCampo(b => b.DescontoComissionadoValor, "Desconto Comissionado Valor").ComoDecimal(2)
                    .IncluirCampo(b => b.ModalidadeDescricao, "Modalidade")
                    .IncluirCampo(b => b.SituacaoDescricao, "Situação")
                    .IncluirCampo(b => b.BoletoStatusDescricao, "Status do Boleto")
                    .IncluirCampo(b => b.LinhaDigitavel, "Linha Digitável");
                // The footer shows a row count under NossoNumero and the sum of ValorParcela.
                AddCountSummary(view, nameof(RemessaCobrancaBoleto.NossoNumero));
                AddSumSummary(view, nameof(RemessaCobrancaBoleto.ValorParcela));
                view.CreateMenuExport();
                view.SetColors();
            }
            // Edits on the open remittance's slips are saved at once.
            ViewBoeOpen.CellValueChanged += ViewBoeOpen_CellValueChanged;
        }

        /// <summary>
        /// Sets a sum total in the column's footer with two decimals. For example, installments of
        /// 100.5 and 20 show 120.50, with separators following the current culture. The named
        /// column must already exist, or the lookup fails.
        /// </summary>
        private void AddSumSummary(GridView pGridView, string pFieldName)
        {
            var pSummeryItem = pGridView.Columns[pFieldName].SummaryItem;
            pSummeryItem.SummaryType = SummaryItemType.Sum;
            pSummeryItem.DisplayFormat = "{0:N2}";
        }

        /// <summary>
        /// Sets a row count in the column's footer, shown as, for example, "Linhas 12".
        /// </summary>
        private void AddCountSummary(GridView pGridView, string pFieldName)
        {
            var pSummeryItem = pGridView.Columns[pFieldName].SummaryItem;
            pSummeryItem.SummaryType = SummaryItemType.Count;
            pSummeryItem.DisplayFormat = "Linhas {0:N0}";
        }

        /// <summary>
        /// Loads a remittance's slips into the given slip grid. There is no catch here, so errors
        /// reach the caller's handler.
        /// </summary>
        private void PreencherBoletos(int remessaId, GridView pView)
        {
            try
            {
                pView.BeginDataUpdate();
                var boletosList = _servicoDeRemessaDeCobranca.ObterRemessaBoletosPor(remessaId);
                pView.GridControl.DataSource = null;
                pView.GridControl.DataSource = boletosList;
                pView.RefreshData();
                pView.BestFitColumns();
            }
            finally
            {
                pView.EndDataUpdate();
            }
        }

        /// <summary>
        /// Keeps the open slip grid in step with the focused open remittance. It clears the grid
        /// when no valid remittance row is focused, or loads its slips and then sets which columns
        /// may be edited.
        /// </summary>
        private void ViewRemittanceOpen_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                if (!ViewRemittanceOpen.IsValidRowHandle(ViewRemittanceOpen.FocusedRowHandle))
                {
                    ViewBoeOpen.GridControl.DataSource = null;
                    return;
                }

                if (!(ViewRemittanceOpen.GetRow(ViewRemittanceOpen.FocusedRowHandle) is RemessaCobranca remessaCobranca))
                {
                    ViewBoeOpen.GridControl.DataSource = null;
                    return;
                }

                PreencherBoletos(remessaCobranca.Codigo, ViewBoeOpen);
                // The editable columns depend on the remittance's occurrence, so they are set
                // again for every focused remittance.
                HabilitaParaEdicaoColunaValorParcela(remessaCobranca);
                HabilitaParaEdicaoColunaVencimentoDaParcela(remessaCobranca);
                HabilitaParaEdicaoColunaDescontoComissionado(remessaCobranca);
            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        /// <summary>
        /// The two commission discount columns are editable only if the contract has an action for
        /// this remittance's occurrence with AlteraAbatimento set.
        /// </summary>
        private void HabilitaParaEdicaoColunaDescontoComissionado(RemessaCobranca remessaCobranca)
        {
            var contratoBancario = _servicoDeContratoBancario.ObterPor(remessaCobranca.ContratoId, true, false);
            var permiteEdicao = contratoBancario.AcoesDaRemessa.Any(c => c.OcorrenciaCodigo == remessaCobranca.Ocorrencia && c.AlteraAbatimento);
            var pForEach = new List<string>
            {
                "DescontoComissionadoPercentual",
                "DescontoComissionadoValor"
            };
            // All three flags are set together, so the column stays locked or editable
            // consistently. The column names must match the fields registered in
            // FormatarGridBoletoRemessa.
            pForEach.ForEach(nome =>
            {
                GridColumn gridColumn = ViewBoeOpen.Columns[nome];
                gridColumn.RealColumnEdit.ReadOnly = !permiteEdicao;
                gridColumn.OptionsColumn.ReadOnly = !permiteEdicao;
                gridColumn.OptionsColumn.AllowEdit = permiteEdicao;
            });
        }

        /// <summary>
        /// The installment value is editable only if an action for this occurrence has AlteraCampo
        /// set and AlteraVencimento not set. For example, an action with both set leaves the value
        /// locked but makes the due date editable.
        /// </summary>
        private void HabilitaParaEdicaoColunaValorParcela(RemessaCobranca remessaCobranca)
        {
            var contratoBancario = _servicoDeContratoBancario.ObterPor(remessaCobranca.ContratoId, true, false);
            var permiteEdicao = contratoBancario.AcoesDaRemessa.Any(c => (c.OcorrenciaCodigo == remessaCobranca.Ocorrencia && c.AlteraCampo && !c.AlteraVencimento));
            var pForEach = new List<string>
            {
                "ValorParcela"
            };
            pForEach.ForEach(nome =>
            {
                GridColumn gridColumn = ViewBoeOpen.Columns[nome];
                gridColumn.RealColumnEdit.ReadOnly = !permiteEdicao;
                gridColumn.OptionsColumn.ReadOnly = !permiteEdicao;
                gridColumn.OptionsColumn.AllowEdit = permiteEdicao;
            });
        }
        
        private void HabilitaParaEdicaoColunaVencimentoDaParcela(RemessaCobranca remessaCobranca)
        {
            var contratoBancario = _servicoDeContratoBancario.ObterPor(remessaCobranca.ContratoId, true, false);
            // The due date is editable only when an action for this occurrence changes the due
            // date or the rebate.
            var permiteEdicao = contratoBancario.AcoesDaRemessa.Any(c => c.OcorrenciaCodigo == remessaCobranca.Ocorrencia && (c.AlteraVencimento || c.AlteraAbatimento));
            var pForEach = new List<string>
            {
                "DataVencimento"                
            };
          
                pForEach.ForEach(nome =>
                {
                    GridColumn gridColumn = ViewBoeOpen.Columns[nome];
                    gridColumn.RealColumnEdit.ReadOnly = !permiteEdicao;
                    gridColumn.OptionsColumn.ReadOnly = !permiteEdicao;
                    gridColumn.OptionsColumn.AllowEdit = permiteEdicao;
                });
        }

        /// <summary>
        /// Saves every edit in the open slip grid right away. It copies the row's value and due
        /// date into the slip's own fields, recalculates the discount when a discount column
        /// changed, and persists the single slip.
        /// </summary>
        private void ViewBoeOpen_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                // The focused row is used as the edited row, not e.RowHandle.
                if (!(ViewBoeOpen.GetRow(ViewBoeOpen.FocusedRowHandle) is RemessaCobrancaBoleto pRow)) return;
                var valorParcela = ViewBoeOpen.GetRowCellValue(ViewBoeOpen.FocusedRowHandle, "ValorParcela").To<decimal>();
                pRow.BoletoParcelaValor = valorParcela;
                var data = ViewBoeOpen.GetRowCellValue(ViewBoeOpen.FocusedRowHandle, "DataVencimento").To<DateTime>();
                // The due date is copied only when it differs and is not DateTime.MinValue, so an
                // empty conversion result leaves BoletoVencimento as it was.
                if (pRow.BoletoVencimento != data && data != DateTime.MinValue)
                {
                    pRow.BoletoVencimento = data;
                }
                var descontos = new List<string> { "DescontoComissionadoValor", "DescontoComissionadoPercentual" };
                if (descontos.Contains(e.Column.FieldName))
                {
                    // The value that was just edited, in amount or in percent, is passed with an
                    // enum chosen by the edited column. The service recalculates the slip's
                    // discount fields from it.
                    decimal descontoAbatimento = e.Column.FieldName == "DescontoComissionadoValor" ?
                        ViewBoeOpen.GetRowCellValue(ViewBoeOpen.FocusedRowHandle, "DescontoComissionadoValor").To<decimal>() :
                        ViewBoeOpen.GetRowCellValue(ViewBoeOpen.FocusedRowHandle, "DescontoComissionadoPercentual").To<decimal>();

                    DescontoAbatimentoEnum descontoOuAbatimento = e.Column.FieldName == "DescontoComissionadoValor" ?
                              DescontoAbatimentoEnum.Porcentagem : DescontoAbatimentoEnum.Valor;

                    _servicoDeRemessaDeCobranca.CalcularValoresEPercentualDescontoAbatimentoPara(new List<RemessaCobrancaBoleto> { pRow }, descontoAbatimento, descontoOuAbatimento);
                }

                _servicoDeRemessaDeCobranca.AtualizarRemessaBoleto(new List<RemessaCobrancaBoleto> { pRow });

                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        /// <summary>
        /// Keeps the processed slip grid in step with the focused processed remittance. It clears
        /// the grid when no valid remittance row is focused, and otherwise loads the remittance's
        /// slips. Its errors are shown in a message box instead of the status bar.
        /// </summary>
        private void ViewRemittanceProcessed_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                if (!ViewRemittanceProcessed.IsValidRowHandle(ViewRemittanceProcessed.FocusedRowHandle))
                {
                    ViewBoeProcessed.GridControl.DataSource = null;
                    return;
                }

                if (!(ViewRemittanceProcessed.GetRow(ViewRemittanceProcessed.FocusedRowHandle) is RemessaCobranca remessaCobranca))
                {
                    ViewBoeProcessed.GridControl.DataSource = null;
                    return;
                }
                PreencherBoletos(remessaCobranca.Codigo, ViewBoeProcessed);

            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        /// <summary>
        /// Switches the form to the chosen contract. The contract is loaded first because the
        /// license lookup reads _contratoSelecionado, and the occurrence pairs it returns feed both
        /// the column combos and the add menu.
        /// </summary>
        private void cboContrato_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                Obberel.UI.ComboBox pControl = sender as Obberel.UI.ComboBox;
                // If the sender is not the combo, contract id 0 is used.
                var contratoId = pControl?.Selected.Value.To<int>() ?? 0;
                _contratoSelecionado = _servicoDeContratoBancario.ObterPor(contratoId, true, false);
                var leftRight = ObterAcoesDaRemessa();              
                PreencherAcoesDaRemessa(leftRight);
                PreencherRemessa(contratoId, RemessaCobrancaStatusEnum.EmAberto, ViewRemittanceOpen);
                PreencherRemessa(contratoId, RemessaCobrancaStatusEnum.Processada, ViewRemittanceProcessed);
                CriarMenuParaAdicionarRemessa(contratoId, leftRight);
            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        /// <summary>
        /// Turns the Ocorrencia column of both remittance grids into a combo that shows each code's
        /// description. An empty list leaves the columns as they are.
        /// </summary>
        private void PreencherAcoesDaRemessa(IReadOnlyCollection<KeyValuePair<string, string>> ocorrencias)
        {
            if (!ocorrencias.Any()) return;
            var pOcorrencias = ViewRemittanceOpen.Columns["Ocorrencia"];
            pOcorrencias.ComoCombo(valueMember:"Key", description:"Value", validValues:ocorrencias.ToList());
            var pProcesso = ViewRemittanceProcessed.Columns["Ocorrencia"];
            pProcesso.ComoCombo(valueMember:"Key", description:"Value", validValues:ocorrencias.ToList());
        }

        /// <summary>
        /// Rebuilds the add menu from the contract's remittance actions. There is one entry per
        /// distinct occurrence code, ordered by code, and only codes also found in the license list
        /// are included.
        /// </summary>
        private void CriarMenuParaAdicionarRemessa(int contratoId, IReadOnlyCollection<KeyValuePair<string, string>> ocorrencias)
        {
            var contratoBancario = _servicoDeContratoBancario.ObterPor(contratoId, true, false);
            AddMenu = new ContextMenuStrip();
            // The new, empty menu is already assigned when this throws, so a contract without
            // actions ends up with an empty add menu.
            if (!contratoBancario.AcoesDaRemessa.Any()) throw new Exception(($"Não há ações de remessas para o contrato [{contratoId}]"));
            foreach (var item in contratoBancario.AcoesDaRemessa.GroupBy(p => p.OcorrenciaCodigo).OrderBy(c => c.Key))
            {
                // For example, actions with codes "06", "02" and "06" and a license list with
                // "02", "06" and "09" produce the entries "02 - ..." and "06 - ...". Single
                // expects each code at most once in the license list.
                if (ocorrencias.All(p => p.Key != item.Key)) continue;
                var ocorrencia = ocorrencias.Single(p => p.Key == item.Key);
                var text = ocorrencia.Key + " - " + ocorrencia.Value;
                var toolStripItem = AddMenu.Items.Add(text);
                toolStripItem.Click += AddMenu_Click;
                // The occurrence code kept in Tag is what AddMenu_Click reads back to create the
                // remittance.
                toolStripItem.Tag = ocorrencia.Key;
            }
        }

        /// <summary>
        /// Creates a remittance for the chosen occurrence. Depending on what the occurrence does,
        /// it first asks for a new due date, a discount, or protest data. Cancelling any of these
        /// dialogs aborts before anything is created.
        /// </summary>
        private void AddMenu_Click(object sender, EventArgs e)
        {
            try
            { 
                var toolStripItem = sender as ToolStripItem;
                var ocorrencia = toolStripItem?.Tag.ToString();
                // Defaults for the values that no dialog asks for: no date, zero discount in value
                // mode, and no protest.
                var vencimentoNovo = DateTime.MinValue;
                var descontovalorOuPorcentagem= 0.0m;
                var descontoAbatimentoEnum = DescontoAbatimentoEnum.Valor;
                var diasDeProtestoNegativacao = 0;
                var tipoProtestoNegativacaoEnum = TipoProtestoNegativacaoEnum.Nenhum;
                var naoExigirVencNaRemessaDeAltVencFlag = _configuracaoGeral?.NaoExigirDataNaRemessaAlteracaoVencimento == true;
                // The due-date dialog is skipped when the configuration says no date is required,
                // and the new due date then stays DateTime.MinValue.
                if (_servicoDeRemessaDeCobranca.EhAlteracaoVencimento(_contratoSelecionado, ocorrencia) && !naoExigirVencNaRemessaDeAltVencFlag)
                    using (var formRemessaAlteracaoVencimento = new FormRemessaAlteracaoVencimento(_contratoSelecionado))
                    {
                        if (formRemessaAlteracaoVencimento.ShowDialog(this) != DialogResult.OK) return;
                        vencimentoNovo = formRemessaAlteracaoVencimento.DataVencimento;
                    }

                if (_servicoDeRemessaDeCobranca.EhAlteracaoDescontoOuAbatimento(_contratoSelecionado, ocorrencia))
                    using (var formRemessaDescontoComissionado = new FormRemessaDescontoComissionado())
                    {
                        if (formRemessaDescontoComissionado.ShowDialog(this) != DialogResult.OK) return;
                        descontovalorOuPorcentagem = formRemessaDescontoComissionado.Desconto;
                        descontoAbatimentoEnum = formRemessaDescontoComissionado.DescontoAbatimentoEnum;
                    }

                if (_servicoDeRemessaDeCobranca.EhInclusaoDeProtestoNegativacao(_contratoSelecionado, ocorrencia))
                    using (var formRemessaInclusaoDeProtestoNegativacao = new FormRemessaInclusaoDeProtestoNegativacao())
                    {
                        if (formRemessaInclusaoDeProtestoNegativacao.ShowDialog(this) != DialogResult.OK) return;
                        tipoProtestoNegativacaoEnum = formRemessaInclusaoDeProtestoNegativacao.TipoProtestoNegativacaoEnum;
                        diasDeProtestoNegativacao = formRemessaInclusaoDeProtestoNegativacao.DiasProtestoNegativacao;
                    }
                // The discount kind is passed as a flag that is true only for a percentage.
                var remessa = _servicoDeRemessaDeCobranca.AdicionarRemessa(ocorrencia, _contratoSelecionado,
                    vencimentoNovo, descontovalorOuPorcentagem, tipoProtestoNegativacaoEnum, diasDeProtestoNegativacao, 
                    descontoAbatimentoEnum == DescontoAbatimentoEnum.Porcentagem);
                // After creating the remittance, the open list is reloaded, the new remittance is
                // focused, and the slip picker opens for it with the chosen discount kind.
                PreencherRemessa(_contratoSelecionado.Codigo, RemessaCobrancaStatusEnum.EmAberto, ViewRemittanceOpen);
                FocarNaRemessa(remessa.Codigo, ViewRemittanceOpen);
                AdicioarBoletosNaRemessa(remessa.Codigo, descontoAbatimentoEnum);
            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        /// <summary>
        /// Focuses a remittance by code. The grid's data source is the List set by
        /// PreencherRemessa, and its list index is turned into a row handle because sorting may
        /// change the visible order. A code that is not found leaves the focus unchanged.
        /// </summary>
        private void FocarNaRemessa(int remessaId, GridView pView)
        {
            var remessas = (List<RemessaCobranca>) pView.GridControl.DataSource;
            var selecionado = remessas.FirstOrDefault(p => p.Codigo == remessaId);
            if (selecionado != null)
                pView.FocusedRowHandle = pView.GetRowHandle(remessas.IndexOf(selecionado));
        }

        /// <summary>
        /// Returns the occurrence code and description pairs allowed by the license of the selected
        /// contract.
        /// </summary>
        private List<KeyValuePair<string, string>> ObterAcoesDaRemessa()
        {
            var licenca = _servicoDeContaCorrente.ObterPropriedadeDaLicenca(_contratoSelecionado);
            return licenca.AcoesDeRemessa;
        }

        /// <summary>
        /// Opens the slip picker for the focused open remittance, with the discount in value mode.
        /// </summary>
        private void cmdAddBoe_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.RemAdd, TipoDePermissaoEnum.Inclusao);
                if (!ViewRemittanceOpen.IsValidRowHandle(ViewRemittanceOpen.FocusedRowHandle)) throw new Exception("Não há remessa selecionada!");
                if (!(ViewRemittanceOpen.GetRow(ViewRemittanceOpen.FocusedRowHandle) is RemessaCobranca remessa)) return;
                AdicioarBoletosNaRemessa(remessa.Codigo);
            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        /// <summary>
        /// Lets the user pick slips for a remittance and adds those that pass the direct-debit
        /// validation. For example, if five slips are picked and two fail, three are added and a
        /// separate window lists the two.
        /// </summary>
        private void AdicioarBoletosNaRemessa(int remessaId, DescontoAbatimentoEnum descontoAbatimentoEnum = DescontoAbatimentoEnum.Valor)
        {
            var remessaCobranca = _servicoDeRemessaDeCobranca.ObterPor(remessaId, false);
            var formRemessaCobrancaBoleto = new FormRemessaCobrancaBoleto(remessaCobranca);
            if (formRemessaCobrancaBoleto.ShowDialog(this) != DialogResult.OK) return;
            var boletosInvalidosParaRemessa= 
                _servicoDeRemessaDeCobranca.ValidaBoletoParaRemessaDeDebitoCc(formRemessaCobrancaBoleto.RemessaCobrancaBoletos, remessaCobranca);
            // Slips are matched to the invalid ones by BoletoId.
            var boletosValidosParaRemessa = formRemessaCobrancaBoleto.RemessaCobrancaBoletos
               .Where(x => !boletosInvalidosParaRemessa.Select(b => b.BoletoId).ToList().Contains(x.BoletoId)).ToList();
            _servicoDeRemessaDeCobranca.AdicionarBoletosRemessa(remessaCobranca, boletosValidosParaRemessa, descontoAbatimentoEnum);
            PreencherBoletos(remessaCobranca.Codigo, ViewBoeOpen);
            ShowSucessfullMessage("Operação realizada com sucesso.");
            if (!boletosInvalidosParaRemessa.Any()) return;
            // The exception window is opened non-modally, after the grid reload and the success
            // message.
            var frmRemessaDebitoExcessao = new FormRemessaDebitoExcessao(boletosInvalidosParaRemessa);
            frmRemessaDebitoExcessao.Show();
            frmRemessaDebitoExcessao.BringToFront(); 
        }

        /// <summary>
        /// Removes every selected slip row from the focused open remittance and then reloads its
        /// slips. The open slip grid allows multiple selection, so several slips can go at once
        /// even though the prompt speaks of one.
        /// </summary>
        private void cmdRemoveBoe_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.RemDelete, TipoDePermissaoEnum.Inclusao);
                if (!ViewRemittanceOpen.IsValidRowHandle(ViewRemittanceOpen.FocusedRowHandle)) throw new Exception("Não há remessa selecionada!");
                if (!ViewBoeOpen.IsValidRowHandle(ViewBoeOpen.FocusedRowHandle)) throw new Exception("Não há boleto selecionado!");
                const string mensagem = "Deseja excluir o boleto selecionado da remessa?";

                if (MessageBox(mensagem, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                if (!(ViewRemittanceOpen.GetRow(ViewRemittanceOpen.FocusedRowHandle) is RemessaCobranca pRemessaCobranca)) return;
                var remessasBoletoSelecionados = ViewBoeOpen.GetSelectedRows().Select(row => ViewBoeOpen.GetRow(row) as RemessaCobrancaBoleto).ToList();
                var remessaBoletos = remessasBoletoSelecionados.Select(x => x.Id).ToList();
                _servicoDeRemessaDeCobranca.RemoverRemessaBoletos(remessaBoletos);
                PreencherBoletos(pRemessaCobranca.Codigo, ViewBoeOpen);
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        /// <summary>
        /// Deletes the focused open remittance after confirmation. Only the open list is reloaded.
        /// </summary>
        private void cmdRemove_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.RemDelete, TipoDePermissaoEnum.Inclusao);
                if (!ViewRemittanceOpen.IsValidRowHandle(ViewRemittanceOpen.FocusedRowHandle)) throw new Exception("Não há remessa selecionada!");
                const string mensagem = "Deseja excluir a remessa selecionada?";

                if (MessageBox(mensagem, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                if (!(ViewRemittanceOpen.GetRow(ViewRemittanceOpen.FocusedRowHandle) is RemessaCobranca pRemessaCobranca)) return;
                _servicoDeRemessaDeCobranca.Remover(pRemessaCobranca);
                PreencherRemessa(pRemessaCobranca.ContratoId, RemessaCobrancaStatusEnum.EmAberto, ViewRemittanceOpen);
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        /// <summary>
        /// Opens the selected contract in its own form in update mode, without blocking this form.
        /// Nothing happens before a contract has been chosen.
        /// </summary>
        private void ContratoLinkedButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (_contratoSelecionado == null) return;
                var form = new FormContratoBancario(_contratoSelecionado, BoFormMode.fm_UPDATE_MODE);
                form.Show();
            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }
    }
}
