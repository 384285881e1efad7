/*
 * Shows a saved financial flow view and the result of its analysis in a read-only form, with
 * header fields and a banded grid of results. The constructor keeps the analysis service, the view
 * and the result, builds the designer layout, checks a permission, then formats and fills the
 * controls. Formatting has to come first: it binds the header editors, loads lookup lists and
 * builds the grid view the fill step expects. The grid is built for one of three analysis types
 * (comparative, grouped or detailed), picked by the view's TipoAnaliseEnum. Linked-arrow cells
 * open SAP objects or run a drill-down query whose rows appear in a modal detail form.
 */
namespace MeldeVel.UI.AnalisesFinanceiras.AnalisesDeFluxo
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using Dominio.AnalisesFinanceiras.AnalisesDeFluxo;
    using Dominio.AnalisesFinanceiras.Enums;
    using Dominio.AnalisesFinanceiras.VisaosFluxo;
    using Dominio.AutorizacoesDeUsuario;
    using Dominio.Comum.Enumeradores;
    using Dominio.Sbo.Documentos;
    using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros;
    using Infra.Tipos.Extensoes;
    using Obberel.UI;
    using Obberel.UI.Helpers.Extentions;
    using Pagamentos.Extensoes;

    public class FormVisualizacaoAnaliseFluxoFinanceiro : Form
    {
        #region Variaveis

        /// <summary>
        /// Used only by the grouping drill-down handlers, which ask it for the detail rows of a
        /// clicked grouping.
        /// </summary>
        private readonly IServicoDeAnaliseVisaoFluxo _servicoDeAnaliseVisaoFluxo;
        /// <summary>
        /// The view being displayed. Its analysis type chooses which grid layout is built, its
        /// groupings supply the row colours, and it is passed on to the drill-down query and the
        /// detail form.
        /// </summary>
        private readonly VisaoFluxo _visaoFluxo;
        /// <summary>
        /// The analysis result. It holds one row list per analysis type, plus the period type, the
        /// number of groupings and the period names used to build bands and columns.
        /// </summary>
        private readonly RetornoAnaliseDoFluxo _retornoAnaliseDoFluxo;
        /// <summary>
        /// Binding of VisaoFluxo properties to the header editors. It stays null until
        /// FormatarParametros runs, and PreencherControles relies on it being set.
        /// </summary>
        private IFormulario<VisaoFluxo> _formularioVisaoFluxo;
        private ITodosOsEnumeradores _todosOsEnumeradores;

        /// <summary>
        /// Options for the analysis-type combo, loaded in CarregarDadosAuxiliares.
        /// </summary>
        private List<BaseParaEnumerador<TipoAnaliseFluxoFinanceiroEnum>> _tiposAnaliseFluxo;
        /// <summary>
        /// Options for the flow-type combo, loaded in CarregarDadosAuxiliares.
        /// </summary>
        private List<BaseParaEnumerador<TipoFluxoFinanceiroEnum>> _tiposFluxoFinanceiro;
        /// <summary>
        /// Document types that feed the TipoDocumento lookup column of the detailed layout. It must
        /// be loaded before FormatarVisaoFluxoDetalhada runs.
        /// </summary>
        private List<ObjetoDeDocumento> _listaTiposDocumento;

        #endregion Variaveis

        /// <summary>
        /// Everything after InitializeComponent runs inside one try block. If the permission check,
        /// formatting or filling throws, the rest is skipped and the form is left partly filled.
        /// The error goes to the SAP status bar when running hosted, or to an error dialog
        /// otherwise.
        /// </summary>
        public FormVisualizacaoAnaliseFluxoFinanceiro(
            IServicoDeAnaliseVisaoFluxo servicoDeAnaliseVisaoFluxo,
            VisaoFluxo visaoFluxo,
            RetornoAnaliseDoFluxo retornoAnaliseDoFluxo
            )
        {
            _servicoDeAnaliseVisaoFluxo = servicoDeAnaliseVisaoFluxo;
            _visaoFluxo = visaoFluxo;
            _retornoAnaliseDoFluxo = retornoAnaliseDoFluxo;

            try
            {
                InitializeComponent();

                // Runs after the controls exist but before any data is loaded. If it throws,
                // nothing is formatted or filled.
                this.Resolve<IPermissao>().TemPermisssao(Seguranca.AnaliseFinanceiraVisaoExecute, TipoDePermissaoEnum.Adicionar, true);

                // Formatting must come before filling. It sets _formularioVisaoFluxo, loads the
                // lookup lists and replaces the grid's MainView with the AdvBandedGridView that
                // the fill methods check for.
                FormatarControles();
                PreencherControles();
            }
            catch (Exception ex)
            {
                if (ApplicationSAP.GetInstance().SAPApp.IsHostedEnvironment)
                {
                    ApplicationSAP.GetInstance().StatusBar(ex.Message, BoMessageTime.bmt_Long, BoStatusBarMessageType.smt_Error);
                }
                else
                {
                    ShowMessageError(ex, true);
                }
            }
        }

        /// <summary>
        /// The only action on the form is closing it, since every editor is read-only.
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
        /// Header fields come first. Of the three grid fills that follow, at most one acts, because
        /// each returns early unless the view's analysis type matches its own.
        /// </summary>
        private void PreencherControles()
        {
            _formularioVisaoFluxo.PreencherTela(_visaoFluxo);

            PreencherVisaoFluxoComparativo();
            PreencherVisaoFluxoAgrupado();
            PreencherVisaoFluxoDetalhada();
        }

        /// <summary>
        /// Binds the detailed rows only when the view is of the detailed type and has rows. With no
        /// rows the grid keeps no data source.
        /// </summary>
        private void PreencherVisaoFluxoDetalhada()
        {
            if (_visaoFluxo.TipoAnaliseEnum != TipoAnaliseFluxoFinanceiroEnum.Detalhada) return;
            if (!_retornoAnaliseDoFluxo.AnalisesVisaoFluxoDetalhada.Any()) return;

            grdAnaliseFluxo.DataSource = _retornoAnaliseDoFluxo.AnalisesVisaoFluxoDetalhada;
            // Best-fit applies only when formatting has installed the banded view; with the
            // designer GridView still in place it is skipped.
            if (grdAnaliseFluxo.MainView is not AdvBandedGridView view) return;
            view.BestFitColumns();
        }

        /// <summary>
        /// Same pattern as the detailed fill, using the grouped rows and the grouped analysis type.
        /// </summary>
        private void PreencherVisaoFluxoAgrupado()
        {
            if (_visaoFluxo.TipoAnaliseEnum != TipoAnaliseFluxoFinanceiroEnum.Agrupado) return;
            if (!_retornoAnaliseDoFluxo.AnalisesVisaoFluxoAgrupado.Any()) return;

            grdAnaliseFluxo.DataSource = _retornoAnaliseDoFluxo.AnalisesVisaoFluxoAgrupado;
            if (grdAnaliseFluxo.MainView is not AdvBandedGridView view) return;
            view.BestFitColumns();
        }

        /// <summary>
        /// Same pattern as the detailed fill, using the comparison rows and the comparative
        /// analysis type.
        /// </summary>
        private void PreencherVisaoFluxoComparativo()
        {
            if (_visaoFluxo.TipoAnaliseEnum != TipoAnaliseFluxoFinanceiroEnum.Comparativa) return;
            if (!_retornoAnaliseDoFluxo.AnalisesVisaoFluxoComparacao.Any()) return;

            grdAnaliseFluxo.DataSource = _retornoAnaliseDoFluxo.AnalisesVisaoFluxoComparacao;
            if (grdAnaliseFluxo.MainView is not AdvBandedGridView view) return;
            view.BestFitColumns();
        }
        /// <summary>
        /// FormatarParametros must run first because it loads _listaTiposDocumento, which the
        /// detailed layout reads. Only the layout that matches the analysis type is built.
        /// </summary>
        private void FormatarControles()
        {
            FormatarParametros();

            FormatarVisaoFluxoComparativo();
            FormatarVisaoFluxoAgrupado();
            FormatarVisaoFluxoDetalhada();
        }
        /// <summary>
        /// Builds a flat layout with one band titled by the period type. It has fixed columns for
        /// the detailed rows: identifiers, names, partner data, document links and the Entrada,
        /// Saida and Acumulado amounts. When the analysis is not detailed or there are no rows, the
        /// designer GridView is left in place.
        /// </summary>
        private void FormatarVisaoFluxoDetalhada()
        {
            if (_visaoFluxo.TipoAnaliseEnum != TipoAnaliseFluxoFinanceiroEnum.Detalhada) return;
            if (_retornoAnaliseDoFluxo == null) return;
            if (!_retornoAnaliseDoFluxo.AnalisesVisaoFluxoDetalhada.Any()) return;

            var view = new AdvBandedGridView();
            // The new view becomes MainView before columns are added. The fill step checks
            // MainView for this type, and the linked-arrow handlers read the grid's view
            // collection.
            grdAnaliseFluxo.MainView = view;
            view.CreateMenuExport();
            // Colours each cell of a row by that row's running total. For example, Acumulado
            // -10.50 gives OrangeRed and 0 or above gives White. Group rows and rows of another
            // type leave the default appearance.
            view.CustomDrawCell += (_, e) =>
            {
                try
                {
                    // Group and other non-data handles are skipped so that GetRow is only asked
                    // for real rows.
                    if (!view.IsValidRowHandle(e.RowHandle)) return;
                    if (view.GetRow(e.RowHandle) is not AnaliseVisaoFluxoDetalhada analiseVisaoFluxo) return;

                    var cor = System.Drawing.Color.White;

                    if (analiseVisaoFluxo.Acumulado < 0)
                    {
                        cor = System.Drawing.Color.OrangeRed;
                    }

                    e.Appearance.BackColor = cor;

                }
                catch (Exception exception)
                {
                    ShowMessageError(exception);
                }
            };

            // With auto-population off, only the columns built below appear, not every public
            // property of the row type.
            view.OptionsBehavior.AutoPopulateColumns = false;
            view.OptionsView.ShowGroupPanel = false;
            view.OptionsMenu.EnableColumnMenu = false;
            view.OptionsMenu.EnableFooterMenu = false;
            view.OptionsMenu.EnableGroupPanelMenu = false;
            view.OptionsMenu.ShowSplitItem = false;
            view.OptionsMenu.ShowConditionalFormattingItem = false;
            view.OptionsMenu.ShowAutoFilterRowItem = false;
            view.OptionsMenu.ShowGroupSortSummaryItems = false;
            view.OptionsMenu.ShowDateTimeGroupIntervalItems = false;

            // Menus, sorting and filtering are turned off and copying is turned on. This layout is
            // the only one that lets columns be reordered; band moving stays off.
            view.OptionsBehavior.KeepGroupExpandedOnSorting = true;
            view.OptionsClipboard.AllowCopy = DefaultBoolean.True;
            view.OptionsCustomization.AllowBandMoving = false;
            view.OptionsCustomization.AllowSort = false;
            view.OptionsCustomization.AllowColumnMoving = true;
            view.OptionsCustomization.AllowFilter = false;

            var bands = new List<GridBand>();
            var columns = new List<BandedGridColumn>();


            // The period type's description is the single band caption, centred. Every column
            // below belongs to this band.
            var bandTitulo = new GridBand { Caption = _retornoAnaliseDoFluxo.TipoPeriodo.GetDescription(), AppearanceHeader = { TextOptions = { HAlignment = HorzAlignment.Center } } };
            bands.Add(bandTitulo);

            var gridColumnData = new BandedGridColumn
            {
                FieldName = "Data",
                Caption = "Data",
                Visible = true,
                OwnerBand = bandTitulo,
                OptionsColumn = { ReadOnly = true, AllowEdit = false },
                OptionsFilter = { AllowFilter = false },
                AllowSummaryMenu = false
            };
            columns.Add(gridColumnData);

            var gridColumnContaContabil = new BandedGridColumn
            {
                FieldName = "ContaContabil",
                Caption = "Conta",
                Visible = true,
                OwnerBand = bandTitulo,
                OptionsColumn = { ReadOnly = true, AllowEdit = false },
                OptionsFilter = { AllowFilter = false },
                AllowSummaryMenu = false
            };
            // Gives the account column a chart-of-accounts linked arrow, so it opens the account
            // named in the cell.
            gridColumnContaContabil.SetLinkedButton(BoLinkedObject.lf_ChartOfAccount);
            columns.Add(gridColumnContaContabil);


            var gridColumnContaNome = new BandedGridColumn
            {
                FieldName = "ContaContabilNome",
                Caption = "Conta Nome",
                Visible = true,
                OwnerBand = bandTitulo,
                OptionsColumn = { ReadOnly = true, AllowEdit = false },
                OptionsFilter = { AllowFilter = false },
                AllowSummaryMenu = false
            };
            columns.Add(gridColumnContaNome);

            var gridColumnFilialNome = new BandedGridColumn
            {
                FieldName = "FilialNome",
                Caption = "Filial",
                Visible = true,
                OwnerBand = bandTitulo,
                OptionsColumn = { ReadOnly = true, AllowEdit = false },
                OptionsFilter = { AllowFilter = false },
                AllowSummaryMenu = false
            };
            columns.Add(gridColumnFilialNome);

            var gridColumnItemFluxoNome = new BandedGridColumn
            {
                FieldName = "ItemDeFluxoNome",
                Caption = "Item de Fluxo",
                Visible = true,
                OwnerBand = bandTitulo,
                OptionsColumn = { ReadOnly = true, AllowEdit = false },
                OptionsFilter = { AllowFilter = false },
                AllowSummaryMenu = false
            };
            columns.Add(gridColumnItemFluxoNome);

            var gridColumnProjetoNome = new BandedGridColumn
            {
                FieldName = "ProjetoNome",
                Caption = "Projeto",
                Visible = true,
                OwnerBand = bandTitulo,
                OptionsColumn = { ReadOnly = true, AllowEdit = false },
                OptionsFilter = { AllowFilter = false },
                AllowSummaryMenu = false
            };
            columns.Add(gridColumnProjetoNome);

            var gridColumnCategoriaFinanceiraNome = new BandedGridColumn
            {
                FieldName = "CategoriaFinanceiraNome",
                Caption = "Categoria Financeira",
                Visible = true,
                OwnerBand = bandTitulo,
                OptionsColumn = { ReadOnly = true, AllowEdit = false },
                OptionsFilter = { AllowFilter = false },
                AllowSummaryMenu = false
            };
            columns.Add(gridColumnCategoriaFinanceiraNome);

            var gridColumnTipoFluxo = new BandedGridColumn
            {
                FieldName = "TipoFluxo",
                Caption = "Tipo de Fluxo",
                Visible = true,
                OwnerBand = bandTitulo,
                OptionsColumn = { ReadOnly = true, AllowEdit = false },
                OptionsFilter = { AllowFilter = false },
                AllowSummaryMenu = false

            };
            columns.Add(gridColumnTipoFluxo);

            var gridColumnDocumento = new BandedGridColumn
            {
                FieldName = "Documento",
                Caption = "Documento",
                Visible = true,
                OwnerBand = bandTitulo,
                OptionsColumn = { ReadOnly = true, AllowEdit = false },
                OptionsFilter = { AllowFilter = false },
                AllowSummaryMenu = false
            };
            // The three document columns share one handler. That handler reads DocumentoId and
            // TipoDocumento from the focused row, so each of them opens the same document.
            gridColumnDocumento.SetLinkedButton(AoClicarNaSetaLarajaAnaliseDetalhadaDocumento);
            columns.Add(gridColumnDocumento);

            var gridColumnDocumentoId = new BandedGridColumn
            {
                FieldName = "DocumentoId",
                Caption = "Número Interno",
                Visible = true,
                OwnerBand = bandTitulo,
                OptionsColumn = { ReadOnly = true, AllowEdit = false },
                OptionsFilter = { AllowFilter = false },
                AllowSummaryMenu = false
            };
            gridColumnDocumentoId.SetLinkedButton(AoClicarNaSetaLarajaAnaliseDetalhadaDocumento);
            columns.Add(gridColumnDocumentoId);

            var gridColumnNumeroDocumento = new BandedGridColumn
            {
                FieldName = "NumeroDocumento",
                Caption = "Número Manual",
                Visible = true,
                OwnerBand = bandTitulo,
                OptionsColumn = { ReadOnly = true, AllowEdit = false },
                OptionsFilter = { AllowFilter = false },
                AllowSummaryMenu = false
            };
            gridColumnNumeroDocumento.SetLinkedButton(AoClicarNaSetaLarajaAnaliseDetalhadaDocumento);
            columns.Add(gridColumnNumeroDocumento);


            var gridColumnTipoDocumento = new BandedGridColumn
            {
                FieldName = "TipoDocumento",
                Caption = "Tipo Documento",
                Visible = true,
                OwnerBand = bandTitulo,
                OptionsColumn = { ReadOnly = true, AllowEdit = false },
                OptionsFilter = { AllowFilter = false },
                AllowSummaryMenu = false

            };
            // Shows each document type code as its description. The code-to-text pairs come from
            // _listaTiposDocumento, with the code as Key and the description as Value.
            gridColumnTipoDocumento.ComoCombo(
                nameof(KeyValuePair<int, string>.Key),
                nameof(KeyValuePair<int, string>.Value),
                _listaTiposDocumento.Select(t => new KeyValuePair<int, string>(t.Codigo, t.Descricao)).ToList());
            columns.Add(gridColumnTipoDocumento);

            var gridColumnParceiroNegocioCodigo = new BandedGridColumn
            {
                FieldName = "ParceiroCodigo",
                Caption = "Codigo PN",
                Visible = true,
                OwnerBand = bandTitulo,
                OptionsColumn = { ReadOnly = true, AllowEdit = false },
                OptionsFilter = { AllowFilter = false },
                AllowSummaryMenu = false
            };
            // The partner code column opens the business partner named by the row's
            // ParceiroCodigo.
            gridColumnParceiroNegocioCodigo.SetLinkedButton(AoClicarNaSetaLarajaAnaliseDetalhadaParceiroCodigo);
            columns.Add(gridColumnParceiroNegocioCodigo);

            var gridColumnParceiroNome = new BandedGridColumn
            {
                FieldName = "ParceiroNome",
                Caption = "Nome do PN",
                Visible = true,
                OwnerBand = bandTitulo,
                OptionsColumn = { ReadOnly = true, AllowEdit = false },
                OptionsFilter = { AllowFilter = false },
                AllowSummaryMenu = false
            };
            columns.Add(gridColumnParceiroNome);

            var gridColumnCnpjCpfParceiro = new BandedGridColumn
            {
                FieldName = "ParceiroCnpjCpf",
                Caption = "CNPJ/CPF do PN",
                Visible = true,
                OwnerBand = bandTitulo,
                OptionsColumn = { ReadOnly = true, AllowEdit = false },
                OptionsFilter = { AllowFilter = false },
                AllowSummaryMenu = false
            };
            columns.Add(gridColumnCnpjCpfParceiro);

            var gridColumnContrato = new BandedGridColumn
            {
                FieldName = "Contrato",
                Caption = "Contrato",
                Visible = true,
                OwnerBand = bandTitulo,
                OptionsColumn = { ReadOnly = true, AllowEdit = false },
                OptionsFilter = { AllowFilter = false },
                AllowSummaryMenu = false
            };
            columns.Add(gridColumnContrato);

            var gridColumnContaContraPartida = new BandedGridColumn
            {
                FieldName = "ContaContraPartida",
                Caption = "Conta de Contra Partida",
                Visible = true,
                OwnerBand = bandTitulo,
                OptionsColumn = { ReadOnly = true, AllowEdit = false },
                OptionsFilter = { AllowFilter = false },
                AllowSummaryMenu = false
            };
            // The counterpart account can hold either a partner code or an account, so its handler
            // chooses the object type at click time.
            gridColumnContaContraPartida.SetLinkedButton(AoClicarNaSetaLarajaAnaliseDetalhadaContaContraPartida);
            columns.Add(gridColumnContaContraPartida); 

            var gridColumnContaContraPartidaNome = new BandedGridColumn
            {
                FieldName = "ContaContraPartidaNome",
                Caption = "Nome da Conta da Contra Partida",
                Visible = true,
                OwnerBand = bandTitulo,
                OptionsColumn = { ReadOnly = true, AllowEdit = false },
                OptionsFilter = { AllowFilter = false },
                AllowSummaryMenu = false
            };
            columns.Add(gridColumnContaContraPartidaNome);

            var gridColumnCategoriaFinanceira = new BandedGridColumn
            {
                FieldName = "CategoriaFinanceiraNome",
                Caption = "Categoria Financeira",
                Visible = true,
                OwnerBand = bandTitulo,
                OptionsColumn = { ReadOnly = true, AllowEdit = false },
                OptionsFilter = { AllowFilter = false },
                AllowSummaryMenu = false
            };
            columns.Add(gridColumnCategoriaFinanceira);

            var gridColumnCentroDeCustoNome = new BandedGridColumn
            {
                FieldName = "CentroDeCusto",
                Caption = "Centro de Custo",
                Visible = true,
                OwnerBand = bandTitulo,
                OptionsColumn = { ReadOnly = true, AllowEdit = false },
                OptionsFilter = { AllowFilter = false },
                AllowSummaryMenu = false
            };
            columns.Add(gridColumnCentroDeCustoNome);

            var gridColumnDataDocumento = new BandedGridColumn()
            {
                FieldName = "DataDocumento",
                Caption = "Data da emissão",
                Visible = true,
                OwnerBand = bandTitulo,
                OptionsColumn = { ReadOnly = true, AllowEdit = false },
                OptionsFilter = { AllowFilter = false },
                AllowSummaryMenu = false
            };
            columns.Add(gridColumnDataDocumento);

            // The three amount columns use the "n2" numeric format, which gives two decimals with
            // group separators.
            var gridColumnEntrada = new BandedGridColumn()
            {
                FieldName = "Entrada",
                Caption = "Entrada",
                Visible = true,
                OwnerBand = bandTitulo,
                DisplayFormat = { FormatType = FormatType.Numeric, FormatString = "n2" },
                GroupFormat = { FormatType = FormatType.Numeric, FormatString = "n2" },
                OptionsColumn = { ReadOnly = true, AllowEdit = false },
                OptionsFilter = { AllowFilter = false },
                AllowSummaryMenu = false
            };
            columns.Add(gridColumnEntrada);

            var gridColumnSaida = new BandedGridColumn()
            {
                FieldName = "Saida",
                Caption = "Saída",
                Visible = true,
                OwnerBand = bandTitulo,
                DisplayFormat = { FormatType = FormatType.Numeric, FormatString = "n2" },
                GroupFormat = { FormatType = FormatType.Numeric, FormatString = "n2" },
                OptionsColumn = { ReadOnly = true, AllowEdit = false },
                OptionsFilter = { AllowFilter = false },
                AllowSummaryMenu = false
            };
            columns.Add(gridColumnSaida);

            var gridColumnAcumulado = new BandedGridColumn()
            {
                FieldName = "Acumulado",
                Caption = "Acumulado",
                Visible = true,
                OwnerBand = bandTitulo,
                DisplayFormat = { FormatType = FormatType.Numeric, FormatString = "n2" },
                GroupFormat = { FormatType = FormatType.Numeric, FormatString = "n2" },
                OptionsColumn = { ReadOnly = true, AllowEdit = false },
                OptionsFilter = { AllowFilter = false },
                AllowSummaryMenu = false

            };
            columns.Add(gridColumnAcumulado);

            // Bands are added before columns so that each column's OwnerBand already belongs to
            // the view when the column is attached.
            view.Bands.AddRange(bands.ToArray());
            view.Columns.AddRange(columns.ToArray());
        }

        /// <summary>
        /// Opens the counterpart named in the focused row. It opens a business partner when the
        /// counterpart equals the row's partner code, and an account otherwise. For example,
        /// ParceiroCodigo "C001" with ContaContraPartida "C001" opens partner C001, while
        /// ContaContraPartida "1.1.01" opens that account. An empty counterpart does nothing.
        /// </summary>
        private void AoClicarNaSetaLarajaAnaliseDetalhadaContaContraPartida(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // The sender is the in-place button editor, whose parent is the grid control. Any
                // other sender ends the handler quietly.
                if ((sender as DevExpress.XtraEditors.ButtonEdit)?.Parent is not DevExpress.XtraGrid.GridControl analiseVisaoFluxo) return;
                // The handler takes the grid's first view and acts only when it is the banded view
                // built for this layout.
                if (analiseVisaoFluxo.Views[0] is not AdvBandedGridView view) return;
                // The focused row is used, not the cell's row handle, so the row must be focused
                // and valid when the arrow is pressed.
                if (!view.IsValidRowHandle(view.FocusedRowHandle)) return;
                if (view.GetRow(view.FocusedRowHandle) is not AnaliseVisaoFluxoDetalhada analiseVisaoFluxoDetalhada) return;
                if (string.IsNullOrEmpty(analiseVisaoFluxoDetalhada.ContaContraPartida)) return;

                var objetoFiscal = analiseVisaoFluxoDetalhada.ParceiroCodigo == analiseVisaoFluxoDetalhada.ContaContraPartida
                        ? BoLinkedObject.lf_BusinessPartner
                        : BoLinkedObject.lf_ChartOfAccount;

                var eventArgs = new LinkedButtonEventArgs()
                {
                    LinkedObjectType = objetoFiscal,
                    Values = new List<object>() { analiseVisaoFluxoDetalhada.ContaContraPartida }
                };

                Obberel.UI.Application.GetInstance().PeformLinkedButton(this, eventArgs);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }
        /// <summary>
        /// Opens the document of the focused row, using its TipoDocumento integer as the SAP
        /// linked-object type and DocumentoId as the key.
        /// </summary>
        private void AoClicarNaSetaLarajaAnaliseDetalhadaDocumento(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if ((sender as DevExpress.XtraEditors.ButtonEdit)?.Parent is not DevExpress.XtraGrid.GridControl analiseVisaoFluxo) return;
                if (analiseVisaoFluxo.Views[0] is not AdvBandedGridView view) return;
                if (!view.IsValidRowHandle(view.FocusedRowHandle)) return;
                if (view.GetRow(view.FocusedRowHandle) is not AnaliseVisaoFluxoDetalhada analiseVisaoFluxoDetalhada) return;
                // A row without a positive id or with type 0 has nothing to open. For example,
                // DocumentoId 0 returns here.
                if (analiseVisaoFluxoDetalhada.DocumentoId <= 0 || analiseVisaoFluxoDetalhada.TipoDocumento.To<int>() == 0) return;

                var tipoDocumento = analiseVisaoFluxoDetalhada.TipoDocumento.To<int>();
                // Negative type codes are also ignored, so only positive codes reach the cast
                // below.
                if (tipoDocumento < 0) return;

                var eventArgs = new LinkedButtonEventArgs()
                {
                    LinkedObjectType = (BoLinkedObject)Math.Abs(tipoDocumento),
                    Values = new List<object>() { analiseVisaoFluxoDetalhada.DocumentoId }
                };

                Obberel.UI.Application.GetInstance().PeformLinkedButton(this, eventArgs);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Opens the business partner of the focused row by its code. A row with an empty code does
        /// nothing.
        /// </summary>
        private void AoClicarNaSetaLarajaAnaliseDetalhadaParceiroCodigo(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if ((sender as DevExpress.XtraEditors.ButtonEdit)?.Parent is not DevExpress.XtraGrid.GridControl analiseVisaoFluxo) return;
                if (analiseVisaoFluxo.Views[0] is not AdvBandedGridView view) return;
                if (!view.IsValidRowHandle(view.FocusedRowHandle)) return;
                if (view.GetRow(view.FocusedRowHandle) is not AnaliseVisaoFluxoDetalhada analiseVisaoFluxoDetalhada) return;

                if (string.IsNullOrEmpty(analiseVisaoFluxoDetalhada.ParceiroCodigo)) return;

                var eventArgs = new LinkedButtonEventArgs()
                {
                    LinkedObjectType = BoLinkedObject.lf_BusinessPartner,
                    Values = new List<object>() { analiseVisaoFluxoDetalhada.ParceiroCodigo }
                };

                Obberel.UI.Application.GetInstance().PeformLinkedButton(this, eventArgs);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Builds the grouped layout under one band titled by the period type. It has grouping
        /// columns, then one Valor{n} column per period name, then Acumulado. When the analysis is
        /// not grouped or there are no rows, the designer GridView is left in place.
        /// </summary>
        private void FormatarVisaoFluxoAgrupado()
        {
            if (_visaoFluxo.TipoAnaliseEnum != TipoAnaliseFluxoFinanceiroEnum.Agrupado) return;
            if (_retornoAnaliseDoFluxo == null) return;
            if (!_retornoAnaliseDoFluxo.AnalisesVisaoFluxoAgrupado.Any()) return;

            var view = new AdvBandedGridView();
            grdAnaliseFluxo.MainView = view;
            view.CreateMenuExport();
            // The row colour comes from the view's grouping settings. The first grouping whose
            // TipoAgrupamento equals the row's type, converted to int, gives its CorDoFundo as an
            // ARGB value. With no matching grouping the row is drawn White.
            view.CustomDrawCell += (_, e) =>
            {
                try
                {
                    if (!view.IsValidRowHandle(e.RowHandle)) return;
                    if (view.GetRow(e.RowHandle) is not AnaliseVisaoFluxoAgrupado analiseVisaoFluxoAgrupado) return;

                    var visaoAgrupamento = _visaoFluxo.Agrupamentos.FirstOrDefault(x => x.TipoAgrupamento == analiseVisaoFluxoAgrupado.TipoAgrupamento.To<int>());

                    var cor = System.Drawing.Color.White;

                    if (visaoAgrupamento != null)
                    {
                        cor = System.Drawing.Color.FromArgb(visaoAgrupamento.CorDoFundo);
                    }

                    e.Appearance.BackColor = cor;

                }
                catch (Exception exception)
                {
                    ShowMessageError(exception);
                }
            };

            view.OptionsBehavior.AutoPopulateColumns = false;
            view.OptionsView.ShowGroupPanel = false;
            view.OptionsMenu.EnableColumnMenu = false;
            view.OptionsMenu.EnableFooterMenu = false;
            view.OptionsMenu.EnableGroupPanelMenu = false;
            view.OptionsMenu.ShowSplitItem = false;
            view.OptionsMenu.ShowConditionalFormattingItem = false;
            view.OptionsMenu.ShowAutoFilterRowItem = false;
            view.OptionsMenu.ShowGroupSortSummaryItems = false;
            view.OptionsMenu.ShowDateTimeGroupIntervalItems = false;

            view.OptionsBehavior.KeepGroupExpandedOnSorting = true;
            view.OptionsClipboard.AllowCopy = DefaultBoolean.True;
            view.OptionsCustomization.AllowBandMoving = false;
            view.OptionsCustomization.AllowSort = false;
            // Unlike the detailed layout, column moving is off here, so the position of the
            // grouping columns cannot be changed.
            view.OptionsCustomization.AllowColumnMoving = false;
            view.OptionsCustomization.AllowFilter = false;

            var bands = new List<GridBand>();
            var columns = new List<BandedGridColumn>();

            // This is the number of grouping columns to create, read from the result. A value of 0
            // or less creates none.
            var totalPeriodos = _retornoAnaliseDoFluxo.Agrupamentos;
            var bandTitulo = new GridBand { Caption = _retornoAnaliseDoFluxo.TipoPeriodo.GetDescription(), AppearanceHeader = { TextOptions = { HAlignment = HorzAlignment.Center } } };
            bands.Add(bandTitulo);

            // Each pass adds one column bound to the same Agrupamento field with the same caption.
            // With Agrupamentos = 2, two such columns are added. Each has a linked arrow that
            // opens the drill-down.
            for (var i = 1; i <= totalPeriodos; i++)
            {
                var coluna = new BandedGridColumn
                {
                    FieldName = "Agrupamento",
                    Visible = true,
                    OwnerBand = bandTitulo,
                    Caption = "Agrupamentos"
                };
                coluna.SetLinkedButton(AoClicarNaSetaLarajaAgrupadorFluxoAgrupado);
                // Unlike the read-only value columns, these columns go through PermitirEdicao. The
                // arrow handlers depend on the in-place ButtonEdit raising the press.
                coluna.PermitirEdicao();

                columns.Add(coluna);
            }

            // The counter numbers the period columns from 1 in NomesPeriodo order. For example,
            // names "Jan" and "Fev" give columns Valor1 captioned Jan and Valor2 captioned Fev.
            // The row type is bound by these field names.
            var contador = 0;
            foreach (var nomeColuna in _retornoAnaliseDoFluxo.NomesPeriodo)
            {
                contador = contador + 1;

                var gridColumnPrevisto = new BandedGridColumn
                {
                    FieldName = $"Valor{contador}",
                    Caption = nomeColuna,
                    Visible = true,
                    OwnerBand = bandTitulo,
                    DisplayFormat = { FormatType = FormatType.Numeric, FormatString = "n2" },
                    GroupFormat = { FormatType = FormatType.Numeric, FormatString = "n2" },
                    OptionsColumn = { ReadOnly = true, AllowEdit = false },
                    OptionsFilter = { AllowFilter = false },
                    AllowSummaryMenu = false
                };
                columns.Add(gridColumnPrevisto);
            }

            // The running total closes the row after all period columns.
            var gridColumnAcumulado = new BandedGridColumn
            {
                FieldName = "Acumulado",
                Caption = "Acumulado",
                Visible = true,
                OwnerBand = bandTitulo,
                DisplayFormat = { FormatType = FormatType.Numeric, FormatString = "n2" },
                GroupFormat = { FormatType = FormatType.Numeric, FormatString = "n2" },
                OptionsColumn = { ReadOnly = true, AllowEdit = false },
                OptionsFilter = { AllowFilter = false },
                AllowSummaryMenu = false
            };
            columns.Add(gridColumnAcumulado);

            view.Bands.AddRange(bands.ToArray());
            view.Columns.AddRange(columns.ToArray());
        }

        /// <summary>
        /// Drills into the grouping of the focused grouped row. It asks the service for the detail
        /// rows of that grouping and shows them in a modal detail form, which also receives the
        /// view and the filter.
        /// </summary>
        private void AoClicarNaSetaLarajaAgrupadorFluxoAgrupado(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if ((sender as DevExpress.XtraEditors.ButtonEdit)?.Parent is not DevExpress.XtraGrid.GridControl analiseVisaoFluxo) return;
                if (analiseVisaoFluxo.Views[0] is not AdvBandedGridView view) return;
                if (!view.IsValidRowHandle(view.FocusedRowHandle)) return;
                if (view.GetRow(view.FocusedRowHandle) is not AnaliseVisaoFluxoAgrupado analises) return;

                // Only the text before the first '-' is kept and then trimmed. For example, "101 -
                // Receitas" gives "101", and text without '-' is kept whole. A null Agrupamento
                // gives a null agrupador.
                var agrupador = analises.Agrupamento?.Split('-')[0]?.Trim();
                var tipoAgrupador = analises.TipoAgrupamento;
                var filtro = new FiltroAnaliseVisaoFluxo() { TipoAgrupador = tipoAgrupador, Agrupador = agrupador };

                // The filter and the whole view go to the service. Any exception from the query is
                // caught below and shown to the user.
                var analisesVisaoFluxo = _servicoDeAnaliseVisaoFluxo.ObterDetalhamentoAgrupadorFluxo(filtro, _visaoFluxo);

                // The detail form is resolved with constructor arguments given by name. The names
                // must match its parameter names.
                var formularioAnaliseVisaoFluxoFinanceiro = this.Resolve<FormVisualizacaoDetalheAnaliseFluxoFinanceiro>(
                    new KeyValuePair<string, object>("visaoFluxo", _visaoFluxo),
                    new KeyValuePair<string, object>("listaAnaliseVisaoFluxo", analisesVisaoFluxo),
                    new KeyValuePair<string, object>("filtroFluxo", filtro)
                    );

                formularioAnaliseVisaoFluxoFinanceiro.ShowDialog(this);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Builds the comparative layout. After the grouping columns, each period gets its own band
        /// with Previsto, Realizado and Variação columns, and a final Acumulado band holds the
        /// totals. When the analysis is not comparative or there are no rows, the designer GridView
        /// is left in place.
        /// </summary>
        private void FormatarVisaoFluxoComparativo()
        {
            if (_visaoFluxo.TipoAnaliseEnum != TipoAnaliseFluxoFinanceiroEnum.Comparativa) return;
            if (_retornoAnaliseDoFluxo == null) return;
            if (!_retornoAnaliseDoFluxo.AnalisesVisaoFluxoComparacao.Any()) return;

            var view = new AdvBandedGridView();
            grdAnaliseFluxo.MainView = view;
            view.CreateMenuExport();
            // Rows are coloured by their grouping in the same way as the grouped layout: the
            // matching grouping's CorDoFundo, or White when none matches.
            view.CustomDrawCell += (_, e) =>
            {
                try
                {
                    if (!view.IsValidRowHandle(e.RowHandle)) return;
                    if (view.GetRow(e.RowHandle) is not AnaliseVisaoFluxoComparacao analiseVisaoFluxoAgrupado) return;

                    var visaoAgrupamento = _visaoFluxo.Agrupamentos.FirstOrDefault(x => x.TipoAgrupamento == analiseVisaoFluxoAgrupado.TipoAgrupamento.To<int>());

                    var cor = System.Drawing.Color.White;

                    if (visaoAgrupamento != null)
                    {
                        cor = System.Drawing.Color.FromArgb(visaoAgrupamento.CorDoFundo);
                    }

                    e.Appearance.BackColor = cor;

                }
                catch (Exception exception)
                {
                    ShowMessageError(exception);
                }
            };

            view.OptionsBehavior.AutoPopulateColumns = false;
            view.OptionsView.ShowGroupPanel = false;
            view.OptionsMenu.EnableColumnMenu = false;
            view.OptionsMenu.EnableFooterMenu = false;
            view.OptionsMenu.EnableGroupPanelMenu = false;
            view.OptionsMenu.ShowSplitItem = false;
            view.OptionsMenu.ShowConditionalFormattingItem = false;
            view.OptionsMenu.ShowAutoFilterRowItem = false;
            view.OptionsMenu.ShowGroupSortSummaryItems = false;
            view.OptionsMenu.ShowDateTimeGroupIntervalItems = false;

            view.OptionsBehavior.KeepGroupExpandedOnSorting = true;
            view.OptionsClipboard.AllowCopy = DefaultBoolean.True;
            view.OptionsCustomization.AllowBandMoving = false;
            view.OptionsCustomization.AllowSort = false;
            view.OptionsCustomization.AllowColumnMoving = false;
            view.OptionsCustomization.AllowFilter = false;

            var bands = new List<GridBand>();
            var columns = new List<BandedGridColumn>();

            var totalPeriodos = _retornoAnaliseDoFluxo.Agrupamentos;
            var bandTitulo = new GridBand { Caption = _retornoAnaliseDoFluxo.TipoPeriodo.GetDescription(), AppearanceHeader = { TextOptions = { HAlignment = HorzAlignment.Center } } };
            bands.Add(bandTitulo);

            // Same as the grouped layout: one column on the Agrupamento field per grouping, wired
            // to the comparative drill-down.
            for (var i = 1; i <= totalPeriodos; i++)
            {
                var coluna = new BandedGridColumn { FieldName = "Agrupamento", Visible = true, OwnerBand = bandTitulo, Caption = "Agrupamentos" };
                coluna.SetLinkedButton(AoClicarNaSetaLarajaAgrupadorFluxoComparativo);
                coluna.PermitirEdicao();

                columns.Add(coluna);
            }

            // For each period name a band is added with three columns suffixed by the period's
            // 1-based position. For example, the second name gives Previsto2, Realizado2 and
            // Saldo2 under a band captioned with that name.
            var contador = 0;
            foreach (var nomeColuna in _retornoAnaliseDoFluxo.NomesPeriodo)
            {
                contador = contador + 1;
                var bandMes = new GridBand { Caption = nomeColuna, AppearanceHeader = { TextOptions = { HAlignment = HorzAlignment.Center } } };
                // Even-numbered period bands get DimGray as the second header colour, so bands 2,
                // 4, 6 and so on stand apart from their neighbours.
                if (contador % 2 == 0)
                {
                    bandMes.AppearanceHeader.BackColor2 = System.Drawing.Color.DimGray;
                }
                bands.Add(bandMes);

                var gridColumnPrevisto = new BandedGridColumn
                {
                    FieldName = $"Previsto{contador}",
                    Caption = "Previsto",
                    Visible = true,
                    OwnerBand = bandMes,
                    DisplayFormat = { FormatType = FormatType.Numeric, FormatString = "n2" },
                    GroupFormat = { FormatType = FormatType.Numeric, FormatString = "n2" },
                    OptionsColumn = { ReadOnly = true, AllowEdit = false },
                    OptionsFilter = { AllowFilter = false },
                    AllowSummaryMenu = false
                };
                columns.Add(gridColumnPrevisto);

                var gridColumnRealizado = new BandedGridColumn
                {
                    FieldName = $"Realizado{contador}",
                    Caption = "Realizado",
                    Visible = true,
                    OwnerBand = bandMes,
                    DisplayFormat = { FormatType = FormatType.Numeric, FormatString = "n2" },
                    GroupFormat = { FormatType = FormatType.Numeric, FormatString = "n2" },
                    OptionsColumn = { ReadOnly = true, AllowEdit = false },
                    OptionsFilter = { AllowFilter = false },
                    AllowSummaryMenu = false
                };
                columns.Add(gridColumnRealizado);

                var gridColumnSaldo = new BandedGridColumn
                {
                    FieldName = $"Saldo{contador}",
                    Caption = "Variação",
                    Visible = true,
                    OwnerBand = bandMes,
                    DisplayFormat = { FormatType = FormatType.Numeric, FormatString = "n2" },
                    GroupFormat = { FormatType = FormatType.Numeric, FormatString = "n2" },
                    OptionsColumn = { ReadOnly = true, AllowEdit = false },
                    OptionsFilter = { AllowFilter = false },
                    AllowSummaryMenu = false
                };
                columns.Add(gridColumnSaldo);

            }

            // The totals band comes after all period bands, so it is shown last.
            var bandTotal = new GridBand { Caption = "Acumulado", AppearanceHeader = { TextOptions = { HAlignment = HorzAlignment.Center } } };
            bands.Add(bandTotal);

            var gridColumnPrevistoAcumulado = new BandedGridColumn
            {
                FieldName = "PrevistoAcumulado",
                Caption = "Previsto",
                Visible = true,
                OwnerBand = bandTotal,
                DisplayFormat = { FormatType = FormatType.Numeric, FormatString = "n2" },
                GroupFormat = { FormatType = FormatType.Numeric, FormatString = "n2" },
                OptionsColumn = { ReadOnly = true, AllowEdit = false },
                OptionsFilter = { AllowFilter = false },
                AllowSummaryMenu = false
            };
            columns.Add(gridColumnPrevistoAcumulado);

            var gridColumnRealizadoAcumulado = new BandedGridColumn
            {
                FieldName = "RealizadoAcumulado",
                Caption = "Realizado",
                Visible = true,
                OwnerBand = bandTotal,
                DisplayFormat = { FormatType = FormatType.Numeric, FormatString = "n2" },
                GroupFormat = { FormatType = FormatType.Numeric, FormatString = "n2" },
                OptionsColumn = { ReadOnly = true, AllowEdit = false },
                OptionsFilter = { AllowFilter = false },
                AllowSummaryMenu = false
            };
            columns.Add(gridColumnRealizadoAcumulado);

            var gridColumnSaldiAcumulado = new BandedGridColumn
            {
                FieldName = "SaldoAcumulado",
                Caption = "Variação",
                Visible = true,
                OwnerBand = bandTotal,
                DisplayFormat = { FormatType = FormatType.Numeric, FormatString = "n2" },
                GroupFormat = { FormatType = FormatType.Numeric, FormatString = "n2" },
                OptionsColumn = { ReadOnly = true, AllowEdit = false },
                OptionsFilter = { AllowFilter = false },
                AllowSummaryMenu = false
            };
            columns.Add(gridColumnSaldiAcumulado);

            view.Bands.AddRange(bands.ToArray());
            view.Columns.AddRange(columns.ToArray());
        }

        /// <summary>
        /// Drills into the grouping of the focused comparison row in the same way as the grouped
        /// handler: the first part of Agrupamento before '-' plus the row's grouping type. The
        /// detail form receives the view and the rows, but no filter.
        /// </summary>
        private void AoClicarNaSetaLarajaAgrupadorFluxoComparativo(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if ((sender as DevExpress.XtraEditors.ButtonEdit)?.Parent is not DevExpress.XtraGrid.GridControl analiseVisaoFluxo) return;
                if (analiseVisaoFluxo.Views[0] is not AdvBandedGridView view) return;
                if (!view.IsValidRowHandle(view.FocusedRowHandle)) return;
                if (view.GetRow(view.FocusedRowHandle) is not AnaliseVisaoFluxoComparacao analises) return;

                var agrupador = analises.Agrupamento?.Split('-')[0]?.Trim();
                var tipoAgrupador = analises.TipoAgrupamento;

                var filtro = new FiltroAnaliseVisaoFluxo() { TipoAgrupador = tipoAgrupador, Agrupador = agrupador };

                var analisesVisaoFluxo = _servicoDeAnaliseVisaoFluxo.ObterDetalhamentoAgrupadorFluxo(filtro, _visaoFluxo);

                var formularioAnaliseVisaoFluxoFinanceiro = this.Resolve<FormVisualizacaoDetalheAnaliseFluxoFinanceiro>(
                    new KeyValuePair<string, object>("visaoFluxo", _visaoFluxo),
                    new KeyValuePair<string, object>("listaAnaliseVisaoFluxo", analisesVisaoFluxo)
                    );

                formularioAnaliseVisaoFluxoFinanceiro.ShowDialog(this);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Binds the header editors to the view's identifier, description and period dates. It then
        /// loads the lookup lists and fills the two combos, which need those lists.
        /// </summary>
        private void FormatarParametros()
        {
            _formularioVisaoFluxo = this.DefinirControlesPara<VisaoFluxo>()
                .Para(c => c.Id, codigoEd)
                .Para(c => c.Descricao, descricaoEd)
                .Para(c => c.PeriodoInicio, dataInicialEd)
                .Para(c => c.PeriodoFinal, dataFinalEd);

            CarregarDadosAuxiliares();
            PreencherCombosNecessarios();
        }

        private void CarregarDadosAuxiliares()
        {
            // Both enum lists come from the resolved enumerator service. The document types come
            // from their own resolved repository.
            _todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();
            _tiposAnaliseFluxo = _todosOsEnumeradores.ObterTodos<TipoAnaliseFluxoFinanceiroEnum>();
            _tiposFluxoFinanceiro = _todosOsEnumeradores.ObterTodos<TipoFluxoFinanceiroEnum>();

            var todosOsVisaoFluxoTipoDeDocumento = this.Resolve<ITodosOsVisaoFluxoTipoDeDocumento>();
            _listaTiposDocumento = todosOsVisaoFluxoTipoDeDocumento.ObterTodos();
        }

        /// <summary>
        /// Each combo is cleared in both its value list and its editor items before refilling, so
        /// calling this again does not duplicate options. The view's current type is then selected.
        /// With a null view, null is passed to Select.
        /// </summary>
        private void PreencherCombosNecessarios()
        {
            cbTipoAnalise.ValidValues.Clear();
            cbTipoAnalise.Properties.Items.Clear();
            foreach (var tipo in _tiposAnaliseFluxo)
            {
                cbTipoAnalise.ValidValues.Add(tipo.ID.To<int>(), tipo.Description);
            }
            cbTipoAnalise.Select(_visaoFluxo?.TipoAnalise);

            cbTipoFluxo.ValidValues.Clear();
            cbTipoFluxo.Properties.Items.Clear();
            foreach (var tipo in _tiposFluxoFinanceiro)
            {
                cbTipoFluxo.ValidValues.Add(tipo.ID.To<int>(), tipo.Description);
            }
            cbTipoFluxo.Select(_visaoFluxo?.TipoFluxo);
        }

        /// <summary>
        /// Disposes the designer component container when disposing explicitly, then lets the base
        /// form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Controles

        private Obberel.UI.Button cmdOK;
        /// <summary>
        /// The results grid. Its MainView starts as the designer GridView and is replaced during
        /// formatting when there are rows to show.
        /// </summary>
        private Obberel.UI.DataGrid grdAnaliseFluxo;
        /// <summary>
        /// The designer's default view. It stays in use only when no layout is built, for example
        /// when the result has no rows for the analysis type.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView viewAnaliseFluxo;
        private Obberel.UI.EditText codigoEd;
        private Obberel.UI.StaticText dataLancamentoStatic;
        private Obberel.UI.EditDateTime dataInicialEd;
        private Obberel.UI.StaticText dataLancamentoFinalStatic;
        private Obberel.UI.EditDateTime dataFinalEd;
        private Obberel.UI.ComboBox cbTipoAnalise;
        private Obberel.UI.ComboBox cbTipoFluxo;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.StaticText lbTipoAmbienteApi;
        private Obberel.UI.StaticText fornecedorStatic;
        private Obberel.UI.EditText descricaoEd;
        private System.ComponentModel.IContainer components = null;

        #endregion Controles

        /// <summary>
        /// Creates and positions the controls. Layout and text come from the form's resources; the
        /// header editors and combos are read-only, and each label is linked to its editor. The
        /// grid starts with the plain GridView, which the formatting methods later replace.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVisualizacaoAnaliseFluxoFinanceiro));
            this.cmdOK = new Obberel.UI.Button();
            this.grdAnaliseFluxo = new Obberel.UI.DataGrid();
            this.viewAnaliseFluxo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.codigoEd = new Obberel.UI.EditText();
            this.dataLancamentoStatic = new Obberel.UI.StaticText();
            this.dataInicialEd = new Obberel.UI.EditDateTime();
            this.dataLancamentoFinalStatic = new Obberel.UI.StaticText();
            this.dataFinalEd = new Obberel.UI.EditDateTime();
            this.cbTipoAnalise = new Obberel.UI.ComboBox();
            this.cbTipoFluxo = new Obberel.UI.ComboBox();
            this.staticText1 = new Obberel.UI.StaticText();
            this.lbTipoAmbienteApi = new Obberel.UI.StaticText();
            this.fornecedorStatic = new Obberel.UI.StaticText();
            this.descricaoEd = new Obberel.UI.EditText();
            ((System.ComponentModel.ISupportInitialize)(this.grdAnaliseFluxo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewAnaliseFluxo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoEd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataInicialEd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataInicialEd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataFinalEd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataFinalEd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTipoAnalise.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTipoFluxo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.descricaoEd.Properties)).BeginInit();
            this.SuspendLayout();

            resources.ApplyResources(this.cmdOK, "cmdOK");
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);

            resources.ApplyResources(this.grdAnaliseFluxo, "grdAnaliseFluxo");
            this.grdAnaliseFluxo.DontSavePosition = true;
            this.grdAnaliseFluxo.MainView = this.viewAnaliseFluxo;
            this.grdAnaliseFluxo.Name = "grdAnaliseFluxo";
            this.grdAnaliseFluxo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewAnaliseFluxo});

            this.viewAnaliseFluxo.GridControl = this.grdAnaliseFluxo;
            resources.ApplyResources(this.viewAnaliseFluxo, "viewAnaliseFluxo");
            this.viewAnaliseFluxo.Name = "viewAnaliseFluxo";
            this.viewAnaliseFluxo.OptionsDetail.EnableMasterViewMode = false;
            this.viewAnaliseFluxo.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewAnaliseFluxo.OptionsView.ColumnAutoWidth = false;

            this.codigoEd.DataSourceInformation = null;
            resources.ApplyResources(this.codigoEd, "codigoEd");
            this.codigoEd.Name = "codigoEd";
            this.codigoEd.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("codigoEd.Properties.Appearance.Font")));
            this.codigoEd.Properties.Appearance.Options.UseFont = true;
            this.codigoEd.Properties.Appearance.Options.UseTextOptions = true;
            this.codigoEd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoEd.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("codigoEd.Properties.AppearanceDisabled.BackColor")));
            this.codigoEd.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.codigoEd.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.codigoEd.Properties.AppearanceFocused.BackColor = ((System.Drawing.Color)(resources.GetObject("codigoEd.Properties.AppearanceFocused.BackColor")));
            this.codigoEd.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.codigoEd.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.codigoEd.Properties.AppearanceReadOnly.BackColor = ((System.Drawing.Color)(resources.GetObject("codigoEd.Properties.AppearanceReadOnly.BackColor")));
            this.codigoEd.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.codigoEd.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.codigoEd.Properties.AutoHeight = ((bool)(resources.GetObject("codigoEd.Properties.AutoHeight")));
            this.codigoEd.Properties.DisplayFormat.FormatString = "n0";
            this.codigoEd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoEd.Properties.EditFormat.FormatString = "n0";
            this.codigoEd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoEd.Properties.ReadOnly = true;

            this.dataLancamentoStatic.LinkedTo = this.dataInicialEd;
            resources.ApplyResources(this.dataLancamentoStatic, "dataLancamentoStatic");
            this.dataLancamentoStatic.Name = "dataLancamentoStatic";

            this.dataInicialEd.DataSourceInformation = null;
            resources.ApplyResources(this.dataInicialEd, "dataInicialEd");
            this.dataInicialEd.Name = "dataInicialEd";
            this.dataInicialEd.Properties.Appearance.Options.UseTextOptions = true;
            this.dataInicialEd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataInicialEd.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataInicialEd.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataInicialEd.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataInicialEd.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataInicialEd.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataInicialEd.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataInicialEd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dataInicialEd.Properties.Buttons"))))});
            this.dataInicialEd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dataInicialEd.Properties.CalendarTimeProperties.Buttons"))))});
            this.dataInicialEd.Properties.Mask.EditMask = resources.GetString("dataInicialEd.Properties.Mask.EditMask");
            this.dataInicialEd.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dataInicialEd.Properties.Mask.MaskType")));
            this.dataInicialEd.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dataInicialEd.Properties.Mask.ShowPlaceHolders")));
            this.dataInicialEd.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dataInicialEd.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dataInicialEd.Properties.ReadOnly = true;

            this.dataLancamentoFinalStatic.LinkedTo = this.dataFinalEd;
            resources.ApplyResources(this.dataLancamentoFinalStatic, "dataLancamentoFinalStatic");
            this.dataLancamentoFinalStatic.Name = "dataLancamentoFinalStatic";

            this.dataFinalEd.DataSourceInformation = null;
            resources.ApplyResources(this.dataFinalEd, "dataFinalEd");
            this.dataFinalEd.Name = "dataFinalEd";
            this.dataFinalEd.Properties.Appearance.Options.UseTextOptions = true;
            this.dataFinalEd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataFinalEd.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataFinalEd.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataFinalEd.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataFinalEd.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataFinalEd.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataFinalEd.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataFinalEd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dataFinalEd.Properties.Buttons"))))});
            this.dataFinalEd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dataFinalEd.Properties.CalendarTimeProperties.Buttons"))))});
            this.dataFinalEd.Properties.Mask.EditMask = resources.GetString("dataFinalEd.Properties.Mask.EditMask");
            this.dataFinalEd.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dataFinalEd.Properties.Mask.MaskType")));
            this.dataFinalEd.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dataFinalEd.Properties.Mask.ShowPlaceHolders")));
            this.dataFinalEd.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dataFinalEd.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dataFinalEd.Properties.ReadOnly = true;

            this.cbTipoAnalise.DataSourceInformation = null;
            resources.ApplyResources(this.cbTipoAnalise, "cbTipoAnalise");
            this.cbTipoAnalise.Name = "cbTipoAnalise";
            this.cbTipoAnalise.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbTipoAnalise.Properties.Appearance.Font")));
            this.cbTipoAnalise.Properties.Appearance.Options.UseFont = true;
            this.cbTipoAnalise.Properties.AutoHeight = ((bool)(resources.GetObject("cbTipoAnalise.Properties.AutoHeight")));
            this.cbTipoAnalise.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbTipoAnalise.Properties.Buttons"))))});
            this.cbTipoAnalise.Properties.ReadOnly = true;
            this.cbTipoAnalise.ShowTextCombo = default(Obberel.UI.eShowTextCombo);
            this.cbTipoAnalise.ValueAlign = default(Obberel.UI.eValueAlign);

            this.cbTipoFluxo.DataSourceInformation = null;
            resources.ApplyResources(this.cbTipoFluxo, "cbTipoFluxo");
            this.cbTipoFluxo.Name = "cbTipoFluxo";
            this.cbTipoFluxo.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbTipoFluxo.Properties.Appearance.Font")));
            this.cbTipoFluxo.Properties.Appearance.Options.UseFont = true;
            this.cbTipoFluxo.Properties.AutoHeight = ((bool)(resources.GetObject("cbTipoFluxo.Properties.AutoHeight")));
            this.cbTipoFluxo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbTipoFluxo.Properties.Buttons"))))});
            this.cbTipoFluxo.Properties.ReadOnly = true;
            this.cbTipoFluxo.ShowTextCombo = default(Obberel.UI.eShowTextCombo);
            this.cbTipoFluxo.ValueAlign = default(Obberel.UI.eValueAlign);

            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.staticText1.LinkedTo = this.cbTipoAnalise;
            resources.ApplyResources(this.staticText1, "staticText1");
            this.staticText1.Name = "staticText1";

            this.lbTipoAmbienteApi.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lbTipoAmbienteApi.LinkedTo = this.cbTipoFluxo;
            resources.ApplyResources(this.lbTipoAmbienteApi, "lbTipoAmbienteApi");
            this.lbTipoAmbienteApi.Name = "lbTipoAmbienteApi";

            this.fornecedorStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.fornecedorStatic.LinkedTo = this.codigoEd;
            resources.ApplyResources(this.fornecedorStatic, "fornecedorStatic");
            this.fornecedorStatic.Name = "fornecedorStatic";

            this.descricaoEd.DataSourceInformation = null;
            resources.ApplyResources(this.descricaoEd, "descricaoEd");
            this.descricaoEd.Name = "descricaoEd";
            this.descricaoEd.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("descricaoEd.Properties.Appearance.Font")));
            this.descricaoEd.Properties.Appearance.Options.UseFont = true;
            this.descricaoEd.Properties.Appearance.Options.UseTextOptions = true;
            this.descricaoEd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.descricaoEd.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("descricaoEd.Properties.AppearanceDisabled.BackColor")));
            this.descricaoEd.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.descricaoEd.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.descricaoEd.Properties.AppearanceFocused.BackColor = ((System.Drawing.Color)(resources.GetObject("descricaoEd.Properties.AppearanceFocused.BackColor")));
            this.descricaoEd.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.descricaoEd.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.descricaoEd.Properties.AppearanceReadOnly.BackColor = ((System.Drawing.Color)(resources.GetObject("descricaoEd.Properties.AppearanceReadOnly.BackColor")));
            this.descricaoEd.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.descricaoEd.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.descricaoEd.Properties.AutoHeight = ((bool)(resources.GetObject("descricaoEd.Properties.AutoHeight")));
            this.descricaoEd.Properties.DisplayFormat.FormatString = "n0";
            this.descricaoEd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.descricaoEd.Properties.EditFormat.FormatString = "n0";
            this.descricaoEd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.descricaoEd.Properties.ReadOnly = true;

            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.codigoEd);
            this.Controls.Add(this.dataLancamentoStatic);
            this.Controls.Add(this.dataInicialEd);
            this.Controls.Add(this.dataLancamentoFinalStatic);
            this.Controls.Add(this.dataFinalEd);
            this.Controls.Add(this.cbTipoAnalise);
            this.Controls.Add(this.cbTipoFluxo);
            this.Controls.Add(this.staticText1);
            this.Controls.Add(this.lbTipoAmbienteApi);
            this.Controls.Add(this.fornecedorStatic);
            this.Controls.Add(this.descricaoEd);
            this.Controls.Add(this.grdAnaliseFluxo);
            this.Controls.Add(this.cmdOK);
            this.Name = "FormVisualizacaoAnaliseFluxoFinanceiro";
            ((System.ComponentModel.ISupportInitialize)(this.grdAnaliseFluxo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewAnaliseFluxo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoEd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataInicialEd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataInicialEd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataFinalEd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataFinalEd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTipoAnalise.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTipoFluxo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.descricaoEd.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
