/*
 * A WinForms screen for card sales reconciliation. The constructor stores the injected
 * repositories, filters and services, then builds the designer controls. After that it checks the
 * access permission and computes a branch-display flag from general parameters and company
 * details. It then calls PreparaTela and wires the button handlers. The handlers shown close the
 * form, list imported files, clear file filters, and open the sales analysis report. The
 * edit-statement button opens a context menu that edits selected movement values and then
 * reapplies the movement filter. The two status pickers draw from the same status source, but each
 * leaves out a different status.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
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
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Dynamic;
using System.Windows.Forms;
using Obberel.UI;
using log4net;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Infra.Tipos;
using MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoPagamento;


namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoVenda
{
    public partial class ConciliacaoDeVendaForm : Obberel.UI.Form
    {
        /// <summary>
        /// Dependencies injected through the constructor and assigned once there; readonly keeps
        /// them fixed for the life of the form.
        /// </summary>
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
        private readonly IFiltroComprovanteDeCartaoPorStatusReconhecimento _filtroContasReceberCartaoPorStatusReconhecimento;
        private readonly IFiltroComprovanteDeCartaoPorStatusBaixa _filtroContasReceberCartaoPorStatusBaixa;
        private readonly IFiltroComprovanteDeCartaoPorStatusCancelado _filtroComprovanteDeCartaoPorStatusCancelado;
        private readonly IFiltroComprovanteDeCartaoPorFilial _filtroComprovanteDeCartaoPorFilial;
        private readonly ITodasAsFiliais _todasAsFiliais;
        private readonly IDetalhesDaEmpresa _detalhesDaEmpresa;
        private List<FilialUsuario> _filiaisUsuario;
        private List<Filial> _filiais;
        private readonly IFabricaDeOrigemDeImportacaoDeCartao _fabricaDeOrigemDeImportacaoDeCartao;
        private readonly ITodoTipoDeConciliacaoDeCartao _todoTipoDeConciliacaoDeCartao;
        private readonly ITodasAsFilialDoContrato _todasAsFilialDoContrato;
        private readonly ITodosComprovanteDeCartaoDoSap _todosComprovanteDeCartaoDoSap;
        /// <summary>
        /// Fixed codes kept as readonly fields so every use in the form reads the same value.
        /// </summary>
        private readonly int _codigoParaTodasAsFiliais = -1;
        private readonly int _codigoParaTodosOsContratos = 0;
        /// <summary>
        /// Both lists are filled once in the constructor from ITodosOsEnumeradores; as readonly
        /// fields they cannot be reassigned later.
        /// </summary>
        private readonly List<BaseParaEnumerador<TipoDeMovimentoCartaoEnum>> _tipoDeMovimentos;
        private readonly List<BaseParaEnumerador<TipoAgrupadorNaBaixaEnum>> _todosAgrupamentoNaBaixa;
        private readonly ITodosOsParametrosGerais _todosOsParametrosGerais;
        private readonly IPermissao _permissao;
        /// <summary>
        /// True only when the general parameter ExibirSomenteTituloFilialUsuario is true and the
        /// company details exist with MultiplasFiliaisAtivada set. For example, the parameter true
        /// with multiple branches off gives false.
        /// </summary>
        private readonly bool _exibirSomenteTituloFilialUsuario;
        private readonly IUsuarioConectado _usuarioConectado;

        /// <summary>
        /// Designer-managed controls; they stay null until InitializeComponent creates them, so no
        /// code may touch them before that call.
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
        private Obberel.UI.DataGrid grdComprovanteCartao;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewComprovanteCartao;
        private Obberel.UI.ComboBoxSimple contratosCombo;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.Button cmdGerarContaReceber;
        private System.Windows.Forms.Label lblMsgProcessamento;
        private Obberel.UI.Button cmdAnaliseVenda;
        private Obberel.UI.Button cmdEditarExtrato;
        private System.Windows.Forms.Label lblExtratoAdquirenteSelecionado;
        private Obberel.UI.Button btObservacao;
        private Obberel.UI.Button btnObservacaoMovimento;
        private Obberel.UI.ComboBoxSimple tipoDeMovimentoCombo;
        private Obberel.UI.StaticText staticText2;
        /// <summary>
        /// Container the designer uses for components that need disposing with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Runs in a fixed order: store dependencies, create controls, check permission, wire
        /// handlers, read parameters, prepare the screen, then wire the remaining handlers and the
        /// edit menu.
        /// </summary>
        public ConciliacaoDeVendaForm(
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
            IFiltroComprovanteDeCartaoPorStatusReconhecimento filtroContasReceberCartaoPorStatusReconhecimento,
            IFiltroComprovanteDeCartaoPorStatusBaixa filtroContasReceberCartaoPorStatusBaixa,
            IFiltroComprovanteDeCartaoPorStatusCancelado filtroComprovanteDeCartaoPorStatusCancelado,
            IFiltroComprovanteDeCartaoPorFilial filtroComprovanteDeCartaoPorFilial,
            ITodasAsFiliais todasAsFiliais,
            IFabricaDeOrigemDeImportacaoDeCartao fabricaDeOrigemDeImportacaoDeCartao,
            ITodoTipoDeConciliacaoDeCartao todoTipoDeConciliacaoDeCartao,
            ITodasAsFilialDoContrato todasAsFilialDoContrato,
            ITodosOsParametrosGerais todosOsParametrosGerais,
            IUsuarioConectado usuarioConectado)
        {
            // Dependencies are stored before InitializeComponent, so anything the designer code
            // triggers can already reach them.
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
            _filtroContasReceberCartaoPorStatusReconhecimento = filtroContasReceberCartaoPorStatusReconhecimento;
            _filtroContasReceberCartaoPorStatusBaixa = filtroContasReceberCartaoPorStatusBaixa;
            _filtroComprovanteDeCartaoPorStatusCancelado = filtroComprovanteDeCartaoPorStatusCancelado;
            _filtroComprovanteDeCartaoPorFilial = filtroComprovanteDeCartaoPorFilial;
            _todasAsFiliais = todasAsFiliais;
            _fabricaDeOrigemDeImportacaoDeCartao = fabricaDeOrigemDeImportacaoDeCartao;
            _todoTipoDeConciliacaoDeCartao = todoTipoDeConciliacaoDeCartao;
            _todasAsFilialDoContrato = todasAsFilialDoContrato;
            _todosOsParametrosGerais = todosOsParametrosGerais;
            _todosComprovanteDeCartaoDoSap = todosComprovanteDeCartaoDoSap;
            _usuarioConectado = usuarioConectado;

            // Must come before every control access below; otherwise cmdOK, tbcConciliacaoDeVenda
            // and the other controls would still be null and the constructor would throw.
            InitializeComponent();

            // The permission check runs before any handler is attached or data is loaded, so the
            // remaining setup happens only after it.
            _permissao = this.Resolve<IPermissao>();
            _permissao.TemPermisssao(Seguranca.ConciliacaoDeVendas, TipoDePermissaoEnum.Acessar, true);

            // Closing is wrapped so a failure during Close is shown to the user instead of
            // escaping the click handler.
            this.cmdOK.Click += (a, b) =>
            {
                try
                {
                    this.Close();
                }
                catch (Exception exception)
                {
                    ShowMessageError(exception);
                }
            };

            // Anchoring on all four sides makes the tab control stretch and shrink with the form.
            this.tbcConciliacaoDeVenda.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            // The readonly enumerator lists must be assigned here, since C# allows readonly fields
            // to be set only in a constructor or initializer.
            _tipoDeMovimentos = this.Resolve<ITodosOsEnumeradores>().ObterTodos<TipoDeMovimentoCartaoEnum>();
            _todosAgrupamentoNaBaixa = this.Resolve<ITodosOsEnumeradores>().ObterTodos<TipoAgrupadorNaBaixaEnum>().ToList();
            // Keeps the resolved company details for later use; the Obter call below works on a
            // separate resolved instance.
            _detalhesDaEmpresa = this.Resolve<IDetalhesDaEmpresa>();
            // This second Resolve calls Obter on a fresh instance. The condition below reads its
            // result.
            var detalhesDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter(null);
            // The parameters come from a freshly resolved ITodosOsParametrosGerais, not from the
            // injected _todosOsParametrosGerais field. The property pattern yields false when
            // parametorGeral is null, so a missing parameter record turns the flag off instead of
            // throwing.
            var parametorGeral = this.Resolve<ITodosOsParametrosGerais>().Obter();
            _exibirSomenteTituloFilialUsuario = parametorGeral is { ExibirSomenteTituloFilialUsuario: true } &&
                                                detalhesDaEmpresa != null && detalhesDaEmpresa.MultiplasFiliaisAtivada;

            // Runs after _exibirSomenteTituloFilialUsuario and the enumerator lists are set, so it
            // sees their final values.
            PreparaTela();

            this.limparConciliacaoButton.Click += LimparConciliacaoButton_Click;
            this.cmdListarArquivoButton.Click += ListarArquivoButton_Click;
            // Evaluated once at construction; the button's enabled state does not follow later
            // changes in the service result here.
            this.cmdGerarContaReceber.Enabled = _servicoDeContratoDeCartaoDeCredito.ValidaSeHabilitaGeracaoDeContasAReceber();
            this.cmdAnaliseVenda.Click += CmdAnaliseVenda_Click;
            CriaMenuEditarExtrato();
        }

        /// <summary>
        /// Builds a one-item context menu for the edit button. Clicking the button pops the menu at
        /// the mouse. The button starts disabled.
        /// </summary>
        private void CriaMenuEditarExtrato()
        {
            var contextMenuStrip = new ContextMenuStrip();

            contextMenuStrip.Items.Add("Alterar Valores do Movimento", null, alterarValorNoMovimento_Click);

            this.cmdEditarExtrato.ContextMenuStrip = contextMenuStrip;
            // Cursor.Position is in screen coordinates, which is what ContextMenuStrip.Show(Point)
            // expects, so the menu appears at the pointer.
            this.cmdEditarExtrato.Click += (sender, args) => this.cmdEditarExtrato.ContextMenuStrip.Show(Cursor.Position);

            this.cmdEditarExtrato.Enabled = false;

        }

        /// <summary>
        /// Checks edit permission, collects the selected acquirer statements and stops with an
        /// error if there are none. Otherwise it opens the value-change dialog with them. On OK it
        /// shows the progress label and reapplies the movement filter. The finally block always
        /// restores the UI.
        /// </summary>
        private void alterarValorNoMovimento_Click(object sender, EventArgs e)
        {
            try
            {
                // Inner try catches failures from the permission check, the selection, the
                // empty-selection exception and the dialog. Each is shown as a message while the
                // outer finally still runs.
                try
                {
                    _permissao.TemPermisssao(Seguranca.ConciliacaoDePagamentoEditarExtrato, TipoDePermissaoEnum.SomenteEditar, true);

                    Cursor.Current = Cursors.WaitCursor;

                    var movimentoDeCartao = ObterExtratosDaAdquirenteSelecionados();

                    // An empty selection is turned into an exception so the catch below reports it
                    // in the same way as any other failure.
                    if (!movimentoDeCartao.Any())
                    {
                        throw new Exception("Não existe nenhum extrato da adquitente disponivel para Alteração de Valores!");
                    }

                    // The selected movements reach the dialog as a named constructor argument with
                    // the key "movimentos".
                    var form = this.Resolve<AlteracaoValorMovimentoDeCartaoForm>(new KeyValuePair<string, object>("movimentos", movimentoDeCartao));

                    // Cancelling returns early; the outer finally still hides the label and resets
                    // the cursor.
                    if (form.ShowDialog(this) != DialogResult.OK) return;

                    // Its own try lets a failure while refiltering be reported separately, after
                    // the dialog has already applied its changes.
                    try
                    {
                        lblMsgProcessamento.Visible = true;
                        AtualizarProgresso("[BankPlus] Aplicando os filtros novamente ...");
                        AplicarFiltroDeMovimentoDeCartao();
                    }
                    catch (Exception exception)
                    {
                        ShowMessageError(exception);
                    }
                }
                catch (Exception exception)
                {
                    ShowMessageError(exception);
                }
            }
            finally
            {
                // Runs on every path, including the early return and errors, so the label never
                // stays visible and the wait cursor never sticks.
                cmdEditarExtrato.Visible = true;
                lblMsgProcessamento.Visible = false;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the sales analysis report modally; resolution or display errors are shown as
        /// messages.
        /// </summary>
        private void CmdAnaliseVenda_Click(object sender, EventArgs e)
        {
            try
            {
                var view = this.Resolve<RelatorioAnaliseDeVendaForm>();
                view.ShowDialog(this);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Fills the file status picker with every status except VencimentoProgramado. Each item is
        /// checked from the start, so by default all listed statuses are selected.
        /// </summary>
        private void DefinirEscolhasParaComoboDeStatusDoArquivo()
        {
            // The enum value is converted to int because the keys from ObterTodosChavesEValores
            // are compared as integers.
            var itens = _todosStatusDoMovimentoDeCartao.ObterTodosChavesEValores().Where(x => x.Key != Convert.ToInt32(StatusDoMovimentoDeCartaoEnum.VencimentoProgramado)).ToList();
            var itemList = new List<CheckedListBoxItem>();

            foreach (var item in itens)
            {
                itemList.Add(new CheckedListBoxItem() { Value = item.Key, CheckState = CheckState.Checked, Description = item.Value, Enabled = true });
            }


            // AddRange appends to the existing items, so running this method twice would list each
            // status twice.
            ckbComboBoxEditArquivoStatus.Properties.Items.AddRange(itemList.ToArray<CheckedListBoxItem>());
        }

        /// <summary>
        /// Same construction as the file status picker, but it leaves out VendaCapturada instead.
        /// All remaining statuses start checked.
        /// </summary>
        private void DefinirEscolhasParaComoboDeStatusDaConciliacao()
        {
            var itens = _todosStatusDoMovimentoDeCartao.ObterTodosChavesEValores().Where(x => x.Key != Convert.ToInt32(StatusDoMovimentoDeCartaoEnum.VendaCapturada)).ToList();
            var itemList = new List<CheckedListBoxItem>();

            foreach (var item in itens)
            {
                itemList.Add(new CheckedListBoxItem() { Value = item.Key, CheckState = CheckState.Checked, Description = item.Value, Enabled = true });
            }


            ckbStatusDaConciliacao.Properties.Items.AddRange(itemList.ToArray<CheckedListBoxItem>());
        }

        /// <summary>
        /// The cursor is reset on both the success and the error path, so a failed listing does not
        /// leave the wait cursor on.
        /// </summary>
        private void ListarArquivoButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                AplicarFiltroDeImportacaoDeArquivo();
                this.Cursor = Cursors.Default;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Handles the clear button by delegating to DefinirLimpezaDeFiltrosDeArquivo; there is no
        /// try/catch here, unlike the other handlers.
        /// </summary>
        private void LimparConciliacaoButton_Click(object sender, EventArgs e)
        {
            DefinirLimpezaDeFiltrosDeArquivo();
        }
    }
}
