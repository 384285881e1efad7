/*
 * Lets the user browse and edit bank statement configurations, one per grid row, covering file
 * import options, online API parameters and van integration. The constructor stores the injected
 * services and builds the screen in PrepararTela, which sets up the grid columns, the combos and a
 * binder mapping each ExtratoConfiguracao property to its control. It then loads every
 * configuration into the grid and wires the event handlers. The binder's change callback moves the
 * form into update mode, and the Closing handler asks for confirmation while the form is in edit
 * or new mode. Other handlers keep dependent controls consistent: unchecking service processing
 * clears and hides automatic reconciliation, and the van checkbox shows or hides the van combo and
 * the accounts button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;

using DevExpress.Data;
using DevExpress.Utils;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.ConciliacaoBancaria;
using MeldeVel.Dominio.ConciliacaoBancaria.ExtratosOnline;
using MeldeVel.Dominio.IntegracaosVanOnline.Vans;
using MeldeVel.Dominio.ParametroGerais.Certificados;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.Dominio.Sbo.ItensDeFormulario;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using DR = DevExpress.Utils.DefaultBoolean;
using ContentAlignment = System.Drawing.ContentAlignment;
using Microsoft.Extensions.DependencyInjection;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ConciliacaoBancaria.Configuracoes
{
    public partial class ExtratoConfiguracaoForm : Form
    {
        private readonly MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes.IServicoDeExtratoConfiguracao _servicoDeExtratoConfiguracao;
        private readonly MeldeVel.Dominio.ConciliacaoBancaria.IServicoDeExtratoBancario _servicoDeExtratoBancario;
        private readonly MeldeVel.Dominio.Sbo.CentrosDeCusto.ServicoDeSboCentroDeCusto _servicoDeSboCentroDeCusto;
        private readonly MeldeVel.Dominio.ContextoDaAplicacao.IEmpresaLogada _empresaLogada;
        private readonly IServicoApiDeExtratoBancarioOnline _servicoApiDeExtratoBancarioOnline;
        private readonly ITodosOsSboItensDeFormulario _todosOsSboItensDeFormulario;
        private readonly ITodosOsExtratoConfiguracaoHistoricoContaContabil _todosOsExtratoConfiguracaoHistoricoContaContabil;
        /// <summary>
        /// Binder built at the end of PrepararTela; it stays null until then, so the constructor
        /// must call PrepararTela before registering the change callback.
        /// </summary>
        private IFormulario<ExtratoConfiguracao> _formularioDeConfiguracao;
        /// <summary>
        /// Read by PreencherComboIntegracaoVanApi to preselect the van entry; while it is null the
        /// placeholder entry 0 is selected.
        /// </summary>
        private ExtratoConfiguracao _configuracaoDeExtratoCorrente;
        private ExtratoConfiguracaoCategoria _configuracaoCategoriaDeExtratoCorrente;
        private bool _extratoConfiguracaoOnFocus;
        private readonly IPermissao _permissao;
        private readonly IServicoCertificado _servicoCertificado;

        private StaticText staticText4;
        private StaticText staticText5;
        private Button cmdParametroApi;
        private SpliContainer divisaoDeContrato;
        private CheckBox ckbExibirVinculadosParcelas;
        private DevExpress.XtraGrid.GridControl gridDeConfiguracao;
        private DevExpress.XtraGrid.Views.Grid.GridView viewDeConfiguracao;
        private StaticText bancoStatic;
        private Button cancelButton;
        private Button salvarButton;
        private StaticText staticText1;
        private TabControl paginasDeBanco;
        private DevExpress.XtraTab.XtraTabPage paginaEmAberto;
        private DevExpress.XtraTab.XtraTabPage paginaDeFinalidade;
        private DevExpress.XtraGrid.GridControl gridDeCategorias;
        private DevExpress.XtraGrid.Views.Grid.GridView viewDeCategorias;
        private System.Windows.Forms.Panel panel1;
        private Button carregarFinalidadeDoBanocButton;
        private ComboBoxSimple cbBancos;
        private CheckBox chkProcessarPeloServico;
        private CheckBox chkConcatenarHistoricoComNrDocumentoNoRetorno;
        private ComboBox cbLayout;
        private EditText diretorioRetornoEdit;
        private StaticText staticText3;
        private StaticText staticText2;
        private ChooseButton selecionarDiretorioEdit;
        private CheckBox chkDefinirComoPadrao;
        private StaticText staticText12;
        private EditText filtroParaArquivoEdit;
        private CheckBox chkConciliacaoAutomatica;
        private GroupBox gbContasDaCategoria;
        private DevExpress.XtraGrid.GridControl gridDeContas;
        private DevExpress.XtraGrid.Views.Grid.GridView viewDeContas;
        private CheckBox chkPermitirAlteracaoNoProcessamento;
        private CheckBox chkPermitirAlterarOperacaoNoProcessamento;
        private CheckBox chkAlterProjetoEDimensoesProcessamento;
        private CheckBox chkConcatenarDescricaoHistoricoComplamentoExtrato;
        private Button cmdLog;
        private CheckBox chkUsarAgenciaParaIdentificacaoDaContaBancaria;
        private readonly int _houseBankAccounts = 231;
        private DevExpress.XtraTab.XtraTabPage tabPageApi;
        private CheckBox chkExtratoOnlineApi;
        private StaticText lbChaveAutenticacao1Api;
        private StaticText lbChaveAutenticacao2Api;
        private StaticText lbValidadeToken;
        private StaticText lbChaveAutenticacao3Api;
        private StaticText lbUrlToken;
        private StaticText lbUrlProcessoApi;
        private StaticText lbToken;
        private EditText edChaveAutenticacao1Api;
        private EditText edChaveAutenticacao2Api;
        private EditText edValidadeTokenApi;
        private EditText edChaveAutenticacao3Api;
        private EditText edUrlTokenApi;
        private StaticText lbVersaoApi;
        private StaticText lbCertificado;
        private StaticText lbTipoAmbienteApi;
        private EditText edUrlProcessoApi;
        private ComboBox cbVersaoApi;
        private ComboBox cbCertificadoApi;
        private ComboBox cbTipoAmbienteApi;
        private Button cmdTesteComunicacaoAPI;
        private GroupBox gbParamApi;
        private EditMemo edTokenApi;
        private CheckBox chkIntegracaoVanApi;
        private ComboBox cbVanApiCodigo;
        private CheckBox chkConcatenarCodigoHistoricoCategoriaLancamento;
        private CheckBox chkPermitirImportarArquivosComMesmoNome;
        private CheckBox chkConcatenarCodigoLancamentoAoHistorico;
        private CheckBox chkPreencheRef1NumDocumento;
        private CheckBox chkNaoImportarLoteDeExtratoDeFilialNaoCadastrada;
        private Button cmdContas;
        private IContainer components = null;

        public ExtratoConfiguracaoForm(MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes.IServicoDeExtratoConfiguracao servicoDeExtratoConfiguracao,
            MeldeVel.Dominio.ConciliacaoBancaria.IServicoDeExtratoBancario servicoDeExtratoBancario,
            ServicoDeSboCentroDeCusto servicoDeSboCentroDeCusto,
            MeldeVel.Dominio.ContextoDaAplicacao.IEmpresaLogada empresaLogada,
            IServicoApiDeExtratoBancarioOnline servicoApiDeExtratoBancarioOnline,
            ITodosOsSboItensDeFormulario todosOsSboItensDeFormulario,
            ITodosOsExtratoConfiguracaoHistoricoContaContabil todosOsExtratoConfiguracaoHistoricoContaContabil,
            IServicoCertificado servicoCertificado)
        {
            _servicoDeExtratoConfiguracao = servicoDeExtratoConfiguracao;
            _servicoDeExtratoBancario = servicoDeExtratoBancario;
            _servicoDeSboCentroDeCusto = servicoDeSboCentroDeCusto;
            _empresaLogada = empresaLogada;
            _servicoApiDeExtratoBancarioOnline = servicoApiDeExtratoBancarioOnline;
            _todosOsSboItensDeFormulario = todosOsSboItensDeFormulario;

            // The permission check runs before InitializeComponent, so whatever the call does
            // happens before any control exists; its return value is discarded.
            _permissao = this.Resolve<IPermissao>();
            _ = _permissao.TemPermisssao(Seguranca.ConciliacaoBancariaConfigExtrato);

            _todosOsExtratoConfiguracaoHistoricoContaContabil = todosOsExtratoConfiguracaoHistoricoContaContabil;
            _servicoCertificado = servicoCertificado;
            this._todosOsExtratoConfiguracaoHistoricoContaContabil = todosOsExtratoConfiguracaoHistoricoContaContabil;

            // Controls must exist before the setup calls below, since PrepararTela fills combos
            // and configures the grid views created here.
            InitializeComponent();

            this.PrepararTela();
            // Called with the default handles, so after the first load no configuration row and no
            // category row is focused.
            this.PreencherTodosOsBancos();
            this.AtualizarModoParaOk();
            PreencherComboVersaoApiSeNecessario();
            // These handlers are attached only after the initial setup and fill, so the setup
            // steps above do not run them.
            this.chkProcessarPeloServico.CheckStateChanged += ChkProcessarPeloServico_CheckStateChanged;
            this.chkExtratoOnlineApi.CheckStateChanged += chkExtratoOnlineApi_CheckStateChanged;
            this.cbVersaoApi.SelectedValueChanged += CbVersaoApiOnSelectedValueChanged;
            this.cbTipoAmbienteApi.SelectedValueChanged += CbTipoAmbienteApi_EditValueChanged;

            this.chkIntegracaoVanApi.CheckStateChanged += ChkIntegracaoVanApiOnCheckStateChanged;

            this.cmdContas.Click += cmdContas_Click;

            this.Closing += ExtratoConfiguracaoForm_Closing;

            this.cmdLog.Click += this.cmdLog_Click;

            // Any change the binder detects in a bound control switches the form to update mode,
            // which is the state the Closing handler checks before asking to discard edits.
            _formularioDeConfiguracao.AdicionarControleDeAlteracao((s, e) => this.AtualizarModoParaUpdate());
        }

        private void ChkIntegracaoVanApiOnCheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // A sender that is not a CheckBox is ignored without error.
                var chkButton = sender as CheckBox;
                if (chkButton == null)
                    return;

                MostrarEsconderIntegracaoVanApi(chkButton.Checked);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void MostrarEsconderIntegracaoVanApi(bool exibir)
        {
            // Chained assignment: the van combo and the accounts button are always shown or hidden
            // together.
            this.cbVanApiCodigo.Visible = this.cmdContas.Visible = exibir;
        }

        private void ExtratoConfiguracaoForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Only edit and new modes prompt. In any other mode the form closes without
                // asking. Declining sets Cancel to true and keeps the form open; if the prompt
                // throws, Cancel stays false and the form still closes.
                if (this.FormMode == BoFormMode.Editar || this.FormMode == BoFormMode.Novo)
                    e.Cancel = !this.ConfirmQuertion("Dados não gravados serão perdidos. Deseja continuar?");
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        private void ChkProcessarPeloServico_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Automatic reconciliation is offered only with service processing, so unchecking
                // service processing also unchecks it. Since the left side is false here, the
                // assignment always writes false.
                if (!this.chkProcessarPeloServico.Checked && this.chkConciliacaoAutomatica.Checked)
                    this.chkConciliacaoAutomatica.Checked = this.chkProcessarPeloServico.Checked;

                // Runs after the uncheck above, so the automatic reconciliation box is hidden only
                // once its value is already cleared.
                this.ExibirConciliacaoAutomatica(this.chkProcessarPeloServico.Checked);
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        private void ExibirConciliacaoAutomatica(bool exibir)
        {
            try
            {
                this.chkConciliacaoAutomatica.Visible = exibir;
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Reloads the configuration grid and optionally restores focus. For example,
        /// PreencherTodosOsBancos(3, 1) focuses handle 3 in the configuration view and handle 1 in
        /// the categories view. Only positive handles are restored, so passing 0 leaves nothing
        /// focused, even though 0 is a valid first row.
        /// </summary>
        private void PreencherTodosOsBancos(int rowhandle = 0, int categoriaRowhandle = 0)
        {
            var listaRegras = this._servicoDeExtratoConfiguracao
                .ObterTodos(false)
                .ToList();

            this.gridDeConfiguracao.DataSource = listaRegras;
            // A negative handle that matches no data row, so both views start unfocused after the
            // rebind, before the requested handles are applied.
            this.viewDeConfiguracao.FocusedRowHandle = -100;
            this.viewDeCategorias.FocusedRowHandle = -100;

            if (rowhandle > 0) this.viewDeConfiguracao.FocusedRowHandle = rowhandle;
            if (categoriaRowhandle > 0) this.viewDeCategorias.FocusedRowHandle = categoriaRowhandle;
        }

        private void PrepararTela()
        {
            this.DefineEscolhasParaLayouts();
            this.DefineEscolhasParaBancos();
            this.PreencherComboIntegracaoVanApi();

            // The bank list feeds the combo column below, which stores the code and shows "(code)
            // name", so code 341 named Exemplo displays as "(341) Exemplo".
            var bancos = this._servicoDeExtratoBancario.ObterBancosComLayouties();

            this.viewDeConfiguracao
                .DefinirColunasCom<ExtratoConfiguracao>()
                .IncluirCampo(c => c.BancoCodigo, "Banco", false)
                .ComoCombo(bancos, c => c.Codigo, d => $"({d.Codigo}) {d.Nome}");

            // Focus changes on the configuration grid go to ViewDeConfiguracao_FocusedRowChanged.
            this.viewDeConfiguracao.FocusedRowChanged += this.ViewDeConfiguracao_FocusedRowChanged;

            this.viewDeConfiguracao.CreateMenuExport();

            this.FormataGridCategorias();
            this.FormataGridContasDaCategoria();

            // Each Para pairs an entity property with its control so the binder can move values
            // both ways and report edits. Layout has its own conversions: the control gets the
            // Layout value, and the entity gets the value of the item selected in cbLayout.
            // VanApiCodigo is not in this list; its combo is filled and selected by
            // PreencherComboIntegracaoVanApi.
            _formularioDeConfiguracao = this
                .DefinirControlesPara<ExtratoConfiguracao>()
                .Para(c => c.BancoCodigo, cbBancos)
                .Para(c => c.ProcessarPeloServico, chkProcessarPeloServico)
                .Para(c => c.ConciliacaoAutomatica, chkConciliacaoAutomatica)
                .Para(c => c.ConcatenarHistoricoComNrDocumentoNoRetorno, chkConcatenarHistoricoComNrDocumentoNoRetorno)
                .Para(c => c.DiretorioRetorno, diretorioRetornoEdit)
                .Para(c => c.FiltroParaArquivo, filtroParaArquivoEdit)
                .Para(c => c.DefinirComoPadrao, chkDefinirComoPadrao)
                .Para(c => c.PermitirAlteracaoNoProcessamento, chkPermitirAlteracaoNoProcessamento)
                .Para(c => c.PermitirAlterarOperacaoNoProcessamento, chkPermitirAlterarOperacaoNoProcessamento)
                .Para(c => c.AlterProjetoEDimensoesProcessamento, chkAlterProjetoEDimensoesProcessamento)
                .Para(c => c.ConcatenarDescricaoHistoricoComplamentoExtrato, chkConcatenarDescricaoHistoricoComplamentoExtrato)
                .Para(c => c.UsarAgenciaParaIdentificacaoDaContaBancaria, chkUsarAgenciaParaIdentificacaoDaContaBancaria)
                .Para(c => c.ConcatenarCodigoHistoricoCategoriaLancamento, chkConcatenarCodigoHistoricoCategoriaLancamento)
                .Para(c => c.Layout, cbLayout)
                .ValorParaControle(c => c.Layout)
                .ValorParaClasse(c => this.cbLayout.Selected.Value)
                .Para(p => p.ExtratoOnlineApi, chkExtratoOnlineApi)
                .Para(p => p.ChaveAutenticacao1Api, edChaveAutenticacao1Api)
                .Para(p => p.ChaveAutenticacao2Api, edChaveAutenticacao2Api)
                .Para(p => p.ChaveAutenticacao3Api, edChaveAutenticacao3Api)
                .Para(p => p.UrlTokenApi, edUrlTokenApi)
                .Para(p => p.UrlProcessoApi, edUrlProcessoApi)
                .Para(p => p.TokenApi, edTokenApi)
                .Para(p => p.ValidadeTokenApi, edValidadeTokenApi)
                .Para(p => p.IntegracaoVanApi, chkIntegracaoVanApi)
                .Para(p => p.PermitirImportarArquivosComMesmoNome, chkPermitirImportarArquivosComMesmoNome)
                .Para(p => p.ConcatenarCodigoLancamentoHistorico, chkConcatenarCodigoLancamentoAoHistorico)
                .Para(p => p.PreencheRef1NumDocumento, chkPreencheRef1NumDocumento)
                .Para(p => p.NaoImportarLoteDeExtratoDeFilialNaoCadastrada, chkNaoImportarLoteDeExtratoDeFilialNaoCadastrada);
        }

        private void PreencherComboIntegracaoVanApi()
        {
            // The van service is resolved on each call rather than injected through the
            // constructor.
            var _servicoVanOnlineApi = this.Resolve<IServicoVanOnlineApi>();
            var vanAplicacoes = _servicoVanOnlineApi.ObterTodas();

            // Both the valid values and the editor items are cleared, so calling this again does
            // not leave entries from an earlier fill.
            this.cbVanApiCodigo.ValidValues.Clear();
            this.cbVanApiCodigo.Properties.Items.Clear();

            // Code 0 is the "Não Informada" placeholder, added first so it is always present even
            // when no van application exists.
            this.cbVanApiCodigo.ValidValues.Add(0, "Não Informada");
            vanAplicacoes.ForEach(b =>
            {
                this.cbVanApiCodigo.ValidValues.Add(b.Id, b.DescricaoApi);
            });

            // Falls back to 0, the placeholder, when no configuration is current or its van code
            // is null.
            this.cbVanApiCodigo.Select(_configuracaoDeExtratoCorrente?.VanApiCodigo ?? 0);
        }

        /// <summary>
        /// Handler for the arrow button on the account history field; it delegates to
        /// ExibirContasHistoricoSetaLaranja and shows any error in a message instead of letting it
        /// escape the event.
        /// </summary>
        private void SetaLaranjaParaContaHistorico(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                ExibirContasHistoricoSetaLaranja();

            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }
    }
}
