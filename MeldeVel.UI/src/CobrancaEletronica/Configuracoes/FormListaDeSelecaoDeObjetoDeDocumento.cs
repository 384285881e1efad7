/*
 * A modal picker dialog lists a fixed subset of document object types in a grid and returns the
 * one the user picks. ShowDialog fills the grid before showing the form. Because it hides the base
 * method with new, a call made through a base-class reference shows an empty grid. On OK, the
 * first selected row goes into LinhaSelecionada and the result becomes OK. Errors are shown
 * through ShowMessageError instead of being thrown to the caller.
 */
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.Usuarios;
using MeldeVel.UI.Pagamentos.Extensoes;
using Ninject;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MeldeVel.Dominio;

namespace MeldeVel.UI.CobrancaEletronica.Configuracoes
{
    public class FormListaDeSelecaoDeObjetoDeDocumento : Obberel.UI.Form
    {
        #region Campos
        private Obberel.UI.Button cmdOk;
        private Obberel.UI.Button cmdCancelar;
        private Obberel.UI.DataGrid grdResult;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewResult;
        #endregion

        #region Metodos
        public FormListaDeSelecaoDeObjetoDeDocumento()
        {
            InitializeComponent();
        }

        private void PreencherLista()
        {
            try
            {
                // Only enum members whose integer value is one of these two codes are offered. Any
                // other member is skipped, and a code with no matching enum member never appears.
                List<int> lObjetos = new List<int>()
                    {
                        13,
                        203
                    };

                List<ObjetoDeDocumento> lLstObjetoSBO = new List<ObjetoDeDocumento>();

                foreach (ObjetoDeDocumentoEnum tipo in Enum.GetValues(typeof(ObjetoDeDocumentoEnum)))
                {
                    if (!lObjetos.Contains((int)tipo)) continue;

                    var nome = TipoDeObjetosDoSapExtencao.ObterNome(tipo);
                    // Types without a name are dropped, so the grid may show fewer rows than there
                    // are codes.
                    if(string.IsNullOrEmpty(nome)) continue;

                    lLstObjetoSBO.Add(new ObjetoDeDocumento()
                        {
                            Codigo = (int)tipo,
                            Descricao = nome
                        });
                }

                grdResult.DataSource = lLstObjetoSBO;
                ViewResult.BestFitColumns();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
            finally
            {
                // Runs on success and failure alike, so the cursor is never left changed.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Set only when OK succeeds. A Cancel leaves it null or holding the value from an earlier
        /// pick.
        /// </summary>
        public ObjetoDeDocumento LinhaSelecionada { get; set; }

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
        /// <summary>
        /// Refilling on every call rebuilds the list from the enum each time the dialog opens.
        /// </summary>
        public new System.Windows.Forms.DialogResult ShowDialog(Obberel.UI.Form pParent)
        {
            PreencherLista();

            return base.ShowDialog(pParent);
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                ObterSelecionado();

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }
        private void ObterSelecionado()
        {
            // The caller catches this and shows the message. DialogResult is not set, so the
            // dialog stays open.
            if (ViewResult.SelectedRowsCount == 0) throw new Exception("Selecione um item na linha");

            // Only the first selected row is used, and the cast relies on the grid being bound to
            // the ObjetoDeDocumento list.
            LinhaSelecionada = (ObjetoDeDocumento)ViewResult.GetRow(ViewResult.GetSelectedRows()[0]);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The BeginInit and EndInit calls bracket the grid setup so its view settings are applied
        /// together.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdOk = new Obberel.UI.Button();
            this.cmdCancelar = new Obberel.UI.Button();
            this.grdResult = new Obberel.UI.DataGrid();
            this.ViewResult = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.grdResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewResult)).BeginInit();
            base.SuspendLayout();
            this.cmdOk.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.cmdOk.BackgroundImageLayout = ImageLayout.Stretch;
            this.cmdOk.Location = new System.Drawing.Point(0x8, 310);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(0x45, 22);
            this.cmdOk.TabIndex = 0;
            this.cmdOk.Text = "Selecionar";
            this.cmdOk.Click += new EventHandler(this.cmdOk_Click);
            this.cmdCancelar.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.cmdCancelar.BackgroundImageLayout = ImageLayout.Stretch;
            this.cmdCancelar.Location = new System.Drawing.Point(0x53, 310);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(0x45, 22);
            this.cmdCancelar.TabIndex = 1;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.Click += new EventHandler(this.cmdCancelar_Click);
            this.grdResult.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.grdResult.DontSavePosition = false;
            this.grdResult.Font = new System.Drawing.Font("Tahoma", 7.25f);
            this.grdResult.Location = new System.Drawing.Point(8, 6);
            this.grdResult.MainView = this.ViewResult;
            this.grdResult.Name = "grdResult";
            this.grdResult.Size = new System.Drawing.Size(0x1f5, 0x12a);
            this.grdResult.TabIndex = 4;
            this.grdResult.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.ViewResult });
            this.ViewResult.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(0xf4, 0xe7, 0x9c);
            this.ViewResult.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewResult.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(0xf4, 0xe7, 0x9c);
            this.ViewResult.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewResult.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(0xf4, 0xe7, 0x9c);
            this.ViewResult.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewResult.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(0xf4, 0xe7, 0x9c);
            this.ViewResult.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewResult.GridControl = this.grdResult;
            this.ViewResult.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewResult.Name = "ViewResult";
            this.ViewResult.OptionsBehavior.Editable = false;
            this.ViewResult.OptionsView.ColumnAutoWidth = false;
            this.ViewResult.OptionsView.ShowGroupPanel = false;
            base.Appearance.Options.UseFont = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x20d, 0x158);
            base.Controls.Add(this.grdResult);
            base.Controls.Add(this.cmdCancelar);
            base.Controls.Add(this.cmdOk);
            base.IconOptions.ShowIcon = false;
            base.Name = "FormListaDeSelecaoDeObjetoDeDocumento";
            this.Text = "Selecionar Documentos";
            ((System.ComponentModel.ISupportInitialize)(this.grdResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewResult)).EndInit();
            base.ResumeLayout(false);
        }
        #endregion
    }
}
