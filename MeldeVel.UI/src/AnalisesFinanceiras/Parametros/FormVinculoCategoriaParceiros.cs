/*
 * Lets a user pick a financial category and edit which business partners are linked to it, using
 * two grids: available partners and partners linked to the category. The category list and the
 * service are loaded once at construction, before the combo is filled. Selecting a category
 * reloads both grids from the service. The add and remove buttons change only the linked grid's
 * bound list and put the Ok button in update mode. Ok then sends the whole list to the service,
 * reloads both grids and returns to find mode, and a further Ok closes the dialog.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AnalisesFinanceiras.Categorias;
using MeldeVel.Dominio.AnalisesFinanceiras.Parametros.VinculoParceirosCategorias;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.AnalisesFinanceiras.Parametros
{
    public class FormVinculoCategoriaParceiros : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Assigned only during construction, so the combo entries and the change handler's lookup
        /// both use this snapshot for the life of the form.
        /// </summary>
        private List<CategoriaFinanceira> _categoriaFinanceiras;
        /// <summary>
        /// Every fill and save method reads this field; null means no category is loaded, and the
        /// fill methods then do nothing.
        /// </summary>
        private CategoriaFinanceira _categoriaSelecionada;
        private IServicoVinculoParceiroCategoria _servicoVinculoParceiroCategoria;
        private readonly IPermissao _permissao;
        private SpliContainer planoContaSplitContainer;
        private DataGrid grdParceiro;
        private GridView viewParceiro;
        private GridView gridView2;
        private System.Windows.Forms.Panel panel1;
        private StaticText bpStatic;
        private SpliContainer spliContainer1;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraEditors.SimpleButton cmdRemover;
        private DevExpress.XtraEditors.SimpleButton cmdAdicionar;
        private DataGrid grdParceiroCategoria;
        private GridView viewParceiroCategoria;
        private GridView gridView4;
        private System.Windows.Forms.Panel panel2;
        private StaticText bpProtestStatic;
        private ComboBox cboCategoriaFinanceira;
        private StaticText staticText1;
        private Obberel.UI.Button cmdCancelar;
        private Obberel.UI.Button cmdOk;
        private LinkedButton lkbCategoriaFinanceira;

        /// <summary>
        /// InitializeComponent has to run first, because PrepararTela reads and fills the
        /// designer's controls. The exception thrown by CarregarDadosAuxiliares leaves the
        /// constructor, so no form instance is returned when the category table is missing.
        /// </summary>
        public FormVinculoCategoriaParceiros()
        {
            InitializeComponent();
            _permissao = this.Resolve<IPermissao>();
            // The access check runs before any data is loaded, so a user without access never
            // reaches the service calls below. The trailing true is passed here and again on save.
            _permissao.TemPermisssao(Seguranca.AnaliseFinanceiraVinculoParceiroCategoria, TipoDePermissaoEnum.FullAccess, true);
            CarregarDadosAuxiliares();
            PrepararTela();
        }

        private void CarregarDadosAuxiliares()
        {
            _servicoVinculoParceiroCategoria = this.Resolve<IServicoVinculoParceiroCategoria>();
            // The form cannot work without the category table, so construction fails with a
            // message pointing to the Parameters menu.
            if (!_servicoVinculoParceiroCategoria.ExisteTabelaCategoria())
                throw new System.Exception("Não foram criados os campos de usuários no menu Parâmetros");

            // An empty list is allowed: the combo then stays empty and no category is selected.
            _categoriaFinanceiras = _servicoVinculoParceiroCategoria.ObterTodasCategoriasFinanceiras();

        }

        private void PrepararTela()
        {
            // The handler is subscribed before the combo is filled, so the Select call in
            // PreencherComboCategoria may raise SelectedValueChanged and load the grids through
            // it.
            AssinarEnventosControles();
            FormatarControles();
            // With no categories, _categoriaSelecionada stays null and both grids are left empty.
            PreencherGridParceiros();
        }

        /// <summary>
        /// No list is passed, so the available grid shows only what the service returns as partners
        /// without a category, with no pending edits applied.
        /// </summary>
        private void PreencherGridParceiros()
        {
            if (_categoriaSelecionada == null) return;
            PreencherGridParceiroDisponiveis();

        }

        private void AssinarEnventosControles()
        {
            cboCategoriaFinanceira.SelectedValueChanged += CboCategoriaFinanceira_SelectedValueChanged;
        }

        private void CboCategoriaFinanceira_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // The pattern match also gives a typed combo, and any other sender is ignored.
            if (!(sender is ComboBox combo)) return;

            // Selected is null until the user picks an entry, so this normalises it to an empty
            // string and the handler ignores the event instead of reloading with no category.
            var valorSelecionado = (combo.Selected?.Value ?? string.Empty).ToString();
            if (string.IsNullOrEmpty(valorSelecionado)) return;

            // If no category has this code, _categoriaSelecionada becomes null, and the fill
            // methods then return early, leaving both grids showing their previous contents.
            _categoriaSelecionada = _categoriaFinanceiras.FirstOrDefault(c => c.Codigo == valorSelecionado);

           // The reload discards unsaved add and remove edits but does not change the form mode,
           // so after an edit the next Ok saves the freshly loaded list for the newly chosen
           // category.
           PreencherGrids();
        }

        private void PreencherGridParceirosVinculadoCategoria()
        {
            if (_categoriaSelecionada == null) return;
            // The grid is bound directly to the list the service returns, and that same list
            // object is what the add button later changes in place.
            PreencherGridParceiroVinculado(_servicoVinculoParceiroCategoria.ObterParceiroPorCategoria(_categoriaSelecionada.Codigo));
        }

        private void PreencherGridParceiroVinculado(List<Parceiro> parceiros)
        {
            // Clearing the source first makes the grid rebind even when the same list instance is
            // passed again, as the add button does after changing it in place.
            grdParceiroCategoria.DataSource = null;
            grdParceiroCategoria.DataSource = parceiros;
            grdParceiroCategoria.RefreshDataSource();
            // The designer turns off column auto width, so widths are refitted after every rebind.
            viewParceiroCategoria.BestFitColumns();
        }


        private void FormatarControles()
        {
            // Both views get the same layout because the same Parceiro objects move between the
            // two grids. The views are formatted before the combo is filled, since selecting a
            // combo entry can already load the grids.
            FormataGridParceiros(viewParceiro);
            FormataGridParceiros(viewParceiroCategoria);
            PreencherComboCategoria();
        }

        private void PreencherComboCategoria()
        {
            // The first category becomes the default selection, so the grids open populated
            // without any user action.
            _categoriaSelecionada  =  _categoriaFinanceiras.FirstOrDefault();
            cboCategoriaFinanceira.ValidValues.Clear();
            foreach(var cat in _categoriaFinanceiras)
            {
                // The combo value is Codigo, which is what the change handler matches back against
                // _categoriaFinanceiras.
                cboCategoriaFinanceira.ValidValues.Add(cat.Codigo, cat.Codigo + " - "+ cat.Nome);
            }         

            // This guard keeps Select from running when the category list is empty.
            if (_categoriaSelecionada != null)
                cboCategoriaFinanceira.Select(_categoriaSelecionada.Codigo);
        }

        private void FormataGridParceiros(GridView pViewParceiro)
        {
            pViewParceiro.DefinirColunasCom<Parceiro>()
                        .IncluirCampo(c => c.Codigo, "Código").ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
                        .IncluirCampo(c => c.RazaoSocial, "Nome")
                        ;
            // The checkbox selection set here is what GetSelectedRows returns in the two selection
            // helpers.
            pViewParceiro.MultiSelecaoComCheckoBox();
        }

        private void cmdAdicionar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // For example, if the available partners are A and B and the category holds C,
                // checking A and clicking add gives linked {C, A} and available {A, B, C} minus
                // {C, A}, which is {B}.
                var parceiroSelecionados = ObterParceiroSelecioanado();
                if (!parceiroSelecionados.Any()) throw new System.Exception("Selecione uma linha em Parceiro Disponíveis.");
                
                // The linked grid's own data source is mutated in place and rebound. Nothing is
                // persisted until Ok, so the grid list is the pending state that
                // VincularParceiroCategoria saves.
                var parceiroVinculados = viewParceiroCategoria.GridControl.DataSource as List<Parceiro>;
                
                parceiroSelecionados.ForEach((parceiro) =>
                {
                    // Matching on Codigo keeps a partner from appearing twice in the linked list
                    // when it is already there.
                    if (!parceiroVinculados.Exists((p) => p.Codigo == parceiro.Codigo))
                    {
                        // The Parceiro object from the available grid is added by reference, so
                        // both grids can hold the same instance until the next reload.
                        parceiroVinculados.Add(parceiro);
                    }

                });
               
                PreencherGridParceiroVinculado(parceiroVinculados);
                PreencherGridParceiroDisponiveis(parceiroVinculados);
                // Switching to update mode makes the next Ok save the pending links instead of
                // just closing.
                UpdateFormMode(cmdOk ,BoFormMode.fm_UPDATE_MODE);
            }
            catch (System.Exception ex)
            {
                // When the empty-selection check throws, control comes straight here, so neither
                // grid nor the form mode changes.
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// GetSelectedRows returns row handles, and GetRow maps each one to its bound object.
        /// Handles that do not map to a Parceiro are skipped, so the result can be empty even when
        /// rows are selected.
        /// </summary>
        private List<Parceiro> ObterParceiroSelecioanado()
        {
            var parceiros = new List<Parceiro>();
            var rows = viewParceiro.GetSelectedRows();
            foreach (var row in rows)
            {
                var parceiro = viewParceiro.GetRow(row) as Parceiro;
                if (parceiro == null)
                {
                    continue;
                }

                parceiros.Add(parceiro);
            }

            return parceiros;
        }

        private void cmdRemover_Click(object sender, System.EventArgs e)
        {
            try
            {
                // For example, with linked {C, A} before saving, removing C gives linked {A}, and
                // the available list becomes {A, B} plus {C}, minus {A}, which is {B, C}.
                var parceiroSelecionados = ObterParceiroSelecioanadoVinculado();
                if (!parceiroSelecionados.Any()) throw new System.Exception("Selecione uma linha em Parceiros vínculados.");

                var parceiroVinculados = viewParceiroCategoria.GridControl.DataSource as List<Parceiro>;

                // This is a lazy projection, evaluated again for every partner checked in the
                // Where below; it is not materialised first.
                var parceiroSelecionadosIds = parceiroSelecionados.Select(c => c.Codigo);

                // This builds a new list rather than removing from the bound one, and the new list
                // becomes the data source that Ok later saves.
                var novosVinculados = parceiroVinculados.Where(p => !parceiroSelecionadosIds.Contains(p.Codigo)).ToList();
                
                PreencherGridParceiroVinculado(novosVinculados);
                PreencherGridParceiroDisponiveis(novosVinculados);
                UpdateFormMode(cmdOk, BoFormMode.fm_UPDATE_MODE);
            }
            catch (System.Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Same as ObterParceiroSelecioanado, but reads the checked rows of the linked grid.
        /// </summary>
        private List<Parceiro> ObterParceiroSelecioanadoVinculado()
        {
            var parceiros = new List<Parceiro>();
            var rows = viewParceiroCategoria.GetSelectedRows();
            foreach (var row in rows)
            {
                var parceiro = viewParceiroCategoria.GetRow(row) as Parceiro;
                if (parceiro == null)
                {
                    continue;
                }

                parceiros.Add(parceiro);
            }

            return parceiros;
        }

        /// <summary>
        /// With null, the available list is exactly the partners without a category. With a list,
        /// it shows those plus the current category's partners, minus the list passed in, so the
        /// two grids stay complementary while edits are unsaved.
        /// </summary>
        private void PreencherGridParceiroDisponiveis(List<Parceiro> parceirosDisponiveis = null)
        {
            // This value is replaced in both branches below and is never used as an empty result.
            var parceirosPut = new List<Parceiro>();

            // The list is fetched again from the service on every call, so it reflects saved
            // state; pending edits reach this method only through the argument.
            List<Parceiro> parceiros = _servicoVinculoParceiroCategoria.ObterParceiroSemCategoria();
                
            if (parceirosDisponiveis != null)
            {
                // Partners already linked to the category are merged back into the pool, so a
                // partner taken off the linked list reappears as available before saving. The
                // result is the pool minus everything in the passed list.
                parceiros.AddRange(_servicoVinculoParceiroCategoria.ObterParceiroPorCategoria(_categoriaSelecionada.Codigo));
                // This compares ParceiroCodigo from the passed list with Codigo from the pool, so
                // availability depends on ParceiroCodigo carrying the same value as Codigo.
                var parceirosCodigos = parceirosDisponiveis.Select(p => p.ParceiroCodigo).ToList();
                parceirosPut = parceiros.Where(p => !parceirosCodigos.Contains(p.Codigo)).ToList();
            }
            else
            {
                parceirosPut = parceiros;
            }

            // The same clear-then-rebind step as for the linked grid.
            grdParceiro.DataSource = null;
            grdParceiro.DataSource = parceirosPut;
            grdParceiro.RefreshDataSource();
            viewParceiro.BestFitColumns();

        }

        private void cmdCancelar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Any add or remove edits that were not saved with Ok are dropped when the dialog
                // closes.
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
            catch (System.Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void cmdOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The update permission is checked on every Ok, even in find mode when nothing is
                // saved. The trailing true is passed the same way as in the constructor's check.
                _permissao.TemPermisssao(Seguranca.AnaliseFinanceiraVinculoParceiroCategoriaUpdate, TipoDePermissaoEnum.FullAccess, true);
                // Find mode means there are no pending edits, so Ok only closes the dialog with
                // OK.
                if (FormMode == BoFormMode.fm_FIND_MODE)
                {
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                    return;
                }

                // The save runs first; if it throws, the success message and the switch to find
                // mode are skipped, so the form stays in update mode and Ok can be tried again.
                VincularParceiroCategoria();
                ShowSucessfullMessage("Operação realizada com sucesso.");
                // Returning to find mode after a save means a second Ok closes the form instead of
                // saving again.
                UpdateFormMode(cmdOk, BoFormMode.fm_FIND_MODE);
            }
            catch (System.Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void VincularParceiroCategoria()
        {
            // This is the linked grid's current source: either the list loaded from the service,
            // that list after adds, or the new list built by the remove button.
            var parceiroVinculados = viewParceiroCategoria.GridControl.DataSource as List<Parceiro>;
            // The whole linked list is sent for the selected category, so the service receives the
            // complete desired set, not just the changes.
            _servicoVinculoParceiroCategoria.VincularParceirosCategoria(parceiroVinculados, _categoriaSelecionada.Codigo);
            // Both grids are reloaded from the service after saving, replacing the in-memory lists
            // with persisted state.
            PreencherGrids();
        }

        /// <summary>
        /// The two fills call the service separately, and the available grid is filled without a
        /// list, so after a reload it shows only partners without a category.
        /// </summary>
        private void PreencherGrids()
        {
            PreencherGridParceiros();
            PreencherGridParceirosVinculadoCategoria();
        }

        private void lkbCategoriaFinanceira_Click(object sender, System.EventArgs e)
        {
            try
            {
                // _categoriaSelecionada is used here only as a guard and is not passed to the form
                // that is opened.
                if (_categoriaSelecionada == null) return;
                // This does nothing when no category is selected; failures are shown on the status
                // bar instead of in a message box.
                ApplicationSAP.GetInstance().SAPApp.OpenForm(SAPbouiCOM.BoFormObjectEnum.fo_UserDefinedObject, "IB_CATEG_FIN", "");
            }
            catch (System.Exception ex)
            {
                SetTextOnStatusBar(ex.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs whether or not disposing is true, and it releases the child
            // controls added in InitializeComponent.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVinculoCategoriaParceiros));
            planoContaSplitContainer = new Obberel.UI.SpliContainer();
            grdParceiro = new Obberel.UI.DataGrid();
            viewParceiro = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            panel1 = new System.Windows.Forms.Panel();
            bpStatic = new Obberel.UI.StaticText();
            spliContainer1 = new Obberel.UI.SpliContainer();
            panel3 = new System.Windows.Forms.Panel();
            cmdRemover = new DevExpress.XtraEditors.SimpleButton();
            cmdAdicionar = new DevExpress.XtraEditors.SimpleButton();
            grdParceiroCategoria = new Obberel.UI.DataGrid();
            viewParceiroCategoria = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            panel2 = new System.Windows.Forms.Panel();
            bpProtestStatic = new Obberel.UI.StaticText();
            cboCategoriaFinanceira = new Obberel.UI.ComboBox();
            staticText1 = new Obberel.UI.StaticText();
            cmdCancelar = new Obberel.UI.Button();
            cmdOk = new Obberel.UI.Button();
            lkbCategoriaFinanceira = new Obberel.UI.LinkedButton();
            ((System.ComponentModel.ISupportInitialize)planoContaSplitContainer).BeginInit();
            ((System.ComponentModel.ISupportInitialize)planoContaSplitContainer.Panel1).BeginInit();
            planoContaSplitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)planoContaSplitContainer.Panel2).BeginInit();
            planoContaSplitContainer.Panel2.SuspendLayout();
            planoContaSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdParceiro).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewParceiro).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView2).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)spliContainer1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spliContainer1.Panel1).BeginInit();
            spliContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)spliContainer1.Panel2).BeginInit();
            spliContainer1.Panel2.SuspendLayout();
            spliContainer1.SuspendLayout();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdParceiroCategoria).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewParceiroCategoria).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView4).BeginInit();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cboCategoriaFinanceira.Properties).BeginInit();
            SuspendLayout();
            // 
            // planoContaSplitContainer
            // 
            planoContaSplitContainer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            planoContaSplitContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            planoContaSplitContainer.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel1;
            planoContaSplitContainer.Location = new System.Drawing.Point(9, 31);
            planoContaSplitContainer.Name = "planoContaSplitContainer";
            // 
            // planoContaSplitContainer.Panel1
            // 
            planoContaSplitContainer.Panel1.Controls.Add(grdParceiro);
            planoContaSplitContainer.Panel1.Controls.Add(panel1);
            planoContaSplitContainer.Panel1.Text = "Panel1";
            // 
            // planoContaSplitContainer.Panel2
            // 
            planoContaSplitContainer.Panel2.Controls.Add(spliContainer1);
            planoContaSplitContainer.Panel2.Text = "Panel2";
            planoContaSplitContainer.Size = new System.Drawing.Size(776, 359);
            planoContaSplitContainer.SplitterPosition = 354;
            planoContaSplitContainer.TabIndex = 26;
            planoContaSplitContainer.Text = "planoContaSplitContainer";
            // 
            // grdParceiro
            // 
            grdParceiro.Dock = System.Windows.Forms.DockStyle.Fill;
            grdParceiro.DontSavePosition = false;
            grdParceiro.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdParceiro.Location = new System.Drawing.Point(0, 24);
            grdParceiro.MainView = viewParceiro;
            grdParceiro.Name = "grdParceiro";
            grdParceiro.Size = new System.Drawing.Size(355, 331);
            grdParceiro.TabIndex = 1;
            grdParceiro.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewParceiro, gridView2 });
            // 
            // viewParceiro
            // 
            viewParceiro.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewParceiro.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            viewParceiro.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewParceiro.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            viewParceiro.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewParceiro.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            viewParceiro.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewParceiro.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            viewParceiro.DetailHeight = 323;
            viewParceiro.GridControl = grdParceiro;
            viewParceiro.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            viewParceiro.Name = "viewParceiro";
            viewParceiro.OptionsBehavior.AllowIncrementalSearch = true;
            viewParceiro.OptionsFind.AlwaysVisible = true;
            viewParceiro.OptionsSelection.MultiSelect = true;
            viewParceiro.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            viewParceiro.OptionsView.ColumnAutoWidth = false;
            viewParceiro.OptionsView.ShowDetailButtons = false;
            viewParceiro.OptionsView.ShowGroupPanel = false;
            // 
            // gridView2
            // 
            gridView2.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView2.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            gridView2.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView2.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            gridView2.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView2.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            gridView2.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView2.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            gridView2.DetailHeight = 323;
            gridView2.GridControl = grdParceiro;
            gridView2.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            gridView2.Name = "gridView2";
            // 
            // panel1
            // 
            panel1.Controls.Add(bpStatic);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(355, 24);
            panel1.TabIndex = 0;
            // 
            // bpStatic
            // 
            bpStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            bpStatic.Location = new System.Drawing.Point(3, 4);
            bpStatic.Name = "bpStatic";
            bpStatic.Size = new System.Drawing.Size(119, 17);
            bpStatic.TabIndex = 0;
            bpStatic.Text = "Parceiros Disponíveis";
            // 
            // spliContainer1
            // 
            spliContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            spliContainer1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel1;
            spliContainer1.Location = new System.Drawing.Point(0, 0);
            spliContainer1.Name = "spliContainer1";
            // 
            // spliContainer1.Panel1
            // 
            spliContainer1.Panel1.Controls.Add(panel3);
            spliContainer1.Panel1.Text = "Panel1";
            // 
            // spliContainer1.Panel2
            // 
            spliContainer1.Panel2.AutoScroll = true;
            spliContainer1.Panel2.Controls.Add(grdParceiroCategoria);
            spliContainer1.Panel2.Controls.Add(panel2);
            spliContainer1.Panel2.Text = "Panel2";
            spliContainer1.Size = new System.Drawing.Size(411, 355);
            spliContainer1.SplitterPosition = 42;
            spliContainer1.TabIndex = 2;
            spliContainer1.Text = "spliContainer1";
            // 
            // panel3
            // 
            panel3.AutoSize = true;
            panel3.Controls.Add(cmdRemover);
            panel3.Controls.Add(cmdAdicionar);
            panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            panel3.Location = new System.Drawing.Point(0, 0);
            panel3.Name = "panel3";
            panel3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            panel3.Size = new System.Drawing.Size(42, 355);
            panel3.TabIndex = 5;
            // 
            // cmdRemover
            // 
            cmdRemover.AllowFocus = false;
            cmdRemover.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            cmdRemover.ImageOptions.Image = ((System.Drawing.Image)resources.GetObject("cmdRemover.ImageOptions.Image"));
            cmdRemover.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            cmdRemover.Location = new System.Drawing.Point(2, 146);
            cmdRemover.Name = "cmdRemover";
            cmdRemover.Size = new System.Drawing.Size(34, 28);
            cmdRemover.TabIndex = 19;
            cmdRemover.Click += cmdRemover_Click;
            // 
            // cmdAdicionar
            // 
            cmdAdicionar.AllowFocus = false;
            cmdAdicionar.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            cmdAdicionar.ImageOptions.Image = ((System.Drawing.Image)resources.GetObject("cmdAdicionar.ImageOptions.Image"));
            cmdAdicionar.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            cmdAdicionar.Location = new System.Drawing.Point(2, 112);
            cmdAdicionar.Name = "cmdAdicionar";
            cmdAdicionar.Size = new System.Drawing.Size(34, 28);
            cmdAdicionar.TabIndex = 20;
            cmdAdicionar.Click += cmdAdicionar_Click;
            // 
            // grdParceiroCategoria
            // 
            grdParceiroCategoria.Dock = System.Windows.Forms.DockStyle.Fill;
            grdParceiroCategoria.DontSavePosition = false;
            grdParceiroCategoria.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdParceiroCategoria.Location = new System.Drawing.Point(0, 24);
            grdParceiroCategoria.MainView = viewParceiroCategoria;
            grdParceiroCategoria.Name = "grdParceiroCategoria";
            grdParceiroCategoria.Size = new System.Drawing.Size(363, 331);
            grdParceiroCategoria.TabIndex = 8;
            grdParceiroCategoria.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewParceiroCategoria, gridView4 });
            // 
            // viewParceiroCategoria
            // 
            viewParceiroCategoria.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewParceiroCategoria.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            viewParceiroCategoria.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewParceiroCategoria.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            viewParceiroCategoria.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewParceiroCategoria.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            viewParceiroCategoria.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewParceiroCategoria.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            viewParceiroCategoria.DetailHeight = 323;
            viewParceiroCategoria.GridControl = grdParceiroCategoria;
            viewParceiroCategoria.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            viewParceiroCategoria.Name = "viewParceiroCategoria";
            viewParceiroCategoria.OptionsBehavior.AllowIncrementalSearch = true;
            viewParceiroCategoria.OptionsFind.AlwaysVisible = true;
            viewParceiroCategoria.OptionsSelection.MultiSelect = true;
            viewParceiroCategoria.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            viewParceiroCategoria.OptionsView.ColumnAutoWidth = false;
            viewParceiroCategoria.OptionsView.ShowDetailButtons = false;
            viewParceiroCategoria.OptionsView.ShowGroupPanel = false;
            // 
            // gridView4
            // 
            gridView4.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView4.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            gridView4.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView4.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            gridView4.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView4.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            gridView4.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView4.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            gridView4.DetailHeight = 323;
            gridView4.GridControl = grdParceiroCategoria;
            gridView4.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            gridView4.Name = "gridView4";
            // 
            // panel2
            // 
            panel2.Controls.Add(bpProtestStatic);
            panel2.Dock = System.Windows.Forms.DockStyle.Top;
            panel2.Location = new System.Drawing.Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(363, 24);
            panel2.TabIndex = 7;
            // 
            // bpProtestStatic
            // 
            bpProtestStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            bpProtestStatic.Location = new System.Drawing.Point(5, 5);
            bpProtestStatic.Name = "bpProtestStatic";
            bpProtestStatic.Size = new System.Drawing.Size(129, 17);
            bpProtestStatic.TabIndex = 12;
            bpProtestStatic.Text = "Parceiros Vínculados";
            // 
            // cboCategoriaFinanceira
            // 
            cboCategoriaFinanceira.DataSourceInformation = null;
            cboCategoriaFinanceira.Location = new System.Drawing.Point(155, 9);
            cboCategoriaFinanceira.Name = "cboCategoriaFinanceira";
            cboCategoriaFinanceira.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            cboCategoriaFinanceira.Properties.Appearance.Options.UseFont = true;
            cboCategoriaFinanceira.Properties.AutoHeight = false;
            cboCategoriaFinanceira.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboCategoriaFinanceira.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboCategoriaFinanceira.ShowTextCombo = Obberel.UI.eShowTextCombo.fcmValueAndText;
            cboCategoriaFinanceira.Size = new System.Drawing.Size(255, 17);
            cboCategoriaFinanceira.TabIndex = 28;
            cboCategoriaFinanceira.ValueAlign = Obberel.UI.eValueAlign.esvaLeft;
            // 
            // staticText1
            // 
            staticText1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText1.LinkedTo = cboCategoriaFinanceira;
            staticText1.Location = new System.Drawing.Point(6, 9);
            staticText1.Name = "staticText1";
            staticText1.Size = new System.Drawing.Size(149, 17);
            staticText1.TabIndex = 27;
            staticText1.Text = "Categoria Financeira";
            // 
            // cmdCancelar
            // 
            cmdCancelar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            cmdCancelar.Location = new System.Drawing.Point(89, 396);
            cmdCancelar.Name = "cmdCancelar";
            cmdCancelar.Size = new System.Drawing.Size(75, 21);
            cmdCancelar.TabIndex = 31;
            cmdCancelar.Text = "Cancelar";
            cmdCancelar.Click += cmdCancelar_Click;
            // 
            // cmdOk
            // 
            cmdOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            cmdOk.Location = new System.Drawing.Point(9, 396);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new System.Drawing.Size(75, 21);
            cmdOk.TabIndex = 30;
            cmdOk.Text = "Ok";
            cmdOk.Click += cmdOk_Click;
            // 
            // lkbCategoriaFinanceira
            // 
            lkbCategoriaFinanceira.LinkedTo = null;
            lkbCategoriaFinanceira.Location = new System.Drawing.Point(133, 9);
            lkbCategoriaFinanceira.Name = "lkbCategoriaFinanceira";
            lkbCategoriaFinanceira.Size = new System.Drawing.Size(16, 12);
            lkbCategoriaFinanceira.TabIndex = 32;
            lkbCategoriaFinanceira.Text = "linkedButton1";
            lkbCategoriaFinanceira.Visible = false;
            lkbCategoriaFinanceira.Click += lkbCategoriaFinanceira_Click;
            // 
            // FormVinculoCategoriaParceiros
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(797, 428);
            Controls.Add(lkbCategoriaFinanceira);
            Controls.Add(cmdCancelar);
            Controls.Add(cmdOk);
            Controls.Add(cboCategoriaFinanceira);
            Controls.Add(staticText1);
            Controls.Add(planoContaSplitContainer);
            IconOptions.ShowIcon = false;
            Name = "FormVinculoCategoriaParceiros";
            Text = "Vínculo de Categoria a Parceiros";
            ((System.ComponentModel.ISupportInitialize)planoContaSplitContainer.Panel1).EndInit();
            planoContaSplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)planoContaSplitContainer.Panel2).EndInit();
            planoContaSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)planoContaSplitContainer).EndInit();
            planoContaSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdParceiro).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewParceiro).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView2).EndInit();
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)spliContainer1.Panel1).EndInit();
            spliContainer1.Panel1.ResumeLayout(false);
            spliContainer1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)spliContainer1.Panel2).EndInit();
            spliContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)spliContainer1).EndInit();
            spliContainer1.ResumeLayout(false);
            panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdParceiroCategoria).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewParceiroCategoria).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView4).EndInit();
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)cboCategoriaFinanceira.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
