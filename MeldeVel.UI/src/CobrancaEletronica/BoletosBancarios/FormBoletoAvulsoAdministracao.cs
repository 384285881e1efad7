/*
 * Runs a Windows form for managing standalone bank slips, in two tabs: slips still open and slips
 * already processed. The constructor checks the view permission, decides whether to limit rows to
 * the user's branches, loads lookup lists and services, then formats both grids, fills the active
 * tab and subscribes to tab changes. That order matters: the grid combo columns bind to the lookup
 * lists, and the branch filter needs the flag and the company service first. Each button works on
 * the checked rows of the open grid, calls the slip service and then reloads the active tab.
 */
using DevExpress.XtraGrid.Columns;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.CobrancaEletronica.ContratosBancarios;
using log4net;
using Obberel.DI;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Linq;
using MeldeVel.Infra.Conciliacao;
using MeldeVel.Infra.Conciliacao.Arquivos;
using MeldeVel.Infra.BancoDeDados;
using MeldeVel.UI.CobrancaEletronica;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.BoletosBancarios
{
    public class FormBoletoAvulsoAdministracao : Obberel.UI.Form
    {
        /// <summary>
        /// Slip and contract services are assigned in CarregarDadosAuxiliares, so they are null
        /// until the constructor reaches that call.
        /// </summary>
        private IServicoDeBoletoAvulso _servicoDeBoletoAvulso;
        private IServicoDeContratoBancario _servicoDeContratoBancario;
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;

        private ITodosOsEnumeradores _todosOsEnumeradores;
        private IEmpresaLocalLogada _empresaLocalLogada;

        /// <summary>
        /// Lookup lists for the combo columns; FormataGridView reads them, so they must be loaded
        /// before it runs.
        /// </summary>
        private List<BaseParaEnumerador<ModalidadeDeBoletoEnum>> _modalidadesBoleto;
        private List<EmpresaLocal> _empresasLocal;
        private List<BaseParaEnumerador<StatusBoletoAvulsoEnum>> _statusBoletoAvulso;
        private List<FormaDePagamento> _formasDePagamento;
        private IServicoDeInfraArquivo _servicoDeInfraArquivo;

        private readonly IUsuarioConectado _usuarioConectado;

        /// <summary>
        /// True only when the general parameter asks for it and the company has multiple branches
        /// enabled; it is fixed once the constructor has run.
        /// </summary>
        private readonly bool _exibirSomenteTituloFilialUsuario;
        /// <summary>
        /// Both lists are empty when branch filtering is off; otherwise _empresasLocalUsuario holds
        /// the user's branch companies plus a placeholder with code 0.
        /// </summary>
        private List<FilialUsuario> _filiaisUsuario;
        private List<EmpresaLocal> _empresasLocalUsuario;

        private readonly IPermissao _permissao;

        private GridView gridView1;
        private GridView gridView2;
        private Obberel.UI.TabControl tabBoletoAvulso;
        private DevExpress.XtraTab.XtraTabPage pagAberto;
        private Obberel.UI.DataGrid gridEmAbertos;
        private GridView viewEmAberto;
        private Obberel.UI.Button cmdProcess;
        private Obberel.UI.Button cmdNovo;
        private Obberel.UI.Button cmdImportar;
        private Obberel.UI.Button cmdRemove;
        private DevExpress.XtraTab.XtraTabPage pagProcessado;
        private Obberel.UI.Button cmdFechar;
        private Obberel.UI.DataGrid gridProcessados;
        private GridView viewProcessados;
        private Obberel.UI.Button cmdEditar;
        private System.ComponentModel.IContainer components = null;

        public FormBoletoAvulsoAdministracao()
        {
            InitializeComponent();

            // The result is discarded, so a missing permission stops construction only if
            // TemPermisssao throws when geraExcessao is true.
            _permissao = this.Resolve<IPermissao>();
            _permissao.TemPermisssao(Seguranca.BoletoAvulso, TipoDePermissaoEnum.Exibir, geraExcessao: true);
            _usuarioConectado = this.Resolve<IUsuarioConectado>();
            var parametros = this.Resolve<ITodosOsParametrosGerais>().Obter();
            // With no parameter record, the flag keeps its default of false.
            if (parametros != null)
                _exibirSomenteTituloFilialUsuario = parametros.ExibirSomenteTituloFilialUsuario;

            var detalheEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter();
            // The flag needs all three conditions; for example, parameter on but detalheEmpresa
            // null gives false, so every slip is shown.
            _exibirSomenteTituloFilialUsuario = _exibirSomenteTituloFilialUsuario && detalheEmpresa != null && detalheEmpresa.MultiplasFiliaisAtivada;

            // Must be resolved before CarregarDadosAuxiliares, whose first step,
            // PreencherFilialUsuario, queries companies through it.
            _servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();

            // Lookup data must exist before PreparaTela builds the combo columns from it.
            CarregarDadosAuxiliares();
            PreparaTela();
        }

        private void PreparaTela()
        {
            // Columns are defined before PreencherGrid binds data, so the first load shows the
            // configured layout.
            FormataGridView(viewEmAberto);
            FormataGridView(viewProcessados);

            PreencherGrid();
            CriarMenus();
            AssinarEventos();
        }

        private void CriarMenus()
        {
            CriarMenuImportacao();
        }

        private void CriarMenuImportacao()
        {
            var contextMenuStrip = new ContextMenuStrip();

            // Imports slips from a CSV file the user picks, then reloads the grid so the new rows
            // appear.
            var menuArquivoCsv = contextMenuStrip.Items.Add("Arquivo") as ToolStripMenuItem;
            menuArquivoCsv.Click += (s, e) =>
            {
                try
                {
                    // Permission is checked on each click rather than when the menu is built.
                    _permissao.TemPermisssao(Seguranca.BoletoAvulsoImportar, TipoDePermissaoEnum.Exibir, geraExcessao: true);

                    var nomeDoArquivo = ObterNomeLocalArquivo();
                    // ObterNomeLocalArquivo returns null on cancel or error, so nothing is
                    // imported.
                    if (string.IsNullOrEmpty(nomeDoArquivo)) return;

                    _servicoDeBoletoAvulso.ImportarBoletoAvulsoArquivoCsv(nomeDoArquivo);
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                    PreencherGrid();
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex);
                }

            };

            var menuSalvarModelo = contextMenuStrip.Items.Add("Salva Modelo") as ToolStripMenuItem;
            menuSalvarModelo.Click += (s, e) =>
            {
                try
                {
                    _permissao.TemPermisssao(Seguranca.BoletoAvulsoImportar, TipoDePermissaoEnum.Exibir, geraExcessao: true);

                    var caixaDialogo = new FolderBrowserDialog()
                    {
                        SelectedPath = "(*.csv)|*.CSV",
                        Description = "Salvar planilha Boletos Avulsos"
                    };

                    if (caixaDialogo.ShowDialog(this) != DialogResult.OK) return;
                    var local = caixaDialogo.SelectedPath;
                    // Writes the CSV template held in the project resources into the chosen
                    // folder, then opens Explorer there.
                    if (string.IsNullOrEmpty(local)) return;

                    var documento = Properties.Resources.planilha_boletos_avulsos;
                    var nomeDoArquivo = _servicoDeInfraArquivo.Combinar(local, "Planilha_boletos_avulsos.csv");
                    _servicoDeInfraArquivo.CopiarArquivo(nomeDoArquivo, documento.GetBytes());

                    Process.Start("explorer.exe", local);
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex);
                }
            };

            // The menu opens on right click through ContextMenuStrip, and on left click at the
            // mouse position through this handler.
            cmdImportar.ContextMenuStrip = contextMenuStrip;
            cmdImportar.Click += (sender, args) =>
                cmdImportar.ContextMenuStrip.Show(Cursor.Position);
        }

        private void AssinarEventos()
        {
            tabBoletoAvulso.SelectedPageChanged += TabBoletoAvulso_SelectedPageChanged;
        }

        /// <summary>
        /// Reload errors caused by switching tabs go to the status bar instead of a dialog.
        /// </summary>
        private void TabBoletoAvulso_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            try
            {
                PreencherGrid();
            }
            catch (Exception ex)
            {
                SetTextOnStatusBar(ex.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
            }
        }

        private void PreencherGrid()
        {
            // Tab index 0 maps to 1 (open) and index 1 maps to 2 (processed), matching the status
            // ids in the two filters; any other index loads nothing.
            var abaAtiva = tabBoletoAvulso.SelectedTabPageIndex + 1;
            switch (abaAtiva)
            {
                case 1:
                    PreenherGridAberto();
                    break;
                case 2:
                    PreenherGridProcessados();
                    break;
            }
        }

        private void PreenherGridProcessados()
        {
            // Clearing the data source first keeps the old rows from staying visible if ObterPor
            // throws.
            gridProcessados.DataSource = null;
            var filtro = new FiltroBoletoAvulso() { StatusIds = new List<int>() { 2 } };
            // If the user belongs to branches whose companies are 5 and 7, EmpresasId becomes [5,
            // 7, 0], where 0 is the placeholder added in PreencherFilialUsuario.
            if (_exibirSomenteTituloFilialUsuario)
            {
                filtro.EmpresasId = _empresasLocalUsuario.Select(x => x.Codigo).ToList();
            }
            gridProcessados.DataSource = _servicoDeBoletoAvulso.ObterPor(filtro);
            viewProcessados.BestFitColumns();
        }

        private void PreenherGridAberto()
        {
            gridEmAbertos.DataSource = null;
            // Same as the processed load, but with status id 1 for open slips.
            var filtro = new FiltroBoletoAvulso() { StatusIds = new List<int>() { 1 } };
            if (_exibirSomenteTituloFilialUsuario)
            {
                filtro.EmpresasId = _empresasLocalUsuario.Select(x => x.Codigo).ToList();
            }
            gridEmAbertos.DataSource = _servicoDeBoletoAvulso.ObterPor(filtro);
            viewEmAberto.BestFitColumns();
        }

        private void AposClicarContratoBancario(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // The focused row of the open grid supplies the contract id; with no slip focused,
                // nothing opens.
                var boleto = ObterLinhaSelecionada(viewEmAberto);
                if (boleto == null) return;

                var contrato = _servicoDeContratoBancario.ObterPor(boleto.ContratoId, true, false);
                if (contrato == null)
                    throw new Exception("Contrato não encontrado!");

                // Opens the contract read-only and without blocking, owned by this form.
                var tela = new FormContratoBancario(contrato, BoFormMode.fm_VIEW_MODE, 0);
                tela.Show(this);
            }
            catch (Exception ex)
            {
                // Errors go to the status bar so that clicking a cell never shows a modal dialog.
                ApplicationSAP.GetInstance().StatusBar(ex.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
            }
        }

        private void FormataGridView(GridView view)
        {
            // Both views get the same columns; the combo columns turn status, modality, company
            // and payment ids into descriptions from the preloaded lists, and the footer shows the
            // row count and the installment total with two decimals.
            view.DefinirColunasCom<BoletoAvulso>()
                .MultiSelecaoComCheckBox()
                .ExibirRodape()
                .IncluirCampo(b => b.Codigo, "Código").QuantidadeNoRodape()
                .IncluirCampo(b => b.Data, "Data").ComoData()
                .IncluirCampo(b => b.StatusId, "Status").ComoCombo(_statusBoletoAvulso, s => s.Value, s => s.Description)
                .IncluirCampo(b => b.TipoId, "Modalidade").ComoCombo(_modalidadesBoleto, m => m.Value, m => m.Description)
                .IncluirCampo(b => b.EmpresaId, "Empresa").ComoCombo(_empresasLocal, e => e.Codigo, e => e.NomeDaEmpresa)
                .IncluirCampo(b => b.ContratoId, "Contrato").ComSetaLaranja(AposClicarContratoBancario)
                .IncluirCampo(b => b.ContratoDescricao, "Descrição do Contrato")
                .IncluirCampo(b => b.ParceiroCodigo, "Código Parceiro").ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo(b => b.ParceiroNome, "Nome Parceiro")
                .IncluirCampo(b => b.FormaDePagamento, "Forma de Pagamento").ComoCombo(_formasDePagamento, f => f.Codigo, f => f.Descricao)
                .IncluirCampo(b => b.DataVencimento, "Vencimento").ComoData()
                .IncluirCampo(b => b.ValorDaParcela, "Valor da Parcela").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(b => b.NossoNumero, "Nosso Número")
                .IncluirCampo(b => b.Observacoes, "Observações")
                .IncluirCampo(b => b.Log, "Log");
            view.CreateMenuExport();
            view.SetColors();
            // Slips with a processing error are painted.
            view.CustomDrawCell += ViewParaFormata_CustomDrawCell;
        }

        private BoletoAvulso ObterLinhaSelecionada(GridView view)
        {
            // Returns null when no row is focused or the focused row is not a BoletoAvulso, for
            // example a group row.
            return view.GetFocusedRow() as BoletoAvulso;
        }

        private void ViewParaFormata_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                var view = sender as GridView;
                // Skips handles that are not data rows; a null sender falls through and is stopped
                // by the null check below.
                if (view != null && view.IsValidRowHandle(e.RowHandle) == false) return;

                var boleto = (view?.GetRow(e.RowHandle)) as BoletoAvulso;
                if (boleto == null) return;

                // The event fires for each cell, so every cell of a slip with ErroProcessamento
                // set turns OrangeRed, while the others keep their normal colors.
                if (boleto.ErroProcessamento == false) return;
                e.Appearance.BackColor = Color.OrangeRed;
            }
            catch (Exception ex)
            {
                SetTextOnStatusBar(ex.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
            }
        }

        private void CarregarDadosAuxiliares()
        {
            // Runs before the other lookups; it needs only _usuarioConectado and
            // _servicoDeEmpresaLocal, which the constructor has already set.
            PreencherFilialUsuario();

            _servicoDeBoletoAvulso = this.Resolve<IServicoDeBoletoAvulso>();
            _servicoDeContratoBancario = this.Resolve<IServicoDeContratoBancario>();
            _todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();
            _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();

            _modalidadesBoleto = _todosOsEnumeradores.ObterTodos<ModalidadeDeBoletoEnum>();
            _empresasLocal = _servicoDeEmpresaLocal.ObterTodas();
            _statusBoletoAvulso = _todosOsEnumeradores.ObterTodos<StatusBoletoAvulsoEnum>();

            var servicoDeFormaDePagamento = this.Resolve<ITodasAsFormasDePagamento>();
            // Only payment methods of the incoming-money type, from the logged company's database,
            // feed the payment combo.
            _formasDePagamento = servicoDeFormaDePagamento.ObterPorTipo(
                TiposDaFormaDePagamento.EntradaDeDinheiro,
                MeiosDaFormaDePagamento.Todas,
                _empresaLocalLogada.BancoDeDados);

            _servicoDeInfraArquivo = this.Resolve<IServicoDeInfraArquivo>();
        }

        private void PreencherFilialUsuario()
        {
            // Starts from empty lists so the filters never read null when branch filtering is off.
            _filiaisUsuario = new List<FilialUsuario>();
            _empresasLocalUsuario = new List<EmpresaLocal>();

            if (_exibirSomenteTituloFilialUsuario == false) return;

            // Looks up the branches linked to the connected user name.
            _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName);

            var filtro = new FiltroEmpresaLocal() { CodigosDeFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList() };
            _empresasLocalUsuario = _servicoDeEmpresaLocal.ObterPor(filtro);

            // The code 0 entry lets slips with no registered company still match the EmpresasId
            // filter.
            _empresasLocalUsuario.Add(new EmpresaLocal() { Codigo = 0, NomeDaEmpresa = "Empresa sem cadastro para filtro de empresa do usuário" });
        }

        private void cmdFechar_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel tells a caller that opened the form modally that nothing was confirmed.
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void cmdNovo_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.BoletoAvulsoNovo, TipoDePermissaoEnum.Exibir, geraExcessao: true);

                // A blank register form from the container; the grid reloads only when it closes
                // with OK.
                var tela = this.Resolve<FormBoletoAvulsoCadastro>();
                if (tela.ShowDialog(this) != DialogResult.OK) return;
                PreencherGrid();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void cmdRemove_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.BoletoAvulsoRemover, TipoDePermissaoEnum.Exibir, geraExcessao: true);

                var mensagem = "Deseja remover os boletos selecionados?";
                if (MessageBox(mensagem, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

                // There is no check for an empty selection here; the list goes to the service as
                // it is.
                var boletos = ObterBoletoAvulsoSelecionados(viewEmAberto);

                _servicoDeBoletoAvulso.Remover(boletos);
                ShowSucessfullMessage("Operação realizada com sucesso.");
                PreencherGrid();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }

        }

        private List<BoletoAvulso> ObterBoletoAvulsoSelecionados(GridView view)
        {
            var boletos = new List<BoletoAvulso>();

            // GetSelectedRows gives row handles of the checked rows; handles that do not map to a
            // BoletoAvulso are skipped.
            foreach (var numeroLinha in view.GetSelectedRows())
            {
                var boleto = view.GetRow(numeroLinha) as BoletoAvulso;
                if (boleto == null)
                {
                    continue;
                }

                boletos.Add(boleto);
            }

            return boletos;
        }

        private void cmdProcess_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.BoletoAvulsoProcessar, TipoDePermissaoEnum.Exibir, geraExcessao: true);

                var mensagem = "Deseja Processar os boletos selecionados?";
                if (MessageBox(mensagem, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

                var boletos = ObterBoletoAvulsoSelecionados(viewEmAberto);

                _servicoDeBoletoAvulso.Processar(boletos);
                ShowSucessfullMessage("Operação realizada com sucesso.");
                // Uses the enum value as a tab position: if Processado is 2, the index becomes 1.
                // The change fires SelectedPageChanged, which reloads the processed grid; the
                // reload runs only if the tab actually changes.
                tabBoletoAvulso.SelectedTabPageIndex = StatusBoletoAvulsoEnum.Processado.To<int>() - 1;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }

        }

        private void cmdEditar_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.BoletoAvulsoEditar, TipoDePermissaoEnum.Exibir, geraExcessao: true);

                // The checked slips are passed to the container under the parameter name
                // "boletoAvulsos"; that name must match the register form's constructor parameter.
                var parametros = new[] { new KeyValuePair<string, object>("boletoAvulsos", ObterBoletoAvulsoSelecionados(viewEmAberto)) };

                var tela = this.Resolve<FormBoletoAvulsoCadastro>(parametros);
                if (tela.ShowDialog(this) != DialogResult.OK) return;
                PreencherGrid();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Returns the chosen CSV path, or null on cancel or error, after the error is shown.
        /// </summary>
        private string ObterNomeLocalArquivo()
        {
            try
            {
                var openFile = new OpenFileDialog();
                openFile.Filter = "(*.csv)|*.CSV";
                openFile.Title = "Selecionar Arquivo";

                if (openFile.ShowDialog() == DialogResult.OK)
                    return openFile.FileName;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }

            return null;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when the form is disposed explicitly.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: a tab control with the open page, which holds the grid and
        /// action buttons, and the processed page, which holds only its grid, plus the close button
        /// below. Importar gets no Click handler here; CriarMenuImportacao wires it.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabBoletoAvulso = new Obberel.UI.TabControl();
            this.pagAberto = new DevExpress.XtraTab.XtraTabPage();
            this.gridEmAbertos = new Obberel.UI.DataGrid();
            this.viewEmAberto = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdProcess = new Obberel.UI.Button();
            this.cmdEditar = new Obberel.UI.Button();
            this.cmdNovo = new Obberel.UI.Button();
            this.cmdImportar = new Obberel.UI.Button();
            this.cmdRemove = new Obberel.UI.Button();
            this.pagProcessado = new DevExpress.XtraTab.XtraTabPage();
            this.gridProcessados = new Obberel.UI.DataGrid();
            this.viewProcessados = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdFechar = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabBoletoAvulso)).BeginInit();
            this.tabBoletoAvulso.SuspendLayout();
            this.pagAberto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEmAbertos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewEmAberto)).BeginInit();
            this.pagProcessado.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridProcessados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewProcessados)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView1
            // 
            this.gridView1.Name = "gridView1";
            // 
            // gridView2
            // 
            this.gridView2.Name = "gridView2";
            // 
            // tabBoletoAvulso
            // 
            this.tabBoletoAvulso.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabBoletoAvulso.Location = new System.Drawing.Point(2, -1);
            this.tabBoletoAvulso.Name = "tabBoletoAvulso";
            this.tabBoletoAvulso.SelectedTabPage = this.pagAberto;
            this.tabBoletoAvulso.Size = new System.Drawing.Size(800, 446);
            this.tabBoletoAvulso.TabIndex = 0;
            this.tabBoletoAvulso.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pagAberto,
            this.pagProcessado});
            // 
            // pagAberto
            // 
            this.pagAberto.Controls.Add(this.gridEmAbertos);
            this.pagAberto.Controls.Add(this.cmdProcess);
            this.pagAberto.Controls.Add(this.cmdEditar);
            this.pagAberto.Controls.Add(this.cmdNovo);
            this.pagAberto.Controls.Add(this.cmdImportar);
            this.pagAberto.Controls.Add(this.cmdRemove);
            this.pagAberto.Name = "pagAberto";
            this.pagAberto.Size = new System.Drawing.Size(793, 419);
            this.pagAberto.Text = "Em Aberto";
            // 
            // gridEmAbertos
            // 
            this.gridEmAbertos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridEmAbertos.DontSavePosition = false;
            this.gridEmAbertos.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.gridEmAbertos.Location = new System.Drawing.Point(3, 3);
            this.gridEmAbertos.MainView = this.viewEmAberto;
            this.gridEmAbertos.Name = "gridEmAbertos";
            this.gridEmAbertos.Size = new System.Drawing.Size(787, 381);
            this.gridEmAbertos.TabIndex = 37;
            this.gridEmAbertos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewEmAberto});
            // 
            // viewEmAberto
            // 
            this.viewEmAberto.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewEmAberto.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewEmAberto.Appearance.FocusedCell.Options.UseBackColor = true;
            this.viewEmAberto.Appearance.FocusedCell.Options.UseForeColor = true;
            this.viewEmAberto.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewEmAberto.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewEmAberto.Appearance.FocusedRow.Options.UseBackColor = true;
            this.viewEmAberto.Appearance.FocusedRow.Options.UseForeColor = true;
            this.viewEmAberto.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewEmAberto.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewEmAberto.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.viewEmAberto.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.viewEmAberto.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewEmAberto.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewEmAberto.Appearance.SelectedRow.Options.UseBackColor = true;
            this.viewEmAberto.Appearance.SelectedRow.Options.UseForeColor = true;
            this.viewEmAberto.GridControl = this.gridEmAbertos;
            this.viewEmAberto.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewEmAberto.Name = "viewEmAberto";
            this.viewEmAberto.OptionsDetail.AllowZoomDetail = false;
            this.viewEmAberto.OptionsDetail.EnableMasterViewMode = false;
            this.viewEmAberto.OptionsDetail.ShowDetailTabs = false;
            this.viewEmAberto.OptionsDetail.SmartDetailExpand = false;
            this.viewEmAberto.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewEmAberto.OptionsView.ColumnAutoWidth = false;
            this.viewEmAberto.OptionsView.ShowGroupPanel = false;
            // 
            // cmdProcess
            // 
            this.cmdProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdProcess.Location = new System.Drawing.Point(710, 390);
            this.cmdProcess.Name = "cmdProcess";
            this.cmdProcess.Size = new System.Drawing.Size(74, 23);
            this.cmdProcess.TabIndex = 39;
            this.cmdProcess.Text = "Processar";
            this.cmdProcess.Click += new System.EventHandler(this.cmdProcess_Click);
            // 
            // cmdEditar
            // 
            this.cmdEditar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEditar.Location = new System.Drawing.Point(468, 390);
            this.cmdEditar.Name = "cmdEditar";
            this.cmdEditar.Size = new System.Drawing.Size(75, 23);
            this.cmdEditar.TabIndex = 38;
            this.cmdEditar.Text = "Editar";
            this.cmdEditar.Click += new System.EventHandler(this.cmdEditar_Click);
            // 
            // cmdNovo
            // 
            this.cmdNovo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdNovo.Location = new System.Drawing.Point(387, 390);
            this.cmdNovo.Name = "cmdNovo";
            this.cmdNovo.Size = new System.Drawing.Size(75, 23);
            this.cmdNovo.TabIndex = 38;
            this.cmdNovo.Text = "Novo";
            this.cmdNovo.Click += new System.EventHandler(this.cmdNovo_Click);
            // 
            // cmdImportar
            // 
            this.cmdImportar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdImportar.Location = new System.Drawing.Point(549, 390);
            this.cmdImportar.Name = "cmdImportar";
            this.cmdImportar.Size = new System.Drawing.Size(75, 23);
            this.cmdImportar.TabIndex = 38;
            this.cmdImportar.Text = "Importar";
            // 
            // cmdRemove
            // 
            this.cmdRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRemove.Location = new System.Drawing.Point(629, 390);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(75, 23);
            this.cmdRemove.TabIndex = 36;
            this.cmdRemove.Text = "Remover";
            this.cmdRemove.Click += new System.EventHandler(this.cmdRemove_Click);
            // 
            // pagProcessado
            // 
            this.pagProcessado.Controls.Add(this.gridProcessados);
            this.pagProcessado.Name = "pagProcessado";
            this.pagProcessado.Size = new System.Drawing.Size(793, 419);
            this.pagProcessado.Text = "Processados";
            // 
            // gridProcessados
            // 
            this.gridProcessados.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridProcessados.DontSavePosition = false;
            this.gridProcessados.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.gridProcessados.Location = new System.Drawing.Point(0, 0);
            this.gridProcessados.MainView = this.viewProcessados;
            this.gridProcessados.Name = "gridProcessados";
            this.gridProcessados.Size = new System.Drawing.Size(793, 419);
            this.gridProcessados.TabIndex = 38;
            this.gridProcessados.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewProcessados});
            // 
            // viewProcessados
            // 
            this.viewProcessados.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewProcessados.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewProcessados.Appearance.FocusedCell.Options.UseBackColor = true;
            this.viewProcessados.Appearance.FocusedCell.Options.UseForeColor = true;
            this.viewProcessados.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewProcessados.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewProcessados.Appearance.FocusedRow.Options.UseBackColor = true;
            this.viewProcessados.Appearance.FocusedRow.Options.UseForeColor = true;
            this.viewProcessados.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewProcessados.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewProcessados.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.viewProcessados.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.viewProcessados.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewProcessados.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewProcessados.Appearance.SelectedRow.Options.UseBackColor = true;
            this.viewProcessados.Appearance.SelectedRow.Options.UseForeColor = true;
            this.viewProcessados.GridControl = this.gridProcessados;
            this.viewProcessados.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewProcessados.Name = "viewProcessados";
            this.viewProcessados.OptionsDetail.AllowZoomDetail = false;
            this.viewProcessados.OptionsDetail.EnableMasterViewMode = false;
            this.viewProcessados.OptionsDetail.ShowDetailTabs = false;
            this.viewProcessados.OptionsDetail.SmartDetailExpand = false;
            this.viewProcessados.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewProcessados.OptionsView.ColumnAutoWidth = false;
            this.viewProcessados.OptionsView.ShowGroupPanel = false;
            // 
            // cmdFechar
            // 
            this.cmdFechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdFechar.Location = new System.Drawing.Point(2, 451);
            this.cmdFechar.Name = "cmdFechar";
            this.cmdFechar.Size = new System.Drawing.Size(75, 23);
            this.cmdFechar.TabIndex = 38;
            this.cmdFechar.Text = "Fechar";
            this.cmdFechar.Click += new System.EventHandler(this.cmdFechar_Click);
            // 
            // FormBoletoAvulsoAdministracao
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 486);
            this.Controls.Add(this.tabBoletoAvulso);
            this.Controls.Add(this.cmdFechar);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormBoletoAvulsoAdministracao";
            this.Text = "Cobranças avulsas";
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabBoletoAvulso)).EndInit();
            this.tabBoletoAvulso.ResumeLayout(false);
            this.pagAberto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEmAbertos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewEmAberto)).EndInit();
            this.pagProcessado.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridProcessados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewProcessados)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
