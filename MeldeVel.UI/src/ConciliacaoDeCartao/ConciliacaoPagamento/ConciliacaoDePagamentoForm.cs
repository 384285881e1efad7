/*
 * Runs the card payment reconciliation screen as a Windows Forms dialog. The constructor stores
 * the injected repositories, filters and services, builds the controls, checks the consult
 * permission, and works out whether only the user's branch titles are shown. It then prepares the
 * screen and wires the buttons. When the contract service allows LCMS generation, it also attaches
 * a context menu to the edit-statement button with two actions: changing the credit date and
 * changing movement values. Each action checks the alter permission, takes the selected acquirer
 * statements, opens a modal dialog and then reapplies the movement filter. Both actions share
 * cmdEditarExtrato, lblMsgProcessamento and the wait cursor, and restore them in their finally
 * blocks.
 */
using FluentValidation.Results;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.FiliaisDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.TiposDeExtrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtro;
using MeldeVel.Dominio.ConciliacaoDeCartao.Layouts;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Operadoras;
using MeldeVel.Dominio.ConciliacaoDeCartao.StatusDeMovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.TipoDeMovimentoDeVendaCartao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using Button = Obberel.UI.Button;
using Form = Obberel.UI.Form;
using Application = System.Windows.Forms.Application;

namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoPagamento
{
    public partial class ConciliacaoDePagamentoForm : Form
    {
        private readonly IServicoDeImportacaoDeMovimentoDeCartao _servicoDeImportacaoDeMovimentoDeCartao;
        private readonly IServicoDeContratoDeCartaoDeCredito _servicoDeContratoDeCartaoDeCredito;
        private readonly ITodosTipoDeMovimentoDeVendaComCartao _todosTipoDeMovimentoDeCartao;
        private readonly ITodasImportacaoDeMovimentoDeCartaoLinha _todasImportacaoDeMovimentoDeCartaoLinha;
        private readonly IFiltraImportacaoDeMovimentoDeCartaoPorStatus _filtraImportacaoDeMovimentoDeCartaoPorStatus;
        private readonly ITodosOsTiposDeExtratoDoContrato _todosOsTiposDeExtratoDoContrato;
        private readonly ITodasAsOperadoras _todasAsOperadoras;
        private readonly IFiltraImportacaoDeMovimentoDeCartaoPorConsolidador _filtraImportacaoDeMovimentoDeCartaoPorConsolidador;
        private readonly IFiltraImportacaoDeMovimentoDeCartaoPorDataDeCriacao _filtraImportacaoDeMovimentoDeCartaoPorDataDeCriacao;
        private readonly IFiltraImportacaoDeMovimentoDeCartaoPorDataDoExtrato _filtraImportacaoDeMovimentoDeCartaoPorDataDoExtrato;
        private readonly IFiltraImportacaoDeMovimentoDeCartaoPorTipoDeExtrato _filtraImportacaoDeMovimentoDeCartaoPorTipoDeExtrato;
        private readonly IFiltraImportacaoDeMovimentoDeCartaoPorOrigem _filtraImportacaoDeMovimentoDeCartaoPorOrigem;
        private readonly ITodosStatusDoMovimentoDeCartao _todosStatusDoMovimentoDeCartao;
        private readonly ITodosConsolidadorDeCartao _todosConsolidadorDeCartao;
        private readonly IServicoDeMovimentoDeCartao _servicoDeMovimentoDeCartao;
        private readonly IFiltroComprovanteDeCartaoPorDataDoDocumento _filtroContasReceberCartaoPorDataDoDocumento;
        private readonly IFiltroComprovanteDeCartaoPorStatusBaixa _filtroContasReceberCartaoPorStatusBaixa;
        private readonly IFiltroComprovanteDeCartaoPorStatusCancelado _filtroComprovanteDeCartaoPorStatusCancelado;
        private readonly IFiltroComprovanteDeCartaoPorFilial _filtroComprovanteDeCartaoPorFilial;
        private readonly ITodasAsFiliais _todasAsFiliais;
        private readonly IDetalhesDaEmpresa _detalhesDaEmpresa;
        private readonly IFabricaDeOrigemDeImportacaoDeCartao _fabricaDeOrigemDeImportacaoDeCartao;
        private readonly ITodoTipoDeConciliacaoDeCartao _todoTipoDeConciliacaoDeCartao;
        private readonly ITodasAsFilialDoContrato _todasAsFilialDoContrato;
        private readonly ITodosComprovanteDeCartaoDoSap _todosComprovanteDeCartaoDoSap;
        /// <summary>
        /// Filled once in the constructor from ITodosOsEnumeradores with every
        /// TipoDeMovimentoCartaoEnum entry wrapped in BaseParaEnumerador.
        /// </summary>
        private readonly List<BaseParaEnumerador<TipoDeMovimentoCartaoEnum>> _tipoDeMovimentos;
        /// <summary>
        /// Also filled in the constructor; ToList makes a List from whatever ObterTodos returns.
        /// </summary>
        private readonly List<BaseParaEnumerador<TipoAgrupadorNaBaixaEnum>> _todosAgrupamentoNaBaixa;
        /// <summary>
        /// Initialised here and not reassigned in the constructor, so it keeps the value -1 for the
        /// form's lifetime.
        /// </summary>
        private readonly int _codigoParaTodasAsFiliais = -1;
        /// <summary>
        /// Likewise fixed at 0 for the form's lifetime.
        /// </summary>
        private readonly int _codigoParaTodosOsContratos = 0;
        private readonly ITodosOsParametrosGerais _todosOsParametrosGerais;
        private readonly IPermissao _permissao;
        /// <summary>
        /// True only when the general parameter flag ExibirSomenteTituloFilialUsuario is set and
        /// the company has MultiplasFiliaisAtivada. A null parameter or null company details gives
        /// false.
        /// </summary>
        private readonly bool _exibirSomenteTituloFilialUsuario;
        private readonly IUsuarioConectado _usuarioConectado;
        /// <summary>
        /// Not readonly, unlike most fields, so these branch lists can be assigned after
        /// construction.
        /// </summary>
        private List<FilialUsuario> _filiaisUsuario;
        private List<Filial> _filiais;
        private readonly IFiltroComprovanteDeCartaoPorDataDeVencimento _filtroComprovanteDeCartaoPorDataDeVencimento;

        /// <summary>
        /// Control fields stay null until InitializeComponent runs, so any code that touches them
        /// must run after that call.
        /// </summary>
        private Obberel.UI.Button cmdOK;
        private Obberel.UI.TabControl tbcConciliacaoDeVenda;
        private DevExpress.XtraTab.XtraTabPage tblArquivo;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel panel1;
        private Obberel.UI.DataGrid grdArquivos;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewArquivos;
        private Obberel.UI.Button cmdAprovar;
        private Obberel.UI.Button cmdAdicionar;
        private Obberel.UI.Button cmdRemover;
        private Obberel.UI.SpliContainer spliContainer2;
        private Obberel.UI.DataGrid grdArquivoLinhas;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewArquivoLinhas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraTab.XtraTabPage tblConciliacao;
        private Obberel.UI.SpliContainer spliContainer3;
        private System.Windows.Forms.Panel panel3;
        private Obberel.UI.Button cmdConciliarManual;
        private Obberel.UI.Button cmdConciliar;
        private Obberel.UI.GroupBox gbFiltros;
        private Obberel.UI.Button cmdListarArquivoButton;
        private Obberel.UI.Button limparConciliacaoButton;
        private Obberel.UI.StaticText dataDeCriacaoStatic;
        private Obberel.UI.EditDateTime dataDeCriacaoInicialEdit;
        private Obberel.UI.StaticText dataDoExtratoStatic;
        private Obberel.UI.EditDateTime dataDoExtratoInicialEdit;
        private Obberel.UI.StaticText dataCriacaoAteStatic;
        private Obberel.UI.EditDateTime dataDeCriacaoFinalEdit;
        private Obberel.UI.StaticText dataExtratoAteStatic;
        private Obberel.UI.EditDateTime dataDoExtratoFinalEdit;
        private Obberel.UI.ComboBoxSimple consolidadorCombo;
        private Obberel.UI.ComboBoxSimple tipoDeExtratoCombo;
        private Obberel.UI.StaticText consolidadorArquivoStatic;
        private Obberel.UI.StaticText tipoExtratoArquivoStatic;
        private Obberel.UI.GroupBox gbFiltro;
        private Obberel.UI.StaticText debitoCreditoStatic;
        private Obberel.UI.EditDateTime debitoCreditoInicioEdit;
        private Obberel.UI.EditDateTime debitoCreditoFinalEdit;
        private Obberel.UI.Button cmdListarConciliacao;
        private Obberel.UI.Button cmdLimparConciliacao;
        private Obberel.UI.StaticText vencimentoStatic;
        private Obberel.UI.EditDateTime vencimentoInicioEdit;
        private Obberel.UI.StaticText processamentoStatic;
        private Obberel.UI.EditDateTime vendaInicioEdit;
        private Obberel.UI.StaticText vencimentoAteStatic;
        private Obberel.UI.EditDateTime vencimentoFinalEdit;
        private Obberel.UI.StaticText processamentoAteStatic;
        private Obberel.UI.EditDateTime vendaFinalEdit;
        private Obberel.UI.ComboBoxSimple consolidadorConciliacaoCombo;
        private Obberel.UI.StaticText statusConciliacaoStatic;
        private Obberel.UI.StaticText consolidadorStatic;
        private Obberel.UI.GroupBox gbConciliados;
        private Obberel.UI.DataGrid grdMovimentoConciliado;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewMovimentoConciliado;
        private Obberel.UI.Button cmdCancelarAprovacao;
        private DevExpress.XtraEditors.CheckedComboBoxEdit ckbComboBoxEditArquivoStatus;
        private Obberel.UI.StaticText statusArquivoStatic;
        private Obberel.UI.GroupBox gbComprovanteCartao;
        private Obberel.UI.DataGrid grdComprovanteCartao;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewComprovanteCartao;
        private Obberel.UI.GroupBox gbExtratoAdquirente;
        private Obberel.UI.DataGrid grdExtratoAdquirente;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewExtratoAdquirente;
        private Obberel.UI.ComboBoxSimple operadoraConciliacaoCombo;
        private Obberel.UI.StaticText operadoraStatic;
        private Obberel.UI.StaticText debitoCreditoAteStatic;
        private DevExpress.XtraEditors.CheckedComboBoxEdit ckbStatusDaConciliacao;
        private Obberel.UI.Button cmdDesfazerConciliacao;
        private Obberel.UI.ComboBoxSimple filialCombo;
        private Obberel.UI.StaticText filialStatic;
        private Obberel.UI.ComboBoxSimple contratosCombo;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.Button cmdGerarContaReceber;
        private System.Windows.Forms.Label lblMsgProcessamento;
        private Obberel.UI.Button cmdLcms;
        private Obberel.UI.Button cmdEditarExtrato;
        private System.Windows.Forms.Label lblExtratoAdquirenteSelecionado;
        private Obberel.UI.Button btObservao;
        private Obberel.UI.Button btObservacaoMovimento;
        private Obberel.UI.ComboBoxSimple tipoDeMovimentoCombo;
        private Obberel.UI.StaticText staticText2;
        /// <summary>
        /// Starts null and is used only if InitializeComponent creates a container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Takes every dependency by injection, but also resolves IPermissao, ITodosOsEnumeradores,
        /// IDetalhesDaEmpresa and ITodosOsParametrosGerais through this.Resolve. Steps run in a
        /// fixed order: store fields, build controls, check permission, load enums and flags,
        /// prepare the screen, then wire handlers.
        /// </summary>
        public ConciliacaoDePagamentoForm(
            IServicoDeImportacaoDeMovimentoDeCartao servicoDeImportacaoDeMovimentoDeCartao,
            IServicoDeContratoDeCartaoDeCredito servicoDeContratoDeCartaoDeCredito,
            ITodosTipoDeMovimentoDeVendaComCartao todosTipoDeMovimentoDeCartao,
            ITodasImportacaoDeMovimentoDeCartaoLinha todasImportacaoDeMovimentoDeCartaoLinha,
            IFiltraImportacaoDeMovimentoDeCartaoPorStatus filtraImportacaoDeMovimentoDeCartaoPorStatus,
            ITodosOsTiposDeExtratoDoContrato todosOsTiposDeExtratoDoContrato,
            ITodasAsOperadoras todasAsOperadoras,
            IFiltraImportacaoDeMovimentoDeCartaoPorConsolidador filtraImportacaoDeMovimentoDeCartaoPorConsolidador,
            IFiltraImportacaoDeMovimentoDeCartaoPorDataDeCriacao filtraImportacaoDeMovimentoDeCartaoPorDataDeCriacao,
            IFiltraImportacaoDeMovimentoDeCartaoPorDataDoExtrato filtraImportacaoDeMovimentoDeCartaoPorDataDoExtrato,
            IFiltraImportacaoDeMovimentoDeCartaoPorTipoDeExtrato filtraImportacaoDeMovimentoDeCartaoPorTipoDeExtrato,
            IFiltraImportacaoDeMovimentoDeCartaoPorOrigem filtraImportacaoDeMovimentoDeCartaoPorOrigem,
            ITodosStatusDoMovimentoDeCartao todosStatusDoMovimentoDeCartao,
            ITodosConsolidadorDeCartao todosConsolidadorDeCartao,
            IServicoDeMovimentoDeCartao servicoDeMovimentoDeCartao,
            ITodosComprovanteDeCartaoDoSap todosComprovanteDeCartaoDoSap,
            IFiltroComprovanteDeCartaoPorDataDoDocumento filtroContasReceberCartaoPorDataDoDocumento,
            IFiltroComprovanteDeCartaoPorStatusBaixa filtroContasReceberCartaoPorStatusBaixa,
            IFiltroComprovanteDeCartaoPorStatusCancelado filtroComprovanteDeCartaoPorStatusCancelado,
            IFiltroComprovanteDeCartaoPorFilial filtroComprovanteDeCartaoPorFilial,
            ITodasAsFiliais todasAsFiliais,
            IFabricaDeOrigemDeImportacaoDeCartao fabricaDeOrigemDeImportacaoDeCartao,
            ITodoTipoDeConciliacaoDeCartao todoTipoDeConciliacaoDeCartao,
            ITodasAsFilialDoContrato todasAsFilialDoContrato,
            ITodosOsParametrosGerais todosOsParametrosGerais,
            IUsuarioConectado usuarioConectado,
            IFiltroComprovanteDeCartaoPorDataDeVencimento filtroComprovanteDeCartaoPorDataDeVencimento)
        {
            _servicoDeImportacaoDeMovimentoDeCartao = servicoDeImportacaoDeMovimentoDeCartao;
            _servicoDeContratoDeCartaoDeCredito = servicoDeContratoDeCartaoDeCredito;
            _todosTipoDeMovimentoDeCartao = todosTipoDeMovimentoDeCartao;
            _todasImportacaoDeMovimentoDeCartaoLinha = todasImportacaoDeMovimentoDeCartaoLinha;
            _filtraImportacaoDeMovimentoDeCartaoPorStatus = filtraImportacaoDeMovimentoDeCartaoPorStatus;
            _todosOsTiposDeExtratoDoContrato = todosOsTiposDeExtratoDoContrato;
            _todasAsOperadoras = todasAsOperadoras;
            _filtraImportacaoDeMovimentoDeCartaoPorConsolidador = filtraImportacaoDeMovimentoDeCartaoPorConsolidador;
            _filtraImportacaoDeMovimentoDeCartaoPorDataDeCriacao = filtraImportacaoDeMovimentoDeCartaoPorDataDeCriacao;
            _filtraImportacaoDeMovimentoDeCartaoPorDataDoExtrato = filtraImportacaoDeMovimentoDeCartaoPorDataDoExtrato;
            _filtraImportacaoDeMovimentoDeCartaoPorTipoDeExtrato = filtraImportacaoDeMovimentoDeCartaoPorTipoDeExtrato;
            _filtraImportacaoDeMovimentoDeCartaoPorOrigem = filtraImportacaoDeMovimentoDeCartaoPorOrigem;
            _todosStatusDoMovimentoDeCartao = todosStatusDoMovimentoDeCartao;
            _todosConsolidadorDeCartao = todosConsolidadorDeCartao;
            _servicoDeMovimentoDeCartao = servicoDeMovimentoDeCartao;
            _filtroContasReceberCartaoPorDataDoDocumento = filtroContasReceberCartaoPorDataDoDocumento;
            _filtroContasReceberCartaoPorStatusBaixa = filtroContasReceberCartaoPorStatusBaixa;
            _filtroComprovanteDeCartaoPorStatusCancelado = filtroComprovanteDeCartaoPorStatusCancelado;
            _filtroComprovanteDeCartaoPorFilial = filtroComprovanteDeCartaoPorFilial;
            _todasAsFiliais = todasAsFiliais;
            _fabricaDeOrigemDeImportacaoDeCartao = fabricaDeOrigemDeImportacaoDeCartao;
            _todoTipoDeConciliacaoDeCartao = todoTipoDeConciliacaoDeCartao;
            _todasAsFilialDoContrato = todasAsFilialDoContrato;
            _todosComprovanteDeCartaoDoSap = todosComprovanteDeCartaoDoSap;
            _todosOsParametrosGerais = todosOsParametrosGerais;
            _usuarioConectado = usuarioConectado;
            _filtroComprovanteDeCartaoPorDataDeVencimento = filtroComprovanteDeCartaoPorDataDeVencimento;
            // Must come before the first control access (cmdOK.Click below), because the control
            // fields are still null before this call.
            InitializeComponent();

            // The permission check for consulting sales reconciliation runs right after the
            // controls exist and before the screen is prepared or any handler is wired.
            _permissao = this.Resolve<IPermissao>();
            _permissao.TemPermisssao(Seguranca.ConciliacaoDeVendas, TipoDePermissaoEnum.Consultar);

            // The OK button only closes the form. Any exception raised while closing is shown
            // through ShowMessageError instead of escaping the event handler.
            cmdOK.Click += (sender, args) =>
            {
                try
                {
                    Close();
                }
                catch (Exception e)
                {
                    ShowMessageError(e);
                }
            };
            // Anchoring to all four sides makes the tab control grow and shrink with the form.
            tbcConciliacaoDeVenda.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _tipoDeMovimentos = this.Resolve<ITodosOsEnumeradores>().ObterTodos<TipoDeMovimentoCartaoEnum>();
            _todosAgrupamentoNaBaixa = this.Resolve<ITodosOsEnumeradores>()
                .ObterTodos<TipoAgrupadorNaBaixaEnum>().ToList();
            // The field and the local below come from two separate Resolve calls for
            // IDetalhesDaEmpresa. Only the local's Obter result feeds the branch flag.
            _detalhesDaEmpresa = this.Resolve<IDetalhesDaEmpresa>();
            var detalheDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter();
            // The general parameters are resolved here instead of using the injected
            // _todosOsParametrosGerais. Obter may return null, and the next line guards against
            // that.
            var parametroGeral = this.Resolve<ITodosOsParametrosGerais>().Obter();
            // The flag is built in two steps. For example, with the parameter flag true and
            // MultiplasFiliaisAtivada false, the first line gives true and the second gives false.
            // With the parameter null, the first line already gives false.
            _exibirSomenteTituloFilialUsuario = parametroGeral != null && parametroGeral.ExibirSomenteTituloFilialUsuario;
            _exibirSomenteTituloFilialUsuario = _exibirSomenteTituloFilialUsuario && detalheDaEmpresa != null && detalheDaEmpresa.MultiplasFiliaisAtivada;

            // The branch flag and the enum lists are final before this call, so PreparaTela sees
            // their settled values.
            PreparaTela();

            // Handlers are attached after PreparaTela, so its setup work does not trigger these
            // click handlers.
            limparConciliacaoButton.Click += LimparConciliacaoButton_Click;
            cmdListarArquivoButton.Click += ListarArquivoButton_Click;
            // Whether receivables can be generated is decided once here. The button's state is not
            // recalculated elsewhere in this constructor.
            cmdGerarContaReceber.Enabled = _servicoDeContratoDeCartaoDeCredito.ValidaSeHabilitaGeracaoDeContasAReceber();
            // When LCMS generation is not allowed, neither the LCMS menu nor the edit-statement
            // menu is created. cmdEditarExtrato then gets no context menu and no click handler
            // from this constructor.
            if (!_servicoDeContratoDeCartaoDeCredito.ValidaSeHabilitaGeracaoLcms())
            {
                cmdLcms.Enabled = false;
            }
            else
            {
                CriaMenuLcms();
                CriaMenuEditarExtrato();
            }
        }
        /// <summary>
        /// Builds the two-item context menu for editing acquirer statements. Clicking the button
        /// shows that menu at the current mouse position rather than running an action directly.
        /// The button starts disabled here.
        /// </summary>
        private void CriaMenuEditarExtrato()
        {
            var menuStrip = new ContextMenuStrip();
            menuStrip.Items.Add("Alterar Data de Crédito", null, alterarDataDeCredito_Click);
            menuStrip.Items.Add("Alterar Valores do Movimento", null, alterarValorNoMovimento_Click);
            cmdEditarExtrato.ContextMenuStrip = menuStrip;
            cmdEditarExtrato.Click += (sender, args) => cmdEditarExtrato.ContextMenuStrip.Show(Cursor.Position);
            cmdEditarExtrato.Enabled = false;
        }

        /// <summary>
        /// Changes values on the selected acquirer statements through
        /// AlteracaoValorMovimentoDeCartaoForm, then reapplies the movement filter so the grid
        /// reflects the change. Every exit path, including the early return on a cancelled dialog,
        /// goes through the finally block.
        /// </summary>
        private void alterarValorNoMovimento_Click(object sender, EventArgs e)
        {
            try
            {
                // Sits inside the try, so a failed permission check ends up in the outer catch and
                // is shown to the user.
                _permissao.TemPermisssao(Seguranca.ConciliacaoDePagamentoEditarExtrato, TipoDePermissaoEnum.Alterar);
                Cursor.Current = Cursors.WaitCursor;
                var itensSelecionados = this.ObterExtratosDaAdquirenteSelecionados();

                // An empty selection is turned into an exception. The outer catch shows it, and
                // the finally restores the cursor and label.
                if (!itensSelecionados.Any())
                {
                    throw new Exception("Não existe nenhum extrato da adquitente disponivel para Alteração de Valores!");
                }

                // The selection is handed to the dialog through Resolve as the named argument
                // "movimentos". The dialog itself is responsible for applying the new values.
                var alterarVaoresDoMovimentoForm = this.Resolve<AlteracaoValorMovimentoDeCartaoForm>(new KeyValuePair<string, object>("movimentos", itensSelecionados));
                // Anything other than OK skips the refilter. The finally block still runs and
                // resets the cursor.
                if (alterarVaoresDoMovimentoForm.ShowDialog(this) != DialogResult.OK) return;
                // Refilter errors are caught here, after the dialog has already returned OK, so
                // they are reported separately from failures before or inside the dialog.
                try
                {
                    AtualizarProgresso("[BankPlus] Aplicando os filtros novamente ...");
                    AplicarFiltroDeMovimentoDeCartao();
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex);
                }

            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
            finally
            {
                // Resets the button and message label on every exit, whatever state the progress
                // update or the refilter left them in.
                cmdEditarExtrato.Visible = true;
                lblMsgProcessamento.Visible = false;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Asks for a new credit date, applies it to all selected acquirer statements through the
        /// movement service, reports success, and then reapplies the movement filter. The button is
        /// hidden and a wait message is shown while the update runs. The finally block brings both
        /// back on every path.
        /// </summary>
        private void alterarDataDeCredito_Click(object sender, EventArgs e)
        {
            try
            {
                // Same alter permission as the value-change action. It is checked inside the try,
                // so a failure is shown rather than thrown out of the handler.
                _permissao.TemPermisssao(Seguranca.ConciliacaoDePagamentoEditarExtrato, TipoDePermissaoEnum.Alterar);
                Cursor.Current = Cursors.WaitCursor;

                var itensSelecionados = this.ObterExtratosDaAdquirenteSelecionados();

                if (!itensSelecionados.Any())
                {
                    // Thrown so that the outer catch shows it. The dialog is never opened for an
                    // empty selection.
                    throw new Exception("Não existe nenhum extrato da adquitente disponivel para alteração da Data de Credito!");
                }
                // Unlike the value-change dialog, this one receives no selection. Only its
                // DataCredito is read back, and the update is applied to itensSelecionados here.
                var alterarDataDeCreditoDeMovimentoForm = this.Resolve<AlterarDataDeCreditoDeMovimentoForm>();

                if (alterarDataDeCreditoDeMovimentoForm.ShowDialog(this) != DialogResult.OK) return;
                // Set again because the modal dialog ran its own message loop, which can reset
                // Cursor.Current.
                Cursor.Current = Cursors.WaitCursor;
                var novaDataDeCredito = alterarDataDeCreditoDeMovimentoForm.DataCredito;

                // The button is hidden so it cannot be clicked again during the update, and the
                // wait message takes its place.
                cmdEditarExtrato.Visible = false;
                lblMsgProcessamento.Text = "Aguarde a Atualização da Data de Credito dos Movimentos!!!!!";
                lblMsgProcessamento.Visible = true;
                // Processes pending messages so the label is painted before the blocking service
                // call below.
                Application.DoEvents();
                // If this call throws, control skips the success message and the refilter. The
                // outer catch shows the error, and the finally restores the button and label.
                _servicoDeMovimentoDeCartao.AtualizacaoDaDataDeCreditoDosMovimentos(itensSelecionados, novaDataDeCredito);
                var msg = "Data de Credito dos Movimentos atualizadas com  sucesso!";
                lblMsgProcessamento.Text = msg;
                // The same success text goes to the label and to the application status bar
                // through the ApplicationSAP instance. The label is hidden again in the finally
                // block.
                ApplicationSAP.GetInstance().StatusBar(msg);
                try
                {

                    // Runs only after a successful update. A failure here is shown by the inner
                    // catch without undoing the date change already saved.
                    AtualizarProgresso("[BankPlus] Aplicando os filtros novamente ...");
                    AplicarFiltroDeMovimentoDeCartao();
                    
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex);
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
            finally
            {
                // Undoes the hide/show done before the service call. It also runs on the
                // early-return and exception paths, where those steps never happened.
                cmdEditarExtrato.Visible = true;
                lblMsgProcessamento.Visible = false;
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
