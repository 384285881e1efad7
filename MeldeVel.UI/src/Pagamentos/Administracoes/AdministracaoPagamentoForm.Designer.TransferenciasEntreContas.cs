/*
 * Configures the controls of the account-to-account transfer tab: date-range and status filters,
 * list and clear buttons, a transfer grid above a fixed-height history grid, and action buttons
 * wired to this form's click handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using MeldeVel.Infra.Arquivos;
using Obberel.UI;
using System.Diagnostics.CodeAnalysis;


namespace MeldeVel.UI.Pagamentos.Administracoes
{
    /// <summary>
    /// Summary description for AdministracaoPagamentoForm.
    /// </summary>
    public partial class AdministracaoPagamentoForm : Obberel.UI.Form
    {
        #region InitializeComponents
        /// <summary>
        /// Only assigns properties, so every referenced control field must already be constructed,
        /// or a NullReferenceException follows.
        /// </summary>
        private void InitializeComponentPart3()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdministracaoPagamentoForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.numeroDoDocumentoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.numeroDoDocumentoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.numeroDoDocumentoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.numeroDoDocumentoEdit.Properties.AutoHeight = false;
            this.numeroDoDocumentoEdit.Properties.DisplayFormat.FormatString = "n0";
            this.numeroDoDocumentoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.numeroDoDocumentoEdit.Properties.EditFormat.FormatString = "n0";
            this.numeroDoDocumentoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.numeroDoDocumentoEdit.Size = new System.Drawing.Size(226, 17);
            this.numeroDoDocumentoEdit.TabIndex = 5;
            this.limparButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.limparButton.Location = new System.Drawing.Point(836, 29);
            this.limparButton.Name = "limparButton";
            this.limparButton.Size = new System.Drawing.Size(78, 23);
            this.limparButton.TabIndex = 14;
            this.limparButton.Text = "Limpar";
            this.limparButton.Click += new System.EventHandler(this.limparButton_Click);
            this.staticText15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText15.LinkedTo = null;
            this.staticText15.Location = new System.Drawing.Point(404, 5);
            this.staticText15.Name = "staticText15";
            this.staticText15.Size = new System.Drawing.Size(123, 17);
            this.staticText15.TabIndex = 4;
            this.staticText15.Text = "Forma de Pagamento";
            this.staticText6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText6.LinkedTo = this.numeroDoDocumentoEdit;
            this.staticText6.Location = new System.Drawing.Point(404, 31);
            this.staticText6.Name = "staticText6";
            this.staticText6.Size = new System.Drawing.Size(122, 17);
            this.staticText6.TabIndex = 10;
            this.staticText6.Text = "Nº do Documento";
            this.numeroNotaStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.numeroNotaStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.numeroNotaStatic.LinkedTo = null;
            this.numeroNotaStatic.Location = new System.Drawing.Point(3, 72);
            this.numeroNotaStatic.Name = "numeroNotaStatic";
            this.numeroNotaStatic.Size = new System.Drawing.Size(124, 17);
            this.numeroNotaStatic.TabIndex = 16;
            this.numeroNotaStatic.Text = "Nº da Nota";
            this.numeroNotaEdit.Location = new System.Drawing.Point(127, 72);
            this.numeroNotaEdit.Name = "numeroNotaEdit";
            this.numeroNotaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.numeroNotaEdit.Properties.Appearance.Options.UseFont = true;
            this.numeroNotaEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.numeroNotaEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.numeroNotaEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.numeroNotaEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.numeroNotaEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.numeroNotaEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.numeroNotaEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.numeroNotaEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.numeroNotaEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.numeroNotaEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.numeroNotaEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.numeroNotaEdit.Properties.AutoHeight = false;
            editorButtonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
            this.numeroNotaEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.numeroNotaEdit.Properties.DisplayFormat.FormatString = "n0";
            this.numeroNotaEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.numeroNotaEdit.Properties.EditFormat.FormatString = "n0";
            this.numeroNotaEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.numeroNotaEdit.Size = new System.Drawing.Size(124, 17);
            this.numeroNotaEdit.TabIndex = 8;

            // 
            // paginaTransferencias
            // 
            this.paginaTransferencias.Controls.Add(this.cmdComprovanteTransContas);
            this.paginaTransferencias.Controls.Add(this.spliContainer3);
            this.paginaTransferencias.Controls.Add(this.cmdCancelarTransf);
            this.paginaTransferencias.Controls.Add(this.cmdRemoverTransf);
            this.paginaTransferencias.Controls.Add(this.cmdNovoTransf);
            this.paginaTransferencias.Controls.Add(this.cmdEstornarBaixaTranf);
            this.paginaTransferencias.Controls.Add(this.cmdBaixarTransf);
            this.paginaTransferencias.Controls.Add(this.button7);
            this.paginaTransferencias.Controls.Add(this.staticText13);
            this.paginaTransferencias.Controls.Add(this.dataVencimentoTrasnfDeEdit);
            this.paginaTransferencias.Controls.Add(this.staticText14);
            this.paginaTransferencias.Controls.Add(this.dataVencimentoTrasnfAteEdit);
            this.paginaTransferencias.Controls.Add(this.codigoDoContratoTransfEdit);
            this.paginaTransferencias.Controls.Add(this.nomeDoContratoTransfEdit);
            this.paginaTransferencias.Controls.Add(this.checkedComboBoxEditStatusTransf);
            this.paginaTransferencias.Controls.Add(this.staticText8);
            this.paginaTransferencias.Controls.Add(this.checkedComboBoxEditSituacaoTransf);
            this.paginaTransferencias.Controls.Add(this.linkedButton3);
            this.paginaTransferencias.Controls.Add(this.listarTrasfButton);
            this.paginaTransferencias.Controls.Add(this.limparTransferenciaButton);
            this.paginaTransferencias.Controls.Add(this.staticText9);
            this.paginaTransferencias.Controls.Add(this.staticText10);
            this.paginaTransferencias.Controls.Add(this.staticText11);
            this.paginaTransferencias.Controls.Add(this.dataLancamentoTransfDeEdit);
            this.paginaTransferencias.Controls.Add(this.staticText12);
            this.paginaTransferencias.Controls.Add(this.dataLancamentoTransfAteEdit);
            this.paginaTransferencias.Name = "paginaTransferencias";
            this.paginaTransferencias.Size = new System.Drawing.Size(926, 547);
            this.paginaTransferencias.TabPageWidth = 150;
            this.paginaTransferencias.Text = "Transferências entre Contas";
            // 
            // cmdComprovanteTransContas
            // 
            this.cmdComprovanteTransContas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdComprovanteTransContas.Location = new System.Drawing.Point(523, 509);
            this.cmdComprovanteTransContas.Name = "cmdComprovanteTransContas";
            this.cmdComprovanteTransContas.Size = new System.Drawing.Size(127, 23);
            this.cmdComprovanteTransContas.TabIndex = 171;
            this.cmdComprovanteTransContas.Text = "Comprovante";
            this.cmdComprovanteTransContas.ToolTip = "Exportar Comprovantes";
            // 
            // spliContainer3
            // 
            this.spliContainer3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spliContainer3.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
            this.spliContainer3.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.spliContainer3.Horizontal = false;
            this.spliContainer3.IsSplitterFixed = true;
            this.spliContainer3.Location = new System.Drawing.Point(3, 83);
            this.spliContainer3.Name = "spliContainer3";
            this.spliContainer3.Panel1.Controls.Add(this.gridTransferencia);
            this.spliContainer3.Panel1.Controls.Add(this.panel3);
            this.spliContainer3.Panel1.Controls.Add(this.checkBox1);
            this.spliContainer3.Panel1.Text = "Panel1";
            this.spliContainer3.Panel2.Controls.Add(this.tabControl1);
            this.spliContainer3.Panel2.Text = "Panel2";
            this.spliContainer3.Size = new System.Drawing.Size(906, 420);
            this.spliContainer3.SplitterPosition = 150;
            this.spliContainer3.TabIndex = 145;
            this.spliContainer3.Text = "spliContainer1";
            // 
            // gridTransferencia
            // 
            this.gridTransferencia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTransferencia.DontSavePosition = false;
            this.gridTransferencia.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.gridTransferencia.Location = new System.Drawing.Point(0, 18);
            this.gridTransferencia.MainView = this.gridViewTransferencia;
            this.gridTransferencia.Name = "gridTransferencia";
            this.gridTransferencia.Size = new System.Drawing.Size(906, 242);
            this.gridTransferencia.TabIndex = 0;
            this.gridTransferencia.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewTransferencia});
            // 
            // gridViewTransferencia
            // 
            this.gridViewTransferencia.GridControl = this.gridTransferencia;
            this.gridViewTransferencia.Name = "gridViewTransferencia";
            this.gridViewTransferencia.OptionsBehavior.AutoPopulateColumns = false;
            this.gridViewTransferencia.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewTransferencia.OptionsView.ColumnAutoWidth = false;
            this.gridViewTransferencia.OptionsView.ShowGroupPanel = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(906, 18);
            this.panel3.TabIndex = 59;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label1.Location = new System.Drawing.Point(3, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(138, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Lista de Transferências";
            // 
            // checkBox1
            // 
            this.checkBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox1.AutoSize = true;
            this.checkBox1.DataSourceInformation = null;
            this.checkBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.checkBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.checkBox1.Location = new System.Drawing.Point(1705, 2);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(105, 17);
            this.checkBox1.TabIndex = 54;
            this.checkBox1.Text = "Exibir Vinculados";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.AppearancePage.Header.Options.UseTextOptions = true;
            this.tabControl1.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabPage = this.xtraTabPage4;
            this.tabControl1.Size = new System.Drawing.Size(906, 150);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage4});
            this.tabControl1.TabPageWidth = 100;
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.gridTransfOcorrencia);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(904, 125);
            this.xtraTabPage4.Text = "Histórico";
            // 
            // gridTransfOcorrencia
            // 
            this.gridTransfOcorrencia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTransfOcorrencia.DontSavePosition = false;
            this.gridTransfOcorrencia.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.gridTransfOcorrencia.Location = new System.Drawing.Point(0, 0);
            this.gridTransfOcorrencia.MainView = this.gridViewTransfOcorrencia;
            this.gridTransfOcorrencia.Name = "gridTransfOcorrencia";
            this.gridTransfOcorrencia.Size = new System.Drawing.Size(904, 125);
            this.gridTransfOcorrencia.TabIndex = 0;
            this.gridTransfOcorrencia.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewTransfOcorrencia});
            // 
            // gridViewTransfOcorrencia
            // 
            this.gridViewTransfOcorrencia.GridControl = this.gridTransfOcorrencia;
            this.gridViewTransfOcorrencia.Name = "gridViewTransfOcorrencia";
            this.gridViewTransfOcorrencia.OptionsBehavior.AutoPopulateColumns = false;
            this.gridViewTransfOcorrencia.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewTransfOcorrencia.OptionsSelection.MultiSelect = true;
            this.gridViewTransfOcorrencia.OptionsView.ColumnAutoWidth = false;
            this.gridViewTransfOcorrencia.OptionsView.ShowGroupPanel = false;
            // 
            // cmdCancelarTransf
            // 
            this.cmdCancelarTransf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancelarTransf.Location = new System.Drawing.Point(394, 509);
            this.cmdCancelarTransf.Name = "cmdCancelarTransf";
            this.cmdCancelarTransf.Size = new System.Drawing.Size(127, 23);
            this.cmdCancelarTransf.TabIndex = 21;
            this.cmdCancelarTransf.Text = "Cancelar";
            this.cmdCancelarTransf.Click += new System.EventHandler(this.cmdCancelarTransf_Click);
            // 
            // cmdRemoverTransf
            // 
            this.cmdRemoverTransf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRemoverTransf.Location = new System.Drawing.Point(265, 509);
            this.cmdRemoverTransf.Name = "cmdRemoverTransf";
            this.cmdRemoverTransf.Size = new System.Drawing.Size(127, 23);
            this.cmdRemoverTransf.TabIndex = 20;
            this.cmdRemoverTransf.Text = "Remover";
            this.cmdRemoverTransf.Click += new System.EventHandler(this.cmdRemoverTransf_Click);
            // 
            // cmdNovoTransf
            // 
            this.cmdNovoTransf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdNovoTransf.Location = new System.Drawing.Point(136, 509);
            this.cmdNovoTransf.Name = "cmdNovoTransf";
            this.cmdNovoTransf.Size = new System.Drawing.Size(127, 23);
            this.cmdNovoTransf.TabIndex = 19;
            this.cmdNovoTransf.Text = "Novo";
            this.cmdNovoTransf.Click += new System.EventHandler(this.cmdNovoTransf_Click);
            // 
            // cmdEstornarBaixaTranf
            // 
            this.cmdEstornarBaixaTranf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEstornarBaixaTranf.Location = new System.Drawing.Point(781, 509);
            this.cmdEstornarBaixaTranf.Name = "cmdEstornarBaixaTranf";
            this.cmdEstornarBaixaTranf.Size = new System.Drawing.Size(127, 23);
            this.cmdEstornarBaixaTranf.TabIndex = 22;
            this.cmdEstornarBaixaTranf.Text = "Estornar Baixa";
            this.cmdEstornarBaixaTranf.Click += new System.EventHandler(this.cmdEstornarBaixaTranf_Click);
            // 
            // cmdBaixarTransf
            // 
            this.cmdBaixarTransf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdBaixarTransf.Location = new System.Drawing.Point(652, 509);
            this.cmdBaixarTransf.Name = "cmdBaixarTransf";
            this.cmdBaixarTransf.Size = new System.Drawing.Size(127, 23);
            this.cmdBaixarTransf.TabIndex = 22;
            this.cmdBaixarTransf.Text = "Baixa Manual";
            this.cmdBaixarTransf.Click += new System.EventHandler(this.cmdBaixarTransf_Click);
            // 
            // button7
            // 
            this.button7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button7.Location = new System.Drawing.Point(6, 509);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(75, 23);
            this.button7.TabIndex = 18;
            this.button7.Text = "Fechar";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // staticText13
            // 
            this.staticText13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText13.LinkedTo = this.dataVencimentoTrasnfDeEdit;
            this.staticText13.Location = new System.Drawing.Point(6, 37);
            this.staticText13.Name = "staticText13";
            this.staticText13.Size = new System.Drawing.Size(121, 20);
            this.staticText13.TabIndex = 6;
            this.staticText13.Text = "Data de Vencimento";
            // 
            // dataVencimentoTrasnfDeEdit
            // 
            this.dataVencimentoTrasnfDeEdit.DataSourceInformation = null;
            this.dataVencimentoTrasnfDeEdit.EditValue = null;
            this.dataVencimentoTrasnfDeEdit.Location = new System.Drawing.Point(127, 37);
            this.dataVencimentoTrasnfDeEdit.Name = "dataVencimentoTrasnfDeEdit";
            this.dataVencimentoTrasnfDeEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataVencimentoTrasnfDeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoTrasnfDeEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataVencimentoTrasnfDeEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoTrasnfDeEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataVencimentoTrasnfDeEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoTrasnfDeEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataVencimentoTrasnfDeEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoTrasnfDeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataVencimentoTrasnfDeEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataVencimentoTrasnfDeEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataVencimentoTrasnfDeEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataVencimentoTrasnfDeEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataVencimentoTrasnfDeEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataVencimentoTrasnfDeEdit.Size = new System.Drawing.Size(124, 20);
            this.dataVencimentoTrasnfDeEdit.TabIndex = 7;
            // 
            // staticText14
            // 
            this.staticText14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText14.LinkedTo = this.dataVencimentoTrasnfAteEdit;
            this.staticText14.Location = new System.Drawing.Point(257, 37);
            this.staticText14.Name = "staticText14";
            this.staticText14.Size = new System.Drawing.Size(31, 20);
            this.staticText14.TabIndex = 8;
            this.staticText14.Text = "até";
            // 
            // dataVencimentoTrasnfAteEdit
            // 
            this.dataVencimentoTrasnfAteEdit.DataSourceInformation = null;
            this.dataVencimentoTrasnfAteEdit.EditValue = null;
            this.dataVencimentoTrasnfAteEdit.Location = new System.Drawing.Point(288, 37);
            this.dataVencimentoTrasnfAteEdit.Name = "dataVencimentoTrasnfAteEdit";
            this.dataVencimentoTrasnfAteEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataVencimentoTrasnfAteEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoTrasnfAteEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataVencimentoTrasnfAteEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoTrasnfAteEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataVencimentoTrasnfAteEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoTrasnfAteEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataVencimentoTrasnfAteEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoTrasnfAteEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataVencimentoTrasnfAteEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataVencimentoTrasnfAteEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataVencimentoTrasnfAteEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataVencimentoTrasnfAteEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataVencimentoTrasnfAteEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataVencimentoTrasnfAteEdit.Size = new System.Drawing.Size(124, 20);
            this.dataVencimentoTrasnfAteEdit.TabIndex = 9;
            // 
            // codigoDoContratoTransfEdit
            // 
            this.codigoDoContratoTransfEdit.DataSourceInformation = null;
            this.codigoDoContratoTransfEdit.EditValue = "";
            this.codigoDoContratoTransfEdit.Location = new System.Drawing.Point(127, 60);
            this.codigoDoContratoTransfEdit.Name = "codigoDoContratoTransfEdit";
            this.codigoDoContratoTransfEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.codigoDoContratoTransfEdit.Properties.Appearance.Options.UseFont = true;
            this.codigoDoContratoTransfEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.codigoDoContratoTransfEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoContratoTransfEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoDoContratoTransfEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.codigoDoContratoTransfEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.codigoDoContratoTransfEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.codigoDoContratoTransfEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoContratoTransfEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.codigoDoContratoTransfEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.codigoDoContratoTransfEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.codigoDoContratoTransfEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.codigoDoContratoTransfEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoContratoTransfEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoDoContratoTransfEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.codigoDoContratoTransfEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.codigoDoContratoTransfEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.codigoDoContratoTransfEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoContratoTransfEdit.Properties.AutoHeight = false;
            this.codigoDoContratoTransfEdit.Properties.DisplayFormat.FormatString = "f0";
            this.codigoDoContratoTransfEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoDoContratoTransfEdit.Properties.EditFormat.FormatString = "f0";
            this.codigoDoContratoTransfEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoDoContratoTransfEdit.Properties.ValidateOnEnterKey = true;
            this.codigoDoContratoTransfEdit.Size = new System.Drawing.Size(124, 17);
            this.codigoDoContratoTransfEdit.TabIndex = 14;
            // 
            // nomeDoContratoTransfEdit
            // 
            this.nomeDoContratoTransfEdit.DataSourceInformation = null;
            this.nomeDoContratoTransfEdit.EditValue = "";
            this.nomeDoContratoTransfEdit.Location = new System.Drawing.Point(255, 60);
            this.nomeDoContratoTransfEdit.Name = "nomeDoContratoTransfEdit";
            this.nomeDoContratoTransfEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.nomeDoContratoTransfEdit.Properties.Appearance.Options.UseFont = true;
            this.nomeDoContratoTransfEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.nomeDoContratoTransfEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoContratoTransfEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nomeDoContratoTransfEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.nomeDoContratoTransfEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nomeDoContratoTransfEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.nomeDoContratoTransfEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoContratoTransfEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.nomeDoContratoTransfEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.nomeDoContratoTransfEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.nomeDoContratoTransfEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.nomeDoContratoTransfEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoContratoTransfEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nomeDoContratoTransfEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.nomeDoContratoTransfEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.nomeDoContratoTransfEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.nomeDoContratoTransfEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoContratoTransfEdit.Properties.AutoHeight = false;
            this.nomeDoContratoTransfEdit.Properties.DisplayFormat.FormatString = "f0";
            this.nomeDoContratoTransfEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoContratoTransfEdit.Properties.EditFormat.FormatString = "f0";
            this.nomeDoContratoTransfEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoContratoTransfEdit.Size = new System.Drawing.Size(492, 17);
            this.nomeDoContratoTransfEdit.TabIndex = 15;
            // 
            // checkedComboBoxEditStatusTransf
            // 
            this.checkedComboBoxEditStatusTransf.Location = new System.Drawing.Point(470, 34);
            this.checkedComboBoxEditStatusTransf.Name = "checkedComboBoxEditStatusTransf";
            this.checkedComboBoxEditStatusTransf.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxEditStatusTransf.Size = new System.Drawing.Size(277, 20);
            this.checkedComboBoxEditStatusTransf.TabIndex = 11;
            // 
            // staticText8
            // 
            this.staticText8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText8.LinkedTo = this.checkedComboBoxEditStatusTransf;
            this.staticText8.Location = new System.Drawing.Point(418, 34);
            this.staticText8.Name = "staticText8";
            this.staticText8.Size = new System.Drawing.Size(52, 20);
            this.staticText8.TabIndex = 10;
            this.staticText8.Text = "Status";
            // 
            // checkedComboBoxEditSituacaoTransf
            // 
            this.checkedComboBoxEditSituacaoTransf.Location = new System.Drawing.Point(470, 14);
            this.checkedComboBoxEditSituacaoTransf.Name = "checkedComboBoxEditSituacaoTransf";
            this.checkedComboBoxEditSituacaoTransf.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxEditSituacaoTransf.Size = new System.Drawing.Size(277, 20);
            this.checkedComboBoxEditSituacaoTransf.TabIndex = 5;
            // 
            // linkedButton3
            // 
            this.linkedButton3.LinkedTo = null;
            this.linkedButton3.Location = new System.Drawing.Point(101, 60);
            this.linkedButton3.Name = "linkedButton3";
            this.linkedButton3.Size = new System.Drawing.Size(20, 14);
            this.linkedButton3.TabIndex = 13;
            this.linkedButton3.Text = "linkFornecedor";
            this.linkedButton3.Click += new System.EventHandler(this.linkedButton3_Click);
            // 
            // listarTrasfButton
            // 
            this.listarTrasfButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.listarTrasfButton.Location = new System.Drawing.Point(836, 3);
            this.listarTrasfButton.Name = "listarTrasfButton";
            this.listarTrasfButton.Size = new System.Drawing.Size(78, 23);
            this.listarTrasfButton.TabIndex = 16;
            this.listarTrasfButton.Text = "Listar";
            this.listarTrasfButton.Click += new System.EventHandler(this.listarTrasfButton_Click);
            // 
            // limparTransferenciaButton
            // 
            this.limparTransferenciaButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.limparTransferenciaButton.Location = new System.Drawing.Point(836, 29);
            this.limparTransferenciaButton.Name = "limparTransferenciaButton";
            this.limparTransferenciaButton.Size = new System.Drawing.Size(78, 23);
            this.limparTransferenciaButton.TabIndex = 17;
            this.limparTransferenciaButton.Text = "Limpar";
            this.limparTransferenciaButton.Click += new System.EventHandler(this.limparTransferenciaButton_Click);
            // 
            // staticText9
            // 
            this.staticText9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText9.LinkedTo = null;
            this.staticText9.Location = new System.Drawing.Point(6, 60);
            this.staticText9.Name = "staticText9";
            this.staticText9.Size = new System.Drawing.Size(125, 17);
            this.staticText9.TabIndex = 12;
            this.staticText9.Text = "Conta de Origem";
            // 
            // staticText10
            // 
            this.staticText10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText10.LinkedTo = this.checkedComboBoxEditSituacaoTransf;
            this.staticText10.Location = new System.Drawing.Point(418, 14);
            this.staticText10.Name = "staticText10";
            this.staticText10.Size = new System.Drawing.Size(52, 20);
            this.staticText10.TabIndex = 4;
            this.staticText10.Text = "Situação";
            // 
            // staticText11
            // 
            this.staticText11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText11.LinkedTo = this.dataLancamentoTransfDeEdit;
            this.staticText11.Location = new System.Drawing.Point(6, 14);
            this.staticText11.Name = "staticText11";
            this.staticText11.Size = new System.Drawing.Size(121, 20);
            this.staticText11.TabIndex = 0;
            this.staticText11.Text = "Data de Lançamento";
            // 
            // dataLancamentoTransfDeEdit
            // 
            this.dataLancamentoTransfDeEdit.DataSourceInformation = null;
            this.dataLancamentoTransfDeEdit.EditValue = null;
            this.dataLancamentoTransfDeEdit.Location = new System.Drawing.Point(127, 14);
            this.dataLancamentoTransfDeEdit.Name = "dataLancamentoTransfDeEdit";
            this.dataLancamentoTransfDeEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataLancamentoTransfDeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataLancamentoTransfDeEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataLancamentoTransfDeEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataLancamentoTransfDeEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataLancamentoTransfDeEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataLancamentoTransfDeEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataLancamentoTransfDeEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataLancamentoTransfDeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataLancamentoTransfDeEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataLancamentoTransfDeEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataLancamentoTransfDeEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataLancamentoTransfDeEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataLancamentoTransfDeEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataLancamentoTransfDeEdit.Size = new System.Drawing.Size(124, 20);
            this.dataLancamentoTransfDeEdit.TabIndex = 1;
            // 
            // staticText12
            // 
            this.staticText12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText12.LinkedTo = this.dataLancamentoTransfAteEdit;
            this.staticText12.Location = new System.Drawing.Point(257, 14);
            this.staticText12.Name = "staticText12";
            this.staticText12.Size = new System.Drawing.Size(31, 20);
            this.staticText12.TabIndex = 2;
            this.staticText12.Text = "até";
            // 
            // dataLancamentoTransfAteEdit
            // 
            this.dataLancamentoTransfAteEdit.DataSourceInformation = null;
            this.dataLancamentoTransfAteEdit.EditValue = null;
            this.dataLancamentoTransfAteEdit.Location = new System.Drawing.Point(288, 14);
            this.dataLancamentoTransfAteEdit.Name = "dataLancamentoTransfAteEdit";
            this.dataLancamentoTransfAteEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataLancamentoTransfAteEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataLancamentoTransfAteEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
        }
        #endregion
    }
}
