/*
 * Shows a dialog where the user edits a list of SAP database entries in a grid and saves them to
 * the service configuration. The constructor binds the supplied list, builds editable columns,
 * picks the OK button's mode and wires the button and closing events. The mode is ADD when the
 * list is empty and OK otherwise. Editing a cell or deleting a row switches it to UPDATE. In ADD
 * or UPDATE mode, OK asks for confirmation, validates every row, stores the list and returns to OK
 * mode. A further OK closes with DialogResult.OK, and closing in any mode other than OK asks
 * before discarding changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Service.Extencoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;

namespace MeldeVel.Service.Configuration
{
    public class FormConfigBancoDeDados : Form
    {
        /// <summary>
        /// Holds the caller's list instance; the grid is bound to it and new rows are appended to
        /// it directly.
        /// </summary>
        private List<BancoDeDadosSap> _bancosDeDados;

        private IContainer components = null;
        private Obberel.UI.Button cmdCancelar;
        private Obberel.UI.Button cmdOk;
        private Obberel.UI.DataGrid grdBancosDeDados;
        private GridView ViewBancosDeDados;

        public FormConfigBancoDeDados()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Columns are defined before the data is bound. The list must not be null, because
        /// AtualizaFormMode calls Any() on it.
        /// </summary>
        public FormConfigBancoDeDados(List<BancoDeDadosSap> bancosDeDados) : this()
        {
            _bancosDeDados = bancosDeDados;

            FormataControles();

            AtualizaFormMode();

            PreencherControles();

            cmdOk.Click += CmdOk_Click;
            cmdCancelar.Click += CmdCancelar_Click;
            FormClosing += FormConfigBancoDeDados_FormClosing;
        }

        private void FormConfigBancoDeDados_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                // Covers the Cancel button and the window's close box alike; the close is
                // cancelled when the user declines.
                if (FormMode != BoFormMode.BoFormMode_OK)
                    e.Cancel = !this.ConfirmQuertion("Dados não gravador serão perdidos! Continuar mesmo assim?");
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        private void AtualizaFormMode()
        {
            // An empty list starts in ADD mode, so the first OK saves instead of closing.
            if (!_bancosDeDados.Any())
            {
                UpdateFormMode(cmdOk, BoFormMode.BoFormMode_ADD);
                return;
            }

            UpdateFormMode(cmdOk, BoFormMode.BoFormMode_OK);
        }

        private void CmdCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        private void CmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                // OK mode means nothing is pending, so OK only closes the dialog.
                if (FormMode == BoFormMode.BoFormMode_OK)
                {
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                    return;
                }

                if (!this.ConfirmQuertion("Deseja salvar os bancos de dados ?"))
                    return;

                // A validation exception skips the mode change below, leaving the form in its
                // editing mode so the user can correct the row.
                SalvarBancosDeDados();

                UpdateFormMode(cmdOk, BoFormMode.BoFormMode_OK);
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        private void SalvarBancosDeDados()
        {
            // The rows are read back from the grid's data source; anything that is not a
            // List<BancoDeDadosSap> gives null here.
            var bancosDeDados = ViewBancosDeDados.GridControl.DataSource as List<BancoDeDadosSap>;

            if (bancosDeDados == null) return;

            // Validation runs before any state changes, so one empty field in any row aborts the
            // whole save.
            foreach (var item in bancosDeDados)
            {
                if (string.IsNullOrEmpty(item.Ambiente))
                    throw new Exception("Nome do Ambiente não pode estar vazio!");

                if (string.IsNullOrEmpty(item.BancoDeDados))
                    throw new Exception("Nome do banco de dados não pode estar vazio!");

                if (string.IsNullOrEmpty(item.UsuarioSap))
                    throw new Exception("O Usuario do SAP não pode estar vazio!");

                if (string.IsNullOrEmpty(item.SenhaSap))
                    throw new Exception("A Senha do SAP não pode estar vazio!");
            }

            _bancosDeDados = bancosDeDados;

            ServiceConfig.AdicionarNaListaDeBancoDeDadosConfigurados(bancosDeDados);
        }

        private void PreencherControles()
        {
            grdBancosDeDados.DataSource = _bancosDeDados;
        }

        private void FormataControles()
        {
            ViewBancosDeDados
                .DefinirColunasCom<BancoDeDadosSap>()
                .IncluirCampo(__ => __.Ambiente, "Ambiente", false)
                .PermitirEdicao<BancoDeDadosSap>()
                .IncluirCampo(__ => __.BancoDeDados, "Banco de Dados", false)
                .PermitirEdicao<BancoDeDadosSap>()
                .IncluirCampo(__ => __.UsuarioSap, "Usuário do SAP", false)
                .PermitirEdicao<BancoDeDadosSap>()
                .IncluirCampo(__ => __.SenhaSap, "Senha do SAP", false)
                .PermitirEdicao<BancoDeDadosSap>();

            // Shows asterisks in the password column; the value itself stays plain text in the
            // list.
            ViewBancosDeDados.Columns["SenhaSap"].ColumnEdit = new RepositoryItemTextEdit { PasswordChar = '*' };

            ViewBancosDeDados.CreateMenuExport();

            // Deleting a row counts as a pending change.
            ViewBancosDeDados.IncluirMenuDeExclusao((s, e) => AtualizarModoParaUpdate());

            ViewBancosDeDados.CellValueChanged += ViewBancosDeDados_CellValueChanged;
        }

        private void ViewBancosDeDados_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                // A row that is not yet a BancoDeDadosSap is the grid's blank new-item row, so the
                // handler creates the item itself.
                if (!(ViewBancosDeDados.GetRow(e.RowHandle) is BancoDeDadosSap))
                {
                    var v = (GridView)sender;
                    GridColumn col = v.FocusedColumn;
                    var value = v.EditingValue;

                    var item = new BancoDeDadosSap();
                    // Reflection sets the property whose name matches the focused column's
                    // FieldName to the editor's value. If no property matches, an empty item is
                    // still added.
                    var prop = item.GetType().GetProperty(col.FieldName);

                    prop?.SetValue(item, value, null);

                    _bancosDeDados.Add(item);

                    ViewBancosDeDados.RefreshData();

                    // Uses the item's list index as the row handle, so further edits land on the
                    // new row.
                    v.FocusedRowHandle = _bancosDeDados.IndexOf(item);
                }

                AtualizarModoParaUpdate();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        private void AtualizarModoParaUpdate()
        {
            UpdateFormMode(cmdOk, BoFormMode.BoFormMode_UPDATE);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AllowAddRows with NewItemRowPosition.Bottom provides the blank row whose first edit the
        /// cell-changed handler turns into a new item.
        /// </summary>
        private void InitializeComponent()
        {
            cmdCancelar = new Obberel.UI.Button();
            cmdOk = new Obberel.UI.Button();
            grdBancosDeDados = new Obberel.UI.DataGrid();
            ViewBancosDeDados = new GridView();
            ((ISupportInitialize)grdBancosDeDados).BeginInit();
            ((ISupportInitialize)ViewBancosDeDados).BeginInit();
            SuspendLayout();
            // 
            // cmdCancelar
            // 
            cmdCancelar.Location = new Point(93, 281);
            cmdCancelar.Name = "cmdCancelar";
            cmdCancelar.Size = new Size(75, 21);
            cmdCancelar.TabIndex = 4;
            cmdCancelar.Text = "Cancelar";
            // 
            // cmdOk
            // 
            cmdOk.Location = new Point(12, 281);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new Size(75, 21);
            cmdOk.TabIndex = 3;
            cmdOk.Text = "Ok";
            // 
            // grdBancosDeDados
            // 
            grdBancosDeDados.DontSavePosition = false;
            grdBancosDeDados.Font = new Font("Tahoma", 7.25f);
            grdBancosDeDados.Location = new Point(12, 12);
            grdBancosDeDados.MainView = ViewBancosDeDados;
            grdBancosDeDados.Name = "grdBancosDeDados";
            grdBancosDeDados.Size = new Size(629, 236);
            grdBancosDeDados.TabIndex = 5;
            grdBancosDeDados.ViewCollection.AddRange(new BaseView[] { ViewBancosDeDados });
            // 
            // ViewBancosDeDados
            // 
            ViewBancosDeDados.GridControl = grdBancosDeDados;
            ViewBancosDeDados.Name = "ViewBancosDeDados";
            ViewBancosDeDados.OptionsBehavior.AllowAddRows = DefaultBoolean.True;
            ViewBancosDeDados.OptionsNavigation.EnterMoveNextColumn = true;
            ViewBancosDeDados.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            ViewBancosDeDados.OptionsView.ShowGroupPanel = false;
            // 
            // FormConfigBancoDeDados
            // 
            Appearance.Font = new Font("Tahoma", 7.85f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new Size(653, 312);
            Controls.Add(grdBancosDeDados);
            Controls.Add(cmdCancelar);
            Controls.Add(cmdOk);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormConfigBancoDeDados";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Bancos de Dados do SAP";
            ((ISupportInitialize)grdBancosDeDados).EndInit();
            ((ISupportInitialize)ViewBancosDeDados).EndInit();
            ResumeLayout(false);
        }
    }
}
