/*
 * A modal dialog that loads every user from an ITodosOsUsuariosSbo once, shows them in a
 * DevExpress grid with checkbox multi-selection, and returns the checked rows and a checkbox flag
 * through public properties. The constructor runs its steps in a fixed order: build controls,
 * resolve the service, define columns, bind data, then call UpdateFormMode on the OK button. OK
 * copies the selection and flag before closing, while Cancel only closes. Exceptions in either
 * button handler go to ShowMessageError and are not rethrown.
 */
using MeldeVel.Dominio;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.Dominio.Sbo.Usuarios;
using Ninject;
using System;
using System.Collections.Generic;
using Obberel.UI.Helpers.Extentions;
using System.Linq;
using System.Windows.Forms;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.Configuracoes
{
    /// <summary>
    /// Multi-select user pick-list; results are read from UsuariosSelecionados and
    /// ReplicarSomenteParaEmpresaAtual after OK.
    /// </summary>
    public class FormListaDeSelecaodeUsuario : Obberel.UI.Form
    {
        #region Campos

        /// <summary>
        /// Readonly, so it can only be set in the constructor, where it must be resolved before
        /// PreencherControles calls ObterTodos on it.
        /// </summary>
        private readonly ITodosOsUsuariosSbo _usuariosSbo;
        private Obberel.UI.Button cmdOk;
        private Obberel.UI.Button cmdCancelar;
        private Obberel.UI.DataGrid grdUsuario;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.Views.Grid.GridView viewUsuario;
        private Obberel.UI.CheckBox chkReplicarSomenteParaEmpresaAtual;
        #endregion



        #region Metodos

        /// <summary>
        /// Both are assigned only in cmdOk_Click; after Cancel they keep their prior values, null
        /// and false on a fresh form.
        /// </summary>
        public List<UsuarioSbo> UsuariosSelecionados { get; set; }
        public bool ReplicarSomenteParaEmpresaAtual { get; set; }

        /// <summary>
        /// InitializeComponent must run first because formatting and filling use the grid; users
        /// are loaded once here, not on each ShowDialog.
        /// </summary>
        public FormListaDeSelecaodeUsuario()
        {
            InitializeComponent();
            // This must come before PreencherControles; if the order were swapped, _usuariosSbo
            // would still be null when the grid is filled.
            _usuariosSbo = AppExtentions.Resolve<ITodosOsUsuariosSbo>(this);
            FormatarGridUsuario();
            PreencherControles();
            UpdateFormMode(cmdOk);
        }

        /// <summary>
        /// Unlike the document list, nothing is reloaded here; the grid keeps what the constructor
        /// loaded.
        /// </summary>
        public new System.Windows.Forms.DialogResult ShowDialog(Obberel.UI.Form pParent)
        {
            return base.ShowDialog(pParent);
        }
        private void FormatarGridUsuario()
        {
            viewUsuario.DefinirColunasCom<UsuarioSbo>()
                       .IncluirCampo(u => u.Codigo, "Codigo", false)
                       .IncluirCampo(u => u.Nome, "Usuário", false)
                       .IncluirCampo(u => u.Master, "Super Usuário", false);

            // Both the caption handler below and cmdOk_Click read this checkbox selection.
            viewUsuario.MultiSelecaoComCheckoBox();

            // The caption switches to "Ok" when nothing is checked; pressing it then still closes
            // with DialogResult.OK.
            viewUsuario.SelectionChanged += (s, e) =>
            {
                var selecionados = viewUsuario.GetSelectedRows();
                cmdOk.Text = selecionados.Any() ? "Selecionar" : "Ok";
            };
        }

        private void PreencherControles()
        {
            List<UsuarioSbo> lLstUsuariosSbo = new List<UsuarioSbo>();

            // Replaces the empty list created above.
            lLstUsuariosSbo = _usuariosSbo.ObterTodos();

            // BestFitColumns runs after binding so that widths are sized to the loaded rows.
            // ColumnAutoWidth is off, so the columns are not stretched to fill the grid.
            grdUsuario.DataSource = lLstUsuariosSbo;
            viewUsuario.BestFitColumns();
        }
        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Both results are stored before DialogResult and Close, so the caller can read
                // them once ShowDialog returns OK.
                UsuariosSelecionados = viewUsuario.GetRowsSelected<UsuarioSbo>();
                ReplicarSomenteParaEmpresaAtual = chkReplicarSomenteParaEmpresaAtual.Checked;

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();

            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }
        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();

            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && null != components)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout wrap the whole setup so the grid and
        /// layout apply these properties in one batch. cmdOk starts as "Selecionar" and is only
        /// relabelled once the grid's SelectionChanged fires.
        /// </summary>
        private void InitializeComponent()
        {
            cmdOk = new Obberel.UI.Button();
            cmdCancelar = new Obberel.UI.Button();
            grdUsuario = new Obberel.UI.DataGrid();
            viewUsuario = new DevExpress.XtraGrid.Views.Grid.GridView();
            chkReplicarSomenteParaEmpresaAtual = new Obberel.UI.CheckBox();
            ((System.ComponentModel.ISupportInitialize)grdUsuario).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewUsuario).BeginInit();
            SuspendLayout();
            // 
            // cmdOk
            // 
            cmdOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdOk.BackgroundImageLayout = ImageLayout.Stretch;
            cmdOk.Location = new System.Drawing.Point(8, 311);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new System.Drawing.Size(69, 22);
            cmdOk.TabIndex = 0;
            cmdOk.Text = "Selecionar";
            cmdOk.Click += cmdOk_Click;
            // 
            // cmdCancelar
            // 
            cmdCancelar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdCancelar.BackgroundImageLayout = ImageLayout.Stretch;
            cmdCancelar.Location = new System.Drawing.Point(83, 311);
            cmdCancelar.Name = "cmdCancelar";
            cmdCancelar.Size = new System.Drawing.Size(69, 22);
            cmdCancelar.TabIndex = 1;
            cmdCancelar.Text = "Cancelar";
            cmdCancelar.Click += cmdCancelar_Click;
            // 
            // grdUsuario
            // 
            grdUsuario.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdUsuario.DontSavePosition = false;
            grdUsuario.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdUsuario.Location = new System.Drawing.Point(2, 1);
            grdUsuario.MainView = viewUsuario;
            grdUsuario.Name = "grdUsuario";
            grdUsuario.Size = new System.Drawing.Size(520, 286);
            grdUsuario.TabIndex = 92;
            grdUsuario.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewUsuario });
            // 
            // viewUsuario
            // 
            viewUsuario.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewUsuario.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            viewUsuario.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewUsuario.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            viewUsuario.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewUsuario.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            viewUsuario.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewUsuario.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            viewUsuario.GridControl = grdUsuario;
            viewUsuario.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            viewUsuario.Name = "viewUsuario";
            viewUsuario.OptionsView.ColumnAutoWidth = false;
            viewUsuario.OptionsView.ShowDetailButtons = false;
            viewUsuario.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            viewUsuario.OptionsView.ShowGroupPanel = false;
            // 
            // chkReplicarSomenteParaEmpresaAtual
            // 
            chkReplicarSomenteParaEmpresaAtual.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            chkReplicarSomenteParaEmpresaAtual.AutoSize = true;
            chkReplicarSomenteParaEmpresaAtual.DataSourceInformation = null;
            chkReplicarSomenteParaEmpresaAtual.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkReplicarSomenteParaEmpresaAtual.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            chkReplicarSomenteParaEmpresaAtual.Location = new System.Drawing.Point(2, 288);
            chkReplicarSomenteParaEmpresaAtual.Name = "chkReplicarSomenteParaEmpresaAtual";
            chkReplicarSomenteParaEmpresaAtual.Size = new System.Drawing.Size(206, 17);
            chkReplicarSomenteParaEmpresaAtual.TabIndex = 110;
            chkReplicarSomenteParaEmpresaAtual.Text = "Replicar Somente Para Empresa Atual";
            chkReplicarSomenteParaEmpresaAtual.UseVisualStyleBackColor = true;
            // 
            // FormListaDeSelecaodeUsuario
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(525, 345);
            Controls.Add(chkReplicarSomenteParaEmpresaAtual);
            Controls.Add(grdUsuario);
            Controls.Add(cmdCancelar);
            Controls.Add(cmdOk);
            IconOptions.ShowIcon = false;
            Name = "FormListaDeSelecaodeUsuario";
            Text = "Selecionar Usuarios";
            ((System.ComponentModel.ISupportInitialize)grdUsuario).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewUsuario).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
