/*
 * Manages E-Extrato sales remittance batches in a Windows Forms screen with two tabs, open batches
 * and processed batches. Each tab has a master grid of batches above a detail grid showing the
 * sale lines of the focused batch. The constructor checks permission, works out whether branches
 * are limited to the current user's, builds the branch and status lists, defines all grid columns,
 * and then runs a first search over the last ten days. Every search goes through AplicarFiltros,
 * which makes one service query, splits the result by status into both master grids and refills
 * each detail grid. The open tab offers Nova, Remover and Processar, and the processed tab offers
 * Salvar arquivo and Cancelar; each action calls the service and then searches again. Exceptions
 * are caught in each handler and shown as messages.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ConciliacaoDeCartao.Bandeiras;
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda;
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros;
using MeldeVel.Dominio.ConciliacaoDeCartao.Operadoras;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato
{
    public class FormRemessaDeVendaEExtrato : Obberel.UI.Form
    {
        private readonly IServicoRemessaEExtrato _servicoRemessaEExtrato;
        private readonly ITodosOsEnumeradores _todosOsEnumeradores;
        private readonly ITodasAsFiliais _todasAsFiliais;
        /// <summary>
        /// Set once in the constructor. When true, PrepararFiliais limits _filiais to the connected
        /// user's branches.
        /// </summary>
        private readonly bool _exibirSomenteTituloFilialUsuario;
        private readonly IUsuarioConectado _usuarioConectado;
        /// <summary>
        /// Filled by PrepararCombos. It serves as the source of the status combo and as the lookup
        /// of the Status column in both master grids, so it must be loaded before
        /// FormataGridRemessas runs.
        /// </summary>
        private List<BaseParaEnumerador<RemessaVendaCartaoStatusEnum>> _todosStatusRemessa;
        /// <summary>
        /// Branch list with the "Todas as filiais" sentinel at index 0. It is shared by cbFilial
        /// and the Filial lookup columns of all four grids.
        /// </summary>
        private List<Filial> _filiais;
        private readonly IPermissao _permissao;
        /// <summary>
        /// Stays an empty list when branch restriction is off. It is read only inside
        /// PrepararFiliais.
        /// </summary>
        private List<FilialUsuario> _filiaisUsuario;
        /// <summary>
        /// This value is the code of the sentinel branch row. AplicarFiltros passes it unchanged as
        /// FilialId when that row is selected.
        /// </summary>
        private readonly int _codigoParaTodasAsFiliais = -1;
        private Obberel.UI.Button cmdOK;
        private Obberel.UI.TabControl tabRemessa;
        private DevExpress.XtraTab.XtraTabPage paginaEmAberto;
        private System.Windows.Forms.SplitContainer splitOpen;
        private Obberel.UI.DataGrid gridRemessasAbertas;
        private GridView viewRemessasAbertas;
        private System.Windows.Forms.Panel panel1;
        private Obberel.UI.Button cmdProcess;
        private Obberel.UI.Button cmdAdd;
        private Obberel.UI.Button cmdRemove;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraTab.XtraTabPage paginaProcessada;
        private System.Windows.Forms.SplitContainer splitProcessed;
        private Obberel.UI.DataGrid grdRemessasProcessadas;
        private GridView viewRemessasProcessadas;
        private System.Windows.Forms.Panel panel2;
        private Obberel.UI.Button cmdSaveFile;
        private System.Windows.Forms.Label lblOrdemDePagamento;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel4;
        private StaticText staticText1;
        private EditDateTime dataProcessamentoDeEdit;
        private EditDateTime dataProcessamentoAte;
        private StaticText staticText2;
        private ComboBoxSimple statusDaOrdemCbo;
        private Obberel.UI.Button buttonLimparFiltro;
        private Obberel.UI.Button buttonListar;
        private StaticText staticText3;
        private Obberel.UI.DataGrid grdRemessaLinhasAbertas;
        private GridView viewRemessaLinhasAbertas;
        private System.Windows.Forms.Label label3;
        private Obberel.UI.DataGrid grdRemessaLinhasProcessadas;
        private GridView viewRemessaLinhasProcessadas;
        private System.Windows.Forms.Label label2;
        private StaticText staticText4;
        private ComboBoxSimple cbFilial;
        private Obberel.UI.Button cmdCancelar;
        /// <summary>
        /// No code here assigns this container, so Dispose only disposes it when something else
        /// sets it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormRemessaDeVendaEExtrato(
            IServicoRemessaEExtrato servicoRemessaEExtrato,
            ITodosOsEnumeradores todosOsEnumeradores,
            ITodasAsFiliais todasAsFiliais,
            IUsuarioConectado usuarioConectado)
        {
            _servicoRemessaEExtrato = servicoRemessaEExtrato;
            _todosOsEnumeradores = todosOsEnumeradores;
            _todasAsFiliais = todasAsFiliais;
            _usuarioConectado = usuarioConectado;
            // This must run before any other step, because PrepararFiliais and PrepararTela fill
            // and wire controls that InitializeComponent creates.
            InitializeComponent();
            // Permission and the other services below come from this.Resolve rather than from the
            // constructor parameters.
            _permissao = this.Resolve<IPermissao>();
            // This requires full permission on the screen at construction, before any data is
            // loaded. If the check throws, the form is never built.
            _permissao.TemPermisssao(Seguranca.ConciliacaoDeCartaoIntegracaoDeVendasEExtato, TipoDePermissaoEnum.Total);

            var detalhesDaEmpresa = this.Resolve<IDetalhesDaEmpresa>();
            var parametroDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter();

            var todosOsParametrosGerais = this.Resolve<ITodosOsParametrosGerais>();
            // Obter may return null. The pattern match on the next line treats that as the flag
            // being off.
            var parametroGeral = todosOsParametrosGerais.Obter();

            // Restricting branches needs three things together: the general parameter is on, the
            // company details service resolved, and multi-branch is enabled for the company. A
            // null parametroGeral counts as off.
            _exibirSomenteTituloFilialUsuario = parametroGeral is { ExibirSomenteTituloFilialUsuario: true };
            // parametroDaEmpresa is read without a null check, so a null result from Obter()
            // throws here when the first flag is true.
            _exibirSomenteTituloFilialUsuario = _exibirSomenteTituloFilialUsuario && detalhesDaEmpresa != null && parametroDaEmpresa.MultiplasFiliaisAtivada;

            // PrepararFiliais must run before PrepararTela, because the combo and the grid lookup
            // columns in PrepararTela read _filiais.
            PrepararFiliais();
            PrepararTela();
        }

        private void PrepararFiliais()
        {
            // In the unrestricted case this same list object becomes _filiais and gets the
            // sentinel row inserted.
            var todasAsFiliais = _todasAsFiliais.ObterTodas();
            
            _filiaisUsuario = new List<FilialUsuario>();
            if (_exibirSomenteTituloFilialUsuario)
            {
                // The user's branch links are looked up by the connected user's UserName. Their
                // FilialCodigo values select the matching Codigo entries from the full list.
                _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName);
                // The user's branch list is narrowed to branches that exist in ObterTodas. If the
                // user has no branches, only the "Todas as filiais" entry remains.
                _filiais = todasAsFiliais.Where(x => _filiaisUsuario.Select(f => f.FilialCodigo).Contains(x.Codigo)).ToList();
            }
            else
            {
                _filiais = todasAsFiliais;
            }

            // The sentinel row is inserted at index 0 after the list is filtered, so it is always
            // first. PrepararCombos and ButtonLimparFiltro_Click rely on SelectedIndex = 0 meaning
            // "all branches". This also mutates the list returned by ObterTodas when no filtering
            // applies.
            _filiais.Insert(0, new Filial { Codigo = _codigoParaTodasAsFiliais, NomeDaEmpresa = "Todas as filiais" });
        }

        /// <summary>
        /// Sets up the screen in a fixed order: combos, master grid columns and detail hooks,
        /// detail grid columns, the initial search, and then the keyboard and filter-button
        /// handlers.
        /// </summary>
        private void PrepararTela()
        {
            // PrepararCombos must come first, because FormataGridRemessas uses _todosStatusRemessa
            // as the lookup for the Status column.
            PrepararCombos();
            FormataGridRemessas(viewRemessasAbertas, viewRemessaLinhasAbertas);
            FormataGridRemessas(viewRemessasProcessadas, viewRemessaLinhasProcessadas);
            FormatarGridRemessaLinhas(viewRemessaLinhasAbertas);
            FormatarGridRemessaLinhas(viewRemessaLinhasProcessadas);
            // This runs last, so the first AplicarFiltros fills grids whose columns are already
            // defined.
            CarregarFiltrosIniciais();
            // KeyPreview is also set in InitializeComponent. It must be on for the Escape handler
            // to see keys typed into child controls.
            KeyPreview = true;
            KeyPress += FormRemessaCobrancaForm_KeyPress;
            // Listar and Limpar Filtro are wired here, after the initial search, while the other
            // buttons are wired in InitializeComponent.
            buttonLimparFiltro.Click += ButtonLimparFiltro_Click;
            buttonListar.Click += ButtonListar_Click;
            dataProcessamentoAte.KeyDown += LimparCampoData_KeyDown;
            dataProcessamentoDeEdit.KeyDown += LimparCampoData_KeyDown;
        }

        /// <summary>
        /// Both combos are keyed by int codes, which AplicarFiltros reads back through ObterCodigo.
        /// Index 0 is selected so each starts on its first entry.
        /// </summary>
        private void PrepararCombos()
        {
            _todosStatusRemessa = _todosOsEnumeradores.ObterTodos<RemessaVendaCartaoStatusEnum>();
            statusDaOrdemCbo.PreencherComboCom(_todosStatusRemessa, s => (int)s.ID, s => s.Description);
            // Whether the first status entry has code 0 depends on the enumerator. AplicarFiltros
            // treats code 0 as "no status" and then leaves the current tab in place.
            statusDaOrdemCbo.SelectedIndex = 0;

            // The code is left-aligned in a 15-character field. For example, branch 3 named Loja
            // shows as "3" followed by 14 spaces, then " - Loja", so names line up in the list.
            cbFilial.PreencherComboCom(_filiais, f => f.Codigo, f => $"{f.Codigo,-15} - {f.NomeDaEmpresa}");
            cbFilial.SelectedIndex = 0;
        }

        /// <summary>
        /// Shared by both date editors, so the sender is cast to find which one to clear.
        /// </summary>
        private void LimparCampoData_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete or Backspace empties the date, which removes that bound from the next search.
            if (e.KeyCode is Keys.Delete or Keys.Back)
            {
                ((EditDateTime)sender).EditValue = null;
            }
        }

        /// <summary>
        /// Status and branch keep the index-0 selections made by PrepararCombos. Only the dates get
        /// defaults before the first query.
        /// </summary>
        private void CarregarFiltrosIniciais()
        {
            // The default window is the last 10 days up to today, for example today minus 10
            // through today.
            dataProcessamentoDeEdit.DateTime = DateTime.Today.AddDays(-10);
            dataProcessamentoAte.DateTime = DateTime.Today;
            AplicarFiltros();
        }

        /// <summary>
        /// Resets every filter to its startup-less state: first status, all branches, no dates.
        /// </summary>
        private void ButtonLimparFiltro_Click(object sender, EventArgs e)
        {
            try
            {
                statusDaOrdemCbo.SelectedIndex = 0;
                cbFilial.SelectedIndex = 0;
                dataProcessamentoAte.EditValue = null;
                dataProcessamentoDeEdit.EditValue = null;

                // Clearing the filter empties both grids instead of querying again. The user must
                // press Listar to search.
                var ordensDePagamentoVazia = new List<RemessaEExtrato>();
                // Passing an empty list also clears the detail grids. PreencherGridDeRemessaLinhas
                // resets them and then finds no valid focused row.
                AtualizaGridComRemessas(viewRemessasAbertas, ordensDePagamentoVazia, RemessaVendaCartaoStatusEnum.EmAberto);
                AtualizaGridComRemessas(viewRemessasProcessadas, ordensDePagamentoVazia, RemessaVendaCartaoStatusEnum.Processado);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void FormRemessaCobrancaForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // 27 is the Escape character, and KeyPreview lets the form see it before the
                // focused control does.
                if (e.KeyChar != 27) return;

                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Opens the new-batch flow on the open tab.
        /// </summary>
        private void cmdAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the permission check skips AdicionarNovaRemessa and is shown
                // by the catch below.
                _permissao.TemPermisssao(Seguranca.ConciliacaoDeCartaoIntegracaoDeVendasEExtatoAdd, TipoDePermissaoEnum.Visualizar);

                AdicionarNovaRemessa();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Removes every batch selected in the open grid after the user confirms.
        /// </summary>
        private void cmdRemove_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ConciliacaoDeCartaoIntegracaoDeVendasEExtatoRem, TipoDePermissaoEnum.Visualizar);

                Cursor.Current = Cursors.WaitCursor;
                var remessasSelecionadas = ObterRemessasSelecionadas(RemessaVendaCartaoStatusEnum.EmAberto);
                // The check returns before confirmation, so no service call happens with an empty
                // selection.
                if (remessasSelecionadas.Any() == false) throw new Exception("Não há remessa selecionada!");

                var confirmacao = MessageBox("Deseja excluir a(s) remessa(s) selecionada(s)?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (confirmacao != DialogResult.Yes) return;

                Cursor.Current = Cursors.WaitCursor;
                // The whole selected list goes to the service in one call. Processar and Cancelar
                // use only the first selected batch.
                _servicoRemessaEExtrato.Remover(remessasSelecionadas);
                ShowSucessfullMessage("Operação realizada com sucesso.");

                // Searching again drops the removed batches from the grid and refreshes the detail
                // grid for whatever row is now focused.
                AplicarFiltros();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns the selected batch objects in the order given by GetSelectedRows. The list is
        /// empty when nothing is selected, which every caller checks before acting.
        /// </summary>
        private List<RemessaEExtrato> ObterRemessasSelecionadas(RemessaVendaCartaoStatusEnum statusRemessa)
        {
            // Any status other than EmAberto reads from the processed grid.
            var gridParaASelecao = statusRemessa == RemessaVendaCartaoStatusEnum.EmAberto ? viewRemessasAbertas: viewRemessasProcessadas;
            
            // This takes the selected rows, not just the focused one. Group rows or invalid
            // handles are skipped by the type test below.
            var ordensSelecionadas = gridParaASelecao.GetSelectedRows().ToList();

            var listaDeOrdensSelecionadas = new List<RemessaEExtrato>();
            ordensSelecionadas.ForEach(linha =>
            {
                if (gridParaASelecao.GetRow(linha) is RemessaEExtrato ordemSelecionada)
                {
                    listaDeOrdensSelecionadas.Add(ordemSelecionada);
                }
            });

            return listaDeOrdensSelecionadas;
        }

        /// <summary>
        /// The Fechar button closes the form the same way Escape does.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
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

        /// <summary>
        /// Asks for the new batch's parameters in a dialog and has the service create the batch. It
        /// then searches again so the new batch can appear in the open grid.
        /// </summary>
        private void AdicionarNovaRemessa()
        {
            var frmPesquisaTitulo = this.Resolve<FormParametroNovaRemessaVendaEExtato>();
            frmPesquisaTitulo.ShowDialog(this);

            // Cancelling the parameter dialog ends without refreshing the grids.
            if (frmPesquisaTitulo.DialogResult != DialogResult.OK) return;

            // The filter built by the dialog is passed unchanged to NovaRemessa.
            var filtroMovimento = frmPesquisaTitulo.FiltroMovimentoDeVendaEExtrato;
            Exception excessao = null;
            // The service runs inside a wait helper, and its exception is captured and reported
            // after the helper returns. The grids are refreshed even when creation failed.
            WaitingStatusHelper.WaintigFor(() =>
            {
                try
                {
                    _servicoRemessaEExtrato.NovaRemessa(filtroMovimento);
                }
                catch (Exception ex)
                {
                    excessao = ex;
                }
            }, "[Integration Bank] Gerando nova remessa de Integração de Vendas E-Extrato ...");

            // The error is shown here and not rethrown, so cmdAdd_Click's catch does not see
            // creation failures and the refresh below still runs.
            if (excessao != null) ShowMessageError(excessao);

            AplicarFiltros();
        }

        /// <summary>
        /// Called once for each tab, giving the open and processed master grids the same columns.
        /// It also links each master grid to its own detail grid.
        /// </summary>
        private void FormataGridRemessas(GridView viewRemessa, GridView viewRemessaLinhas)
        {
            // Status and Filial are int codes shown through lookups. For example, FilialId 3
            // displays as "3 - " followed by the branch name from _filiais.
            viewRemessa.DefinirColunasCom<RemessaEExtrato>()
                .IncluirCampo(c => c.Id, "N°").ComoNumerico()
                .IncluirCampo(c => c.Status, "Status").ComoCombo(_todosStatusRemessa, c => (int)c.ID, c => c.Description)
                .IncluirCampo(c => c.FilialId, "Filial").ComoCombo(_filiais, c => c.Codigo, c => $"{c.Codigo} - {c.NomeDaEmpresa}")
                .IncluirCampo(c => c.ProcessamentoInicio, "Processamento Inicial")
                .IncluirCampo(c => c.ProcessamentoFinal, "Processamento Final")
                .IncluirCampo(c => c.DataDeCriacao, "Data de Criação").ComoData()
                .IncluirCampo(c => c.UsuarioResponsavel, "Usuário")
                .IncluirCampo(c => c.NomeDoArquivo, "Nome do Arquivo");

            // Each master grid refills its own detail grid whenever the focused batch changes.
            // Errors are shown instead of propagating out of the grid event.
            viewRemessa.FocusedRowChanged += (s, e) =>
            {
                try
                {
                    PreencherGridDeRemessaLinhas(viewRemessa, viewRemessaLinhas);
                }
                catch (Exception exception)
                {
                    ShowMessageError(exception);

                }
            };

            // Adds the export menu to the master grid. The detail grids get their own in
            // FormatarGridRemessaLinhas.
            viewRemessa.CreateMenuExport();
        }

        /// <summary>
        /// Loads the lines of the focused batch into the detail grid. It is called both from
        /// FocusedRowChanged and after every master refill.
        /// </summary>
        private void PreencherGridDeRemessaLinhas(GridView viewRemessas, GridView viewLinhas)
        {
            // The detail grid is cleared first, so an invalid or non-batch focused row leaves it
            // empty instead of showing the previous batch's lines.
            viewLinhas.GridControl.DataSource = new List<RemessaEExtrato>();
            if (viewRemessas.IsValidRowHandle(viewRemessas.FocusedRowHandle) == false) return;
            
            if (viewRemessas.GetRow(viewRemessas.FocusedRowHandle) is not RemessaEExtrato remessaEExtrato) return;

            // One service call is made for each focus change, keyed by the batch Id.
            var linhasDaremessa = _servicoRemessaEExtrato.ObterLinhasPor(remessaEExtrato.Id);
            viewLinhas.GridControl.DataSource = linhasDaremessa;
            // Column widths are refitted after each rebind, because the lines differ from batch to
            // batch.
            viewLinhas.BestFitColumns();
        }

        /// <summary>
        /// Called once for each detail grid, so the operator and brand lookups are loaded twice,
        /// once for each grid.
        /// </summary>
        private void FormatarGridRemessaLinhas(GridView viewRemessaLinhas)
        {
            // Both lookups use the same fixed consolidator code, so the Rede and Bandeira columns
            // only resolve codes under it.
            var operadoras = this.Resolve<ITodasAsOperadoras>().ObterTodasPor("015");
            var bandeiras = this.Resolve<ITodasAsBandeiras>().ObterPorConsoliador("015");

            viewRemessaLinhas.DefinirColunasCom<RemessaEExtratoLinha>()
                .IncluirCampo(c => c.Filial, "Filial").ComoCombo(_filiais, c => c.Codigo, c => $"{c.Codigo} - {c.NomeDaEmpresa}")
                .IncluirCampo(c => c.RemessaId, "Nr.Remessa")
                .IncluirCampo(c => c.Data, "Data").ComoData()
                .IncluirCampo(c => c.Nsu, "NSU").PermitirEdicao()
                .IncluirCampo(c => c.Autorizacao, "Autorização").PermitirEdicao()
                .IncluirCampo(c => c.NsuTef, "NSU Tef").PermitirEdicao()
                .IncluirCampo(c => c.Tid, "Tid")
                .IncluirCampo(c => c.Valor, "Valor").ComoDecimal(2)
                .IncluirCampo(c => c.Plano, "Plano")
                .IncluirCampo(c => c.Parcela, "Parcela")
                .IncluirCampo(c => c.Rede, "Rede").ComoCombo(operadoras, c => c.Codigo, c => $"{c.Codigo} - {c.Nome}")
                .IncluirCampo(c => c.Bandeira, "Bandeira").ComoCombo(bandeiras, c => c.Codigo, c => $"{c.Codigo} - {c.Descricao}")
                .IncluirCampo(c => c.Loja, "Loja")
                .IncluirCampo(c => c.Estabelecimento, "Estabelecimento").PermitirEdicao()
                .IncluirCampo(c => c.Cliente, "Cliente")
                .IncluirCampo(c => c.Caixa, "Caixa")
                .IncluirCampo(c => c.ProdutoDescricao, "Produto");

            viewRemessaLinhas.ImprimirNumeroDeLinhas();
            viewRemessaLinhas.CreateMenuExport();
        }

        /// <summary>
        /// Processes the first selected open batch into a file at a path the user chooses, then
        /// offers to open the generated file.
        /// </summary>
        private void cmdProcess_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ConciliacaoDeCartaoIntegracaoDeVendasEExtatoProc, TipoDePermissaoEnum.Visualizar);

                var remessaSelecionada = ObterRemessasSelecionadas(RemessaVendaCartaoStatusEnum.EmAberto);
                if (!remessaSelecionada.Any()) throw new Exception("Não há Remessas selecionada");
                if (!this.ConfirmQuertion("Deseja processar a Remessa  selecionada?")) return;

                // Several rows may be selected, but only the first is processed.
                var retorno = remessaSelecionada.FirstOrDefault();
                // The save dialog is set up before any service call, so cancelling it leaves the
                // batch untouched.
                var arquivo = ObterDialogoSalvar();
                // The suggested name is built from the batch Id and its processing range. For
                // example, Id 42 from 01/03/2024 to 05/03/2024 gives
                // remessaVendaEExtrato_42_01032024a05032024.
                var nomeDoArquivo = $"remessaVendaEExtrato_{retorno?.Id}_{retorno?.ProcessamentoInicio:ddMMyyyy}a{retorno?.ProcessamentoFinal:ddMMyyyy}";
                
                arquivo.FileName = nomeDoArquivo;
                var resultado = arquivo.ShowDialog();
                
                string arquivoGerado;
                if (resultado == DialogResult.OK)
                {
                    arquivoGerado = arquivo.FileName;
                }
                else
                {
                    // Cancelling the save dialog is reported as an error, and nothing is
                    // processed.
                    throw new Exception("O Nome do arquivo não foi informado");
                }

                Exception excessao = null;
                // Like AdicionarNovaRemessa, the service call runs inside the wait helper with its
                // exception captured, so the message is shown after the helper returns.
                WaitingStatusHelper.WaintigFor(() =>
                {
                    try
                    {
                        // The service may return a different path than the one chosen. That
                        // returned path is what is offered for opening.
                        arquivoGerado = _servicoRemessaEExtrato.Procesar(retorno, arquivoGerado);
                    }
                    catch (Exception ex)
                    {
                        excessao = ex;
                    }
                }, "[Intercob] Processando a remessa selecionada ...");

                // A processing failure is shown, but the code continues to refresh and to offer
                // opening the chosen path.
                if (excessao != null) ShowMessageError(excessao);

                AplicarFiltros();
                // The path is wrapped in a one-element array because
                // PerguntarSeDesejaAbrirOArquivo reads only element 0.
                PerguntarSeDesejaAbrirOArquivo(new[] { arquivoGerado });
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// A new dialog is created on each call. The text-file filter comes first, so it is the
        /// filter selected when the dialog opens.
        /// </summary>
        private static SaveFileDialog ObterDialogoSalvar()
        {
            var arquivo = new SaveFileDialog
            {
                Filter = "Arquivos de texto (*.txt)|*.txt|Todos os arquivos (*.*)|*.*"
            };
            return arquivo;
        }

        /// <summary>
        /// Only the first path in the array is used, both in the question and in the open step.
        /// Nothing is opened if the user declines.
        /// </summary>
        private void PerguntarSeDesejaAbrirOArquivo(string[] arquivoGerado)
        {
            var perguntaSeDesejaAbrirOArquivo = $"O Arquivo de Remessa [{arquivoGerado[0]}] foi salvo, deseja que o mesmo seja aberto?";
            if (!this.ConfirmQuertion(perguntaSeDesejaAbrirOArquivo)) return;

            // UseShellExecute is required on .NET 6 so that the file opens with its associated
            // program instead of being started as an executable.
            Process.Start(new ProcessStartInfo(arquivoGerado[0])
            {
                UseShellExecute = true
            });
        }

        private void cmdSaveFile_Click(object sender, EventArgs e)
        {
            try
            {
                // This handler checks no permission, unlike the other actions.
                var remessaSelecionada = ObterRemessasSelecionadas(RemessaVendaCartaoStatusEnum.Processado);
                if (!remessaSelecionada.Any()) throw new Exception("Não há Remessa selecionada");

                // The wait cursor is set before the save dialog is shown and is reset after the
                // refresh or in the catch.
                Cursor.Current = Cursors.WaitCursor;

                string nomeDoArquivo;
                var arquivo =  ObterDialogoSalvar();
                
                // Saving again proposes the stored file name of the first selected batch, and only
                // that batch is saved.
                arquivo.FileName = remessaSelecionada.FirstOrDefault()?.NomeDoArquivo;
                var resultado = arquivo.ShowDialog();
                if (resultado == DialogResult.OK)
                {
                    nomeDoArquivo = arquivo.FileName;
                }
                else
                {
                    throw new Exception("O Nome do arquivo não foi informado");
                }
                
                // The path returned by the service, not the chosen name, is the one offered for
                // opening.
                var arquivoGerado = _servicoRemessaEExtrato.SalvarArquivo(remessaSelecionada.FirstOrDefault(), nomeDoArquivo);
                ShowSucessfullMessage("Operação realizada com sucesso.");

                // Searching again shows any change the save made to the processed batches.
                AplicarFiltros();
                Cursor.Current = Cursors.Default;
                
                PerguntarSeDesejaAbrirOArquivo(new[] { arquivoGerado });
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// AplicarFiltros does not catch anything itself, so this wrapper turns query failures into
        /// a message.
        /// </summary>
        private void ButtonListar_Click(object sender, EventArgs e)
        {
            try
            {
                AplicarFiltros();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void AplicarFiltros()
        {
            // A fresh filter is built on each call, so no value carries over from the previous
            // search.
            var filtroRemessa = new FiltroRemessaEExtrato();
            // The combo is read with a default of 0 when nothing is selected. The result is passed
            // straight to the filter, and the same value later drives the tab choice.
            var statusDaOrdemDePagamento = statusDaOrdemCbo.ObterCodigo(0);
            // When "Todas as filiais" is selected this yields -1 (_codigoParaTodasAsFiliais). The
            // service receives that sentinel as FilialId, not a null.
            var filialSelecionada = cbFilial.ObterCodigo(0);
            
            // The raw combo code is sent as Status, including 0. For example, code 2 is sent as
            // Status 2 and then selects tab index 1, Processadas.
            filtroRemessa.Status = statusDaOrdemDePagamento;
            filtroRemessa.FilialId = filialSelecionada;

            // The bound is set only when the editor shows text. Clearing the field
            // (Delete/Backspace, or Limpar Filtro) removes that bound from the filter rather than
            // sending a default date.
            if (!string.IsNullOrEmpty(dataProcessamentoDeEdit.Text))
            {
                filtroRemessa.ProcessamentoInicio = dataProcessamentoDeEdit.DateTime;
            }

            if (!string.IsNullOrEmpty(dataProcessamentoAte.Text))
            {
                filtroRemessa.ProcessamentoFinal = dataProcessamentoAte.DateTime;
            }

            // One query serves both tabs. The result is split by status in
            // AtualizaGridComRemessas, so a status that is neither EmAberto nor Processado is
            // fetched but shown in neither grid.
            var ordensDePagamento = _servicoRemessaEExtrato.ObterPor(filtroRemessa);
            // Each of these two calls also refills its tab's detail grid from that grid's focused
            // row.
            AtualizaGridComRemessas(viewRemessasAbertas, ordensDePagamento, RemessaVendaCartaoStatusEnum.EmAberto);
            AtualizaGridComRemessas(viewRemessasProcessadas, ordensDePagamento, RemessaVendaCartaoStatusEnum.Processado);
            // Status code 0 is read as "no status chosen" and keeps the current tab. Any other
            // code selects tab code minus 1, so the status enum order must match the tab order: Em
            // Aberto first, Processadas second. Adding a status or reordering the tabs breaks this
            // mapping.
            tabRemessa.SelectedTabPageIndex = statusDaOrdemDePagamento == 0 ? tabRemessa.SelectedTabPageIndex : statusDaOrdemDePagamento - 1;
        }

        /// <summary>
        /// Filters on StatusEnum, while the Status column shows the int code. Any status other than
        /// EmAberto picks the processed detail grid.
        /// </summary>
        private void AtualizaGridComRemessas(GridView gridView, List<RemessaEExtrato> ordensDePagamento, RemessaVendaCartaoStatusEnum statusRemessa)
        {
            // Rows are filtered to the grid's status and shown newest Id first.
            gridView.GridControl.DataSource = ordensDePagamento
                .Where(x=>x.StatusEnum == statusRemessa)
                .OrderByDescending(x => x.Id).ToList();
            gridView.BestFitColumns();

            var viewRemessaLinhas = statusRemessa == RemessaVendaCartaoStatusEnum.EmAberto ? viewRemessaLinhasAbertas : viewRemessaLinhasProcessadas;
            
            // The detail grid is refilled here because replacing the DataSource may not raise
            // FocusedRowChanged.
            PreencherGridDeRemessaLinhas(gridView, viewRemessaLinhas);

        }

        /// <summary>
        /// Cancels the processing of the first selected processed batch after the user confirms.
        /// </summary>
        private void cmdCancelar_Click(object sender, EventArgs e)
        {

            try
            {
                _permissao.TemPermisssao(Seguranca.ConciliacaoDeCartaoIntegracaoDeVendasEExtatoCanc, TipoDePermissaoEnum.Visualizar);

                var remessasSelecionadas = ObterRemessasSelecionadas(RemessaVendaCartaoStatusEnum.Processado);
                if (!remessasSelecionadas.Any()) throw new Exception("Não há Remessa selecionada");
                if (!this.ConfirmQuertion("Deseja canelar o processamento da Remessa  selecionada?")) return;

                Cursor.Current = Cursors.WaitCursor;
                // Only the first selected processed batch is cancelled.
                _servicoRemessaEExtrato.Cancelar(remessasSelecionadas.FirstOrDefault());
                ShowSucessfullMessage("Operação realizada com sucesso.");
                // Searching again makes both grids show the batch under its status after
                // cancellation.
                AplicarFiltros();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
            finally
            {
                // The cursor is reset in finally, so it is reset on every path, including the
                // early return when the user declines.
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Disposes the designer container if one was set, and then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Each tab holds a horizontal split with the master grid on top and,
        /// below it, a button panel over the detail grid. Only the Fechar, Nova, Remover,
        /// Processar, Salvar arquivo and Cancelar clicks are wired here. Both date editors use a
        /// regular-expression mask that takes a day, a month and a two- or four-digit year
        /// separated by slashes.
        /// </summary>
        private void InitializeComponent()
        {
            cmdOK = new Obberel.UI.Button();
            tabRemessa = new Obberel.UI.TabControl();
            paginaEmAberto = new DevExpress.XtraTab.XtraTabPage();
            splitOpen = new System.Windows.Forms.SplitContainer();
            gridRemessasAbertas = new Obberel.UI.DataGrid();
            viewRemessasAbertas = new GridView();
            panel1 = new System.Windows.Forms.Panel();
            lblOrdemDePagamento = new System.Windows.Forms.Label();
            grdRemessaLinhasAbertas = new Obberel.UI.DataGrid();
            viewRemessaLinhasAbertas = new GridView();
            panel3 = new System.Windows.Forms.Panel();
            label3 = new System.Windows.Forms.Label();
            cmdAdd = new Obberel.UI.Button();
            cmdProcess = new Obberel.UI.Button();
            cmdRemove = new Obberel.UI.Button();
            paginaProcessada = new DevExpress.XtraTab.XtraTabPage();
            splitProcessed = new System.Windows.Forms.SplitContainer();
            grdRemessasProcessadas = new Obberel.UI.DataGrid();
            viewRemessasProcessadas = new GridView();
            panel2 = new System.Windows.Forms.Panel();
            label1 = new System.Windows.Forms.Label();
            grdRemessaLinhasProcessadas = new Obberel.UI.DataGrid();
            viewRemessaLinhasProcessadas = new GridView();
            panel4 = new System.Windows.Forms.Panel();
            label2 = new System.Windows.Forms.Label();
            cmdSaveFile = new Obberel.UI.Button();
            staticText1 = new StaticText();
            dataProcessamentoDeEdit = new EditDateTime();
            dataProcessamentoAte = new EditDateTime();
            staticText2 = new StaticText();
            statusDaOrdemCbo = new ComboBoxSimple();
            buttonLimparFiltro = new Obberel.UI.Button();
            buttonListar = new Obberel.UI.Button();
            staticText3 = new StaticText();
            staticText4 = new StaticText();
            cbFilial = new ComboBoxSimple();
            cmdCancelar = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)tabRemessa).BeginInit();
            tabRemessa.SuspendLayout();
            paginaEmAberto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitOpen).BeginInit();
            splitOpen.Panel1.SuspendLayout();
            splitOpen.Panel2.SuspendLayout();
            splitOpen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridRemessasAbertas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewRemessasAbertas).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdRemessaLinhasAbertas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewRemessaLinhasAbertas).BeginInit();
            panel3.SuspendLayout();
            paginaProcessada.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitProcessed).BeginInit();
            splitProcessed.Panel1.SuspendLayout();
            splitProcessed.Panel2.SuspendLayout();
            splitProcessed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdRemessasProcessadas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewRemessasProcessadas).BeginInit();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdRemessaLinhasProcessadas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewRemessaLinhasProcessadas).BeginInit();
            panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataProcessamentoDeEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataProcessamentoDeEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataProcessamentoAte.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataProcessamentoAte.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)statusDaOrdemCbo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbFilial.Properties).BeginInit();
            SuspendLayout();
            // 
            // cmdOK
            // 
            cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdOK.Location = new System.Drawing.Point(12, 569);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new System.Drawing.Size(75, 23);
            cmdOK.TabIndex = 15;
            cmdOK.Text = "Fechar";
            cmdOK.Click += cmdOK_Click;
            // 
            // tabRemessa
            // 
            tabRemessa.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabRemessa.AppearancePage.Header.Options.UseTextOptions = true;
            tabRemessa.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tabRemessa.Location = new System.Drawing.Point(12, 87);
            tabRemessa.Name = "tabRemessa";
            tabRemessa.SelectedTabPage = paginaEmAberto;
            tabRemessa.Size = new System.Drawing.Size(809, 476);
            tabRemessa.TabIndex = 6;
            tabRemessa.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { paginaEmAberto, paginaProcessada });
            tabRemessa.TabPageWidth = 100;
            // 
            // paginaEmAberto
            // 
            paginaEmAberto.Controls.Add(splitOpen);
            paginaEmAberto.Name = "paginaEmAberto";
            paginaEmAberto.Padding = new System.Windows.Forms.Padding(3);
            paginaEmAberto.Size = new System.Drawing.Size(802, 449);
            paginaEmAberto.Text = "Em Aberto";
            // 
            // splitOpen
            // 
            splitOpen.Dock = DockStyle.Fill;
            splitOpen.Location = new System.Drawing.Point(3, 3);
            splitOpen.Name = "splitOpen";
            splitOpen.Orientation = System.Windows.Forms.Orientation.Horizontal;
            splitOpen.Panel1.Controls.Add(gridRemessasAbertas);
            splitOpen.Panel1.Controls.Add(panel1);
            splitOpen.Panel2.Controls.Add(grdRemessaLinhasAbertas);
            splitOpen.Panel2.Controls.Add(panel3);
            splitOpen.Size = new System.Drawing.Size(796, 443);
            splitOpen.SplitterDistance = 160;
            splitOpen.TabIndex = 35;
            // 
            // gridRemessasAbertas
            // 
            gridRemessasAbertas.Dock = DockStyle.Fill;
            gridRemessasAbertas.DontSavePosition = false;
            gridRemessasAbertas.Font = new System.Drawing.Font("Tahoma", 7.25F);
            gridRemessasAbertas.Location = new System.Drawing.Point(0, 24);
            gridRemessasAbertas.MainView = viewRemessasAbertas;
            gridRemessasAbertas.Name = "gridRemessasAbertas";
            gridRemessasAbertas.Size = new System.Drawing.Size(796, 136);
            gridRemessasAbertas.TabIndex = 0;
            gridRemessasAbertas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewRemessasAbertas });
            // 
            // viewRemessasAbertas
            // 
            viewRemessasAbertas.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewRemessasAbertas.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            viewRemessasAbertas.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewRemessasAbertas.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            viewRemessasAbertas.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewRemessasAbertas.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            viewRemessasAbertas.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewRemessasAbertas.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            viewRemessasAbertas.GridControl = gridRemessasAbertas;
            viewRemessasAbertas.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            viewRemessasAbertas.Name = "viewRemessasAbertas";
            viewRemessasAbertas.OptionsDetail.AllowZoomDetail = false;
            viewRemessasAbertas.OptionsDetail.EnableMasterViewMode = false;
            viewRemessasAbertas.OptionsDetail.ShowDetailTabs = false;
            viewRemessasAbertas.OptionsDetail.SmartDetailExpand = false;
            viewRemessasAbertas.OptionsSelection.EnableAppearanceFocusedCell = false;
            viewRemessasAbertas.OptionsView.ColumnAutoWidth = false;
            viewRemessasAbertas.OptionsView.ShowGroupPanel = false;
            // 
            // panel1
            // 
            panel1.Controls.Add(lblOrdemDePagamento);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(796, 24);
            panel1.TabIndex = 0;
            // 
            // lblOrdemDePagamento
            // 
            lblOrdemDePagamento.AutoSize = true;
            lblOrdemDePagamento.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblOrdemDePagamento.Location = new System.Drawing.Point(3, 4);
            lblOrdemDePagamento.Name = "lblOrdemDePagamento";
            lblOrdemDePagamento.Size = new System.Drawing.Size(65, 13);
            lblOrdemDePagamento.TabIndex = 0;
            lblOrdemDePagamento.Text = "Remessas";
            // 
            // grdRemessaLinhasAbertas
            // 
            grdRemessaLinhasAbertas.Dock = DockStyle.Fill;
            grdRemessaLinhasAbertas.DontSavePosition = false;
            grdRemessaLinhasAbertas.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdRemessaLinhasAbertas.Location = new System.Drawing.Point(0, 37);
            grdRemessaLinhasAbertas.MainView = viewRemessaLinhasAbertas;
            grdRemessaLinhasAbertas.Name = "grdRemessaLinhasAbertas";
            grdRemessaLinhasAbertas.Size = new System.Drawing.Size(796, 242);
            grdRemessaLinhasAbertas.TabIndex = 43;
            grdRemessaLinhasAbertas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewRemessaLinhasAbertas });
            // 
            // viewRemessaLinhasAbertas
            // 
            viewRemessaLinhasAbertas.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewRemessaLinhasAbertas.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            viewRemessaLinhasAbertas.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewRemessaLinhasAbertas.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            viewRemessaLinhasAbertas.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewRemessaLinhasAbertas.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            viewRemessaLinhasAbertas.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewRemessaLinhasAbertas.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            viewRemessaLinhasAbertas.GridControl = grdRemessaLinhasAbertas;
            viewRemessaLinhasAbertas.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            viewRemessaLinhasAbertas.Name = "viewRemessaLinhasAbertas";
            viewRemessaLinhasAbertas.OptionsSelection.EnableAppearanceFocusedCell = false;
            viewRemessaLinhasAbertas.OptionsView.ColumnAutoWidth = false;
            viewRemessaLinhasAbertas.OptionsView.ShowFooter = true;
            viewRemessaLinhasAbertas.OptionsView.ShowGroupPanel = false;
            // 
            // panel3
            // 
            panel3.Controls.Add(label3);
            panel3.Controls.Add(cmdAdd);
            panel3.Controls.Add(cmdProcess);
            panel3.Controls.Add(cmdRemove);
            panel3.Dock = DockStyle.Top;
            panel3.Location = new System.Drawing.Point(0, 0);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(796, 37);
            panel3.TabIndex = 36;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label3.Location = new System.Drawing.Point(8, 14);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(138, 13);
            label3.TabIndex = 40;
            label3.Text = "Movimentos de Vendas";
            // 
            // cmdAdd
            // 
            cmdAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdAdd.Location = new System.Drawing.Point(555, 8);
            cmdAdd.Name = "cmdAdd";
            cmdAdd.Size = new System.Drawing.Size(75, 23);
            cmdAdd.TabIndex = 34;
            cmdAdd.Text = "Nova";
            cmdAdd.Click += cmdAdd_Click;
            // 
            // cmdProcess
            // 
            cmdProcess.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdProcess.Location = new System.Drawing.Point(714, 8);
            cmdProcess.Name = "cmdProcess";
            cmdProcess.Size = new System.Drawing.Size(74, 23);
            cmdProcess.TabIndex = 35;
            cmdProcess.Text = "Processar";
            cmdProcess.Click += cmdProcess_Click;
            // 
            // cmdRemove
            // 
            cmdRemove.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdRemove.Location = new System.Drawing.Point(634, 8);
            cmdRemove.Name = "cmdRemove";
            cmdRemove.Size = new System.Drawing.Size(75, 23);
            cmdRemove.TabIndex = 32;
            cmdRemove.Text = "Remover";
            cmdRemove.Click += cmdRemove_Click;
            // 
            // paginaProcessada
            // 
            paginaProcessada.Controls.Add(splitProcessed);
            paginaProcessada.Name = "paginaProcessada";
            paginaProcessada.Padding = new System.Windows.Forms.Padding(3);
            paginaProcessada.Size = new System.Drawing.Size(802, 449);
            paginaProcessada.Text = "Processadas";
            // 
            // splitProcessed
            // 
            splitProcessed.Dock = DockStyle.Fill;
            splitProcessed.Location = new System.Drawing.Point(3, 3);
            splitProcessed.Name = "splitProcessed";
            splitProcessed.Orientation = System.Windows.Forms.Orientation.Horizontal;
            splitProcessed.Panel1.Controls.Add(grdRemessasProcessadas);
            splitProcessed.Panel1.Controls.Add(panel2);
            splitProcessed.Panel2.Controls.Add(grdRemessaLinhasProcessadas);
            splitProcessed.Panel2.Controls.Add(panel4);
            splitProcessed.Size = new System.Drawing.Size(796, 443);
            splitProcessed.SplitterDistance = 160;
            splitProcessed.TabIndex = 32;
            // 
            // grdRemessasProcessadas
            // 
            grdRemessasProcessadas.Dock = DockStyle.Fill;
            grdRemessasProcessadas.DontSavePosition = false;
            grdRemessasProcessadas.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdRemessasProcessadas.Location = new System.Drawing.Point(0, 24);
            grdRemessasProcessadas.MainView = viewRemessasProcessadas;
            grdRemessasProcessadas.Name = "grdRemessasProcessadas";
            grdRemessasProcessadas.Size = new System.Drawing.Size(796, 136);
            grdRemessasProcessadas.TabIndex = 30;
            grdRemessasProcessadas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewRemessasProcessadas });
            // 
            // viewRemessasProcessadas
            // 
            viewRemessasProcessadas.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewRemessasProcessadas.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            viewRemessasProcessadas.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewRemessasProcessadas.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            viewRemessasProcessadas.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewRemessasProcessadas.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            viewRemessasProcessadas.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewRemessasProcessadas.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            viewRemessasProcessadas.GridControl = grdRemessasProcessadas;
            viewRemessasProcessadas.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            viewRemessasProcessadas.Name = "viewRemessasProcessadas";
            viewRemessasProcessadas.OptionsDetail.AllowZoomDetail = false;
            viewRemessasProcessadas.OptionsDetail.EnableMasterViewMode = false;
            viewRemessasProcessadas.OptionsDetail.ShowDetailTabs = false;
            viewRemessasProcessadas.OptionsDetail.SmartDetailExpand = false;
            viewRemessasProcessadas.OptionsSelection.EnableAppearanceFocusedCell = false;
            viewRemessasProcessadas.OptionsView.ColumnAutoWidth = false;
            viewRemessasProcessadas.OptionsView.ShowGroupPanel = false;
            // 
            // panel2
            // 
            panel2.Controls.Add(label1);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new System.Drawing.Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(796, 24);
            panel2.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(3, 4);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(65, 13);
            label1.TabIndex = 38;
            label1.Text = "Remessas";
            // 
            // grdRemessaLinhasProcessadas
            // 
            grdRemessaLinhasProcessadas.Dock = DockStyle.Fill;
            grdRemessaLinhasProcessadas.DontSavePosition = false;
            grdRemessaLinhasProcessadas.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdRemessaLinhasProcessadas.Location = new System.Drawing.Point(0, 31);
            grdRemessaLinhasProcessadas.MainView = viewRemessaLinhasProcessadas;
            grdRemessaLinhasProcessadas.Name = "grdRemessaLinhasProcessadas";
            grdRemessaLinhasProcessadas.Size = new System.Drawing.Size(796, 248);
            grdRemessaLinhasProcessadas.TabIndex = 44;
            grdRemessaLinhasProcessadas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewRemessaLinhasProcessadas });
            // 
            // viewRemessaLinhasProcessadas
            // 
            viewRemessaLinhasProcessadas.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewRemessaLinhasProcessadas.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            viewRemessaLinhasProcessadas.Appearance.FocusedCell.Options.UseBackColor = true;
            viewRemessaLinhasProcessadas.Appearance.FocusedCell.Options.UseForeColor = true;
            viewRemessaLinhasProcessadas.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewRemessaLinhasProcessadas.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            viewRemessaLinhasProcessadas.Appearance.FocusedRow.Options.UseBackColor = true;
            viewRemessaLinhasProcessadas.Appearance.FocusedRow.Options.UseForeColor = true;
            viewRemessaLinhasProcessadas.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewRemessaLinhasProcessadas.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            viewRemessaLinhasProcessadas.Appearance.HideSelectionRow.Options.UseBackColor = true;
            viewRemessaLinhasProcessadas.Appearance.HideSelectionRow.Options.UseForeColor = true;
            viewRemessaLinhasProcessadas.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewRemessaLinhasProcessadas.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            viewRemessaLinhasProcessadas.Appearance.SelectedRow.Options.UseBackColor = true;
            viewRemessaLinhasProcessadas.Appearance.SelectedRow.Options.UseForeColor = true;
            viewRemessaLinhasProcessadas.GridControl = grdRemessaLinhasProcessadas;
            viewRemessaLinhasProcessadas.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            viewRemessaLinhasProcessadas.Name = "viewRemessaLinhasProcessadas";
            viewRemessaLinhasProcessadas.OptionsSelection.EnableAppearanceFocusedCell = false;
            viewRemessaLinhasProcessadas.OptionsView.ColumnAutoWidth = false;
            viewRemessaLinhasProcessadas.OptionsView.ShowFooter = true;
            viewRemessaLinhasProcessadas.OptionsView.ShowGroupPanel = false;
            // 
            // panel4
            // 
            panel4.Controls.Add(cmdCancelar);
            panel4.Controls.Add(label2);
            panel4.Controls.Add(cmdSaveFile);
            panel4.Dock = DockStyle.Top;
            panel4.Location = new System.Drawing.Point(0, 0);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(796, 31);
            panel4.TabIndex = 40;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label2.Location = new System.Drawing.Point(5, 10);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(138, 13);
            label2.TabIndex = 39;
            label2.Text = "Movimentos de Vendas";
            // 
            // cmdSaveFile
            // 
            cmdSaveFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdSaveFile.Location = new System.Drawing.Point(703, 4);
            cmdSaveFile.Name = "cmdSaveFile";
            cmdSaveFile.Size = new System.Drawing.Size(85, 23);
            cmdSaveFile.TabIndex = 31;
            cmdSaveFile.Text = "Salvar arquivo";
            cmdSaveFile.Click += cmdSaveFile_Click;
            // 
            // staticText1
            // 
            staticText1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText1.LinkedTo = null;
            staticText1.Location = new System.Drawing.Point(14, 9);
            staticText1.Name = "staticText1";
            staticText1.Size = new System.Drawing.Size(149, 17);
            staticText1.TabIndex = 4;
            staticText1.Text = "Data de Processamento";
            // 
            // dataProcessamentoDeEdit
            // 
            dataProcessamentoDeEdit.DataSourceInformation = null;
            dataProcessamentoDeEdit.EditValue = null;
            dataProcessamentoDeEdit.Location = new System.Drawing.Point(163, 6);
            dataProcessamentoDeEdit.Name = "dataProcessamentoDeEdit";
            dataProcessamentoDeEdit.Properties.Appearance.Options.UseTextOptions = true;
            dataProcessamentoDeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataProcessamentoDeEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            dataProcessamentoDeEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataProcessamentoDeEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            dataProcessamentoDeEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataProcessamentoDeEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            dataProcessamentoDeEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataProcessamentoDeEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            dataProcessamentoDeEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            dataProcessamentoDeEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            dataProcessamentoDeEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            dataProcessamentoDeEdit.Properties.Mask.ShowPlaceHolders = false;
            dataProcessamentoDeEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            dataProcessamentoDeEdit.Size = new System.Drawing.Size(108, 20);
            dataProcessamentoDeEdit.TabIndex = 0;
            // 
            // dataProcessamentoAte
            // 
            dataProcessamentoAte.DataSourceInformation = null;
            dataProcessamentoAte.EditValue = null;
            dataProcessamentoAte.Location = new System.Drawing.Point(309, 6);
            dataProcessamentoAte.Name = "dataProcessamentoAte";
            dataProcessamentoAte.Properties.Appearance.Options.UseTextOptions = true;
            dataProcessamentoAte.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataProcessamentoAte.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            dataProcessamentoAte.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataProcessamentoAte.Properties.AppearanceFocused.Options.UseTextOptions = true;
            dataProcessamentoAte.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataProcessamentoAte.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            dataProcessamentoAte.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataProcessamentoAte.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            dataProcessamentoAte.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            dataProcessamentoAte.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            dataProcessamentoAte.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            dataProcessamentoAte.Properties.Mask.ShowPlaceHolders = false;
            dataProcessamentoAte.Properties.Mask.UseMaskAsDisplayFormat = true;
            dataProcessamentoAte.Size = new System.Drawing.Size(108, 20);
            dataProcessamentoAte.TabIndex = 1;
            // 
            // staticText2
            // 
            staticText2.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText2.LinkedTo = statusDaOrdemCbo;
            staticText2.Location = new System.Drawing.Point(12, 29);
            staticText2.Name = "staticText2";
            staticText2.Size = new System.Drawing.Size(149, 17);
            staticText2.TabIndex = 8;
            staticText2.Text = "Status da Remessa";
            // 
            // statusDaOrdemCbo
            // 
            statusDaOrdemCbo.DataSourceInformation = null;
            statusDaOrdemCbo.Location = new System.Drawing.Point(161, 29);
            statusDaOrdemCbo.Name = "statusDaOrdemCbo";
            statusDaOrdemCbo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            statusDaOrdemCbo.Properties.Appearance.Options.UseFont = true;
            statusDaOrdemCbo.Properties.AutoHeight = false;
            statusDaOrdemCbo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            statusDaOrdemCbo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            statusDaOrdemCbo.Size = new System.Drawing.Size(398, 17);
            statusDaOrdemCbo.TabIndex = 2;
            // 
            // buttonLimparFiltro
            // 
            buttonLimparFiltro.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonLimparFiltro.Location = new System.Drawing.Point(735, 35);
            buttonLimparFiltro.Name = "buttonLimparFiltro";
            buttonLimparFiltro.Size = new System.Drawing.Size(78, 23);
            buttonLimparFiltro.TabIndex = 5;
            buttonLimparFiltro.Text = "Limpar Filtro";
            // 
            // buttonListar
            // 
            buttonListar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonListar.Location = new System.Drawing.Point(735, 9);
            buttonListar.Name = "buttonListar";
            buttonListar.Size = new System.Drawing.Size(78, 23);
            buttonListar.TabIndex = 4;
            buttonListar.Text = "Listar";
            // 
            // staticText3
            // 
            staticText3.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText3.LinkedTo = null;
            staticText3.Location = new System.Drawing.Point(277, 9);
            staticText3.Name = "staticText3";
            staticText3.Size = new System.Drawing.Size(26, 17);
            staticText3.TabIndex = 6;
            staticText3.Text = "Até";
            // 
            // staticText4
            // 
            staticText4.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText4.LinkedTo = cbFilial;
            staticText4.Location = new System.Drawing.Point(12, 49);
            staticText4.Name = "staticText4";
            staticText4.Size = new System.Drawing.Size(149, 17);
            staticText4.TabIndex = 8;
            staticText4.Text = "Filial";
            // 
            // cbFilial
            // 
            cbFilial.DataSourceInformation = null;
            cbFilial.Location = new System.Drawing.Point(161, 49);
            cbFilial.Name = "cbFilial";
            cbFilial.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            cbFilial.Properties.Appearance.Options.UseFont = true;
            cbFilial.Properties.AutoHeight = false;
            cbFilial.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            cbFilial.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cbFilial.Size = new System.Drawing.Size(398, 17);
            cbFilial.TabIndex = 3;
            // 
            // cmdCancelar
            // 
            cmdCancelar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdCancelar.Location = new System.Drawing.Point(606, 4);
            cmdCancelar.Name = "cmdCancelar";
            cmdCancelar.Size = new System.Drawing.Size(91, 23);
            cmdCancelar.TabIndex = 40;
            cmdCancelar.Text = "Cancelar";
            cmdCancelar.Click += cmdCancelar_Click;
            // 
            // FormRemessaDeVendaEExtrato
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(833, 604);
            Controls.Add(buttonLimparFiltro);
            Controls.Add(buttonListar);
            Controls.Add(dataProcessamentoAte);
            Controls.Add(dataProcessamentoDeEdit);
            Controls.Add(tabRemessa);
            Controls.Add(cmdOK);
            Controls.Add(cbFilial);
            Controls.Add(staticText4);
            Controls.Add(statusDaOrdemCbo);
            Controls.Add(staticText2);
            Controls.Add(staticText3);
            Controls.Add(staticText1);
            KeyPreview = true;
            Name = "FormRemessaDeVendaEExtrato";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Remessa de Integração de Vendas EExtrato";
            ((System.ComponentModel.ISupportInitialize)tabRemessa).EndInit();
            tabRemessa.ResumeLayout(false);
            paginaEmAberto.ResumeLayout(false);
            splitOpen.Panel1.ResumeLayout(false);
            splitOpen.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitOpen).EndInit();
            splitOpen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridRemessasAbertas).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewRemessasAbertas).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)grdRemessaLinhasAbertas).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewRemessaLinhasAbertas).EndInit();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            paginaProcessada.ResumeLayout(false);
            splitProcessed.Panel1.ResumeLayout(false);
            splitProcessed.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitProcessed).EndInit();
            splitProcessed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdRemessasProcessadas).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewRemessasProcessadas).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)grdRemessaLinhasProcessadas).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewRemessaLinhasProcessadas).EndInit();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataProcessamentoDeEdit.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataProcessamentoDeEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataProcessamentoAte.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataProcessamentoAte.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)statusDaOrdemCbo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbFilial.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
