/*
 * Windows form for credit-score queries. The constructor first checks the user's permission, then
 * resolves services and loads lookup lists: risk types, entities, document types, bank contracts,
 * receiving payment forms, branches, and credit agreements. It then fills the combos, configures
 * the result grids, builds the partner-selection UI and wires events, and finally picks the local
 * company for the logged database. Lookup data must be loaded before the screen is prepared,
 * because the combo formatters read those lists directly. Failures are reported on the SAP status
 * bar instead of being thrown, so the form can open with later steps skipped.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.Enums;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;
using MeldeVel.Dominio.AdministracoesDeCredito.Scores;
using MeldeVel.Dominio.AdministracoesDeCredito.Scores.RelatoriosScore;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Obberel.UI;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Menu;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.AdministracoesDeCredito.Scores;

public partial class FormAdministracaoDeCreditoScores : Obberel.UI.Form
{
    private IEmpresaLocalLogada _empresaLocalLogada;

    private IServicoDeEmpresaLocal _servicoDeEmpresaLocal;

    private IServicoAdministracaoCreditoScore _servicoDeAdministracaoDeCreditoScore;

    private IServicoDeConvenioAdminCredito _servicoDeConvenioAdminCredito;

    private IServicoRelatorioScore _servicoRelatorioScore;

    private ITodosOsEnumeradores _todosOsEnumeradores;

    /// <summary>
    /// Risk-type enumerator entries loaded once at startup; their IDs become the integer keys of
    /// cboRisco.
    /// </summary>
    private List<BaseParaEnumerador<TipoRiscoCreditoEnum>> _tipoRiscoCredito;

    private List<BaseParaEnumerador<EntidadeAdminEnum>> _entidadeAdmin;

    /// <summary>
    /// Only agreements that are not inactive and have online API enabled; this list is the sole
    /// source of cboConvenio's items.
    /// </summary>
    private List<ConvenioAdminCredito> _convenioAdminCredito;

    /// <summary>
    /// Local company for the logged database, chosen by PreencherEmpresaLocalLogada.
    /// </summary>
    private EmpresaLocal _empresaLocalSelecionada;

    /// <summary>
    /// Agreement currently chosen in cboConvenio. FormatarComboConvenio does not fill it when no
    /// agreement is available, so it stays null then.
    /// </summary>
    private ConvenioAdminCredito _convenioSelecionado;

    private ITodosOsContratoBancario _todosOsContratoBancario;

    private ITodasAsFormasDePagamento _todasAsFormasDepagamento;

    private ITodasAsFiliais _todasAsFiliais;

    private List<Filial> _listaDeFiliais;

    private List<FormaDePagamento> _formasDePagamento;

    /// <summary>
    /// Every bank contract, loaded once in CarregarDadosAuxiliares.
    /// </summary>
    private List<MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario> _todosOsContratos;

    private List<BaseParaEnumerador<TipoDeDocumentoDeBoletoEnum>> _tiposDeDocumento;
    private readonly IPermissao _permissao;

    private GridView gridView1;
    private GridView gridView2;
    private GridView gridView3;
    private GridView gridView4;
    private GridView gridView5;
    private Obberel.UI.Button cmdCadastrar;
    private EditText txtCpfCnpj;
    private StaticText staticText1;
    private Obberel.UI.Button cmdOK;
    private EditTextButton txtParceiroCodigo;
    private StaticText lbParceiro;
    private Obberel.UI.Button cmdLimpar;
    private Obberel.UI.Button cmdListar;
    private StaticText lbDataConsulta;
    private EditTextButton txtParceiroNome;
    private Obberel.UI.Button btnConsulta;
    private LinkedButton parceiroLinkeButton;
    private StaticText lblRisco;
    private SpliContainer spliContainer3;
    private Obberel.UI.DataGrid grdAdministracoesScore;
    private GridView viewAdministracoesScore;
    private StaticText lbEntidade;
    private Obberel.UI.ComboBox cboRisco;
    private Obberel.UI.ComboBox cboEntidade;
    private LinkedButton ConvenioLinkedButton;
    private Obberel.UI.ComboBox cboConvenio;
    private StaticText lblConvenio;
    private EditDateTime txtConsultaAte;
    private EditDateTime txtConsultaDe;
    private StaticText staticText7;
    private Obberel.UI.TabControl tblScore;
    private XtraTabPage tblProtesto;
    private Obberel.UI.DataGrid grdProtestosScore;
    private GridView viewProtestosScore;
    private XtraTabPage tblDebito;
    private Obberel.UI.DataGrid grdDebitoScore;
    private GridView viewDebitoScore;
    private XtraTabPage tblCadastro;
    private Obberel.UI.DataGrid grdCadastroScore;
    private GridView viewCadastroScore;
    private XtraTabPage tblAtividade;
    private Obberel.UI.DataGrid grdAtividadeScore;
    private GridView viewAtividadeScore;
    private XtraTabPage tblEmpresa;
    private Obberel.UI.DataGrid grdEmpresaScore;
    private GridView viewEmpresaScore;
    private XtraTabPage tblSocio;
    private Obberel.UI.DataGrid grdSocioScore;
    private GridView viewSocioScore;
    private XtraTabPage tblEndereco;
    private Obberel.UI.DataGrid grdEnderecoScore;
    private GridView viewEnderecoScore;
    private XtraTabPage tblContato;
    private Obberel.UI.DataGrid grdContatoScore;
    private GridView viewContatoScore;
    private XtraTabPage tblUltimaConsulta;
    private Obberel.UI.DataGrid grdUltimaConsulta;
    private GridView viewUltimaConsulta;
    private XtraTabPage tblCobEmAberto;
    private Obberel.UI.DataGrid grdCobEmAberto;
    private GridView viewCobEmAberto;
    private Obberel.UI.Button btnRelatorio;
    private XtraTabPage xtraTabPage1;
    private EditMemo txtJsonDeRetorno;
    private System.ComponentModel.IContainer components = null;

    public FormAdministracaoDeCreditoScores()
    {
        try
        {
            InitializeComponent();
            // The permission service is resolved here rather than in CarregarDadosAuxiliares, so
            // the check runs before any other data is loaded.
            _permissao = this.Resolve<IPermissao>();
            _permissao.TemPermisssao(Seguranca.AdminCredito, TipoDePermissaoEnum.Inclusao, true);
            // Must run before PrepararTela: FormatarComboRisco, FormatarComboEntidade and
            // FormatarComboConvenio iterate the lists filled here and would hit null references
            // otherwise.
            CarregarDadosAuxiliares();
            PrepararTela();
            PreencherEmpresaLocalLogada();
            txtJsonDeRetorno.ReadOnly = true;
        }
        catch (Exception ex)
        {
            // The constructor does not rethrow, so the form is still created. If
            // PreencherEmpresaLocalLogada throws, for example, txtJsonDeRetorno is left editable.
            ApplicationSAP.GetInstance().StatusBar(ex.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
        }
    }

    private void PrepararTela()
    {
        FormatarCampos();
        FormatarGrids();
        CriarListaDeSelecaoParaParceiroDeNegocio();
        CriarMenuParaSelecaoDeParceiro();
        // Events are subscribed last, so the default selection made while formatting cboConvenio
        // does not raise cboConvenio_OnSelectedValueChanged.
        AssinarEventos();
    }

    private void FormatarCampos()
    {
        FormatarComboRisco();
        FormatarComboEntidade();
        FormatarComboConvenio();
    }

    private void FormatarGrids()
    {
        FormatarGridScores();
        FormatarGridCadastro();
        FormatarGridProtesto();
        FormatarGridDebito();
        FormatarGridAtividade();
        FormatarGridEmpresa();
        FormatarGridSocio();
        FormatarGridEndereco();
        FormatarGridContato();
        FormatarGridUltimaConsulta();
        FormatarGridCobEmAberto();
    }

    private void CriarMenuParaSelecaoDeParceiro()
    {
        var contextMenuStrip = new ContextMenuStrip();
        contextMenuStrip.Items.Add("Cadastrados", null, consultarParceiroCadastrado_Click);
        contextMenuStrip.Items.Add("Não Cadastrados", null, consultarParceiroSemCadastro_Click);
        btnConsulta.ContextMenuStrip = contextMenuStrip;
        // A left click opens the same menu at the mouse position. A right click already shows it
        // through the ContextMenuStrip property.
        btnConsulta.Click += (_, _) => btnConsulta.ContextMenuStrip.Show(Cursor.Position);
    }

    private void AssinarEventos()
    {
        cboConvenio.SelectedValueChanged += cboConvenio_OnSelectedValueChanged;
    }

    private void CarregarDadosAuxiliares()
    {
        _servicoDeAdministracaoDeCreditoScore = this.Resolve<IServicoAdministracaoCreditoScore>();
        _todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();
        _tipoRiscoCredito = _todosOsEnumeradores.ObterTodos<TipoRiscoCreditoEnum>();
        _entidadeAdmin = _todosOsEnumeradores.ObterTodos<EntidadeAdminEnum>();
        _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();
        _servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
        _servicoDeConvenioAdminCredito = this.Resolve<IServicoDeConvenioAdminCredito>();
        _servicoRelatorioScore = this.Resolve<IServicoRelatorioScore>();
        _tiposDeDocumento = _todosOsEnumeradores.ObterTodos<TipoDeDocumentoDeBoletoEnum>();
        _todosOsContratoBancario = this.Resolve<ITodosOsContratoBancario>();
        _todosOsContratos = _todosOsContratoBancario.ObterTodos();
        _todasAsFormasDepagamento = this.Resolve<ITodasAsFormasDePagamento>();
        _formasDePagamento = _todasAsFormasDepagamento.ObterPorTipo(TiposDaFormaDePagamento.Recebimento);
        _todasAsFiliais = this.Resolve<ITodasAsFiliais>();
        _listaDeFiliais = _todasAsFiliais.ObterTodas();
        // The explicit comparisons keep only rows where Inativo is false and HabilitaOnlineApi is
        // true.
        _convenioAdminCredito = _servicoDeConvenioAdminCredito.ObterTodos().Where(f => f.Inativo == false && f.HabilitaOnlineApi == true).ToList();
    }

    private void PreencherEmpresaLocalLogada()
    {
        // Companies are matched to the logged session by database name only. An empty match aborts
        // construction through the outer catch.
        var empresasLocal = _servicoDeEmpresaLocal.ObterTodas().Where(c => c.BancoDeDados == _empresaLocalLogada.BancoDeDados).ToList();
        if (!empresasLocal.Any())
            throw new Exception($"Não existe empresa configurada para o banco [{_empresaLocalLogada.BancoDeDados}]");

        // When several companies share the database, the one with the lowest Codigo wins.
        _empresaLocalSelecionada = empresasLocal.OrderBy(x => x.Codigo).FirstOrDefault();

        if (_empresaLocalSelecionada == null)
            throw new Exception($"Nenhuma empresa local para o banco de dados [{_empresaLocalLogada.BancoDeDados}] selecionada para o usuário");
    }

    private void FormatarComboRisco()
    {
        cboRisco.ValidValues.Clear();
        // Keys are converted to int, so the later Select call must also pass an int.
        _tipoRiscoCredito.ForEach(e => cboRisco.ValidValues.Add(e.ID.To<int>(), e.Description));
        // The risk combo starts on SemRisco.
        cboRisco.Select(TipoRiscoCreditoEnum.SemRisco.To<int>());
    }

    private void FormatarComboEntidade()
    {
        cboEntidade.ValidValues.Clear();
        _entidadeAdmin.ForEach(e => cboEntidade.ValidValues.Add(e.ID.To<int>(), e.Description));
        cboEntidade.Select(EntidadeAdminEnum.Todos.To<int>());
    }

    private void FormatarComboConvenio()
    {
        try
        {
            // The exception is caught just below: the combo stays unfilled,
            // PreencherConvenioSelecionado is skipped, and construction continues.
            if (!_convenioAdminCredito.Any())
                throw new Exception("Não há nenhum Convênio disponível!");

            cboConvenio.ValidValues.Clear();
            _convenioAdminCredito.ForEach(c => cboConvenio.ValidValues.Add(c.Codigo, c.Descricao));
            // The first agreement in loaded order becomes the default.
            // PreencherConvenioSelecionado is called explicitly because the change event is not
            // yet subscribed.
            cboConvenio.Select(_convenioAdminCredito.FirstOrDefault()?.Codigo);
            PreencherConvenioSelecionado();
        }
        catch(Exception ex)
        {
            ApplicationSAP.GetInstance().StatusBar(ex.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
        }
    }

    /// <summary>
    /// Formats only the display text of the ParceiroDocumento column as CPF or CNPJ, leaving the
    /// bound value untouched. Calls with ListSourceRowIndex equal to int.MinValue are ignored.
    /// </summary>
    private static void viewAdministracoesScore_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
    {
        if (e.Column.FieldName != "ParceiroDocumento" || e.ListSourceRowIndex == int.MinValue)
        {
            return;
        }

        string value = e.Value?.ToString().RemovaSimbolos();
        if (string.IsNullOrEmpty(value))
        {
            return;
        }

        // The parse result is ignored. Text that is not a number fitting in Int64 leaves
        // valueNumero at 0, and the cell then keeps its raw text.
        Int64.TryParse(value, out Int64 valueNumero);

        // An all-zero document is left unformatted, as are unparsable values.
        if (valueNumero == 0M)
            return;

        // Exactly 11 digits gets the CPF mask, for example 12345678901 becomes 123.456.789-01. Any
        // other length gets the 14-digit CNPJ mask, padded with leading zeros: 123456789 becomes
        // 00.000.123/4567-89.
        if (value.Length == 11)
        {
            e.DisplayText = $"{Convert.ToUInt64(value):000\\.000\\.000-00}";
        }
        else
        {
            e.DisplayText = $"{Convert.ToUInt64(value):00\\.000\\.000/0000-00}";
        }
    }

    private void FormatarGridProtesto()
    {
        try
        {
           // Protest rows are shown with Valor as a two-decimal column, summed in the footer with
           // N2 formatting.
           viewProtestosScore
               .DefinirColunasCom<AdministracaoCreditoScoreProtesto>()
                 .IncluirCampo(p => p.Data, "Data do Protesto")
                 .IncluirCampo(p => p.Valor, "Valor")
                   .ComoDecimal(2)
                   .ExibirRodape()
                   .SomarNoRodape("{0:N2}")
                 .IncluirCampo(p => p.Cidade, "Cidade")
                 .IncluirCampo(p => p.Uf, "UF")
                 .IncluirCampo(p => p.Cartorio, "Cartório");

            // The footer must be visible for both the Valor sum and the count summary to appear.
            viewProtestosScore.OptionsView.ShowFooter = true;
            // Adds a row-count summary attached to the Data column.
            AddCountSummary(viewProtestosScore, "Data");
            // Attaches the import menu to this view, as is done for the debit grid.
            PreencherMenuDeImportacao(viewProtestosScore);
        }
        catch (Exception e)
        {
            // Each grid formatter catches its own errors, so one failing grid does not stop
            // FormatarGrids from configuring the rest.
            ApplicationSAP.GetInstance().StatusBar(e.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
        }
    }

    private void FormatarGridDebito()
    {
        try
        {
            // Debit rows are shown with a summed two-decimal Valor and two date-formatted columns,
            // DataInclusao and DataVencimento.
            viewDebitoScore
               .DefinirColunasCom<AdministracaoCreditoScoreDebito>()
                 .IncluirCampo(p => p.Contrato, "Contrato")
                 .IncluirCampo(p => p.TipoDebito, "Tipo")
                 .IncluirCampo(p => p.Valor, "Valor")
                   .ComoDecimal(2)
                   .ExibirRodape()
                   .SomarNoRodape("{0:N2}")
                 .IncluirCampo(p => p.DataInclusao, "Data da Inclusão")
                   .ComoData()
                 .IncluirCampo(p => p.DataVencimento, "Data do Vencimento")
                   .ComoData()
                 .IncluirCampo(p => p.Cidade, "Cidade")
                 .IncluirCampo(p => p.Uf, "UF")
                 .IncluirCampo(p => p.Credor, "Credor");

            viewDebitoScore.OptionsView.ShowFooter = true;
            // The debit count summary is attached to Contrato, whereas the protest grid attaches
            // its count to Data.
            AddCountSummary(viewDebitoScore, "Contrato");
            PreencherMenuDeImportacao(viewDebitoScore);
        }
        catch (Exception e)
        {
            ApplicationSAP.GetInstance().StatusBar(e.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
        }
    }
}
