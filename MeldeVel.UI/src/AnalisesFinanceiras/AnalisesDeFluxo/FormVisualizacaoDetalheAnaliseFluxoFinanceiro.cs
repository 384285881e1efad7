/*
 * Builds a read-only detail dialog for one cash-flow view: a header of editors and combos, and a
 * grid of analysis rows. The constructor stores the view and row list, checks the query
 * permission, then calls FormatarControles and PreencherControles in that order. FormatarControles
 * maps header properties to editors, loads enumeration lists into the two combos and defines the
 * grid columns. PreencherControles writes the view into the editors and binds the rows. Three grid
 * columns carry orange arrows whose handlers read the focused row and ask the Obberel UI
 * application to open a linked object of the type chosen from that row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo;
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros;
using MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo;
using MeldeVel.Dominio.AnalisesFinanceiras.Enums;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.Infra.Tipos.Extensoes;
using Obberel.UI;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

using DevExpress.Utils;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;

namespace MeldeVel.UI.AnalisesFinanceiras.AnalisesDeFluxo
{
    #region FormVisualizacaoDetalheAnaliseFluxoFinanceiro
    public partial class FormVisualizacaoDetalheAnaliseFluxoFinanceiro : Form
    {
        #region Construtores 
        /// <summary>
        /// The arguments are stored as given, with no null checks. Of the later steps, only the
        /// combo selection guards against a null view.
        /// </summary>
        public FormVisualizacaoDetalheAnaliseFluxoFinanceiro(VisaoFluxo visaoFluxo, List<AnaliseVisaoFluxo> listaAnaliseVisaoFluxo, FiltroAnaliseVisaoFluxo filtroFluxo)
        {
            _visaoFluxo = visaoFluxo;
            _listaAnaliseVisaoFluxo = listaAnaliseVisaoFluxo;
            _filtroFluxo = filtroFluxo;
            
            try
            {
                // InitializeComponent is inside the try, so a failure while building the controls
                // is reported the same way as a permission or fill failure.
                InitializeComponent(); 
                // Services come from this.Resolve; CarregarDadosAuxiliares obtains
                // ITodosOsEnumeradores the same way.
                var permissao = this.Resolve<IPermissao>();
                // The permission check runs before any control is formatted or filled. If it
                // throws, the catch below handles it and the form stays empty.
                permissao.TemPermisssao(Seguranca.AnaliseFinanceiraVisaoExecute, TipoDePermissaoEnum.Consultar, true);
                
                // FormatarControles must run before PreencherControles, because it builds
                // _formularioVisaoFluxo, which PreencherControles uses to fill the screen. If the
                // order is swapped, PreencherControles reaches a null field.
                FormatarControles();
                PreencherControles();
                
            }
            catch (Exception e)
            {
                // In the hosted environment the error goes only to the status bar, and the
                // constructor returns. Otherwise a message dialog is shown. In both cases the form
                // object is still created.
                if (ApplicationSAP.GetInstance().SAPApp.IsHostedEnvironment)
                {
                    ApplicationSAP.GetInstance().StatusBar(e.Message, BoMessageTime.bmt_Short,
                        BoStatusBarMessageType.smt_Error);
                    // The return keeps the dialog call below from also running, so the error is
                    // reported once.
                    return;
                }

                // The constructor and both document-arrow handlers pass true here, while the OK
                // button passes false.
                ShowMessageError(e, true);
            }
        }
        #endregion

        #region Eventos 

        /// <summary>
        /// Wired to cmdOK in InitializeComponent. Closing is the only action, and a failure during
        /// Close is shown with ShowMessageError(false).
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e) {
            try
            {
                Close();
            }
            catch (Exception erro)
            {
                ShowMessageError(erro, false);
            }
        }
        #endregion

        #region Proriedades 
        private readonly VisaoFluxo _visaoFluxo;
        private readonly List<AnaliseVisaoFluxo> _listaAnaliseVisaoFluxo;
        private readonly FiltroAnaliseVisaoFluxo _filtroFluxo;
        /// <summary>
        /// Null until FormatarParametros assigns it. Anything that fills the header before that
        /// point would reach a null reference.
        /// </summary>
        private IFormulario<VisaoFluxo> _formularioVisaoFluxo;
        /// <summary>
        /// Resolved in CarregarDadosAuxiliares and then used only there to load the enumeration
        /// lists.
        /// </summary>
        private ITodosOsEnumeradores _todosOsEnumeradores;
        /// <summary>
        /// Each entry exposes an ID and a Description. The analysis-type and flow-type lists feed
        /// the two combos in PreencherCombosNecessarios.
        /// </summary>
        private List<BaseParaEnumerador<TipoAnaliseFluxoFinanceiroEnum>> _tiposAnaliseFluxo;
        private List<BaseParaEnumerador<TipoFluxoFinanceiroEnum>> _tiposFluxoFinanceiro;
        private List<BaseParaEnumerador<TipoMovimentoFluxoFinanceiroEnum>> _tipoEntradaSaida;
        #endregion

        #region metodos
        
       

        /// <summary>
        /// The header is filled before the grid. Both steps depend on the mappings and column
        /// definitions that FormatarControles has already set up.
        /// </summary>
        private void PreencherControles()
        {
            // Writes the mapped properties of the view (id, description, start and end dates) into
            // their editors.
            _formularioVisaoFluxo.PreencherTela<VisaoFluxo>(_visaoFluxo);
            PreencherGrid();
        }

        /// <summary>
        /// Binds the same list object that was passed to the constructor. The rows are not copied
        /// into a new list here.
        /// </summary>
        private void PreencherGrid()
        {
            grdAnaliseFluxo.DataSource = _listaAnaliseVisaoFluxo;
            // Column widths are fitted after the data is bound, so they follow the actual row
            // contents. Groups are expanded so that every row is visible when the form opens.
            viewAnaliseFluxo.BestFitColumns();
            viewAnaliseFluxo.ExpandAllGroups();
        }

        /// <summary>
        /// The header mappings and combos are set up first, then the grid columns. Neither step
        /// reads grid data, so both can run before any rows are bound.
        /// </summary>
        private void FormatarControles()
        {
            FormatarParametros();
            FormatarGrid();
        }

        private void FormatarGrid()
        {
            // Each IncluirCampo binds a column to a row property with a caption. ComoData and
            // ComoDecimal set the display format, and only Débito and Crédito get a footer sum;
            // Saldo is formatted but not summed. Three columns get orange arrows wired to the
            // handlers below.
            viewAnaliseFluxo
                .DefinirColunasCom<AnaliseVisaoFluxo>()
                .IncluirCampo(c => c.Data, "Data").ComoData()
                .IncluirCampo(c => c.TipoFluxoDescricao, "Tipo de Fluxo")
                .IncluirCampo(c => c.DocumentoId, "Documento").ComSetaLaranja(AoClicarNaSetaDocumento)
                .IncluirCampo(c => c.NumeroDocumento, "Número do Documento")
                .IncluirCampo(c => c.DocOrigemId, "Documento de Origem").ComSetaLaranja(AoClicarNaSetaSerialDocumento)
                .IncluirCampo(c => c.ParceiroCodigo, "Parceiro").ComSetaLaranja(AposClicarSetaLaranjaParceiro)
                .IncluirCampo(c => c.ParceiroNome, "Nome do Parceiro")
                .IncluirCampo(c => c.ContaTransacao, "Conta")
                .IncluirCampo(c => c.ContaTransacaoNome, "Nome da Conta")
                .IncluirCampo(c => c.TipoMovimentoNome, "Entrada/Saída")
                .IncluirCampo(c => c.Debito, "Débito").ComoDecimal().SomarNoRodape()
                .IncluirCampo(c => c.Credito, "Crédito").ComoDecimal().SomarNoRodape()
                .IncluirCampo(c => c.Saldo, "Saldo").ComoDecimal()
                .IncluirCampo(c => c.FormaDePagamento, "Forma de Pagamento")
                .IncluirCampo(c => c.Contrato, "Contrato")
                .IncluirCampo(c => c.CategoriaFinanceira, "Categoria Financeira")
                .IncluirCampo(c => c.ObservacaoDiario, "Observação");
        }

        private void AposClicarSetaLaranjaParceiro(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // This handler reads the form's own view rather than the sender's grid. Errors
                // here go to the status bar instead of a dialog.
                var row = viewAnaliseFluxo.GetRow(viewAnaliseFluxo.FocusedRowHandle) as AnaliseVisaoFluxo;
                if (row == null)
                    return;

                // If ParceiroCodigo is null, the Equals call on the next line throws, and the
                // catch reports the error on the status bar.
                var parceiroNegocio = row.ParceiroCodigo;
                // When the partner code equals the transaction account, the row holds an account
                // rather than a partner. The arrow then opens the chart of accounts, and the same
                // code is passed either way.
                var boObject = row.ParceiroCodigo.Equals(row.ContaTransacao) ? BoLinkedObject.lf_ChartOfAccounts : BoLinkedObject.lf_BusinessPartner;
                // Values holds a single key, the code read from the row, whichever object type was
                // chosen.
                var eventArgs = new LinkedButtonEventArgs { LinkedObjectType = boObject, Values = new List<object> { parceiroNegocio } };
                Obberel.UI.Application.GetInstance().PeformLinkedButton(this, eventArgs);
            }
            catch (Exception error)
            {
                SetTextOnStatusBar(error.Message, BoMessageTime.bmt_Short, BoStatusBarMessageType.smt_Error);
            }
        }
        /// <summary>
        /// Opens the row's own document. The linked-object type comes from TipoDocumento and the
        /// key from DocumentoId.
        /// </summary>
        private void AoClicarNaSetaDocumento(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // The arrow's editor sits inside the grid, so its parent is the grid control. The
                // handler then takes the grid's first view instead of using viewAnaliseFluxo. If
                // the chain fails at any step, the click is ignored without a message.
                var gridControl = (sender as DevExpress.XtraEditors.ButtonEdit)?.Parent as DevExpress.XtraGrid.GridControl;
                // The arrow handlers take the first entry of the grid's Views collection. In the
                // designer setup, viewAnaliseFluxo is the main view and the only view added to the
                // grid.
                var gridView = gridControl?.Views[0] as GridView;
                if (gridView == null)
                    return;
                // With no focused row, or a group row, the handle is not valid, and nothing is
                // opened.
                if (!gridView.IsValidRowHandle(gridView.FocusedRowHandle))
                    return;
                var tipoDocumento = gridView.GetRow(gridView.FocusedRowHandle) as AnaliseVisaoFluxo;

                if (tipoDocumento == null)
                    return;
                // Rows without a document type have nothing to link to, so the arrow does nothing.
                if (String.IsNullOrEmpty(tipoDocumento.TipoDocumento))
                    return;
                // The document type is stored as text, converted to an integer and made positive
                // before the cast. For example, "-13" and "13" both open linked object type 13. A
                // type that cannot be converted ends in the catch below.
                var eventArgs = new LinkedButtonEventArgs { LinkedObjectType = (BoLinkedObject)Math.Abs(tipoDocumento.TipoDocumento.To<Int32>()), Values = new List<object> { tipoDocumento.DocumentoId } };
                // The form passes itself as the owner of the linked-button request. The type and
                // the key both come from the same focused row.
                Obberel.UI.Application.GetInstance().PeformLinkedButton(this, eventArgs);
            }
            catch (Exception error)
            {
                // Conversion failures and linking errors open a dialog here, whereas the partner
                // arrow sends its errors to the status bar.
                ShowMessageError(error, true);
            }
        }
        /// <summary>
        /// Runs the same sender-to-grid lookup and row checks as AoClicarNaSetaDocumento before
        /// building its request.
        /// </summary>
        private void AoClicarNaSetaSerialDocumento(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                var gridControl = (sender as DevExpress.XtraEditors.ButtonEdit)?.Parent as DevExpress.XtraGrid.GridControl;
                var gridView = gridControl?.Views[0] as GridView;
                if (gridView == null)
                    return;
                if (!gridView.IsValidRowHandle(gridView.FocusedRowHandle))
                    return;
                var tipoDocumento = gridView.GetRow(gridView.FocusedRowHandle) as AnaliseVisaoFluxo;

                if (tipoDocumento == null)
                    return;
                // This does the same as the document arrow, but uses the origin document's type
                // and id.
                if (String.IsNullOrEmpty(tipoDocumento.TipoDocOrigem))
                    return;
                // The origin type gets the same absolute-value conversion as the document type, so
                // a negative code opens the positive linked object.
                var eventArgs = new LinkedButtonEventArgs { LinkedObjectType = (BoLinkedObject)Math.Abs(tipoDocumento.TipoDocOrigem.To<Int32>()), Values = new List<object> { tipoDocumento.DocOrigemId } };
                // The key sent is DocOrigemId, matching the type taken from TipoDocOrigem.
                Obberel.UI.Application.GetInstance().PeformLinkedButton(this, eventArgs);
            }
            catch (Exception error)
            {
                ShowMessageError(error, true);
            }
        }

        /// <summary>
        /// Runs inside FormatarControles, so the mappings and combo contents exist before
        /// PreencherControles writes any values.
        /// </summary>
        private void FormatarParametros()
        {
            // This maps view properties to the read-only editors that PreencherTela fills. The
            // analysis and flow types are not mapped here; the combos are set separately.
            _formularioVisaoFluxo = this.DefinirControlesPara<VisaoFluxo>()
                                    .Para(c => c.Id, codigoEd)
                                    .Para(c => c.Descricao, descricaoEd)
                                    .Para(c => c.PeriodoInicio, dataInicialEd)
                                    .Para(c => c.PeriodoFinal, dataFinalEd)
                                   ;

            CarregarDadosAuxiliares();
            
            // The combos are filled from the lists loaded just above, so CarregarDadosAuxiliares
            // must run first.
            PreencherCombosNecessarios();
        }

        /// <summary>
        /// Each call replaces all three lists, so running it again reloads them instead of
        /// appending.
        /// </summary>
        private void CarregarDadosAuxiliares()
        {
            _todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();
            _tiposAnaliseFluxo = _todosOsEnumeradores.ObterTodos<TipoAnaliseFluxoFinanceiroEnum>();
            _tiposFluxoFinanceiro = _todosOsEnumeradores.ObterTodos<TipoFluxoFinanceiroEnum>();
            _tipoEntradaSaida = _todosOsEnumeradores.ObterTodos<TipoMovimentoFluxoFinanceiroEnum>();
        }

        private void PreencherCombosNecessarios()
        {
            // Both the valid values and the editor items are cleared, so a second fill does not
            // duplicate entries.
            this.cbTipoAnalise.ValidValues.Clear();
            this.cbTipoAnalise.Properties.Items.Clear();
            foreach (var tipo in _tiposAnaliseFluxo)
            {
                // The entry ID is converted to int to serve as the combo key, with Description as
                // its text. The designer sets both combos to ShowIDOnly.
                this.cbTipoAnalise.ValidValues.Add(tipo.ID.To<int>(), tipo.Description);
            }
            // If _visaoFluxo is null, Select receives null instead of throwing here.
            this.cbTipoAnalise.Select(_visaoFluxo?.TipoAnalise);
   
            this.cbTipoFluxo.ValidValues.Clear();
            this.cbTipoFluxo.Properties.Items.Clear();
            foreach (var tipo in _tiposFluxoFinanceiro)
            {
                this.cbTipoFluxo.ValidValues.Add(tipo.ID.To<int>(), tipo.Description);
            }
            // Same null-tolerant selection as the analysis combo, using the view's flow type as
            // the key.
            this.cbTipoFluxo.Select(_visaoFluxo?.TipoFluxo);
        }
        #endregion

        #region Destrutores
        /// <summary>
        /// components is disposed only on an explicit dispose (disposing true) and only when it is
        /// not null. The base form is disposed in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Codigo Gerado pelo Designer
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates every control and applies sizes and texts from the form's resources.
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the setup so it is applied as
        /// one batch. All editors and both combos are set ReadOnly, so the dialog only displays
        /// data.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVisualizacaoDetalheAnaliseFluxoFinanceiro));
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
            // 
            // cmdOK
            // 
            resources.ApplyResources(this.cmdOK, "cmdOK");
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // grdAnaliseFluxo
            // 
            resources.ApplyResources(this.grdAnaliseFluxo, "grdAnaliseFluxo");
            this.grdAnaliseFluxo.DontSavePosition = true;
            this.grdAnaliseFluxo.MainView = this.viewAnaliseFluxo;
            this.grdAnaliseFluxo.Name = "grdAnaliseFluxo";
            this.grdAnaliseFluxo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewAnaliseFluxo});
            // 
            // viewAnaliseFluxo
            // 
            this.viewAnaliseFluxo.GridControl = this.grdAnaliseFluxo;
            resources.ApplyResources(this.viewAnaliseFluxo, "viewAnaliseFluxo");
            this.viewAnaliseFluxo.Name = "viewAnaliseFluxo";
            this.viewAnaliseFluxo.OptionsDetail.EnableMasterViewMode = false;
            this.viewAnaliseFluxo.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewAnaliseFluxo.OptionsView.ColumnAutoWidth = false;
            // 
            // codigoEd
            // 
            this.codigoEd.DataSourceInformation = null;
            resources.ApplyResources(this.codigoEd, "codigoEd");
            this.codigoEd.Name = "codigoEd";
            this.codigoEd.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("codigoEd.Properties.Appearance.Font")));
            this.codigoEd.Properties.Appearance.Options.UseFont = true;
            this.codigoEd.Properties.Appearance.Options.UseTextOptions = true;
            this.codigoEd.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.codigoEd.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoEd.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.codigoEd.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.codigoEd.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.codigoEd.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.codigoEd.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.codigoEd.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoEd.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.codigoEd.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.codigoEd.Properties.AutoHeight = ((bool)(resources.GetObject("codigoEd.Properties.AutoHeight")));
            this.codigoEd.Properties.DisplayFormat.FormatString = "n0";
            this.codigoEd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoEd.Properties.EditFormat.FormatString = "n0";
            this.codigoEd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoEd.Properties.ReadOnly = true;
            // 
            // dataLancamentoStatic
            // 
            resources.ApplyResources(this.dataLancamentoStatic, "dataLancamentoStatic");
            this.dataLancamentoStatic.LinkedTo = this.dataInicialEd;
            this.dataLancamentoStatic.Name = "dataLancamentoStatic";
            // 
            // dataInicialEd
            // 
            this.dataInicialEd.DataSourceInformation = null;
            resources.ApplyResources(this.dataInicialEd, "dataInicialEd");
            this.dataInicialEd.Name = "dataInicialEd";
            this.dataInicialEd.Properties.Appearance.Options.UseTextOptions = true;
            this.dataInicialEd.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.dataInicialEd.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataInicialEd.Properties.AppearanceDisabled.TextOptions.HAlignment = HorzAlignment.Near;
            this.dataInicialEd.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataInicialEd.Properties.AppearanceFocused.TextOptions.HAlignment = HorzAlignment.Near;
            this.dataInicialEd.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataInicialEd.Properties.AppearanceReadOnly.TextOptions.HAlignment = HorzAlignment.Near;
            this.dataInicialEd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dataInicialEd.Properties.Buttons"))))});
            this.dataInicialEd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dataInicialEd.Properties.CalendarTimeProperties.Buttons"))))});
            this.dataInicialEd.Properties.Mask.EditMask = resources.GetString("dataInicialEd.Properties.Mask.EditMask");
            this.dataInicialEd.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dataInicialEd.Properties.Mask.MaskType")));
            this.dataInicialEd.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dataInicialEd.Properties.Mask.ShowPlaceHolders")));
            this.dataInicialEd.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dataInicialEd.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dataInicialEd.Properties.ReadOnly = true;
            // 
            // dataLancamentoFinalStatic
            // 
            resources.ApplyResources(this.dataLancamentoFinalStatic, "dataLancamentoFinalStatic");
            this.dataLancamentoFinalStatic.LinkedTo = this.dataFinalEd;
            this.dataLancamentoFinalStatic.Name = "dataLancamentoFinalStatic";
            // 
            // dataFinalEd
            // 
            this.dataFinalEd.DataSourceInformation = null;
            resources.ApplyResources(this.dataFinalEd, "dataFinalEd");
            this.dataFinalEd.Name = "dataFinalEd";
            this.dataFinalEd.Properties.Appearance.Options.UseTextOptions = true;
            this.dataFinalEd.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.dataFinalEd.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataFinalEd.Properties.AppearanceDisabled.TextOptions.HAlignment = HorzAlignment.Near;
            this.dataFinalEd.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataFinalEd.Properties.AppearanceFocused.TextOptions.HAlignment = HorzAlignment.Near;
            this.dataFinalEd.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataFinalEd.Properties.AppearanceReadOnly.TextOptions.HAlignment = HorzAlignment.Near;
            this.dataFinalEd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dataFinalEd.Properties.Buttons"))))});
            this.dataFinalEd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dataFinalEd.Properties.CalendarTimeProperties.Buttons"))))});
            this.dataFinalEd.Properties.Mask.EditMask = resources.GetString("dataFinalEd.Properties.Mask.EditMask");
            this.dataFinalEd.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dataFinalEd.Properties.Mask.MaskType")));
            this.dataFinalEd.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dataFinalEd.Properties.Mask.ShowPlaceHolders")));
            this.dataFinalEd.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dataFinalEd.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dataFinalEd.Properties.ReadOnly = true;
            // 
            // cbTipoAnalise
            // 
            this.cbTipoAnalise.DataSourceInformation = null;
            resources.ApplyResources(this.cbTipoAnalise, "cbTipoAnalise");
            this.cbTipoAnalise.Name = "cbTipoAnalise";
            this.cbTipoAnalise.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbTipoAnalise.Properties.Appearance.Font")));
            this.cbTipoAnalise.Properties.Appearance.Options.UseFont = true;
            this.cbTipoAnalise.Properties.AutoHeight = ((bool)(resources.GetObject("cbTipoAnalise.Properties.AutoHeight")));
            this.cbTipoAnalise.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbTipoAnalise.Properties.Buttons"))))});
            this.cbTipoAnalise.Properties.ReadOnly = true;
            this.cbTipoAnalise.ShowTextCombo = Obberel.UI.eShowTextCombo.ShowIDOnly;
            this.cbTipoAnalise.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // cbTipoFluxo
            // 
            this.cbTipoFluxo.DataSourceInformation = null;
            resources.ApplyResources(this.cbTipoFluxo, "cbTipoFluxo");
            this.cbTipoFluxo.Name = "cbTipoFluxo";
            this.cbTipoFluxo.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbTipoFluxo.Properties.Appearance.Font")));
            this.cbTipoFluxo.Properties.Appearance.Options.UseFont = true;
            this.cbTipoFluxo.Properties.AutoHeight = ((bool)(resources.GetObject("cbTipoFluxo.Properties.AutoHeight")));
            this.cbTipoFluxo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbTipoFluxo.Properties.Buttons"))))});
            this.cbTipoFluxo.Properties.ReadOnly = true;
            this.cbTipoFluxo.ShowTextCombo = Obberel.UI.eShowTextCombo.ShowIDOnly;
            this.cbTipoFluxo.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // staticText1
            // 
            resources.ApplyResources(this.staticText1, "staticText1");
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText1.LinkedTo = this.cbTipoAnalise;
            this.staticText1.Name = "staticText1";
            // 
            // lbTipoAmbienteApi
            // 
            resources.ApplyResources(this.lbTipoAmbienteApi, "lbTipoAmbienteApi");
            this.lbTipoAmbienteApi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbTipoAmbienteApi.LinkedTo = this.cbTipoFluxo;
            this.lbTipoAmbienteApi.Name = "lbTipoAmbienteApi";
            // 
            // fornecedorStatic
            // 
            resources.ApplyResources(this.fornecedorStatic, "fornecedorStatic");
            this.fornecedorStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.fornecedorStatic.LinkedTo = this.codigoEd;
            this.fornecedorStatic.Name = "fornecedorStatic";
            // 
            // descricaoEd
            // 
            this.descricaoEd.DataSourceInformation = null;
            resources.ApplyResources(this.descricaoEd, "descricaoEd");
            this.descricaoEd.Name = "descricaoEd";
            this.descricaoEd.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("descricaoEd.Properties.Appearance.Font")));
            this.descricaoEd.Properties.Appearance.Options.UseFont = true;
            this.descricaoEd.Properties.Appearance.Options.UseTextOptions = true;
            this.descricaoEd.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.descricaoEd.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.descricaoEd.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.descricaoEd.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.descricaoEd.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.descricaoEd.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.descricaoEd.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.descricaoEd.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.descricaoEd.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.descricaoEd.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.descricaoEd.Properties.AutoHeight = ((bool)(resources.GetObject("descricaoEd.Properties.AutoHeight")));
            this.descricaoEd.Properties.DisplayFormat.FormatString = "n0";
            this.descricaoEd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.descricaoEd.Properties.EditFormat.FormatString = "n0";
            this.descricaoEd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.descricaoEd.Properties.ReadOnly = true;
            // 
            // FormVisualizacaoDetalheAnaliseFluxoFinanceiro
            // 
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
            this.IconOptions.ShowIcon = false;
            this.Name = "FormVisualizacaoDetalheAnaliseFluxoFinanceiro";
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
        
        
        /// <summary>
        /// FormatarParametros maps codigoEd, descricaoEd, dataInicialEd and dataFinalEd.
        /// PreencherCombosNecessarios fills cbTipoAnalise and cbTipoFluxo.
        /// </summary>
        private Obberel.UI.Button cmdOK;
        private Obberel.UI.DataGrid grdAnaliseFluxo;
        private DevExpress.XtraGrid.Views.Grid.GridView viewAnaliseFluxo;
        private Obberel.UI.EditText codigoEd;
        private Obberel.UI.StaticText dataLancamentoStatic;
        private Obberel.UI.EditDateTime dataInicialEd;
        private Obberel.UI.StaticText dataLancamentoFinalStatic;
        private Obberel.UI.EditDateTime dataFinalEd;
        private Obberel.UI.ComboBox cbTipoAnalise;
        private Obberel.UI.ComboBox cbTipoFluxo;
        /// <summary>
        /// Through LinkedTo, staticText1 labels cbTipoAnalise, lbTipoAmbienteApi labels
        /// cbTipoFluxo, and fornecedorStatic labels codigoEd.
        /// </summary>
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.StaticText lbTipoAmbienteApi;
        private Obberel.UI.StaticText fornecedorStatic;
        private Obberel.UI.EditText descricaoEd;
        #endregion

    }
    #endregion
}
