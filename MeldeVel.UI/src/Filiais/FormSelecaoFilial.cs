/*
 * Shows a selectable list of active branches and hands the chosen ones back through the public
 * Filiais list. The constructor fixes the order: it builds the controls, resolves ITodasAsFiliais,
 * sets up grid columns and tick-box selection, then loads data into the grid. Clicking the button
 * copies the ticked rows into Filiais and closes with OK. If that throws, an error message is
 * shown and the dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.Filiais;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Filiais
{
    /// <summary>
    /// Dialog that lists active branches with tick boxes. On OK, copies of the ticked rows are left
    /// in Filiais for the caller to read.
    /// </summary>
    public class FormSelecaoFilial : Form
    {
        private readonly ITodasAsFiliais _todasAsFiliais;
        private Obberel.UI.Button cmdOk;
        private GridView viewFilial;
        private Obberel.UI.DataGrid grdFilial;
        private System.ComponentModel.IContainer components = null;


        public FormSelecaoFilial()
        {
            // This must run first, because every later step uses grdFilial, viewFilial or cmdOk,
            // and those are created here.
            InitializeComponent();
            // This must be resolved before PreencherControles, which reads from it.
            _todasAsFiliais = this.Resolve<ITodasAsFiliais>();
            PrepararTela();
            PreencherControles();

            UpdateFormMode(cmdOk, BoFormMode.vZoomFormMode);
        }


        private void PrepararTela()
        {
            FormatarGrid();
        }

        private void PreencherControles()
        {
            var filiais = new List<Dominio.Filiais.Filial>();
            // Only active branches are offered, so inactive ones never reach the grid.
            filiais = _todasAsFiliais.ObterTodas().Where(f => f.Ativa).ToList();

            // The grid binds to this filtered list. BestFitColumns runs after binding so the
            // widths fit the loaded values. ColumnAutoWidth is off, so columns keep those widths
            // instead of stretching.
            grdFilial.DataSource = filiais;
            viewFilial.BestFitColumns();
        }

        private void FormatarGrid()
        {
            viewFilial.DefinirColunasCom<Filial>()
                .IncluirCampo(c => c.Codigo, "Código")
                .IncluirCampo(c => c.NomeDaFilial, "Nome")
                .IncluirCampo(c => c.AliasName, "Nome Fantasia")
                .IncluirCampo(c => c.NomeDaEmpresa, "Nome da Empresa");
            
            
            viewFilial.MultiSelecaoComCheckoBox();

            // The button reads "Importar" while at least one row is ticked, and "Ok" when none is.
            viewFilial.SelectionChanged += (s, e) =>
            {
                // The handler reads the view's current selection on each change, so unticking the
                // last row turns the caption back to "Ok".
                var rows = viewFilial.GetSelectedRows();
                cmdOk.Text = rows.Any() ?  "Importar" : "Ok";
            };
        }


        // Eventos


        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                PreencherFiliais();

                // OK is returned even when nothing is ticked. In that case Filiais gets no new
                // entries.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // DialogResult is not set on this path, so the caller sees no OK result unless a
                // later click succeeds.
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Starts empty and is only ever appended to by PreencherFiliais. It is never cleared, so
        /// the caller should read it once the dialog returns OK.
        /// </summary>
        public List<Dominio.Filiais.Filial> Filiais = new List<Dominio.Filiais.Filial>();

        private void PreencherFiliais()
        {
            // The ticked rows come back typed as Filial, the same type the grid was bound to in
            // PreencherControles.
            var filiais = viewFilial.GetRowsSelected<Filial>();
            if (filiais.Any())
            {
                filiais.ForEach(f =>
                {
                    // Only these four fields are copied into a new object, so the caller never
                    // holds the grid's own rows.
                    var filial = new Filial()
                    {
                        Codigo = f.Codigo,
                        NomeDaFilial = f.NomeDaFilial,
                        NomeDaEmpresa = f.NomeDaEmpresa,
                        AliasName = f.AliasName
                    };
                    Filiais.Add(filial);
                });
            }
        }


        #region _____  CODIGOS GERADOS NO CONSTRUTOR DO FORM 

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout wrap the property setup, so the grid
        /// and the form apply these settings as one batch.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdOk = new Obberel.UI.Button();
            this.grdFilial = new Obberel.UI.DataGrid();
            this.viewFilial = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.grdFilial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFilial)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(13, 299);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(80, 23);
            this.cmdOk.TabIndex = 12;
            this.cmdOk.Text = "Ok";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // grdFilial
            // 
            this.grdFilial.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdFilial.DontSavePosition = false;
            this.grdFilial.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdFilial.Location = new System.Drawing.Point(8, 12);
            this.grdFilial.MainView = this.viewFilial;
            this.grdFilial.Name = "grdFilial";
            this.grdFilial.Size = new System.Drawing.Size(779, 269);
            this.grdFilial.TabIndex = 91;
            this.grdFilial.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewFilial});
            // 
            // viewFilial
            // 
            this.viewFilial.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewFilial.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewFilial.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewFilial.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewFilial.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewFilial.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewFilial.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewFilial.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewFilial.GridControl = this.grdFilial;
            this.viewFilial.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewFilial.Name = "viewFilial";
            this.viewFilial.OptionsView.ColumnAutoWidth = false;
            this.viewFilial.OptionsView.ShowDetailButtons = false;
            this.viewFilial.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.viewFilial.OptionsView.ShowGroupPanel = false;
            // 
            // FormSelecaoFilial
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(801, 334);
            this.Controls.Add(this.grdFilial);
            this.Controls.Add(this.cmdOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormImportacaoFilial";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Filiais";
            ((System.ComponentModel.ISupportInitialize)(this.grdFilial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFilial)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
