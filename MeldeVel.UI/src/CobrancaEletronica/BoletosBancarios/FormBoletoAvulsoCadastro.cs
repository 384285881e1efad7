/*
 * Lets the user enter and edit BoletoAvulso rows in an editable grid, then saves them all through
 * the boleto service when Ok is pressed. The constructor resolves services and decides whether
 * branch filtering applies. It then loads companies and active contracts, and only after that
 * builds the columns, binds the list and builds the Definir menu, because each of those steps
 * reads the loaded lists. Grid edits reach the shared BoletoAvulsos list through the BindingList
 * that wraps it. Selection-list callbacks and the Definir menu write contract, partner or company
 * fields into rows and rebind the grid. After each change, the form mode is recomputed from
 * whether any boleto already has a saved code.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.CobrancaEletronica.ContratosBancarios;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Sbo;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.BoletosBancarios
{
    public partial class FormBoletoAvulsoCadastro : Obberel.UI.Form
    {
        private MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.IServicoDeContratoBancario _servicoDeContratoBancario;
        private MeldeVel.Dominio.CobrancaBancaria.Empresa.IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        /// <summary>
        /// Holds every local company, or only those of the user's branches when branch filtering is
        /// on; it feeds both the Empresa combo column and the Empresa submenu.
        /// </summary>
        private List<EmpresaLocal> _empresasLocal;
        private IEmpresaLocalLogada _empresaLocalLogada;
        private IServicoDeBoletoAvulso _servicoDeBoletoAvulso;
        /// <summary>
        /// Backing list for the grid; PreencherGrid wraps this same list, and cmdOk_Click replaces
        /// it with a fresh list holding the grid's rows before saving.
        /// </summary>
        public List<BoletoAvulso> BoletoAvulsos { get; private set; }
        /// <summary>
        /// Deferred LINQ query over the contracts loaded once; the Inativo filter runs again each
        /// time it is enumerated, as in the menu build and in contrato_Click.
        /// </summary>
        private IEnumerable<ContratoBancario> _contratoBancarios;
        /// <summary>
        /// True only when both the general parameter and the multiple-branch setting are on; it
        /// switches on the branch-based filtering of companies and contracts.
        /// </summary>
        private readonly bool _exibirSomenteTituloFilialUsuario;
        private List<FilialUsuario> _filiaisUsuario;
        /// <summary>
        /// Companies of the user's branches plus a placeholder with Codigo 0; only the contract
        /// filter in AntesDeSelecionarContrato reads it.
        /// </summary>
        private List<EmpresaLocal> _empresasLocalUsuario;
        private readonly IUsuarioConectado _usuarioConectado;

        /// <summary>
        /// Controle de exibição da tela para cadastrar Boletos Avulso
        /// </summary>
        public FormBoletoAvulsoCadastro(List<BoletoAvulso> boletoAvulsos = null)
        {
            InitializeComponent();
            // A null argument becomes an empty list, so the Exists and Add calls elsewhere never
            // meet null.
            BoletoAvulsos = boletoAvulsos ?? new List<BoletoAvulso>();
            _usuarioConectado = this.Resolve<IUsuarioConectado>();

            var parametroGeral = this.Resolve<ITodosOsParametrosGerais>().Obter();
            // A missing parameter record counts as false rather than throwing.
            _exibirSomenteTituloFilialUsuario = parametroGeral != null && parametroGeral.ExibirSomenteTituloFilialUsuario;

            var detalheDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter();
            // Narrows the flag further: parameter on but MultiplasFiliaisAtivada off, or no
            // company details, gives false, so no branch filtering.
            _exibirSomenteTituloFilialUsuario = _exibirSomenteTituloFilialUsuario && detalheDaEmpresa != null && detalheDaEmpresa.MultiplasFiliaisAtivada;

            _servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();

            // Must run before PrepareTela: FormataGrid reads _empresasLocal for the combo, and
            // CriarMenuDefinir enumerates _contratoBancarios and _empresasLocal.
            CarregarDadosAuxiliares();

            PrepareTela();
        }

        private void PrepareTela()
        {
            // Columns must exist before binding, since RemoverColunas and the selection lists look
            // columns up by field name.
            FormataGrid();
            PreencherGrid();
            CriarMenuDefinir();
        }

        private void PreencherFilialUsuario()
        {
            // Both lists start empty, so later Select calls work when filtering is off and the
            // method returns early.
            _filiaisUsuario = new List<FilialUsuario>();
            _empresasLocalUsuario = new List<EmpresaLocal>();
            if (!_exibirSomenteTituloFilialUsuario)
                return;

            _filiaisUsuario = this.Resolve<ITodasFilialUsuario>()
                .ObterPor(_usuarioConectado.UserName);

            var filtros = new FiltroEmpresaLocal()
            {
                CodigosDeFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList()
            };

            _empresasLocalUsuario = _servicoDeEmpresaLocal.ObterPor(filtros);
            // The entry with Codigo 0 makes the company id list sent to the contract filter always
            // include 0, alongside the user's real companies.
            _empresasLocalUsuario.Add(new EmpresaLocal() { Codigo = 0, NomeDaEmpresa = "Empresa sem cadastro para filtro de empresa do usuário" });
        }

        private void CriarMenuDefinir()
        {
            // Builds a two-level menu: one submenu per active contract and one per company, each
            // item tagged with its Codigo.
            var contextMenu = new System.Windows.Forms.ContextMenuStrip();
            var contratoItem = contextMenu.Items.Add("Contrato Bancário") as System.Windows.Forms.ToolStripMenuItem;

            if (contratoItem != null)
            {
                foreach (var contrato in _contratoBancarios)
                {
                    // The text shows code and description, for example "5-Cobrança"; the Tag
                    // carries the numeric code that the click handler reads back.
                    var item = contratoItem.DropDownItems.Add($"{contrato.Codigo}-{contrato.Descricao}");
                    item.Tag = contrato.Codigo;
                    item.Click += new System.EventHandler(contrato_Click);
                }
            }

            var empresaItem = contextMenu.Items.Add("Empresa") as System.Windows.Forms.ToolStripMenuItem;
            foreach (var empresa in _empresasLocal)
            {
                var item = empresaItem.DropDownItems.Add($"{empresa.Codigo}-{empresa.NomeDaEmpresa}");
                item.Tag = empresa.Codigo;
                item.Click += new System.EventHandler(empresa_Click);
            }

            cmdDefinir.ContextMenuStrip = contextMenu;
            // The menu opens at the mouse position on a plain click, not only on right-click.
            cmdDefinir.Click += new EventHandler(delegate (object sender, EventArgs e) { cmdDefinir.ContextMenuStrip.Show(System.Windows.Forms.Cursor.Position); });
        }

        private void contrato_Click(object sender, EventArgs objEvent)
        {
            try
            {
                // Reads the contract code back from the item's Tag; a sender that isn't a
                // ToolStripItem, or a null Tag, yields 0.
                int contratoId = (sender as System.Windows.Forms.ToolStripItem)?.Tag?.To<int>() ?? default;
                var boletosSelecionados = ObterBoletosSelecionados();
                // ObterBoletosSelecionados returns an empty list rather than null, so the Count
                // check is what rejects having no checked rows; the exception goes to the message
                // box in the catch.
                if (boletosSelecionados == null || boletosSelecionados.Count == 0)
                    throw new Exception("Não há Boletos selecionados!");

                var contrato = _contratoBancarios.FirstOrDefault(c => c.Codigo == contratoId);
                // Both the id and the description are copied, so the contract columns stay in step
                // without a lookup.
                boletosSelecionados.ForEach(c =>
                {
                    c.ContratoId = contrato.Codigo;
                    c.ContratoDescricao = contrato.Descricao;
                });

                // Rebinding makes the grid show the values written directly to the objects.
                PreencherGrid();

                AtualizarStatusFormulario();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }


        private void empresa_Click(object sender, EventArgs objEvent)
        {
            try
            {
                // Same Tag mechanism as the contract menu; only EmpresaId changes, and the combo
                // column displays the company name for it.
                int empresaId = (sender as System.Windows.Forms.ToolStripItem)?.Tag?.To<int>() ?? default;
                var boletosSelecionados = ObterBoletosSelecionados();
                if (boletosSelecionados == null || boletosSelecionados.Count == 0)
                    throw new Exception("Não há Boletos selecionados!");

                var empresaLocal = _empresasLocal.FirstOrDefault(c => c.Codigo == empresaId);
                boletosSelecionados.ForEach(c =>
                {
                    c.EmpresaId = empresaLocal.Codigo;
                });

                PreencherGrid();

                AtualizarStatusFormulario();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Maps checked row handles to BoletoAvulso objects; handles that don't resolve to a
        /// BoletoAvulso are skipped, so the count can be lower than the checked count.
        /// </summary>
        private List<BoletoAvulso> ObterBoletosSelecionados()
        {
            var lista = new List<BoletoAvulso>();
            var selecionados = viewBoletoAvulso.GetSelectedRows();
            foreach (var index in selecionados)
            {
                var item = viewBoletoAvulso.GetRow(index) as BoletoAvulso;
                if (item == null)
                    continue;

                lista.Add(item);
            }

            return lista;
        }

        private void PreencherGrid()
        {
            try
            {
                // Updates are locked during rebinding and released in finally, so the view is
                // unlocked even if binding throws.
                viewBoletoAvulso.BeginDataUpdate();
                viewBoletoAvulso.BeginUpdate();

                // Clearing the data source first forces a full rebind, even though the new
                // BindingList wraps the same BoletoAvulsos list.
                gridBoletoAvulso.DataSource = null;
                // BindingList wraps the list without copying it, so rows added or edited in the
                // grid land directly in BoletoAvulsos.
                gridBoletoAvulso.DataSource = new BindingList<BoletoAvulso>(BoletoAvulsos);
                viewBoletoAvulso.RefreshData();
                viewBoletoAvulso.BestFitColumns();
                gridBoletoAvulso.RefreshDataSource();
            }
            finally
            {
                viewBoletoAvulso.EndDataUpdate();
                viewBoletoAvulso.EndUpdate();
            }
        }

        private void FormataGrid()
        {
            viewBoletoAvulso
                .DefinirColunasCom<BoletoAvulso>()
                .IncluirCampo(c => c.Codigo, "Código", false)
                .IncluirCampo(c => c.ContratoId, "Contrato", false).PermitirEdicao()
                .IncluirCampo(c => c.ContratoDescricao, "Contrato Descricão", false).PermitirEdicao()
                .IncluirCampo(c => c.DataVencimento, "Vencimento", false).PermitirEdicao().ComoData()
                .IncluirCampo(c => c.Data, "Data", false).PermitirEdicao().ComoData()
                .IncluirCampo(c => c.EmpresaId, "Empresa", false).PermitirEdicao().ComoCombo(_empresasLocal, c => c.Codigo, c => c.NomeDaEmpresa)
                .IncluirCampo(c => c.ValorDaParcela, "Valor Parcela", false).PermitirEdicao().ComoDecimal(2)
                .IncluirCampo(c => c.ParceiroCodigo, "Código Parceiro", false).PermitirEdicao().ComSetaLaranja(Obberel.UI.BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo(c => c.ParceiroNome, "Nome Parceiro", false).PermitirEdicao()
                .IncluirCampo(c => c.ParcelaId, "Parcela", false).PermitirEdicao().ComoNumerico()
                .IncluirCampo(c => c.Observacoes, "Observações", false).PermitirEdicao()
                ;

            // Checkbox multi-selection supplies the rows that GetSelectedRows returns to the
            // Definir menu handlers.
            viewBoletoAvulso.MultiSelecaoComCheckoBox();
            viewBoletoAvulso.CreateMenuExport();

            CriarListaDeSelecacaoContrato();
            CriarListaDeSelecacaoParceiro();

            // Subscribed once here; each cell edit fills defaults on the focused row and
            // recomputes the form mode.
            viewBoletoAvulso.CellValueChanged += ViewBoletoAvulso_CellValueChanged;

            RemoverColunas();
        }

        private void RemoverColunas()
        {
            // The Código column is kept only when at least one boleto already has a saved code;
            // for an all-new list (every Codigo 0) it is removed.
            if (BoletoAvulsos.Exists(c => c.Codigo > decimal.Zero))
                return;

            var column = viewBoletoAvulso.Columns["Codigo"];
            viewBoletoAvulso.Columns.Remove(column);
        }

        private void ViewBoletoAvulso_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (sender is GridView grid)
            {
                if (grid.GetFocusedRow() is BoletoAvulso item)
                {
                    // Fills the same defaults as ObterNovoBoletoAvulso for rows created by the
                    // grid's new-item row: an empty Data becomes today, and ParcelaId 0 becomes 1.
                    if (!item.Data.HasValue)
                    {
                        item.Data = DateTime.Today;
                    }

                    if (item.ParcelaId == 0)
                        item.ParcelaId = 1;

                    grid.RefreshData();
                    grid.BestFitColumns();
                }
            }

            AtualizarStatusFormulario();
        }

        private void CriarListaDeSelecacaoParceiro()
        {
            var todasListaDeSelecao = this.Resolve<ITodasListaDeSelecao<Parceiro>>();

            // Both the code column and the name column open the same partner list, searched by
            // Codigo or by RazaoSocial.
            var columnCodigoParceiro = viewBoletoAvulso.Columns["ParceiroCodigo"];
            var parametroCodigo = new ListaDeSelecaoParametroParceiro("Codigo");
            columnCodigoParceiro.CriarListaDeSelecaoPara(viewBoletoAvulso, this, todasListaDeSelecao, parametroCodigo,
                AntesDeSelecionarParceiro,
                AposSelecionarParceiro);

            var columnParceiroNome = viewBoletoAvulso.Columns["ParceiroNome"];
            var parametroNome = new ListaDeSelecaoParametroParceiro("RazaoSocial");
            columnParceiroNome.CriarListaDeSelecaoPara(viewBoletoAvulso, this, todasListaDeSelecao, parametroNome,
                AntesDeSelecionarParceiro,
                AposSelecionarParceiro);
        }

        private void AposSelecionarParceiro(object arg1, ListaDeSelecaoEventArg<Parceiro> parceiro)
        {
            try
            {
                // Closing the list without a choice leaves the rows untouched.
                if (parceiro.ObjetoSelecionado == null)
                    return;


                var focusedRowIndex = viewBoletoAvulso.FocusedRowHandle;
                var boleto = viewBoletoAvulso.GetFocusedRow() as BoletoAvulso;
                // If the focused row isn't a BoletoAvulso, a new one with defaults is appended to
                // the shared list, so the partner choice creates a row.
                if (boleto == null)
                {
                    boleto = ObterNovoBoletoAvulso();
                    BoletoAvulsos.Add(boleto);
                }

                boleto.ParceiroCodigo = parceiro.ObjetoSelecionado.Codigo;
                boleto.ParceiroNome = parceiro.ObjetoSelecionado.RazaoSocial;

                PreencherGrid();

                // Focus moves to the last row, where an appended boleto lands; with three boletos
                // the handle becomes 2.
                focusedRowIndex = BoletoAvulsos.Count - 1; ;
                viewBoletoAvulso.FocusedRowHandle = focusedRowIndex;
                AtualizarStatusFormulario();
            }
            catch (Exception ex)
            {
                // Errors here go to the status bar rather than a message box.
                base.SetTextOnStatusBar(ex.Message, Obberel.UI.BoMessageTime.Long, Obberel.UI.BoStatusBarMessageType.Error);
            }
        }

        private BoletoAvulso ObterNovoBoletoAvulso()
        {
            var boleto = new BoletoAvulso();
            boleto.ParcelaId = 1;
            boleto.Data = DateTime.Today;

            return boleto;
        }

        private void AntesDeSelecionarParceiro(object arg1, ListaDeSelecaoEventArg<Parceiro> parceiroArg)
        {
            try
            {
                // Without a logged company database the list is stopped via PararExecucao before
                // the exception is shown, so it never opens.
                if (_empresaLocalLogada.BancoDeDados == null)
                {
                    parceiroArg.PararExecucao = true;
                    throw new Exception("Empresa não informada!");
                }
                parceiroArg.BancoDeDados = _empresaLocalLogada.BancoDeDados;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void CriarListaDeSelecacaoContrato()
        {
            var todasListaDeSelecao = this.Resolve<ITodasListaDeSelecao<ContratoBancario>>();

            var columnCodigoContrato = viewBoletoAvulso.Columns["ContratoId"];
            var parametroCodigo = new ListaDeSelecaoParametroContratoBancario("Codigo");
            columnCodigoContrato.CriarListaDeSelecaoPara(viewBoletoAvulso, this, todasListaDeSelecao, parametroCodigo,
                AntesDeSelecionarContrato,
                AposSelecionarContrato);

            var columnDescricaoContrato= viewBoletoAvulso.Columns["ContratoDescricao"];
            var parametroDescricao = new ListaDeSelecaoParametroContratoBancario("Descricao");
            columnDescricaoContrato.CriarListaDeSelecaoPara(viewBoletoAvulso, this, todasListaDeSelecao, parametroDescricao,
                AntesDeSelecionarContrato,
                AposSelecionarContrato);
        }

        private void AntesDeSelecionarContrato(object arg1, ListaDeSelecaoEventArg<ContratoBancario> contratoArg)
        {
            try
            {
                if (_empresaLocalLogada.BancoDeDados == null)
                {
                    contratoArg.PararExecucao = true;
                    throw new Exception("Empresa não informada!");
                }
                contratoArg.BancoDeDados = _empresaLocalLogada.BancoDeDados;

                // The list always shows only contracts whose Inativo is false.
                contratoArg.CondicaoLista = new List<CondicaoListaDeSelecao>()
                {
                    new ()
                    {
                         Operacao = CondicaoOperacaoEnum.Igual,
                         Propriedade = "Inativo",
                         ValorDaPropriedade = false
                    }
                };

                // With branch filtering on, an extra condition limits contracts to the user's
                // company ids, which include the placeholder 0.
                if (!_exibirSomenteTituloFilialUsuario)
                    return;

                var filtro = this.Resolve<IFiltroContratoBancarioPorEmpresaIds>();

                filtro.EmpresaIds = _empresasLocalUsuario.Select(x => x.Codigo).ToList();

                contratoArg.CondicaoLista.Add(new CondicaoListaDeSelecao()
                {
                    Filtros = new List<object> { filtro }
                });

            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void AposSelecionarContrato(object arg1, ListaDeSelecaoEventArg<ContratoBancario> contrato)
        {
            try
            {
                if (contrato.ObjetoSelecionado == null)
                    return;


                var focusedRowIndex = viewBoletoAvulso.FocusedRowHandle;
                var boleto = viewBoletoAvulso.GetFocusedRow() as BoletoAvulso;
                if (boleto == null)
                {
                    boleto = ObterNovoBoletoAvulso();
                    BoletoAvulsos.Add(boleto);
                }

                // Mirrors AposSelecionarParceiro: the contract code and description go to the
                // focused row, or to a new appended row.
                boleto.ContratoId = contrato.ObjetoSelecionado.Codigo;
                boleto.ContratoDescricao = contrato.ObjetoSelecionado.Descricao;

                PreencherGrid();

                focusedRowIndex = BoletoAvulsos.Count - 1; ;
                viewBoletoAvulso.FocusedRowHandle = focusedRowIndex;
                AtualizarStatusFormulario();
            }
            catch (Exception ex)
            {
                base.SetTextOnStatusBar(ex.Message, Obberel.UI.BoMessageTime.Long, Obberel.UI.BoStatusBarMessageType.Error);
            }
        }

        private void AtualizarStatusFormulario()
        {
            // Any boleto with a saved code (Codigo above zero) means edit mode; otherwise add
            // mode, which sets how cmdOk is presented.
            var formMode = BoletoAvulsos.Exists(c => c.Codigo > decimal.Zero) ?
                            Obberel.UI.BoFormMode.fm_EDIT_MODE :
                            Obberel.UI.BoFormMode.fm_ADD_MODE;
            AtualizarStatusFormulario(formMode);
        }

        private void AtualizarStatusFormulario(Obberel.UI.BoFormMode formMode)
        {
            UpdateFormMode(cmdOk, formMode);
        }

        private void CarregarDadosAuxiliares()
        {
            // Fills _filiaisUsuario first; the branch filter at the end of this method reads it.
            PreencherFilialUsuario();

            _servicoDeContratoBancario = this.Resolve<IServicoDeContratoBancario>();
            // Starts with every company; when branch filtering is on it is replaced below by the
            // branch-filtered set, without the placeholder 0.
            _empresasLocal = _servicoDeEmpresaLocal.ObterTodas();
            _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();
            _servicoDeBoletoAvulso = this.Resolve<IServicoDeBoletoAvulso>();
            _contratoBancarios = _servicoDeContratoBancario.ObterTodos(false).Where(x => !x.Inativo);

            if (!_exibirSomenteTituloFilialUsuario)
                return;

            var filtros = new FiltroEmpresaLocal()
            {
                CodigosDeFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList()
            };

            _empresasLocal = _servicoDeEmpresaLocal.ObterPor(filtros);
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Takes the rows from the bound BindingList, including rows added in the grid,
                // into a fresh list that becomes the BoletoAvulsos the caller sees.
                var listaOrigem = gridBoletoAvulso.DataSource as BindingList<BoletoAvulso>;
                BoletoAvulsos = new List<BoletoAvulso>();
                BoletoAvulsos.AddRange(listaOrigem.ToList());

                // If saving throws, the catch shows the error and the form stays open with
                // DialogResult unchanged, so the user can correct the rows and retry.
                _servicoDeBoletoAvulso.Salvar(BoletoAvulsos);

                ShowSucessfullMessage("Operação realizada com sucesso.");
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

    }
}
