/*
 * Drives an edit form for one cash-flow view (VisaoFluxo) record. The constructor resolves the
 * services and the company details, and in every mode except add it reloads the record by Id. It
 * then configures the controls, fills them and sets the form mode. FormatarControles loads the
 * option lists, binds each entity property to a control, and wires the handlers. Checkbox handlers
 * show or hide the tab that holds each filter's grid, while remove and order buttons edit those
 * grids. Changes made through the bound controls, row removals and reordering all switch the form
 * toward its update state.
 */
#region

using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using MeldeVel.Dominio.AnalisesFinanceiras.Enums;
using MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Control = System.Windows.Forms.Control;

#endregion

namespace MeldeVel.UI.AnalisesFinanceiras.VisaosFluxo
{
    public partial class FormVisaoDeFluxo : Form
    {
        /// <summary>
        /// Holds the record being edited. It is null when the constructor gets no argument in add
        /// mode; in every other mode it is replaced by whatever the service returns for the
        /// incoming Id.
        /// </summary>
        private VisaoFluxo                      _visaoFluxo;
        private readonly IServicoDeVisaoFluxo   _servicoDeVisaoFluxo;
        private IFormulario<VisaoFluxo>         _formularioVisaoFluxo;
        private ITodosOsEnumeradores            _todosOsEnumeradores;
        /// <summary>
        /// Option lists for the combos and grids. They are nullable because the constructor never
        /// assigns them directly.
        /// </summary>
        private List<BaseParaEnumerador<TipoAnaliseFluxoFinanceiroEnum>>?         _tiposAnaliseFluxo;
        private List<BaseParaEnumerador<TipoIntervaloFluxoFinanceiroEnum>>?       _tiposIntervaloFluxoFinanceiro;
        private List<BaseParaEnumerador<TipoFluxoFinanceiroEnum>>?                _tiposFluxoFinanceiro;
        private List<BaseParaEnumerador<TipoMovimentoFluxoFinanceiroEnum>>?       _tiposDocumentoFluxoFinanceiro;
        private List<BaseParaEnumerador<ConsiderarContaCaixaFluxoFinanceiroEnum>>? _considerarContasCaixaFluxoFinanceiro;
        private List<BaseParaEnumerador<TipoAgrupamentoFluxoFinanceiroEnum>>?      _tiposAgrupamentoFluxoFinanceiro;
        private List<BaseParaEnumerador<StatusDeBoletoEnum>>?                      _statusDosBoletos;
        private List<BoletoDeCobrancaSituacao>?                                    _situacaoBoleto;
        /// <summary>
        /// Read once in the constructor. Its MultiplasFiliaisAtivada flag decides whether the
        /// branch filter checkbox and the branch tab stay visible.
        /// </summary>
        private readonly DetalheDaEmpresa       _detalhesDaEmpresa;
        private readonly IPermissao             _permissao;

        /// <summary>
        /// Designer controls created by InitializeComponent. Several chkFiltrar… checkboxes pair
        /// with a tab page of the same subject, which holds a grid and its remove button.
        /// </summary>
        private Button cmdCancel;
        private XtraTabPage pageCompany;
        private GroupBox gbParamApi;
        private EditText descricaoEd;
        private StaticText staticText1;
        private EditText codigoEd;
        private StaticText staticText2;
        private CheckBox chkInativo;
        private Button cmdOK;
        private StaticText lbTipoAnalise;
        private ComboBox cbTipoAnalise;
        private StaticText staticText3;
        private ComboBox cbTipoIntervalo;
        private StaticText lbDataFinal;
        private StaticText lbDataInicio;
        private StaticText staticText4;
        private ComboBox cbTipoFluxo;
        private StaticText staticText5;
        private ComboBox cbTipoMovimento;
        private StaticText staticText6;
        private ComboBox cbConsiderarContaCaixa;
        private CheckBox chkEnviarComprovanteContatosFornecedor;
        private CheckBox chkEnviarConprovanteFornecedor;
        private StaticText staticEmailTest;
        private StaticText staticSMPTPort;
        private StaticText staticEmailAddress;
        private CheckBox chkHabilitarTLS;
        private EditText txtEmailTeste;
        private EditText txtEmailUsuario;
        private StaticText staticUser;
        private EditText txtCco;
        private StaticText staticCco;
        private EditText txtEnderecoEmail;
        private EditText txtSMTPServidor;
        private StaticText staticSMTPServer;
        private EditText txtSMTPPorta;
        private EditText txtEmailSenha;
        private StaticText staticUserPass;
        private Button cmdEnviarEmailTeste;
        private XtraTabPage pagEmail;
        private CheckBox chkPermitirCnpjCpfTerceiro;
        private CheckBox chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento;
        private CheckBox chkFiltrarContratosPorProjetoProvisaoPagamento;
        private CheckBox chkSugerirDescontoPorInstrucao;
        private CheckBox chkUtilizarNomeDaFilial;
        private CheckBox chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras;
        private CheckBox chkConsiderarDescontoCondicaoPagamento;
        private CheckBox chkNaoListaDocumentoComBloqueioDePagamento;
        private CheckBox chkSugerirObservacaoDoumentoNaPrevisao;
        private CheckBox chkLancamentoPrevisaoDataPagamento;
        private CheckBox chkPermitirAlterarDiretorioRemessa;
        private CheckBox chkPagamentoParcialDescontoPorInstrucao;
        private CheckBox chkDefinirItemDeFormulario;
        private CheckBox chkNaoSugerirComoPadraoAgruparParcelas;
        private XtraTabPage pagConfiguracao;
        private TabControl tabParamentosGerais;
        private XtraTabPage tabGeral;
        private CheckBox chkFiltrarFilial;
        private CheckBox chkFiltrarContaCaixa;
        private CheckBox chkRestringirUsuario;
        private CheckBox chkFiltrarItemFluxo;
        private CheckBox chkFiltrarStatusBoleto;
        private CheckBox chkFiltrarSituacaoBoleto;
        private CheckBox chkFiltarProjeto;
        private CheckBox chkFiltrarPorCategoria;
        private CheckBox chkAgruparFluxoPor;
        private XtraTabPage tabUsuario;
        private XtraTabPage tabAgrupamento;
        private XtraTabPage tabFilial;
        private XtraTabPage tabCategorias;
        private XtraTabPage tabItemFluxo;
        private XtraTabPage tabStatusBoleto;
        private XtraTabPage tabSituacaoBoleto;
        private XtraTabPage tabProjetos;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Button cmdRemoverUsuario;
        private GridView viewUsuario;
        private DataGrid grdUsuario;
        private GridView viewFilial;
        private DataGrid grdFilial;
        private Button cmdRemoverFil;
        private GroupBox groupBox3;
        private GridView viewAgrupamento;
        private DataGrid grdAgrupamento;
        private Button cmdRemoverAgrup;
        private GridView viewContaCaixa;
        private DataGrid grdContaCaixa;
        private Button cmdRemoverContaCaixa;
        private GroupBox groupBox4;
        private GridView viewStatusBoleto;
        private DataGrid grdStatusBoleto;
        private Button cmdRemoverStatusBoleto;
        private GroupBox groupBox7;
        private GridView viewItemFluxo;
        private DataGrid grdItemFluxo;
        private Button cmdRemoverItemFluxo;
        private GroupBox groupBox6;
        private GridView viewCategoria;
        private DataGrid grdCategoria;
        private Button cmdRemoverCategoria;
        private GroupBox groupBox5;
        private XtraTabPage tabContaCaixa;
        private GridView viewSituacaoBoleto;
        private DataGrid grdSituacaoBoleto;
        private GroupBox groupBox8;
        private GridView viewProjeto;
        private DataGrid grdProjeto;
        private Button cmdRemoverProjeto;
        private GroupBox groupBox9;
        /// <summary>
        /// Bound to PeriodoInicio, and dataFinalEd to PeriodoFinal, through the binding map in
        /// FormatarControles.
        /// </summary>
        private EditDateTime dataInicioEd;
        private EditDateTime dataFinalEd;
        private Button cmdRemoverSitBol;
        private Button cmdOrdemParaBaixo;
        private Button cmdOrdemParaCima;
        private CheckBox chkSuprimirNivelConta;
        private CheckBox chkFiltrarPorContasParaDesconsiderar;
        private XtraTabPage tabContasParaDesconsiderar;
        private GroupBox groupBox10;
        private Button cmdRemoverContasDesconsiderar;
        private DataGrid gridContasParaDesconsiderar;
        private GridView viewContasParaDesconsiderar;
        private CheckBox chkFiltraPorTipoDocumento;
        private XtraTabPage tabTipoDocumentos;
        private GroupBox groupBox11;
        private Button cmdNovoTipoDocumento;
        private Button cmdRemoverTipoDocumento;
        private DataGrid gridTipoDocumento;
        private GridView viewTipoDocumento;
        /// <summary>
        /// Designer component container, left null until InitializeComponent creates it.
        /// </summary>
        private IContainer components = null;

        #region Construtores

        /// <summary>
        /// Both parameters are optional, so a bare call opens in view mode with no record. The
        /// order of steps below is fixed: the controls exist, the services are resolved, the mode
        /// is set, then the record is loaded, formatted, filled and finally switched to OK mode.
        /// </summary>
        public FormVisaoDeFluxo( VisaoFluxo? visaoFluxo = null, BoFormMode pMode = BoFormMode.fm_VIEW_MODE )
        {
            // Must run before anything else here, because every later step reads or writes
            // designer controls.
            InitializeComponent();

            _visaoFluxo             = visaoFluxo;

            // Resolves the service from the application container with this form as the argument.
            // The same pattern is used for the company details and the permission service just
            // below.
            _servicoDeVisaoFluxo    = AppExtentions.Resolve<IServicoDeVisaoFluxo>( this );
            _detalhesDaEmpresa      = AppExtentions.Resolve<IDetalhesDaEmpresa>( this ).Obter();

            _permissao              = AppExtentions.Resolve<IPermissao>( this );
            _permissao.TemPermisssao( Seguranca.AnaliseFinanceiraVisao, TipoDePermissaoEnum.Inserir );
            // Assigned before the add-mode checks so that FormMode and pMode agree when they are
            // compared below.
            FormMode                = pMode;

            // Outside add mode the record is always re-read from the service by Id. For example, a
            // view-mode form opened with a null record asks for ObterPor(0), and a record passed
            // in with Id 15 is replaced by the stored copy for 15.
            if( pMode != BoFormMode.fm_ADD_MODE )
                _visaoFluxo = _servicoDeVisaoFluxo.ObterPor( _visaoFluxo?.Id ?? 0 );

            // Only add mode relabels the confirm button and switches to insert. This happens
            // before the controls are formatted and filled.
            if( FormMode == BoFormMode.fm_ADD_MODE )
            {
                MudarFormularioParaInclusao();
            }

            // Formatting comes before filling, so the option lists, the binding map and the event
            // handlers are already attached when PreencherControles runs.
            FormatarControles();
            PreencherControles();

            // Runs after filling, so the confirm button's final state follows the record's loaded
            // values in view and edit modes.
            if( pMode != BoFormMode.fm_ADD_MODE )
                AtualizarFormModeParaOk();
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Puts the confirm button and form into OK mode through the base class's UpdateFormMode.
        /// </summary>
        private void AtualizarFormModeParaOk()
        {
            UpdateFormMode( cmdOK, BoFormMode.fm_OK_MODE );
        }

        /// <summary>
        /// Labels the confirm button "Inserir" and moves the form into add mode.
        /// </summary>
        private void MudarFormularioParaInclusao()
        {
            cmdOK.Text = "Inserir";
            UpdateFormMode( cmdOK, BoFormMode.fm_ADD_MODE );
        }

        /// <summary>
        /// The enum lists are loaded and the combos filled first, so the combos already have their
        /// items when they are bound to properties. The grid formatting runs last, after tab
        /// visibility for the branch filter is decided.
        /// </summary>
        private void FormatarControles()
        {
            
            CarregarListasDeEnums();
            PreencherCombosNecessarios();

            // Each Para call ties one VisaoFluxo property to one control. The named argument
            // (inText, inCheck, inCombo, inDateTime) selects how the value is read and written.
            // The resulting map is kept so later code can use it.
            _formularioVisaoFluxo = this.DefinirControlesPara<VisaoFluxo>()
                             .Para( c => c.Id                                    , inText: codigoEd )
                             .Para( c => c.Inativo                               , inCheck: chkInativo )
                             .Para( c => c.Descricao                             , inText: descricaoEd )
                             .Para( c => c.TipoAnalise                           , inCombo: cbTipoAnalise )
                             .Para( c => c.TipoIntervalo                         , inCombo: cbTipoIntervalo )
                             .Para( c => c.PeriodoInicio                         , inDateTime: dataInicioEd )
                             .Para( c => c.PeriodoFinal                          , inDateTime: dataFinalEd )
                             .Para( c => c.TipoFluxo                             , inCombo: cbTipoFluxo )
                             .Para( c => c.TipoMovimentoFluxo                    , inCombo: cbTipoMovimento )
                             .Para( c => c.ConsideraContaCaixa                   , inCombo: cbConsiderarContaCaixa )
                             .Para( c => c.RestringirUsuario                     , inCheck: chkRestringirUsuario ) 
                             .Para( c => c.AgrupaFluxoPor                        , inCheck: chkAgruparFluxoPor )
                             .Para( c => c.FiltraFilial                          , inCheck: chkFiltrarFilial )
                             .Para( c => c.FiltrarPorContaCaixa                  , inCheck: chkFiltrarContaCaixa )
                             .Para( c => c.FiltrarPorCategoriaFinanceira         , inCheck: chkFiltrarPorCategoria )
                             .Para( c => c.FiltrarPorItensFluxoDeCaixa           , inCheck: chkFiltrarItemFluxo )
                             .Para( c => c.FiltrarPorStatusDoBoleto              , inCheck: chkFiltrarStatusBoleto )
                             .Para( c => c.FiltrarPorSituacaoBoleto              , inCheck: chkFiltrarSituacaoBoleto )
                             .Para( c => c.FiltrarPorProjeto                     , inCheck: chkFiltarProjeto )
                             .Para( c => c.FiltrarPorContasParaDesconsiderar     , inCheck: chkFiltrarPorContasParaDesconsiderar )
                             .Para( c => c.SuprimirNivelConta                    , inCheck: chkSuprimirNivelConta )
                             .Para( c => c.FiltrarPorTipoDeDocumento             , inCheck: chkFiltraPorTipoDocumento );

            // Registers AlterarFormularioParaAtualizacao as the callback the binding map uses when
            // a bound control's value changes.
            _formularioVisaoFluxo.AdicionarControleDeAlteracao( AlterarFormularioParaAtualizacao );

        #region Seleção de opções

            // Each filter checkbox gets its own handler; the two handlers shown below use the new
            // checked state to show or hide the matching tab.
            chkRestringirUsuario.CheckStateChanged            += ChkRestringirUsuarioOnCheckStateChanged;
            chkAgruparFluxoPor.CheckStateChanged              += ChkAgruparFluxoPorOnCheckStateChanged;
            chkFiltrarFilial.CheckStateChanged                += ChkFiltrarFilialOnCheckStateChanged;
            chkFiltrarContaCaixa.CheckStateChanged            += ChkFiltrarContaCaixaOnCheckStateChanged;
            chkFiltrarPorCategoria.CheckStateChanged          += ChkFiltrarPorCategoriaOnCheckStateChanged;
            chkFiltrarItemFluxo.CheckStateChanged             += ChkFiltrarItemFluxoOnCheckStateChanged;
            chkFiltrarStatusBoleto.CheckStateChanged          += ChkFiltrarStatusBoletoOnCheckStateChanged;
            chkFiltrarSituacaoBoleto.CheckStateChanged        += ChkFiltrarSituacaoBoletoOnCheckStateChanged;
            chkFiltrarPorContasParaDesconsiderar.CheckedChanged += ChkFiltrarPorContasParaDesconsiderar_CheckedChanged;
            chkFiltarProjeto.CheckStateChanged                += ChkFiltarProjetoOnCheckStateChanged;
            // Reacts when the selected cash-flow type in the combo changes.
            cbTipoFluxo.SelectedValueChanged                  += CbTipoFluxoOnSelectedValueChanged;
            
            //Conjunto de ações de acordo com a seleção do usuário
            chkFiltraPorTipoDocumento.CheckStateChanged       += ChkFiltraPorTipoDocumento_CheckStateChanged;
        #endregion

        //Remover registro das grids

            cmdRemoverUsuario.Click                           += CmdRemoverUsuarioOnClick;
            // Each remove button deletes the selected rows of its own grid. The two handlers shown
            // return early when nothing is selected, and otherwise mark the form as changed.
            cmdRemoverAgrup.Click                             += CmdRemoverAgrupOnClick;
            cmdRemoverFil.Click                               += CmdRemoverFilOnClick;
            cmdRemoverContaCaixa.Click                        += CmdRemoverContaCaixaOnClick;
            cmdRemoverCategoria.Click                         += CmdRemoverCategoriaOnClick;
            cmdRemoverItemFluxo.Click                         += CmdRemoverItemFluxoOnClick;
            cmdRemoverStatusBoleto.Click                      += CmdRemoverStatusBoletoOnClick;
            cmdRemoverSitBol.Click                            += CmdRemoverSitBolOnClick;
            cmdRemoverProjeto.Click                           += CmdRemoverProjetoOnClick;

            //Setas da grid para redefinir ordem de agrupamento
            cmdOrdemParaCima.Click                            += CmdOrdemParaCimaOnClick;
            cmdOrdemParaBaixo.Click                           += CmdOrdemParaBaixoOnClick;

            // The excluded-accounts and document-type grids have their remove buttons wired
            // separately, with the same delete-then-mark pattern.
            cmdRemoverContasDesconsiderar.Click               += CmdRemoverContasParaDesconsiderar_Click;

            cmdRemoverTipoDocumento.Click                     += CmdRemoverTipoDocumento_Click;

            // With a single branch, the branch filter checkbox and the branch tab are hidden.
            // Their handler can still run, but the checkbox is not visible for the user to toggle.
            if( !_detalhesDaEmpresa.MultiplasFiliaisAtivada )                   
            {
                chkFiltrarFilial.Visible = false;
                ExibirEsconderAba( tabFilial, false );
            }

            FormatarGrids();
        }

        /// <summary>
        /// Deletes the selected document-type rows and marks the form for update. Errors are shown
        /// in a message instead of propagating out of the event.
        /// </summary>
        private void CmdRemoverTipoDocumento_Click( object sender, EventArgs e )
        {
            try
            {
                // With zero selected rows it returns before marking the form, so a click with no
                // selection leaves the form's mode unchanged.
                if ( viewTipoDocumento.SelectedRowsCount <= 0 ) return;

                viewTipoDocumento.DeleteSelectedRows();

                // Called only after rows were actually removed, so the form records that the view
                // changed and needs saving.
                AtualizaFormParaUpdate();
            }
            catch( Exception ex )
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Shows the document-type tab when the box is checked and hides it when unchecked.
        /// </summary>
        private void ChkFiltraPorTipoDocumento_CheckStateChanged( object sender, EventArgs e )
        {
            try
            {
                // The type check also gives the handler the checkbox itself to read Checked from.
                // It returns quietly if the handler is attached to anything else.
                if( sender is not CheckBox cb ) return;

                ExibirEsconderAba( tabTipoDocumentos, cb.Checked );
            }
            catch( Exception ex )
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Shows or hides the excluded-accounts tab to match the checkbox. It follows the same
        /// guard and error handling as the document-type handler.
        /// </summary>
        private void ChkFiltrarPorContasParaDesconsiderar_CheckedChanged( object sender, EventArgs e )
        {
            try
            {
                if( sender is not CheckBox cb ) return;

                ExibirEsconderAba( tabContasParaDesconsiderar, cb.Checked );
            }
            catch( Exception ex )
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Removes the selected excluded-account rows and flags the form for update, doing nothing
        /// when no row is selected.
        /// </summary>
        private void CmdRemoverContasParaDesconsiderar_Click( object sender, EventArgs e )
        {
            try
            {
                if ( viewContasParaDesconsiderar.SelectedRowsCount <= 0 ) return;

                viewContasParaDesconsiderar.DeleteSelectedRows();

                AtualizaFormParaUpdate();
            }
            catch( Exception ex )
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Moves the selected grouping row one place up in viewAgrupamento. Any exception from the
        /// move is shown in a message and does not escape the click event.
        /// </summary>
        private void CmdOrdemParaCimaOnClick( object? sender, EventArgs e )
        {
            try
            {
                MoverOrdemParaCima(viewAgrupamento);
            }
            catch( Exception ex )
            {
                ShowMessageError(ex);
            }
        }
        #endregion
    }
}
