/*
 * Shows one card sale receipt with its log entries. The constructor stores the receipt and two
 * repositories, builds the controls, defines the grid columns (the reconciliation types feed the
 * Origem combo), then fills the header boxes and binds the logs. Two linked buttons pass the
 * receipt number or the partner code to the application's shared instance to open those records.
 * OK sets DialogResult.OK and closes. All data is read once during construction, and nothing is
 * written back.
 */
using MeldeVel.UI.Pagamentos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Obberel.UI;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using System.Linq.Expressions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoVenda
{
    /// <summary>
    /// Read-only dialog for one card sale receipt: its header fields plus its log entries. Closing
    /// it changes no data.
    /// </summary>
    public class ComprovanteLogsForm : Obberel.UI.Form
    {
        /// <summary>
        /// Source of everything the dialog shows. The header text comes from it, Id drives the log
        /// query, and ReceberNum and CodigoDoParceiro feed the linked buttons. It is read during
        /// construction, so it must not be null when the form is created.
        /// </summary>
        private readonly ComprovanteDeCartaoSap _comprovanteSelecionado;
        /// <summary>
        /// Queried once, in PreencherDaddos. The grid is not reloaded afterwards, so logs added
        /// while the dialog is open appear only after it is reopened.
        /// </summary>
        private readonly ITodosComprovanteDeCartaoLog _todosComprovanteDeCartaoLog;
        /// <summary>
        /// Used only when the columns are defined, to supply the key/value pairs for the Origem
        /// combo.
        /// </summary>
        private readonly ITodoTipoDeConciliacaoDeCartao _todoTipoDeConciliacaoDeCartao;

        private Obberel.UI.GroupBox groupBox1;
        private DevExpress.XtraGrid.GridControl gridComprovanteLogs;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewComprovanteLogs;
        private Obberel.UI.Button cmdOk;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.StaticText staticText3;
        private Obberel.UI.EditText comprovanteEdit;
        private Obberel.UI.EditText parcelaEdit;
        private Obberel.UI.EditText dataVendaEdit;
        private Obberel.UI.StaticText staticText4;
        private Obberel.UI.EditText parceiroEdit;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.LinkedButton likedButtonComprovante;
        private Obberel.UI.LinkedButton likedButtonParceiro;
        /// <summary>
        /// Starts as null, so the check in Dispose skips it unless something assigns a container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// All loading happens inside this constructor, so by the time the form is shown the header
        /// and grid are already populated.
        /// </summary>
        public ComprovanteLogsForm(ComprovanteDeCartaoSap comprovanteSelecionado, 
                                    ITodosComprovanteDeCartaoLog todosComprovanteDeCartaoLog, 
                                    ITodoTipoDeConciliacaoDeCartao todoTipoDeConciliacaoDeCartao)
        {
            _comprovanteSelecionado     = comprovanteSelecionado;
            _todosComprovanteDeCartaoLog = todosComprovanteDeCartaoLog;
            _todoTipoDeConciliacaoDeCartao = todoTipoDeConciliacaoDeCartao;
            // Order matters. The fields must be set before the grid is formatted, since that step
            // reads the type repository. The view does not auto-populate columns, so they must be
            // defined before PreencherDaddos binds data, or the grid shows no columns.
            InitializeComponent();
            FormatarListaDeLogs();
            PreencherDaddos();
            // OK is wired here rather than in InitializeComponent, so the designer does not own
            // this handler.
            cmdOk.Click += ButtonOK_Click;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult first makes ShowDialog return OK to the caller.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // An exception from setting the result or closing is shown through
                // ShowMessageError instead of escaping the click handler.
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Copies the receipt's header values into the disabled boxes, then binds its logs.
        /// </summary>
        private void PreencherDaddos()
        {
            comprovanteEdit.Text = _comprovanteSelecionado.Comprovante;
            parcelaEdit.Text = _comprovanteSelecionado.Parcela;
            // ToShortDateString follows the current culture, so the date layout depends on the
            // user's locale.
            dataVendaEdit.Text = _comprovanteSelecionado.DataDoDocumento.ToShortDateString();
            // For example, code "C01" and name "Alfa" display as "C01 - Alfa". Concatenation
            // treats a null part as empty, so a null name gives "C01 - ".
            parceiroEdit.Text = _comprovanteSelecionado.CodigoDoParceiro + " - " + _comprovanteSelecionado.NomeDoParceiro;

            // Sorting by Codigo, highest first, puts the newest entries on top. ToList gives the
            // grid an IList, which it can bind to.
            gridComprovanteLogs.DataSource = _todosComprovanteDeCartaoLog.ObterPorComprovante(_comprovanteSelecionado.Id)
                                                                            .OrderByDescending(x => x.Codigo)
                                                                            .ToList();
            // Column auto-width is off, so this sizes columns to the bound rows; it must run after
            // DataSource is set.
            ViewComprovanteLogs.BestFitColumns();
        }

        /// <summary>
        /// Builds the five columns in display order with the fluent builder. DepositoId gets a link
        /// marker tied to the deposit object type, and DataDeCricao is formatted as a date and
        /// time.
        /// </summary>
        private void FormatarListaDeLogs()
        {
            // Loaded once, so reconciliation types added later are missing from the combo until
            // the form is rebuilt.
            var opcoes = _todoTipoDeConciliacaoDeCartao.ObterTodos();

            // Origem stores a key; the combo shows the matching Value from the reconciliation
            // types. A key with no match shows no text.
            ViewComprovanteLogs.DefinirColunasCom<ComprovanteDeCartaoLog>()
                                   .IncluirCampo(o => o.Origem, "Origem do Log", false)
                                   .ComoCombo(opcoes, k => k.Key, v => v.Value)
                                   .IncluirCampo(o => o.MensagemLog, "Mensagem do Log", false)
                                   .IncluirCampo(o => o.DepositoId, "Deposito", false).ComSetaLaranja(BoLinkedObject.lf_Deposit)
                                   .IncluirCampo(o => o.DataDeCricao, "Data", false).ComoDataHora()
                                   .IncluirCampo(o => o.Usuario, "Usuário", false);
        }

        private void likedButtonComprovante_Click(object sender, EventArgs e)
        {
            var parametros = new LinkedButtonEventArgs
            {
                LinkedObjectType = BoLinkedObject.lf_Receipt,
                Values = new List<object>()
            };
            // The receipt is opened by its internal number (ReceberNum), not by Id.
            parametros.Values.Add(_comprovanteSelecionado.ReceberNum);

            // The request goes to the application's shared instance, with this form as the sender.
            Obberel.UI.Application.GetInstance().PeformLinkedButton(this, parametros);
        }

        private void likedButtonParceiro_Click(object sender, EventArgs e)
        {
            var parametros = new LinkedButtonEventArgs
            {
                LinkedObjectType = BoLinkedObject.lf_BusinessPartner,
                Values = new List<object>()
            };
            // The partner is opened by its code alone, not by the combined "code - name" text
            // shown in parceiroEdit.
            parametros.Values.Add(_comprovanteSelecionado.CodigoDoParceiro);

            Obberel.UI.Application.GetInstance().PeformLinkedButton(this, parametros);
        }

        protected override void Dispose(bool disposing)
        {
            // The null check lets disposal go ahead when no container exists. base.Dispose always
            // runs, whether the call comes from Dispose or a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Shared look for the header boxes. Enabled is false, so the user cannot edit them, and
        /// the disabled colour keeps them readable.
        /// </summary>
        private static void FormatarEditTexto(Obberel.UI.EditText edit)
        {
            edit.DataSourceInformation = null;
            edit.Enabled = false;
            edit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            edit.Properties.Appearance.Options.UseFont = true;
            edit.Properties.Appearance.Options.UseTextOptions = true;
            edit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            edit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            edit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            edit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            edit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            edit.Properties.AppearanceFocused.Options.UseBackColor = true;
            edit.Properties.AppearanceFocused.Options.UseForeColor = true;
            edit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            edit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            edit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            // With AutoHeight off, the 17-pixel height set in InitializeComponent holds instead of
            // being derived from the font.
            edit.Properties.AutoHeight = false;
            // The display and edit formats are both numeric with zero decimals. These apply only
            // to numeric values. The text assigned in PreencherDaddos is shown as given.
            edit.Properties.DisplayFormat.FormatString = "f0";
            edit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            edit.Properties.EditFormat.FormatString = "f0";
            edit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            edit.TabIndex = 118;
        }

        /// <summary>
        /// BeginInit and SuspendLayout hold back property processing and layout until every control
        /// is configured. EndInit and ResumeLayout then apply it all at once, so they must stay
        /// paired. Each header box is styled by FormatarEditTexto before its location and size are
        /// set. The two linked buttons get their Click handlers here, unlike OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new Obberel.UI.GroupBox();
            this.gridComprovanteLogs = new DevExpress.XtraGrid.GridControl();
            this.ViewComprovanteLogs = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdOk = new Obberel.UI.Button();
            this.staticText1 = new Obberel.UI.StaticText();
            this.staticText3 = new Obberel.UI.StaticText();
            this.comprovanteEdit = new Obberel.UI.EditText();
            this.parcelaEdit = new Obberel.UI.EditText();
            this.dataVendaEdit = new Obberel.UI.EditText();
            this.staticText4 = new Obberel.UI.StaticText();
            this.parceiroEdit = new Obberel.UI.EditText();
            this.staticText2 = new Obberel.UI.StaticText();
            this.likedButtonComprovante = new Obberel.UI.LinkedButton();
            this.likedButtonParceiro = new Obberel.UI.LinkedButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridComprovanteLogs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewComprovanteLogs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comprovanteEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parcelaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVendaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parceiroEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.gridComprovanteLogs);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(6, 58);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(852, 271);
            this.groupBox1.TabIndex = 56;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Logs Identificados para o comprovante de cartão";
            this.groupBox1.UseCompatibleTextRendering = true;
            // 
            // gridComprovanteLogs
            // 
            this.gridComprovanteLogs.Dock = DockStyle.Fill;
            this.gridComprovanteLogs.Location = new System.Drawing.Point(3, 18);
            this.gridComprovanteLogs.MainView = this.ViewComprovanteLogs;
            this.gridComprovanteLogs.Name = "gridComprovanteLogs";
            this.gridComprovanteLogs.Size = new System.Drawing.Size(846, 250);
            this.gridComprovanteLogs.TabIndex = 56;
            this.gridComprovanteLogs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewComprovanteLogs});
            // 
            // ViewComprovanteLogs
            // 
            this.ViewComprovanteLogs.GridControl = this.gridComprovanteLogs;
            this.ViewComprovanteLogs.Name = "ViewComprovanteLogs";
            this.ViewComprovanteLogs.OptionsBehavior.AutoPopulateColumns = false;
            this.ViewComprovanteLogs.OptionsDetail.EnableMasterViewMode = false;
            this.ViewComprovanteLogs.OptionsView.ColumnAutoWidth = false;
            this.ViewComprovanteLogs.OptionsView.ShowGroupPanel = false;
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cmdOk.Location = new System.Drawing.Point(6, 340);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(69, 23);
            this.cmdOk.TabIndex = 116;
            this.cmdOk.Text = "OK";
            // 
            // staticText1
            // 
            this.staticText1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText1.LinkedTo = null;
            this.staticText1.Location = new System.Drawing.Point(12, 17);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(119, 13);
            this.staticText1.TabIndex = 117;
            this.staticText1.Text = "Nº do Comprovante";
            // 
            // staticText3
            // 
            this.staticText3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText3.LinkedTo = null;
            this.staticText3.Location = new System.Drawing.Point(242, 16);
            this.staticText3.Name = "staticText3";
            this.staticText3.Size = new System.Drawing.Size(53, 13);
            this.staticText3.TabIndex = 117;
            this.staticText3.Text = "Parcela";
            // 
            // comprovanteEdit
            // 
            FormatarEditTexto(this.comprovanteEdit);
            this.comprovanteEdit.Location = new System.Drawing.Point(150, 16);
            this.comprovanteEdit.Name = "comprovanteEdit";
            this.comprovanteEdit.Size = new System.Drawing.Size(86, 17);
            // 
            // parcelaEdit
            // 
            FormatarEditTexto(this.parcelaEdit);
            this.parcelaEdit.Location = new System.Drawing.Point(287, 16);
            this.parcelaEdit.Name = "parcelaEdit";
            this.parcelaEdit.Size = new System.Drawing.Size(59, 17);
            // 
            // dataVendaEdit
            // 
            FormatarEditTexto(this.dataVendaEdit);
            this.dataVendaEdit.Location = new System.Drawing.Point(445, 16);
            this.dataVendaEdit.Name = "dataVendaEdit";
            this.dataVendaEdit.Size = new System.Drawing.Size(97, 17);
            // 
            // staticText4
            // 
            this.staticText4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText4.LinkedTo = null;
            this.staticText4.Location = new System.Drawing.Point(548, 16);
            this.staticText4.Name = "staticText4";
            this.staticText4.Size = new System.Drawing.Size(54, 13);
            this.staticText4.TabIndex = 117;
            this.staticText4.Text = "Parceiro";
            // 
            // parceiroEdit
            // 
            this.parceiroEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            FormatarEditTexto(this.parceiroEdit);
            this.parceiroEdit.Location = new System.Drawing.Point(617, 16);
            this.parceiroEdit.Name = "parceiroEdit";
            this.parceiroEdit.Size = new System.Drawing.Size(234, 17);
            // 
            // staticText2
            // 
            this.staticText2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText2.LinkedTo = null;
            this.staticText2.Location = new System.Drawing.Point(352, 16);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(96, 13);
            this.staticText2.TabIndex = 117;
            this.staticText2.Text = "Data da Venda";
            // 
            // likedButtonComprovante
            // 
            this.likedButtonComprovante.LinkedTo = null;
            this.likedButtonComprovante.Location = new System.Drawing.Point(127, 18);
            this.likedButtonComprovante.Name = "likedButtonComprovante";
            this.likedButtonComprovante.Size = new System.Drawing.Size(17, 13);
            this.likedButtonComprovante.TabIndex = 119;
            this.likedButtonComprovante.Text = "linkedButton1";
            this.likedButtonComprovante.Click += new System.EventHandler(this.likedButtonComprovante_Click);
            // 
            // likedButtonParceiro
            // 
            this.likedButtonParceiro.LinkedTo = null;
            this.likedButtonParceiro.Location = new System.Drawing.Point(595, 18);
            this.likedButtonParceiro.Name = "likedButtonParceiro";
            this.likedButtonParceiro.Size = new System.Drawing.Size(16, 13);
            this.likedButtonParceiro.TabIndex = 119;
            this.likedButtonParceiro.Text = "linkedButton1";
            this.likedButtonParceiro.Click += new System.EventHandler(this.likedButtonParceiro_Click);
            // 
            // ComprovanteLogsForm
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(863, 375);
            this.Controls.Add(this.likedButtonParceiro);
            this.Controls.Add(this.likedButtonComprovante);
            this.Controls.Add(this.parceiroEdit);
            this.Controls.Add(this.dataVendaEdit);
            this.Controls.Add(this.parcelaEdit);
            this.Controls.Add(this.comprovanteEdit);
            this.Controls.Add(this.staticText2);
            this.Controls.Add(this.staticText3);
            this.Controls.Add(this.staticText4);
            this.Controls.Add(this.staticText1);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.groupBox1);
            this.Name = "ComprovanteLogsForm";
            this.Text = "Logs do Comprovante de Cartão";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridComprovanteLogs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewComprovanteLogs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comprovanteEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parcelaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVendaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parceiroEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
