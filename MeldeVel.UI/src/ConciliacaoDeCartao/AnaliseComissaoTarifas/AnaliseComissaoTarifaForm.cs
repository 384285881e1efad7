/*
 * Lists card movements in open status for commission and fee analysis, filtered by consolidator,
 * operator, contract, branch, movement type and sale date range. The constructor resolves the
 * services and works out the branch-restriction flag. It then prepares the screen: the user's
 * branches first, then the filter combos, the grid columns and the default dates. The
 * consolidator, operator and contract combos form a cascade through two EditValueChanged handlers.
 * Listar turns the controls into a FiltroMovimentoDeCartao and binds the service's result to the
 * grid. Observação writes a note on the selected movements and lists again, and Resumo hands the
 * bound list to a summary form.
 */
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.FiliaisDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;
using MeldeVel.Dominio.ConciliacaoDeCartao.Operadoras;
using MeldeVel.Dominio.ConciliacaoDeCartao.StatusDeMovimentosDeCartao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.ConciliacaoDeCartao.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static MeldeVel.Dominio.AutorizacoesDeUsuario.Seguranca;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ConciliacaoDeCartao.AnaliseComissaoTarifas
{
    /// <summary>
    /// The branch list and the restriction flag are worked out once, at construction. Filter
    /// building reads them again on every listing, so a change to the user's branches is only seen
    /// in a new instance of the form.
    /// </summary>
    public class AnaliseComissaoTarifaForm : Obberel.UI.Form
    {
        private IServicoDeContratoDeCartaoDeCredito _servicoDeContratoDeCartaoDeCredito;
        /// <summary>
        /// Code of the synthetic "Todas as filiais" entry. Being negative, it fails every "above
        /// zero" branch test in the filter builder.
        /// </summary>
        private readonly int _codigoParaTodasAsFiliais = -1;
        private ITodosStatusDoMovimentoDeCartao _todosStatusDoMovimentoDeCartao;
        private ITodosConsolidadorDeCartao _todosConsolidadorDeCartao;
        private IServicoDeMovimentoDeCartao _servicoDeMovimentoDeCartao;
        private ITodasAsFiliais _todasAsFiliais;
        private IDetalhesDaEmpresa _detalhesDaEmpresa;
        private ITodasAsFilialDoContrato _todasAsFilialDoContrato;
        private ITodasAsOperadoras _todasAsOperadoras;
        /// <summary>
        /// Loaded once from the enumerator service. It feeds both the grid's movement type labels
        /// and the reduced list in the movement type filter combo.
        /// </summary>
        private List<BaseParaEnumerador<TipoDeMovimentoCartaoEnum>> _tipoDeMovimentos;
        /// <summary>
        /// Holds the branches this user may see, with the synthetic -1 entry at index 0. It is
        /// shared by the branch filter combo and the grid's Filial column.
        /// </summary>
        private List<Filial> _filiais;
        private ITodosOsParametrosGerais _todosOsParametrosGerais;
        /// <summary>
        /// Readonly and assigned only in the constructor, so it cannot change once the screen is
        /// built.
        /// </summary>
        private readonly bool _exibirSomenteTituloFilialUsuario;
        private readonly IUsuarioConectado _usuarioConectado;
        /// <summary>
        /// Empty unless the restriction flag is on. When the flag is on, it also supplies the
        /// branch ids sent in a filter that has no specific branch chosen.
        /// </summary>
        private List<FilialUsuario> _filiaisUsuario;

        private Obberel.UI.SpliContainer spliContainer1;
        private Obberel.UI.GroupBox gbFiltro;
        private Obberel.UI.ComboBoxSimple contratosCombo;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.ComboBoxSimple filialCombo;
        private Obberel.UI.StaticText filialStatic;
        private Obberel.UI.ComboBoxSimple tipoDeMovimentoCombo;
        private Obberel.UI.Button cmdListarConciliacao;
        private Obberel.UI.Button cmdLimparConciliacao;
        private Obberel.UI.StaticText processamentoStatic;
        private Obberel.UI.EditDateTime vendaInicioEdit;
        private Obberel.UI.StaticText processamentoAteStatic;
        private Obberel.UI.EditDateTime vendaFinalEdit;
        private Obberel.UI.ComboBoxSimple operadoraConciliacaoCombo;
        private Obberel.UI.ComboBoxSimple consolidadorConciliacaoCombo;
        private Obberel.UI.StaticText operadoraStatic;
        private Obberel.UI.StaticText statusConciliacaoStatic;
        private Obberel.UI.StaticText consolidadorStatic;
        private Obberel.UI.GroupBox gbExtratoAdquirente;
        private Obberel.UI.DataGrid grdAnaliseComissaoTarifa;
        private DevExpress.XtraGrid.Views.Grid.GridView viewAnaliseComissaoTarifa;
        private Obberel.UI.Button btResumo;
        private Obberel.UI.Button btObservacao;
        private Obberel.UI.Button cmdOK;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The user must be stored before PreparaTela runs, because PreencherFilialUsuario reads
        /// its UserName when the restriction flag is on.
        /// </summary>
        public AnaliseComissaoTarifaForm(IUsuarioConectado usuarioConectado)
        {
            _usuarioConectado = usuarioConectado;
            InitializeComponent();

            IPermissao permissao = this.Resolve<IPermissao>();
            // Checks the view permission for the search action before any service is resolved or
            // any data is read.
            permissao.TemPermisssao(ConciliacaoAnalizeConmissoesVisualizar, Dominio.AutorizacoesDeUsuario.TipoDePermissaoEnum.Pesquisar);

            // The flag below and PreparaTela use the services resolved here, so this call has to
            // come first.
            CarregarDadosAuxiliares();
            var detalhesDaEmpresaAtual = _detalhesDaEmpresa.Obter();
            var parametrosGerais = _todosOsParametrosGerais.Obter();
            // The flag needs both the general parameter and an active multi-branch setup. A null
            // parameters record or null company details leaves it false.
            _exibirSomenteTituloFilialUsuario = parametrosGerais != null && parametrosGerais.ExibirSomenteTituloFilialUsuario;
            // Example: a parameter set to true but multiple branches turned off gives false, so
            // every branch stays visible.
            _exibirSomenteTituloFilialUsuario = _exibirSomenteTituloFilialUsuario && detalhesDaEmpresaAtual != null && detalhesDaEmpresaAtual.MultiplasFiliaisAtivada;
            PreparaTela();
        }

        /// <summary>
        /// PreparaTela runs once, from the constructor, after the services and the flag are in
        /// place.
        /// </summary>
        private void PreparaTela()
        {
            // This must run before PreparaFiltros and FormataGrid, because both of them read
            // _filiais, and only this method fills it.
            PreencherFilialUsuario();
            PreparaFiltros();
            FormataGrid();
            // The default dates come last. They depend only on the general parameters, not on the
            // combos or the grid.
            DefinirDataTrasacaoPadrao();
        }

        private void PreencherFilialUsuario()
        {
            // The full branch list from the repository. The else path below uses this same list
            // and then gets the -1 entry inserted into it.
            var filiaisExistentes = _todasAsFiliais.ObterTodas();
            _filiaisUsuario = new List<FilialUsuario>();

            if (_exibirSomenteTituloFilialUsuario)
            {
                // Links are looked up by the connected user's login name. Their FilialCodigo
                // values are then matched against each branch's Codigo.
                _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName);
                // When the flag is set, only the branches linked to the connected user are kept. A
                // user with no links ends up with only the "Todas as filiais" entry.
                _filiais = filiaisExistentes.Where(x => _filiaisUsuario.Select(f => f.FilialCodigo).Contains(x.Codigo)).ToList();
            }
            else
            {
                _filiais = filiaisExistentes;
            }

            // The -1 entry is added after the list is filtered, so it is always first and present
            // even when the user has no branches. The branch filter treats any code not above zero
            // as "no specific branch". The grid's Filial combo gets this entry too.
            _filiais.Insert(0, new Filial { Codigo = _codigoParaTodasAsFiliais, NomeDaEmpresa = "Todas as filiais" });
        }

        /// <summary>
        /// Fills the sale date editors from the general parameters. It reads the parameters again
        /// instead of reusing the constructor's copy.
        /// </summary>
        private void DefinirDataTrasacaoPadrao()
        {
            var parametrosGerais = _todosOsParametrosGerais.Obter();
            if (parametrosGerais == null)
                return;
            // A value of zero makes both editors show today.
            var diasParaFiltro = parametrosGerais.DiasParaFiltroDeMovimentosDeCartao;
            var hoje = DateTime.Today;
            // With 30 days in the parameter, the sale range starts 30 days before today and ends
            // today. Without a parameters record the dates are left empty.
            var data = hoje.AddDays(-diasParaFiltro);
            vendaInicioEdit.DateTime = data;
            vendaFinalEdit.DateTime = hoje;
        }

        private void FormataGrid()
        {
            FormataGridExtratoAdquirente();
        }

        /// <summary>
        /// Builds the grid columns from the AnaliseComissaoTarifa properties through a fluent
        /// helper. ComoCombo shows a label for each stored code, PermitirEdicao opens a column for
        /// editing, ComoDecimal(2) fixes two decimals, and SomarNoRodape adds a footer sum with the
        /// N2 format. N2 means two decimals with group separators in the current culture.
        /// </summary>
        private void FormataGridExtratoAdquirente()
        {
            // Integer status codes paired with their labels, so the Status column shows text
            // instead of the number.
            List<KeyValuePair<int, string>> todosStatus = _todosStatusDoMovimentoDeCartao.ObterTodosChavesEValores();
            // Consolidator codes are strings here, which matches the string code the filter reads
            // from the consolidator combo.
            List<KeyValuePair<string, string>> consolidadores = _todosConsolidadorDeCartao.ObterTodosChavesEValores();

            // The Filial column maps codes through _filiais, so a row with a code not in the
            // user's list shows no matching label.
            viewAnaliseComissaoTarifa
                .DefinirColunasCom<AnaliseComissaoTarifa>()
                .IncluirCampo(c => c.CodigoMovimento, "Código Movimento")
                .IncluirCampo(o => o.TipoDeMovimento, "Tipo de Movimento").ComoCombo(_tipoDeMovimentos, c => (int)c.ID, c => c.Description)
                .IncluirCampo(o => o.Status, "Status").ComoCombo(todosStatus, c => c.Key, c => c.Value)
                .IncluirCampo(o => o.ConsolidadorCodigo, "Consolidador").ComoCombo(consolidadores, c => c.Key, c => c.Value)
                .IncluirCampo(o => o.FilialCodigo, "Filial").ComoCombo(_filiais, c => c.Codigo, f => f.NomeDaEmpresa)
                .IncluirCampo(o => o.DataDaVenda, "Data da Venda")
                .IncluirCampo(o => o.Operadora, "Operadora")
                .IncluirCampo(o => o.ContratoCodigo, "Contrato")
                .IncluirCampo(o => o.Produto, "Produto")
                .IncluirCampo(o => o.NumeroDoPvFilial, "Numero do PV")
                .IncluirCampo(o => o.DataDaTransacao, "Data da Transação").PermitirEdicao()
                .IncluirCampo(o => o.NumeroDoComprovante, "Nº Doc/Nsu").PermitirEdicao()
                .IncluirCampo(o => o.NumeroDaAutorizacao, "Nº Autorização").PermitirEdicao()
                .IncluirCampo(o => o.NumeroDoCartao, "Nº do Cartão")
                .IncluirCampo(o => o.DataDoProcessamento, "Data de Processamento")
                .IncluirCampo(o => o.NumeroDoResumo, "Nº Resumo")
                .IncluirCampo(o => o.DataDoResumo, "Data do Resumo")
                .IncluirCampo(o => o.TipoDeTransacao, "Tipo de Transação")
                .IncluirCampo(o => o.DataDeVencimento, "Vencimento").ComoData()
                .IncluirCampo(o => o.Banco, "Nº Banco")
                .IncluirCampo(o => o.Agencia, "Nº Agencia")
                .IncluirCampo(o => o.ContaCorrente, "Nº Conta")
                .IncluirCampo(o => o.DataDebitoCredito, "Data do Crédito").ComoData()
                .IncluirCampo(o => o.NumeroOrdemDebitoCredito, "Nr.Ordem De Debito/Crédito")
                .IncluirCampo(o => o.Bandeira, "Bandeira")
                .IncluirCampo(o => o.TipoDeAjuste, "Tipo de Ajuste")
                .IncluirCampo(o => o.MotivoAjuste, "Motivo do Ajuste")
                .IncluirCampo(o => o.NumeroDoPvAjustado, "PV do Ajuste")
                .IncluirCampo(o => o.NumeroResumoAjustado, "Resumo do Ajuste")
                .IncluirCampo(o => o.ValorDoAjuste, "Valor do Ajuste").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.ValorCancelado, "Valor Cancelado").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.TipoDeCaptura, "Tipo de Captura")
                .IncluirCampo(o => o.StatusDoCredito, "Status do Crédito")
                .IncluirCampo(o => o.NumeroDoProcesso, "Nº do Processo")
                .IncluirCampo(o => o.NumeroDaCarta, "Nº da Carta")
                .IncluirCampo(o => o.DataDaCarta, "Data da Carta")
                .IncluirCampo(o => o.NumeroTid, "Nº TID").PermitirEdicao()
                .IncluirCampo(o => o.NumeroDoPedido, "Nº do Pedido").PermitirEdicao()
                .IncluirCampo(o => o.NumeroSerieTerminal, "Nr.Série Terminal").PermitirEdicao()
                .IncluirCampo(o => o.ObservacaoMovimento, "Obervação Do Movimento")
                .IncluirCampo(o => o.ValorComprovante, "Valor do Comprovante").ComoDecimal(2)
                .IncluirCampo(o => o.ValorDoAjuste, "Valor do ajuste").ComoDecimal(2)
                .IncluirCampo(o => o.ValorDaVenda, "Valor da Venda").ComoDecimal(2)
                .IncluirCampo(o => o.ValorLiquidoVenda, "Valor Líquido Venda").ComoDecimal(2)
                .IncluirCampo(c => c.QuantidadeDeParcela, "Quantidade de Parcelas")
                .IncluirCampo(c => c.Parcela, "Parcela")
                .IncluirCampo(o => o.ValorParcelaLiquida, "Valor Líquido Parcela").ComoDecimal(2).ExibirRodape().SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.ValorDaParcela, "Valor da Parcela").ComoDecimal(2).ExibirRodape().SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.ValorDaParcelaSimulada, "Valor da Parcela Simulada").ComoDecimal(2).ExibirRodape().SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.TaxaAdquirente, "Valor Taxa Cobrada").ComoDecimal(2).ExibirRodape().SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.ValorTaxaContratada, "Valor Taxa Contratada").ExibirRodape().SomarNoRodape("{0:N2}").ComoDecimal(2)
                .IncluirCampo(o => o.DiferencaTaxaContratada, "Diferença em Valor Taxa Contratada").ComoDecimal(2).ExibirRodape().SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.PercentualTaxaAdministracao, "% Taxa Cobrada").ComoDecimal(2)
                .IncluirCampo(o => o.PercentualTaxaContratada, "% Taxa Contratada").ComoDecimal(2).ExibirRodape()
                .IncluirCampo(o => o.DiferencaPercentualTaxaContratada, "Diferença % Taxa Contratada").ComoDecimal(2)
                .IncluirCampo(o => o.Log, "Log");

            // This colours the background red for every row whose Log differs from the empty
            // string, independent of the RowStyle text colour.
            var cond2 = new DevExpress.XtraGrid.StyleFormatCondition(DevExpress.XtraGrid.FormatConditionEnum.NotEqual, viewAnaliseComissaoTarifa.Columns["Log"], null, string.Empty, null, true);
            cond2.Appearance.BackColor = System.Drawing.Color.Red;
            // Format conditions are evaluated by the view per cell. This one applies across the
            // whole row because of the last constructor argument.
            viewAnaliseComissaoTarifa.FormatConditions.Add(cond2);

            // The group sums cover the same six value columns that are summed in the footer, so
            // group and grand totals line up.
            viewAnaliseComissaoTarifa.AdicionarSomatoriaGrupo("ValorParcelaLiquida");
            viewAnaliseComissaoTarifa.AdicionarSomatoriaGrupo("ValorDaParcela");
            viewAnaliseComissaoTarifa.AdicionarSomatoriaGrupo("ValorDaParcelaSimulada");
            viewAnaliseComissaoTarifa.AdicionarSomatoriaGrupo("TaxaAdquirente");
            viewAnaliseComissaoTarifa.AdicionarSomatoriaGrupo("DiferencaTaxaContratada");
            viewAnaliseComissaoTarifa.AdicionarSomatoriaGrupo("ValorTaxaContratada");
            // Rows are selected with check boxes. The Observação action reads that selection
            // through GetRowsSelected.
            viewAnaliseComissaoTarifa.MultiSelecaoComCheckoBox();
            viewAnaliseComissaoTarifa.CreateMenuExport();
            // The handler is attached after the columns are defined, so it only ever runs against
            // this column set.
            viewAnaliseComissaoTarifa.RowStyle += ViewAnaliseComissaoTarifa_RowStyle;
            // The grid's default order is ascending movement code, which replaces any sort set
            // earlier.
            var listClasseSortInfo = new List<DevExpress.XtraGrid.Columns.GridColumnSortInfo>
        {
          new DevExpress.XtraGrid.Columns.GridColumnSortInfo(viewAnaliseComissaoTarifa.Columns["CodigoMovimento"], DevExpress.Data.ColumnSortOrder.Ascending)
        };
            // Sorting by the CodigoMovimento column needs that column to exist, so this must stay
            // after the column definitions above.
            this.viewAnaliseComissaoTarifa.SortInfo.ClearAndAddRange(listClasseSortInfo.ToArray());

        }

        /// <summary>
        /// Runs for each row the grid paints, so the work done here is kept to property reads.
        /// </summary>
        private void ViewAnaliseComissaoTarifa_RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
                // RowStyle also fires for handles that are not data rows, such as group rows.
                // These guards skip them before GetRow is read.
                if (sender is not GridView view)
                    return;

                if (!view.IsValidRowHandle(e.RowHandle))
                    return;

                // The as cast returns null for a row object of another type, for example after
                // Limpar binds a different list.
                var analiseComissaoTarifa = view.GetRow(e.RowHandle) as AnaliseComissaoTarifa;
                if (analiseComissaoTarifa == null)
                    return;

                // The row's text turns red only when both the simulated-installment difference and
                // the contracted-fee difference are nonzero and Log is empty. Rows with a Log are
                // coloured by the background condition instead.
                if (analiseComissaoTarifa.ValorDiferencaParcelaSimulada != 0 &&
                    analiseComissaoTarifa.DiferencaTaxaContratada != 0 &&
                    string.IsNullOrEmpty(analiseComissaoTarifa.Log))
                    e.Appearance.ForeColor = System.Drawing.Color.Red;
            }
            catch (Exception ex)
            {

                // This handler runs once per painted row, so errors go to the status bar instead
                // of a modal dialog that could repeat for each row.
                SetTextOnStatusBar(ex.Message, BoMessageTime.Slow, BoStatusBarMessageType.Erro);
            }
        }

        /// <summary>
        /// Each filler below depends on data loaded earlier: branches on _filiais, consolidators on
        /// the consolidator repository, and movement types on _tipoDeMovimentos.
        /// </summary>
        private void PreparaFiltros()
        {
            // Needs _filiais already filled by PreencherFilialUsuario.
            PreencherComboFilial();
            PreencherConsolidadores();
            PreencherTipoDeMovimentoDaConciliacao();
        }

        private void PreencherTipoDeMovimentoDaConciliacao()
        {
            // Only sale, withdrawal and fee movements are offered in the filter. The other types
            // still get labels in the grid column.
            var tiposDeMovimentoPermitido = new List<int>
            {
                (int)TipoDeMovimentoCartaoEnum.VENDA,
                (int)TipoDeMovimentoCartaoEnum.SAQUE,
                (int)TipoDeMovimentoCartaoEnum.TARIFA
            };

            // Key 0 means "no movement type". ObterListaDeFiltrosParaMovimentoDeCartao adds a type
            // to the filter only when the key is nonzero.
            var tiposDeMovimentoFiltro = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(0, "Todos")
            };

            tiposDeMovimentoFiltro.AddRange(_tipoDeMovimentos
                .Where(c => tiposDeMovimentoPermitido.Contains((int)c.ID))
                .Select(c => new KeyValuePair<int, string>(
                    c.ID.To<int>(),
                    c.Description)));

            tipoDeMovimentoCombo.PreencherComboCom(
                tiposDeMovimentoFiltro.ToList(),
                c => c.Key,
                c => c.Value
            );

            tipoDeMovimentoCombo.SelectedIndex = 0;
        }

        private void PreencherComboFilial()
        {
            var detalhesDaEmpresa = _detalhesDaEmpresa.Obter();
            // The company details are dereferenced here with no null test, unlike the flag
            // computed in the constructor.
            var multiplasFiliais = detalhesDaEmpresa.MultiplasFiliaisAtivada;

            // With a single branch the combo stays disabled and empty, so the filter reads no
            // branch code from it.
            filialCombo.Enabled = multiplasFiliais;

            if (!multiplasFiliais)
                return;

            // The code is left-aligned in 15 characters, so code 7 shows as "7" plus 14 spaces,
            // then " - " and the name.
            filialCombo.PreencherComboCom(_filiais, c => c.Codigo, e => $"{e.Codigo,-15} - {e.NomeDaEmpresa}");
        }

        /// <summary>
        /// Fills the consolidator combo and wires up the cascade to the operator and contract
        /// combos.
        /// </summary>
        private void PreencherConsolidadores()
        {
            List<ConsolidadorDeCartao> consolidadorDeCartaos = _todosConsolidadorDeCartao.ObterTodos();

            // Each item shows as "code - name". The code stays the item's value, which the filter
            // reads back.
            consolidadorConciliacaoCombo.PreencherComboCom(consolidadorDeCartaos, o => o.Codigo, o => o.Codigo + " - " + o.Nome);
            // These two handlers make a cascade: a consolidator choice refills the operators, and
            // an operator choice refills the contracts.
            consolidadorConciliacaoCombo.EditValueChanged += ConsolidadorConciliacaoCombo_EditValueChanged;
            // Both handlers are attached after the first fill, so value changes raised while the
            // list loads do not reach them.
            operadoraConciliacaoCombo.EditValueChanged += OperadoraConciliacaoCombo_EditValueChanged;
        }

        /// <summary>
        /// Rebuilds the contract list for the chosen operator. It fires both on user choice and
        /// when an operator is selected automatically.
        /// </summary>
        private void OperadoraConciliacaoCombo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                contratosCombo.Text = "";
                contratosCombo.Properties.Items.Clear();

                // The dependent combo is cleared before this check, so an empty selection leaves
                // it empty instead of showing stale entries.
                if (string.IsNullOrEmpty((sender as ComboBoxSimple).EditValue?.ToString()))
                    return;

                // This returns the selected OperadoraDeCartao object itself, which carries the
                // consolidator code used later to match contracts.
                OperadoraDeCartao operadora = operadoraConciliacaoCombo.ObterSelecionadoGenerico<OperadoraDeCartao>();
                if (operadora == null)
                    return;
                // Only the operator is passed, so the contract lookup matches on both the
                // operator's consolidator code and its own code.
                PreecherContratosDoConsolidador(operadora: operadora);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Start of the cascade. A new consolidator clears the operators and then refills them from
        /// that consolidator's contracts.
        /// </summary>
        private void ConsolidadorConciliacaoCombo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Changing the consolidator wipes the operator list first, so an operator from
                // another consolidator cannot stay selected.
                operadoraConciliacaoCombo.Text = "";
                operadoraConciliacaoCombo.Properties.Items.Clear();

                if (string.IsNullOrEmpty((sender as ComboBoxSimple).EditValue?.ToString()))
                    return;

                ConsolidadorDeCartao consolidador = consolidadorConciliacaoCombo.ObterSelecionadoGenerico<ConsolidadorDeCartao>();
                if (consolidador == null)
                    return;

                // The refill may auto-select a single operator. That in turn runs the operator
                // handler and fills the contracts.
                PreecherOperadorasDoConsolidador(consolidador);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Clears the combo again, so the method also resets it when called from somewhere other
        /// than the handler.
        /// </summary>
        private void PreecherOperadorasDoConsolidador(ConsolidadorDeCartao consolidador)
        {
            operadoraConciliacaoCombo.Text = "";
            operadoraConciliacaoCombo.Properties.Items.Clear();

            var operadoras = ObterOperadorasDoConsolidador(consolidador);

            // Items show as "code - name " with a trailing space, and the operator code stays the
            // value.
            operadoraConciliacaoCombo.PreencherComboCom(operadoras, c => c.Codigo, operadoraDeCartao => operadoraDeCartao.Codigo + " - " + operadoraDeCartao.Nome + " ");
            // When there is exactly one operator it is selected automatically. That also fires the
            // operator handler and loads its contracts.
            if (operadoras.Count == 1)
            {
                operadoraConciliacaoCombo.SelectedItem = operadoraConciliacaoCombo.Properties.Items[0];
            }

            // The combo is enabled only when there is a real choice, so it is disabled with zero
            // or one operator.
            operadoraConciliacaoCombo.Enabled = operadoraConciliacaoCombo.Properties.Items.Count > 1;
        }

        /// <summary>
        /// Collects the operators linked to a consolidator through its contracts, in order of first
        /// appearance. Example: contracts pointing to operators A, B, A give the list A, B.
        /// </summary>
        private List<OperadoraDeCartao> ObterOperadorasDoConsolidador(ConsolidadorDeCartao consolidador)
        {
            // Every contract is loaded and then filtered in memory by consolidator code.
            IEnumerable<ContratoDeCartaoDeCredito> contratos = _servicoDeContratoDeCartaoDeCredito.ObterTodos().Where(c => c.ConsolidadorCodigo == consolidador.Codigo);

            List<OperadoraDeCartao> operadoras = new List<OperadoraDeCartao>();
            foreach (var contrato in contratos)
            {
                // The operator is fetched by the consolidator code together with the contract's
                // operator code.
                OperadoraDeCartao operadoraDoContrato = _todasAsOperadoras.ObterPor(consolidador.Codigo, contrato.OperadoraCodigo);
                // Several contracts can point to the same operator. This check keeps one entry per
                // operator code.
                if (operadoras.Where(x => x.Codigo == operadoraDoContrato.Codigo).Count() < 1)
                    operadoras.Add(operadoraDoContrato);
            }
            return operadoras;
        }

        /// <summary>
        /// Both arguments are optional. The operator handler passes only the operator.
        /// </summary>
        private void PreecherContratosDoConsolidador(ConsolidadorDeCartao consolidador = null, OperadoraDeCartao operadora = null)
        {
            contratosCombo.Text = "";
            contratosCombo.Properties.Items.Clear();


            List<ContratoDeCartaoDeCredito> contratos = ObterContratosDoConsolidadorOuOperadora(consolidador, operadora);


            // Items show as "code - description ". The contract code is the value, and the filter
            // reads it as an int.
            contratosCombo.PreencherComboCom(contratos, c => c.Codigo, operadoraDeCartao => $"{operadoraDeCartao.Codigo} - {operadoraDeCartao.Descricao} ");
        }

        /// <summary>
        /// Chooses contracts by consolidator alone, or else by operator. Matching by operator needs
        /// both the consolidator code and the operator code to agree.
        /// </summary>
        private List<ContratoDeCartaoDeCredito> ObterContratosDoConsolidadorOuOperadora(ConsolidadorDeCartao consolidador = null, OperadoraDeCartao operadora = null)
        {
            // The consolidator takes precedence: when both arguments are given, the operator is
            // ignored. With neither given, the list is empty.
            if (consolidador == null && operadora == null)
                return new List<ContratoDeCartaoDeCredito>();
            else if (consolidador != null)
            {
                return _servicoDeContratoDeCartaoDeCredito.ObterTodos().Where(c => c.ConsolidadorCodigo == consolidador.Codigo).ToList();
            }
            else
                return _servicoDeContratoDeCartaoDeCredito.ObterTodos().Where(c => c.ConsolidadorCodigo == operadora.ConsolidadorCodigo && c.OperadoraCodigo == operadora.Codigo).ToList();
        }

        /// <summary>
        /// Resolves every dependency once. The fields set here are read for the whole life of the
        /// form.
        /// </summary>
        private void CarregarDadosAuxiliares()
        {
            _servicoDeContratoDeCartaoDeCredito = this.Resolve<IServicoDeContratoDeCartaoDeCredito>();
            _todosStatusDoMovimentoDeCartao = this.Resolve<ITodosStatusDoMovimentoDeCartao>();
            _todosConsolidadorDeCartao = this.Resolve<ITodosConsolidadorDeCartao>();
            _servicoDeMovimentoDeCartao = this.Resolve<IServicoDeMovimentoDeCartao>();
            _todasAsFiliais = this.Resolve<ITodasAsFiliais>();
            _detalhesDaEmpresa = this.Resolve<IDetalhesDaEmpresa>();
            _todasAsFilialDoContrato = this.Resolve<ITodasAsFilialDoContrato>();
            _todasAsOperadoras = this.Resolve<ITodasAsOperadoras>();
            // The movement type labels come as a list of enumerator descriptors, with ID holding
            // the enum value.
            _tipoDeMovimentos = this.Resolve<ITodosOsEnumeradores>().ObterTodos<TipoDeMovimentoCartaoEnum>();
            _todosOsParametrosGerais = this.Resolve<ITodosOsParametrosGerais>();
        }

        /// <summary>
        /// Closes the form with an OK result.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                // DialogResult is set before Close so the caller that opened this form can read
                // OK.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void cmdLimparConciliacao_Click(object sender, EventArgs e)
        {
            try
            {
                DefinirLimpezaDeFiltro();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Resets the filter controls to their empty state and empties the grid. It does not touch
        /// the contract combo directly.
        /// </summary>
        private void DefinirLimpezaDeFiltro()
        {
            vendaInicioEdit.EditValue = "";
            vendaFinalEdit.EditValue = "";

            // A null value clears the branch choice, so the next filter gets no positive branch
            // code from this combo.
            filialCombo.EditValue = null;
            consolidadorConciliacaoCombo.EditValue = null;
            operadoraConciliacaoCombo.EditValue = null;
            tipoDeMovimentoCombo.SelectedIndex = 0;

            // This binds an empty list of a different row type. After it, the Resumo button's cast
            // yields null.
            viewAnaliseComissaoTarifa.GridControl.DataSource = new List<RelatorioAnaliseDeVenda>();
        }

        /// <summary>
        /// Lists the movements with the current filter values while showing a wait cursor.
        /// </summary>
        private void cmdListarConciliacao_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                AplicarFiltroDeMovimentoDeCartao();

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
            finally
            {
                // The finally block restores the cursor even when listing throws. The reset inside
                // try only covers the normal path.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Shared by Listar and by the note action. It always rebuilds the filter from the controls
        /// as they are at that moment.
        /// </summary>
        private void AplicarFiltroDeMovimentoDeCartao()
        {
            FiltroMovimentoDeCartao filtro = ObterListaDeFiltrosParaMovimentoDeCartao();


            // The service returns the rows that match the filter. The grid's columns, sorting and
            // summaries then apply to them.
            List<AnaliseComissaoTarifa> dados = _servicoDeMovimentoDeCartao.ObterAnaliseComissaoTarifa(filtro);

            // Binding a new list replaces the previous rows and drops any check-box selection.
            grdAnaliseComissaoTarifa.DataSource = dados;
            // Column widths are refitted after each load, because value widths change with the
            // data.
            viewAnaliseComissaoTarifa.BestFitColumns();
        }

        /// <summary>
        /// Turns the filter controls into a FiltroMovimentoDeCartao. Example: a consolidated
        /// contract 5 linked to branches 2 and 3, with branch 7 chosen, gives FilialIds [2, 3, 7].
        /// With "Todas as filiais" chosen and the flag off, it gives [2, 3]. With the flag on, it
        /// gives the user's own branches.
        /// </summary>
        private FiltroMovimentoDeCartao ObterListaDeFiltrosParaMovimentoDeCartao()
        {
            FiltroMovimentoDeCartao filtro = new FiltroMovimentoDeCartao();

            // An empty or whitespace code leaves the consolidator filter unset.
            string consolidadorCodigo = consolidadorConciliacaoCombo.ObterCodigoGenerico<string>();
            if (!string.IsNullOrWhiteSpace(consolidadorCodigo))
            {
                filtro.ConsolidadorCodigo = consolidadorCodigo;
            }

            // The operator filter receives the code of the selected operator, not the displayed
            // text.
            string operadoraCodigo = operadoraConciliacaoCombo.ObterCodigoGenerico<string>();
            if (!string.IsNullOrWhiteSpace(operadoraCodigo))
            {
                filtro.Operadora = operadoraCodigo;
            }

            List<int> codigoFiliais = new List<int>();
            int contratoCodigo = contratosCombo.ObterCodigoGenerico<int>();
            // Only a positive contract code restricts the query. An empty combo leaves ContratoIds
            // unset.
            if (contratoCodigo > 0)
            {
                // The selected object is read for its ConciliacaoConsolidada flag. The code alone
                // is not enough for that.
                ContratoDeCartaoDeCredito contrato = contratosCombo.ObterSelecionadoGenerico<ContratoDeCartaoDeCredito>();
                if (contrato.ConciliacaoConsolidada)
                {
                    // A consolidated contract collects the branch ids linked to it.
                    var filialDoContratoDeCartaoDeCredito = _todasAsFilialDoContrato.ObterPor(contratoCodigo);
                    codigoFiliais = filialDoContratoDeCartaoDeCredito.Select(x => x.FilialId).ToList();
                }
                // The contract restriction is always a one-element list, because only one contract
                // can be chosen.
                filtro.ContratoIds = new List<int> { contratoCodigo };
            }

            var filialCodigo = filialCombo.ObterCodigoGenerico<int>();
            // A real branch code is above zero. The -1 "all branches" entry falls into the else
            // branch.
            if (filialCodigo > 0)
            {
                // The chosen branch is appended after any branches taken from a consolidated
                // contract.
                codigoFiliais.Add(filialCodigo);
                filtro.FilialIds = codigoFiliais;
            }
            else
            {
                // For a restricted user, the user's branch list takes precedence over the branches
                // collected from the contract.
                if (_exibirSomenteTituloFilialUsuario)
                {
                    // With no specific branch chosen, a restricted user is still limited to their
                    // own branches instead of seeing all of them.
                    filtro.FilialIds = _filiaisUsuario.Select(c => c.FilialCodigo).ToList();
                }
                else if (codigoFiliais.Any())
                {
                    filtro.FilialIds = codigoFiliais;
                }
            }

            // The start and end dates come from the sale date editors. After Limpar clears them,
            // they are expected to arrive as no bound.
            filtro.DataTransacaoInicio = vendaInicioEdit.DateTime.ObterNullIfDateMin();
            filtro.DataTransacaoTermino = vendaFinalEdit.DateTime.ObterNullIfDateMin();
            var TipoDeMovimentoCodigo = tipoDeMovimentoCombo.ObterCodigoGenerico<int>();
            if (TipoDeMovimentoCodigo != 0)
                filtro.TipoDeMovimentos.Add(TipoDeMovimentoCodigo);

            // Only movements in the open status are ever listed. Other statuses are not reachable
            // from this screen.
            int codigoStatusConciliado = (int)StatusDoMovimentoDeCartaoEnum.Aberto;
            filtro.StatusIds.Add(codigoStatusConciliado);

            return filtro;
        }

        /// <summary>
        /// Asks for a note and saves it on every selected movement. It then lists again so the grid
        /// reflects the change.
        /// </summary>
        private void btObservacao_Click(object sender, EventArgs e)
        {
            try
            {
                ObservacaoConciliacaoCartaoForm form = this.Resolve<ObservacaoConciliacaoCartaoForm>();
                // The note dialog opens before the selection is checked, so with no rows selected
                // the user types a note and then gets the error.
                var resultado = form.ShowDialog(this);

                // Cancelling the note dialog ends the action with nothing saved.
                if (resultado != System.Windows.Forms.DialogResult.OK)
                    return;

                // Throws when no rows are checked. The catch below then shows that message.
                var movimentosParaAtualizar = ObterMovimentoCartaoParaAtualizarObservacao();
                // The note from the dialog is passed with the movement entities fetched for the
                // selected rows.
                _servicoDeMovimentoDeCartao.AtuazarObservacaoDosMovimentos(movimentosParaAtualizar, form.Observacao);

                // The list is reloaded with the current filter values, so the grid shows the saved
                // note. Rows selected before the reload are not kept.
                AplicarFiltroDeMovimentoDeCartao();

                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Maps the selected analysis rows to movement entities through their CodigoMovimento
        /// values, using one service lookup for the whole list.
        /// </summary>
        private List<MovimentoDeCartao> ObterMovimentoCartaoParaAtualizarObservacao()
        {
            var analiseComissoesSeleciondas = ObterAnaliseComissoesSeleciondas();

            return _servicoDeMovimentoDeCartao.ObterPor(analiseComissoesSeleciondas.Select(c => c.CodigoMovimento).ToList());
        }

        private List<AnaliseComissaoTarifa> ObterAnaliseComissoesSeleciondas()
        {
            var analiseComissoesSeleciondas = viewAnaliseComissaoTarifa.GetRowsSelected<AnaliseComissaoTarifa>();

            // An empty selection stops the update with a message instead of sending an empty list
            // to the service.
            if (!analiseComissoesSeleciondas.Any())
                throw new Exception("Nenhum linha selecionda!");

            return analiseComissoesSeleciondas;
        }

        /// <summary>
        /// Opens the summary for the rows currently bound to the grid, not only the selected ones.
        /// </summary>
        private void btResumo_Click(object sender, EventArgs e)
        {
            try
            {
                // The "as" cast gives null before the first listing or after Limpar, and that null
                // is what the summary form receives.
                var analiseComissaoTarifas = grdAnaliseComissaoTarifa.DataSource as List<AnaliseComissaoTarifa>;
                // ShowDialog keeps this form blocked until the summary closes.
                new AnaliseComissaoTarifaResumoForm(analiseComissaoTarifas).ShowDialog(this);

            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Disposes the designer container when the form is disposed, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. A vertical split container puts the filters in the top panel and the
        /// grid with the Resumo and Observação buttons in the bottom one. Button click handlers are
        /// wired here, while the combo cascade handlers are wired in PreencherConsolidadores. The
        /// date editors use a regular-expression mask for day/month/year, with a two- or four-digit
        /// year.
        /// </summary>
        private void InitializeComponent()
        {
            this.spliContainer1 = new Obberel.UI.SpliContainer();
            this.gbFiltro = new Obberel.UI.GroupBox();
            this.gbExtratoAdquirente = new Obberel.UI.GroupBox();
            this.contratosCombo = new Obberel.UI.ComboBoxSimple();
            this.staticText1 = new Obberel.UI.StaticText();
            this.filialCombo = new Obberel.UI.ComboBoxSimple();
            this.filialStatic = new Obberel.UI.StaticText();
            this.tipoDeMovimentoCombo = new Obberel.UI.ComboBoxSimple();
            this.cmdListarConciliacao = new Obberel.UI.Button();
            this.cmdLimparConciliacao = new Obberel.UI.Button();
            this.processamentoStatic = new Obberel.UI.StaticText();
            this.vendaInicioEdit = new Obberel.UI.EditDateTime();
            this.processamentoAteStatic = new Obberel.UI.StaticText();
            this.vendaFinalEdit = new Obberel.UI.EditDateTime();
            this.operadoraConciliacaoCombo = new Obberel.UI.ComboBoxSimple();
            this.consolidadorConciliacaoCombo = new Obberel.UI.ComboBoxSimple();
            this.operadoraStatic = new Obberel.UI.StaticText();
            this.statusConciliacaoStatic = new Obberel.UI.StaticText();
            this.consolidadorStatic = new Obberel.UI.StaticText();
            this.btResumo = new Obberel.UI.Button();
            this.btObservacao = new Obberel.UI.Button();
            this.grdAnaliseComissaoTarifa = new Obberel.UI.DataGrid();
            this.viewAnaliseComissaoTarifa = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdOK = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1)).BeginInit();
            this.spliContainer1.SuspendLayout();
            this.gbFiltro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contratosCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filialCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipoDeMovimentoCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vendaInicioEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vendaInicioEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vendaFinalEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vendaFinalEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operadoraConciliacaoCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consolidadorConciliacaoCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAnaliseComissaoTarifa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewAnaliseComissaoTarifa)).BeginInit();
            this.SuspendLayout();
            // 
            // spliContainer1
            // 
            this.spliContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spliContainer1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.spliContainer1.Horizontal = false;
            this.spliContainer1.Location = new System.Drawing.Point(4, 4);
            this.spliContainer1.Name = "spliContainer1";
            this.spliContainer1.Panel1.Controls.Add(this.gbFiltro);
            this.spliContainer1.Panel1.Text = "Panel1";
            this.spliContainer1.Panel2.Controls.Add(this.btResumo);
            this.spliContainer1.Panel2.Controls.Add(this.btObservacao);
            this.spliContainer1.Panel2.Controls.Add(this.grdAnaliseComissaoTarifa);
            this.spliContainer1.Panel2.Text = "Panel2";
            this.spliContainer1.Size = new System.Drawing.Size(883, 503);
            this.spliContainer1.SplitterPosition = 114;
            this.spliContainer1.TabIndex = 121;
            this.spliContainer1.Text = "spliContainer1";
            // 
            // gbFiltro
            // 
            this.gbFiltro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbFiltro.Controls.Add(this.gbExtratoAdquirente);
            this.gbFiltro.Controls.Add(this.contratosCombo);
            this.gbFiltro.Controls.Add(this.staticText1);
            this.gbFiltro.Controls.Add(this.filialCombo);
            this.gbFiltro.Controls.Add(this.filialStatic);
            this.gbFiltro.Controls.Add(this.tipoDeMovimentoCombo);
            this.gbFiltro.Controls.Add(this.cmdListarConciliacao);
            this.gbFiltro.Controls.Add(this.cmdLimparConciliacao);
            this.gbFiltro.Controls.Add(this.processamentoStatic);
            this.gbFiltro.Controls.Add(this.vendaInicioEdit);
            this.gbFiltro.Controls.Add(this.processamentoAteStatic);
            this.gbFiltro.Controls.Add(this.vendaFinalEdit);
            this.gbFiltro.Controls.Add(this.operadoraConciliacaoCombo);
            this.gbFiltro.Controls.Add(this.consolidadorConciliacaoCombo);
            this.gbFiltro.Controls.Add(this.operadoraStatic);
            this.gbFiltro.Controls.Add(this.statusConciliacaoStatic);
            this.gbFiltro.Controls.Add(this.consolidadorStatic);
            this.gbFiltro.Location = new System.Drawing.Point(0, 0);
            this.gbFiltro.Name = "gbFiltro";
            this.gbFiltro.Size = new System.Drawing.Size(883, 109);
            this.gbFiltro.TabIndex = 9;
            this.gbFiltro.TabStop = false;
            this.gbFiltro.Text = "Filtros";
            // 
            // gbExtratoAdquirente
            // 
            this.gbExtratoAdquirente.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbExtratoAdquirente.Location = new System.Drawing.Point(34, 127);
            this.gbExtratoAdquirente.Name = "gbExtratoAdquirente";
            this.gbExtratoAdquirente.Size = new System.Drawing.Size(838, 376);
            this.gbExtratoAdquirente.TabIndex = 7;
            this.gbExtratoAdquirente.TabStop = false;
            this.gbExtratoAdquirente.Text = "Vendas";
            // 
            // contratosCombo
            // 
            this.contratosCombo.DataSourceInformation = null;
            this.contratosCombo.Location = new System.Drawing.Point(77, 77);
            this.contratosCombo.Name = "contratosCombo";
            this.contratosCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.contratosCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.contratosCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.contratosCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.contratosCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.contratosCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.contratosCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.contratosCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.contratosCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.contratosCombo.Properties.AutoHeight = false;
            this.contratosCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.contratosCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.contratosCombo.Size = new System.Drawing.Size(502, 18);
            this.contratosCombo.TabIndex = 26;
            // 
            // staticText1
            // 
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.staticText1.LinkedTo = this.contratosCombo;
            this.staticText1.Location = new System.Drawing.Point(6, 77);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(71, 18);
            this.staticText1.TabIndex = 25;
            this.staticText1.Text = "Contrato";
            // 
            // filialCombo
            // 
            this.filialCombo.DataSourceInformation = null;
            this.filialCombo.Location = new System.Drawing.Point(77, 58);
            this.filialCombo.Name = "filialCombo";
            this.filialCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.filialCombo.Properties.Appearance.Options.UseFont = true;
            this.filialCombo.Properties.AutoHeight = false;
            this.filialCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.filialCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.filialCombo.Size = new System.Drawing.Size(502, 17);
            this.filialCombo.TabIndex = 22;
            // 
            // filialStatic
            // 
            this.filialStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.filialStatic.LinkedTo = this.filialCombo;
            this.filialStatic.Location = new System.Drawing.Point(6, 58);
            this.filialStatic.Name = "filialStatic";
            this.filialStatic.Size = new System.Drawing.Size(71, 17);
            this.filialStatic.TabIndex = 21;
            this.filialStatic.Text = "Filial";
            // 
            // tipoDeMovimentoCombo
            // 
            this.tipoDeMovimentoCombo.DataSourceInformation = null;
            this.tipoDeMovimentoCombo.Location = new System.Drawing.Point(345, 36);
            this.tipoDeMovimentoCombo.Name = "tipoDeMovimentoCombo";
            this.tipoDeMovimentoCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tipoDeMovimentoCombo.Size = new System.Drawing.Size(234, 20);
            this.tipoDeMovimentoCombo.TabIndex = 18;
            // 
            // cmdListarConciliacao
            // 
            this.cmdListarConciliacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdListarConciliacao.Location = new System.Drawing.Point(803, 13);
            this.cmdListarConciliacao.Name = "cmdListarConciliacao";
            this.cmdListarConciliacao.Size = new System.Drawing.Size(69, 23);
            this.cmdListarConciliacao.TabIndex = 16;
            this.cmdListarConciliacao.Text = "Listar";
            this.cmdListarConciliacao.Click += new System.EventHandler(this.cmdListarConciliacao_Click);
            // 
            // cmdLimparConciliacao
            // 
            this.cmdLimparConciliacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdLimparConciliacao.Location = new System.Drawing.Point(803, 39);
            this.cmdLimparConciliacao.Name = "cmdLimparConciliacao";
            this.cmdLimparConciliacao.Size = new System.Drawing.Size(69, 23);
            this.cmdLimparConciliacao.TabIndex = 17;
            this.cmdLimparConciliacao.Text = "Limpar";
            this.cmdLimparConciliacao.Click += new System.EventHandler(this.cmdLimparConciliacao_Click);
            // 
            // processamentoStatic
            // 
            this.processamentoStatic.LinkedTo = this.vendaInicioEdit;
            this.processamentoStatic.Location = new System.Drawing.Point(243, 14);
            this.processamentoStatic.Name = "processamentoStatic";
            this.processamentoStatic.Size = new System.Drawing.Size(102, 20);
            this.processamentoStatic.TabIndex = 2;
            this.processamentoStatic.Text = "Data da Venda";
            // 
            // vendaInicioEdit
            // 
            this.vendaInicioEdit.DataSourceInformation = null;
            this.vendaInicioEdit.EditValue = null;
            this.vendaInicioEdit.Location = new System.Drawing.Point(345, 14);
            this.vendaInicioEdit.Name = "vendaInicioEdit";
            this.vendaInicioEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.vendaInicioEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vendaInicioEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.vendaInicioEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vendaInicioEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.vendaInicioEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vendaInicioEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.vendaInicioEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vendaInicioEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.vendaInicioEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.vendaInicioEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.vendaInicioEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.vendaInicioEdit.Properties.Mask.ShowPlaceHolders = false;
            this.vendaInicioEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.vendaInicioEdit.Size = new System.Drawing.Size(104, 20);
            this.vendaInicioEdit.TabIndex = 3;
            // 
            // processamentoAteStatic
            // 
            this.processamentoAteStatic.LinkedTo = this.vendaFinalEdit;
            this.processamentoAteStatic.Location = new System.Drawing.Point(452, 14);
            this.processamentoAteStatic.Name = "processamentoAteStatic";
            this.processamentoAteStatic.Size = new System.Drawing.Size(23, 20);
            this.processamentoAteStatic.TabIndex = 4;
            this.processamentoAteStatic.Text = "até";
            this.processamentoAteStatic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // vendaFinalEdit
            // 
            this.vendaFinalEdit.DataSourceInformation = null;
            this.vendaFinalEdit.EditValue = null;
            this.vendaFinalEdit.Location = new System.Drawing.Point(475, 14);
            this.vendaFinalEdit.Name = "vendaFinalEdit";
            this.vendaFinalEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.vendaFinalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vendaFinalEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.vendaFinalEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vendaFinalEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.vendaFinalEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vendaFinalEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.vendaFinalEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vendaFinalEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.vendaFinalEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.vendaFinalEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.vendaFinalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.vendaFinalEdit.Properties.Mask.ShowPlaceHolders = false;
            this.vendaFinalEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.vendaFinalEdit.Size = new System.Drawing.Size(104, 20);
            this.vendaFinalEdit.TabIndex = 5;
            // 
            // operadoraConciliacaoCombo
            // 
            this.operadoraConciliacaoCombo.DataSourceInformation = null;
            this.operadoraConciliacaoCombo.Location = new System.Drawing.Point(77, 37);
            this.operadoraConciliacaoCombo.Name = "operadoraConciliacaoCombo";
            this.operadoraConciliacaoCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.operadoraConciliacaoCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.operadoraConciliacaoCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.operadoraConciliacaoCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.operadoraConciliacaoCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.operadoraConciliacaoCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.operadoraConciliacaoCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.operadoraConciliacaoCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.operadoraConciliacaoCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.operadoraConciliacaoCombo.Properties.AutoHeight = false;
            this.operadoraConciliacaoCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.operadoraConciliacaoCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.operadoraConciliacaoCombo.Size = new System.Drawing.Size(160, 18);
            this.operadoraConciliacaoCombo.TabIndex = 1;
            // 
            // consolidadorConciliacaoCombo
            // 
            this.consolidadorConciliacaoCombo.DataSourceInformation = null;
            this.consolidadorConciliacaoCombo.Location = new System.Drawing.Point(77, 16);
            this.consolidadorConciliacaoCombo.Name = "consolidadorConciliacaoCombo";
            this.consolidadorConciliacaoCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.consolidadorConciliacaoCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.consolidadorConciliacaoCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.consolidadorConciliacaoCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.consolidadorConciliacaoCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.consolidadorConciliacaoCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.consolidadorConciliacaoCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.consolidadorConciliacaoCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.consolidadorConciliacaoCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.consolidadorConciliacaoCombo.Properties.AutoHeight = false;
            this.consolidadorConciliacaoCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.consolidadorConciliacaoCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.consolidadorConciliacaoCombo.Size = new System.Drawing.Size(160, 18);
            this.consolidadorConciliacaoCombo.TabIndex = 1;
            // 
            // operadoraStatic
            // 
            this.operadoraStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.operadoraStatic.LinkedTo = this.operadoraConciliacaoCombo;
            this.operadoraStatic.Location = new System.Drawing.Point(6, 37);
            this.operadoraStatic.Name = "operadoraStatic";
            this.operadoraStatic.Size = new System.Drawing.Size(71, 18);
            this.operadoraStatic.TabIndex = 0;
            this.operadoraStatic.Text = "Operadora";
            // 
            // statusConciliacaoStatic
            // 
            this.statusConciliacaoStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.statusConciliacaoStatic.LinkedTo = this.tipoDeMovimentoCombo;
            this.statusConciliacaoStatic.Location = new System.Drawing.Point(243, 36);
            this.statusConciliacaoStatic.Name = "statusConciliacaoStatic";
            this.statusConciliacaoStatic.Size = new System.Drawing.Size(102, 20);
            this.statusConciliacaoStatic.TabIndex = 6;
            this.statusConciliacaoStatic.Text = "Tipo de Movimento";
            // 
            // consolidadorStatic
            // 
            this.consolidadorStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.consolidadorStatic.LinkedTo = this.consolidadorConciliacaoCombo;
            this.consolidadorStatic.Location = new System.Drawing.Point(6, 16);
            this.consolidadorStatic.Name = "consolidadorStatic";
            this.consolidadorStatic.Size = new System.Drawing.Size(71, 18);
            this.consolidadorStatic.TabIndex = 0;
            this.consolidadorStatic.Text = "Consolidador";
            // 
            // btResumo
            // 
            this.btResumo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btResumo.Location = new System.Drawing.Point(722, 354);
            this.btResumo.Name = "btResumo";
            this.btResumo.Size = new System.Drawing.Size(75, 23);
            this.btResumo.TabIndex = 121;
            this.btResumo.Text = "Resumo";
            this.btResumo.Click += new System.EventHandler(this.btResumo_Click);
            // 
            // btObservacao
            // 
            this.btObservacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btObservacao.Location = new System.Drawing.Point(803, 354);
            this.btObservacao.Name = "btObservacao";
            this.btObservacao.Size = new System.Drawing.Size(75, 23);
            this.btObservacao.TabIndex = 122;
            this.btObservacao.Text = "Observação";
            this.btObservacao.Click += new System.EventHandler(this.btObservacao_Click);
            // 
            // grdAnaliseComissaoTarifa
            // 
            this.grdAnaliseComissaoTarifa.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdAnaliseComissaoTarifa.DontSavePosition = false;
            this.grdAnaliseComissaoTarifa.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdAnaliseComissaoTarifa.Location = new System.Drawing.Point(0, 0);
            this.grdAnaliseComissaoTarifa.MainView = this.viewAnaliseComissaoTarifa;
            this.grdAnaliseComissaoTarifa.Name = "grdAnaliseComissaoTarifa";
            this.grdAnaliseComissaoTarifa.Size = new System.Drawing.Size(883, 348);
            this.grdAnaliseComissaoTarifa.TabIndex = 0;
            this.grdAnaliseComissaoTarifa.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewAnaliseComissaoTarifa});
            // 
            // viewAnaliseComissaoTarifa
            // 
            this.viewAnaliseComissaoTarifa.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewAnaliseComissaoTarifa.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewAnaliseComissaoTarifa.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewAnaliseComissaoTarifa.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewAnaliseComissaoTarifa.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewAnaliseComissaoTarifa.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewAnaliseComissaoTarifa.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewAnaliseComissaoTarifa.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewAnaliseComissaoTarifa.GridControl = this.grdAnaliseComissaoTarifa;
            this.viewAnaliseComissaoTarifa.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewAnaliseComissaoTarifa.Name = "viewAnaliseComissaoTarifa";
            this.viewAnaliseComissaoTarifa.OptionsDetail.EnableMasterViewMode = false;
            this.viewAnaliseComissaoTarifa.OptionsView.ColumnAutoWidth = false;
            this.viewAnaliseComissaoTarifa.OptionsView.ShowGroupPanel = false;
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOK.Location = new System.Drawing.Point(4, 513);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 120;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // AnaliseComissaoTarifaForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(899, 548);
            this.Controls.Add(this.spliContainer1);
            this.Controls.Add(this.cmdOK);
            this.Name = "AnaliseComissaoTarifaForm";
            this.Text = "Análise de Comissões";
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1)).EndInit();
            this.spliContainer1.ResumeLayout(false);
            this.gbFiltro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contratosCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filialCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipoDeMovimentoCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vendaInicioEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vendaInicioEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vendaFinalEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vendaFinalEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operadoraConciliacaoCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consolidadorConciliacaoCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAnaliseComissaoTarifa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewAnaliseComissaoTarifa)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
