/*
 * Shows service error log records for a chosen date range in a read-only grid. The constructor
 * builds the controls, keeps the repository, puts the current time in both date editors and sets
 * up the grid columns once. Listar asks the repository for records between the two editors' dates
 * and binds the result. Limpar unbinds the grid and blanks both dates. Ok closes the dialog. The
 * repository field and the two date editors are the state that listing and clearing share.
 */
using MeldeVel.Dominio.LogsServicos;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.LogsServicos
{
    public class LogsServicosForm : Obberel.UI.Form
    {
        /// <summary>
        /// Set once in the constructor and read again on every listing, so the same repository
        /// instance serves every query this form makes.
        /// </summary>
        private readonly ITodosOsLogsServicosErros _todosOsLogsServicosErros;
        public LogsServicosForm(
            ITodosOsLogsServicosErros todosOsLogsServicosErros)
        {
            InitializeComponent();
            _todosOsLogsServicosErros = todosOsLogsServicosErros;
            // The controls must exist before this runs, so it has to follow InitializeComponent.
            InicializarFormulario();
        }
        private void InicializarFormulario()
        {
            PreencherControles();
            // Formatting runs once at construction; it does not depend on data, so listing later
            // reuses the same column setup.
            FormataControles();
        }
        private void PreencherControles()
        {
            // Both dates start at the current date and time, so the first listing uses a range
            // that begins and ends at that moment.
            txtDataInicio.DateTime = DateTime.Now;
            txtDataFinal.DateTime = DateTime.Now;
        }
        private void FormataControles()
        {
            FormatarGridView();
        }
        /// <summary>
        /// Reached only through btListar_Click; the start editor is passed first and the end editor
        /// second.
        /// </summary>
        private void PreencherGridView()
        {
            // Each listing queries again and replaces the whole data source; nothing from the
            // previous result is kept.
            grdLogsServicosErros.DataSource =
                _todosOsLogsServicosErros.ObterPor(txtDataInicio.DateTime, txtDataFinal.DateTime);
        }
        /// <summary>
        /// Only Codigo, Nome do Serviço and Data / Hora are marked read-only here. Adding and
        /// deleting rows are switched off separately, in the view options inside
        /// InitializeComponent.
        /// </summary>
        private void FormatarGridView()
        {
            // Columns are declared by property, and the footer shows the row count of whatever is
            // currently bound.
            viewLogsServicosErros.DefinirColunasCom<LogServicoErro>()
                                                            .IncluirCampo(c => c.Codigo, "Codigo", false)
                                                                .ComoNumerico().NaoPermitirEdicao()
                                                            .IncluirCampo(c => c.NomeServico, "Nome do Serviço", false)
                                                                .NaoPermitirEdicao()
                                                            .IncluirCampo(c => c.DataErro, "Data / Hora", false)
                                                                .ComoDataHora().NaoPermitirEdicao()
                                                            .IncluirCampo(c => c.MensagemErro, "Mensagem", false)
                                                            .IncluirCampo(c => c.Erro, "Erro", false)
                                                            .QuantidadeNoRodape();
        }
        /// <summary>
        /// Wired to the Ok button in InitializeComponent.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The result is set before closing so the caller that opened the form reads OK.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // An exception raised while closing is shown to the user and does not propagate
                // out of the click handler.
                ShowMessageError(ex, false);
            }
        }
        /// <summary>
        /// Wired to the Listar button in InitializeComponent; each click runs a new query.
        /// </summary>
        private void btListar_Click(object sender, EventArgs e)
        {
            PreencherGridView();
        }
        private void btLimpar_Click(object sender, EventArgs e)
        {
            // Clearing the data source empties the grid and its footer count; the date editors are
            // left with no value rather than being reset to the current date.
            grdLogsServicosErros.DataSource = null;
            // The dates stay blank until the user types or picks new ones, and the next listing
            // reads whatever the editors then hold.
            txtDataInicio.EditValue = null;
            txtDataFinal.EditValue = null;
        }

        #region Código gerado automaticamente pelo Windows Forms Designer
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only components registered in the container are disposed here; the base call handles
            // the controls.
            if (disposing && (components != null))
            {
                // InitializeComponent never assigns components, so this branch runs only if
                // something else fills the container.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            cmdOk = new Obberel.UI.Button();
            btListar = new Obberel.UI.Button();
            btLimpar = new Obberel.UI.Button();
            txtDataFinal = new Obberel.UI.EditDateTime();
            txtDataInicio = new Obberel.UI.EditDateTime();
            staticText7 = new Obberel.UI.StaticText();
            staticText8 = new Obberel.UI.StaticText();
            grdLogsServicosErros = new Obberel.UI.DataGrid();
            viewLogsServicosErros = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)txtDataFinal.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDataFinal.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDataInicio.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDataInicio.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grdLogsServicosErros).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewLogsServicosErros).BeginInit();
            SuspendLayout();
            // 
            // cmdOk
            // 
            cmdOk.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            cmdOk.Location = new System.Drawing.Point(12, 401);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new System.Drawing.Size(75, 23);
            cmdOk.TabIndex = 17;
            cmdOk.Text = "Ok";
            cmdOk.Click += cmdOk_Click;
            // 
            // btListar
            // 
            btListar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btListar.Location = new System.Drawing.Point(600, 10);
            btListar.Name = "btListar";
            btListar.Size = new System.Drawing.Size(75, 23);
            btListar.TabIndex = 18;
            btListar.Text = "Listar";
            btListar.Click += btListar_Click;
            // 
            // btLimpar
            // 
            btLimpar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btLimpar.Location = new System.Drawing.Point(600, 39);
            btLimpar.Name = "btLimpar";
            btLimpar.Size = new System.Drawing.Size(75, 23);
            btLimpar.TabIndex = 19;
            btLimpar.Text = "Limpar";
            btLimpar.Click += btLimpar_Click;
            // 
            // txtDataFinal
            // 
            txtDataFinal.DataSourceInformation = null;
            txtDataFinal.EditValue = null;
            txtDataFinal.Location = new System.Drawing.Point(287, 7);
            txtDataFinal.Name = "txtDataFinal";
            txtDataFinal.Properties.Appearance.Options.UseTextOptions = true;
            txtDataFinal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataFinal.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtDataFinal.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataFinal.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtDataFinal.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataFinal.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtDataFinal.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataFinal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown) });
            txtDataFinal.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            txtDataFinal.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            txtDataFinal.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtDataFinal.Properties.Mask.ShowPlaceHolders = false;
            txtDataFinal.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtDataFinal.Size = new System.Drawing.Size(131, 20);
            txtDataFinal.TabIndex = 37;
            // 
            // txtDataInicio
            // 
            txtDataInicio.DataSourceInformation = null;
            txtDataInicio.EditValue = null;
            txtDataInicio.Location = new System.Drawing.Point(117, 7);
            txtDataInicio.Name = "txtDataInicio";
            txtDataInicio.Properties.Appearance.Options.UseTextOptions = true;
            txtDataInicio.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataInicio.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtDataInicio.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataInicio.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtDataInicio.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataInicio.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtDataInicio.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataInicio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown) });
            txtDataInicio.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            txtDataInicio.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            txtDataInicio.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtDataInicio.Properties.Mask.ShowPlaceHolders = false;
            txtDataInicio.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtDataInicio.Size = new System.Drawing.Size(131, 20);
            txtDataInicio.TabIndex = 36;
            // 
            // staticText7
            // 
            staticText7.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText7.LinkedTo = txtDataFinal;
            staticText7.Location = new System.Drawing.Point(254, 7);
            staticText7.Name = "staticText7";
            staticText7.Size = new System.Drawing.Size(33, 20);
            staticText7.TabIndex = 35;
            staticText7.Text = "Até";
            // 
            // staticText8
            // 
            staticText8.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText8.LinkedTo = txtDataInicio;
            staticText8.Location = new System.Drawing.Point(12, 7);
            staticText8.Name = "staticText8";
            staticText8.Size = new System.Drawing.Size(105, 20);
            staticText8.TabIndex = 34;
            staticText8.Text = "Período de";
            // 
            // grdLogsServicosErros
            // 
            grdLogsServicosErros.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdLogsServicosErros.DontSavePosition = false;
            grdLogsServicosErros.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdLogsServicosErros.Location = new System.Drawing.Point(18, 68);
            grdLogsServicosErros.MainView = viewLogsServicosErros;
            grdLogsServicosErros.Name = "grdLogsServicosErros";
            grdLogsServicosErros.Size = new System.Drawing.Size(657, 327);
            grdLogsServicosErros.TabIndex = 38;
            grdLogsServicosErros.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewLogsServicosErros });
            // 
            // viewLogsServicosErros
            // 
            viewLogsServicosErros.GridControl = grdLogsServicosErros;
            viewLogsServicosErros.Name = "viewLogsServicosErros";
            viewLogsServicosErros.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            viewLogsServicosErros.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            viewLogsServicosErros.OptionsBehavior.AutoExpandAllGroups = true;
            viewLogsServicosErros.OptionsDetail.AllowOnlyOneMasterRowExpanded = true;
            viewLogsServicosErros.OptionsView.ShowGroupPanel = false;
            // 
            // LogsServicosForm
            // 
            Appearance.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(687, 436);
            Controls.Add(grdLogsServicosErros);
            Controls.Add(txtDataFinal);
            Controls.Add(txtDataInicio);
            Controls.Add(staticText7);
            Controls.Add(staticText8);
            Controls.Add(btLimpar);
            Controls.Add(btListar);
            Controls.Add(cmdOk);
            Name = "LogsServicosForm";
            Text = "Logs dos Erros de Serviços";
            ((System.ComponentModel.ISupportInitialize)txtDataFinal.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDataFinal.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDataInicio.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDataInicio.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)grdLogsServicosErros).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewLogsServicosErros).EndInit();
            ResumeLayout(false);
        }
        #endregion

        private Obberel.UI.Button cmdOk;
        private Obberel.UI.Button btListar;
        private Obberel.UI.Button btLimpar;
        /// <summary>
        /// End of the queried range; its regex mask accepts day/month/year input.
        /// </summary>
        private Obberel.UI.EditDateTime txtDataFinal;
        /// <summary>
        /// Start of the queried range, with the same mask as the end editor.
        /// </summary>
        private Obberel.UI.EditDateTime txtDataInicio;
        private Obberel.UI.StaticText staticText7;
        private Obberel.UI.StaticText staticText8;
        /// <summary>
        /// Stretches with the form on all four sides and shows its data through
        /// viewLogsServicosErros, which is set as its MainView.
        /// </summary>
        private Obberel.UI.DataGrid grdLogsServicosErros;
        /// <summary>
        /// The column setup in FormatarGridView is applied to this view, not to the grid control.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView viewLogsServicosErros;
        #endregion
    }
}
