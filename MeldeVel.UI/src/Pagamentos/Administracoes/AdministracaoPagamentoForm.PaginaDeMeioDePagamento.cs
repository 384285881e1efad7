/*
 * Sets the layout, display formats and click handlers for the payment filters, detail tabs and
 * grids on this form.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Windows.Forms;

namespace MeldeVel.UI.Pagamentos.Administracoes
{
    public partial class AdministracaoPagamentoForm : Obberel.UI.Form
    {

        /// <summary>
        /// It ends with the EndInit and ResumeLayout calls, so any new control settings must go
        /// before them.
        /// </summary>
        private void InitializeComponentPart7()
        {
            ((System.Windows.Forms.Control)this.paginasDetalhesDaPrevisao).Size = new System.Drawing.Size(902, 150);
            ((System.Windows.Forms.Control)this.paginasDetalhesDaPrevisao).TabIndex = 0;
            ((DevExpress.XtraTab.XtraTabControl)this.paginasDetalhesDaPrevisao).TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.paginaDealhesDoPagamento,
            this.paginaDeParcelasDoPagamento,
            this.paginaDeHistoricoDaPrevisao});
            ((DevExpress.XtraTab.XtraTabControl)this.paginasDetalhesDaPrevisao).TabPageWidth = 100;
            //
            // paginaDealhesDoPagamento
            //
            ((System.Windows.Forms.Control)this.paginaDealhesDoPagamento).Name = "paginaDealhesDoPagamento";
            this.paginaDealhesDoPagamento.PageVisible = false;
            this.paginaDealhesDoPagamento.Size = new System.Drawing.Size(900, 125);
            this.paginaDealhesDoPagamento.TabPageWidth = 120;
            ((System.Windows.Forms.Control)this.paginaDealhesDoPagamento).Text = "Detalhes do Pagamento";
            //
            // paginaDeParcelasDoPagamento
            //
            ((System.Windows.Forms.Control)this.paginaDeParcelasDoPagamento).Controls.Add((System.Windows.Forms.Control)this.gridDeParcelasDoPagamento);
            ((System.Windows.Forms.Control)this.paginaDeParcelasDoPagamento).Name = "paginaDeParcelasDoPagamento";
            ((System.Windows.Forms.Control)this.paginaDeParcelasDoPagamento).Padding = new System.Windows.Forms.Padding(3);
            this.paginaDeParcelasDoPagamento.Size = new System.Drawing.Size(900, 125);
            ((System.Windows.Forms.Control)this.paginaDeParcelasDoPagamento).Text = "Parcelas";
            //
            // gridDeParcelasDoPagamento
            //
            ((System.Windows.Forms.Control)this.gridDeParcelasDoPagamento).Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDeParcelasDoPagamento.DontSavePosition = false;
            ((System.Windows.Forms.Control)this.gridDeParcelasDoPagamento).Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            ((System.Windows.Forms.Control)this.gridDeParcelasDoPagamento).Location = new System.Drawing.Point(3, 3);
            ((DevExpress.XtraGrid.GridControl)this.gridDeParcelasDoPagamento).MainView = this.viewDeParcelasDoPagamento;
            ((System.Windows.Forms.Control)this.gridDeParcelasDoPagamento).Name = "gridDeParcelasDoPagamento";
            ((System.Windows.Forms.Control)this.gridDeParcelasDoPagamento).Size = new System.Drawing.Size(894, 119);
            ((System.Windows.Forms.Control)this.gridDeParcelasDoPagamento).TabIndex = 54;
            ((DevExpress.XtraGrid.GridControl)this.gridDeParcelasDoPagamento).ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewDeParcelasDoPagamento,
            this.gridView5});
            //
            // viewDeParcelasDoPagamento
            //
            ((DevExpress.XtraGrid.Views.Base.BaseView)this.viewDeParcelasDoPagamento).GridControl = this.gridDeParcelasDoPagamento;
            ((DevExpress.XtraGrid.Views.Base.BaseView)this.viewDeParcelasDoPagamento).Name = "viewDeParcelasDoPagamento";
            ((DevExpress.XtraGrid.Views.Base.ColumnViewOptionsBehavior)this.viewDeParcelasDoPagamento.OptionsBehavior).AutoPopulateColumns = false;
            this.viewDeParcelasDoPagamento.OptionsDetail.EnableMasterViewMode = false;
            ((DevExpress.XtraGrid.Views.Base.ColumnViewOptionsSelection)this.viewDeParcelasDoPagamento.OptionsSelection).MultiSelect = true;
            this.viewDeParcelasDoPagamento.OptionsView.ColumnAutoWidth = false;
            this.viewDeParcelasDoPagamento.OptionsView.ShowGroupPanel = false;
            //
            // gridView5
            //
            ((DevExpress.XtraGrid.Views.Base.BaseView)this.gridView5).GridControl = this.gridDeParcelasDoPagamento;
            ((DevExpress.XtraGrid.Views.Base.BaseView)this.gridView5).Name = "gridView5";
            //
            // paginaDeHistoricoDaPrevisao
            //
            ((System.Windows.Forms.Control)this.paginaDeHistoricoDaPrevisao).Controls.Add((System.Windows.Forms.Control)this.gridControlHistoricoPagamento);
            ((System.Windows.Forms.Control)this.paginaDeHistoricoDaPrevisao).Name = "paginaDeHistoricoDaPrevisao";
            this.paginaDeHistoricoDaPrevisao.Size = new System.Drawing.Size(900, 125);
            ((System.Windows.Forms.Control)this.paginaDeHistoricoDaPrevisao).Text = "Histórico";
            //
            // gridControlHistoricoPagamento
            //
            ((System.Windows.Forms.Control)this.gridControlHistoricoPagamento).Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlHistoricoPagamento.DontSavePosition = false;
            ((System.Windows.Forms.Control)this.gridControlHistoricoPagamento).Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            ((System.Windows.Forms.Control)this.gridControlHistoricoPagamento).Location = new System.Drawing.Point(0, 0);
            ((DevExpress.XtraGrid.GridControl)this.gridControlHistoricoPagamento).MainView = this.viewHistoricoPagamento;
            ((System.Windows.Forms.Control)this.gridControlHistoricoPagamento).Name = "gridControlHistoricoPagamento";
            ((System.Windows.Forms.Control)this.gridControlHistoricoPagamento).Size = new System.Drawing.Size(900, 125);
            ((System.Windows.Forms.Control)this.gridControlHistoricoPagamento).TabIndex = 55;
            ((DevExpress.XtraGrid.GridControl)this.gridControlHistoricoPagamento).ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewHistoricoPagamento,
            this.gridView3});
            //
            // viewHistoricoPagamento
            //
            ((DevExpress.XtraGrid.Views.Base.BaseView)this.viewHistoricoPagamento).GridControl = this.gridControlHistoricoPagamento;
            ((DevExpress.XtraGrid.Views.Base.BaseView)this.viewHistoricoPagamento).Name = "viewHistoricoPagamento";
            ((DevExpress.XtraGrid.Views.Base.ColumnViewOptionsBehavior)this.viewHistoricoPagamento.OptionsBehavior).AutoPopulateColumns = false;
            this.viewHistoricoPagamento.OptionsDetail.EnableMasterViewMode = false;
            ((DevExpress.XtraGrid.Views.Base.ColumnViewOptionsSelection)this.viewHistoricoPagamento.OptionsSelection).MultiSelect = true;
            this.viewHistoricoPagamento.OptionsView.ColumnAutoWidth = false;
            this.viewHistoricoPagamento.OptionsView.ShowGroupPanel = false;
            //
            // gridView3
            //
            ((DevExpress.XtraGrid.Views.Base.BaseView)this.gridView3).GridControl = this.gridControlHistoricoPagamento;
            ((DevExpress.XtraGrid.Views.Base.BaseView)this.gridView3).Name = "gridView3";
            //
            // label2
            //
            ((System.Windows.Forms.Control)this.label2).AutoSize = true;
            ((System.Windows.Forms.Control)this.label2).Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            ((System.Windows.Forms.Control)this.label2).Location = new System.Drawing.Point(3, 4);
            ((System.Windows.Forms.Control)this.label2).Name = "label2";
            ((System.Windows.Forms.Control)this.label2).Size = new System.Drawing.Size(84, 13);
            ((System.Windows.Forms.Control)this.label2).TabIndex = 52;
            ((System.Windows.Forms.Control)this.label2).Text = "Lista de DDAs";
            //
            // button1
            //
            ((System.Windows.Forms.Control)this.button1).Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            ((System.Windows.Forms.Control)this.button1).Location = new System.Drawing.Point(-123, -26);
            ((System.Windows.Forms.Control)this.button1).Name = "button1";
            ((System.Windows.Forms.Control)this.button1).Size = new System.Drawing.Size(119, 23);
            ((System.Windows.Forms.Control)this.button1).TabIndex = 21;
            ((System.Windows.Forms.Control)this.button1).Text = "Remover Vínculo";
            //
            // gridControl2
            //
            ((System.Windows.Forms.Control)this.gridControl2).Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl2.DontSavePosition = false;
            ((System.Windows.Forms.Control)this.gridControl2).Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            ((System.Windows.Forms.Control)this.gridControl2).Location = new System.Drawing.Point(6, 20);
            ((DevExpress.XtraGrid.GridControl)this.gridControl2).MainView = this.gridView4;
            ((System.Windows.Forms.Control)this.gridControl2).Name = "gridControl2";
            ((System.Windows.Forms.Control)this.gridControl2).Size = new System.Drawing.Size(0, 0);
            ((System.Windows.Forms.Control)this.gridControl2).TabIndex = 20;
            ((DevExpress.XtraGrid.GridControl)this.gridControl2).ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView4});
            //
            // gridView4
            //
            this.gridView4.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.gridView4.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.gridView4.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridView4.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridView4.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.gridView4.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView4.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView4.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView4.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.gridView4.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.gridView4.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridView4.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridView4.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.gridView4.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView4.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView4.Appearance.SelectedRow.Options.UseForeColor = true;
            ((DevExpress.XtraGrid.Views.Grid.GridView)this.gridView4).GridControl = this.gridControl2;
            this.gridView4.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            ((DevExpress.XtraGrid.Views.Base.BaseView)this.gridView4).Name = "gridView4";
            this.gridView4.OptionsCustomization.AllowColumnMoving = false;
            this.gridView4.OptionsCustomization.AllowFilter = false;
            this.gridView4.OptionsCustomization.AllowSort = false;
            this.gridView4.OptionsDetail.AllowZoomDetail = false;
            this.gridView4.OptionsDetail.EnableMasterViewMode = false;
            this.gridView4.OptionsDetail.ShowDetailTabs = false;
            this.gridView4.OptionsDetail.SmartDetailExpand = false;
            this.gridView4.OptionsView.ShowDetailButtons = false;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            //
            // checkBox2
            //
            ((System.Windows.Forms.Control)this.checkBox2).Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            ((System.Windows.Forms.Control)this.checkBox2).AutoSize = true;
            this.checkBox2.DataSourceInformation = null;
            ((System.Windows.Forms.Control)this.checkBox2).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            ((System.Windows.Forms.Control)this.checkBox2).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            ((System.Windows.Forms.Control)this.checkBox2).Location = new System.Drawing.Point(-109, 4);
            ((System.Windows.Forms.Control)this.checkBox2).Name = "checkBox2";
            ((System.Windows.Forms.Control)this.checkBox2).Size = new System.Drawing.Size(105, 17);
            ((System.Windows.Forms.Control)this.checkBox2).TabIndex = 19;
            ((System.Windows.Forms.Control)this.checkBox2).Text = "Exibir Vinculados";
            ((System.Windows.Forms.ButtonBase)this.checkBox2).UseVisualStyleBackColor = true;
            //
            // cmdComprovante
            //
            ((System.Windows.Forms.Control)this.cmdComprovante).Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            ((System.Windows.Forms.Control)this.cmdComprovante).Location = new System.Drawing.Point(523, 509);
            ((System.Windows.Forms.Control)this.cmdComprovante).Name = "cmdComprovante";
            ((System.Windows.Forms.Control)this.cmdComprovante).Size = new System.Drawing.Size(127, 23);
            ((System.Windows.Forms.Control)this.cmdComprovante).TabIndex = 21;
            ((System.Windows.Forms.Control)this.cmdComprovante).Text = "Comprovante";
            ((DevExpress.XtraEditors.BaseControl)this.cmdComprovante).ToolTip = "Exportar comprovantes";
            ((System.Windows.Forms.Control)this.cmdComprovante).Click += new System.EventHandler(this.cmdEmitirComprovante_Click);
            //
            // codigoDoContratoPrevisaoEdit
            //
            this.codigoDoContratoPrevisaoEdit.DataSourceInformation = null;
            ((DevExpress.XtraEditors.BaseEdit)this.codigoDoContratoPrevisaoEdit).EditValue = "";
            ((System.Windows.Forms.Control)this.codigoDoContratoPrevisaoEdit).Location = new System.Drawing.Point(128, 27);
            ((System.Windows.Forms.Control)this.codigoDoContratoPrevisaoEdit).Name = "codigoDoContratoPrevisaoEdit";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.codigoDoContratoPrevisaoEdit).Properties).Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.codigoDoContratoPrevisaoEdit).Properties).Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.codigoDoContratoPrevisaoEdit).Properties).Appearance.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.codigoDoContratoPrevisaoEdit).Properties).Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.codigoDoContratoPrevisaoEdit).Properties).AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.codigoDoContratoPrevisaoEdit).Properties).AppearanceDisabled.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.codigoDoContratoPrevisaoEdit).Properties).AppearanceDisabled.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.codigoDoContratoPrevisaoEdit).Properties).AppearanceDisabled.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.codigoDoContratoPrevisaoEdit).Properties).AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.codigoDoContratoPrevisaoEdit).Properties).AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.codigoDoContratoPrevisaoEdit).Properties).AppearanceFocused.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.codigoDoContratoPrevisaoEdit).Properties).AppearanceFocused.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.codigoDoContratoPrevisaoEdit).Properties).AppearanceFocused.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.codigoDoContratoPrevisaoEdit).Properties).AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.codigoDoContratoPrevisaoEdit).Properties).AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.codigoDoContratoPrevisaoEdit).Properties).AppearanceReadOnly.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.codigoDoContratoPrevisaoEdit).Properties).AppearanceReadOnly.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.codigoDoContratoPrevisaoEdit).Properties).AppearanceReadOnly.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.codigoDoContratoPrevisaoEdit).Properties).AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.codigoDoContratoPrevisaoEdit).Properties).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.codigoDoContratoPrevisaoEdit).Properties).DisplayFormat.FormatString = "f0";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.codigoDoContratoPrevisaoEdit).Properties).DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.codigoDoContratoPrevisaoEdit).Properties).EditFormat.FormatString = "f0";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.codigoDoContratoPrevisaoEdit).Properties).EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)((DevExpress.XtraEditors.ButtonEdit)this.codigoDoContratoPrevisaoEdit).Properties).ValidateOnEnterKey = true;
            ((System.Windows.Forms.Control)this.codigoDoContratoPrevisaoEdit).Size = new System.Drawing.Size(96, 17);
            ((System.Windows.Forms.Control)this.codigoDoContratoPrevisaoEdit).TabIndex = 7;
            //
            // nomeDoContratoPrevisaoEdit
            //
            ((System.Windows.Forms.Control)this.nomeDoContratoPrevisaoEdit).Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.nomeDoContratoPrevisaoEdit.DataSourceInformation = null;
            ((DevExpress.XtraEditors.BaseEdit)this.nomeDoContratoPrevisaoEdit).EditValue = "";
            ((System.Windows.Forms.Control)this.nomeDoContratoPrevisaoEdit).Location = new System.Drawing.Point(225, 27);
            ((System.Windows.Forms.Control)this.nomeDoContratoPrevisaoEdit).Name = "nomeDoContratoPrevisaoEdit";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.nomeDoContratoPrevisaoEdit).Properties).Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.nomeDoContratoPrevisaoEdit).Properties).Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.nomeDoContratoPrevisaoEdit).Properties).Appearance.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.nomeDoContratoPrevisaoEdit).Properties).Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.nomeDoContratoPrevisaoEdit).Properties).AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.nomeDoContratoPrevisaoEdit).Properties).AppearanceDisabled.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.nomeDoContratoPrevisaoEdit).Properties).AppearanceDisabled.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.nomeDoContratoPrevisaoEdit).Properties).AppearanceDisabled.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.nomeDoContratoPrevisaoEdit).Properties).AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.nomeDoContratoPrevisaoEdit).Properties).AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.nomeDoContratoPrevisaoEdit).Properties).AppearanceFocused.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.nomeDoContratoPrevisaoEdit).Properties).AppearanceFocused.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.nomeDoContratoPrevisaoEdit).Properties).AppearanceFocused.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.nomeDoContratoPrevisaoEdit).Properties).AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.nomeDoContratoPrevisaoEdit).Properties).AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.nomeDoContratoPrevisaoEdit).Properties).AppearanceReadOnly.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.nomeDoContratoPrevisaoEdit).Properties).AppearanceReadOnly.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.nomeDoContratoPrevisaoEdit).Properties).AppearanceReadOnly.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.nomeDoContratoPrevisaoEdit).Properties).AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.nomeDoContratoPrevisaoEdit).Properties).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.nomeDoContratoPrevisaoEdit).Properties).DisplayFormat.FormatString = "f0";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.nomeDoContratoPrevisaoEdit).Properties).DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.nomeDoContratoPrevisaoEdit).Properties).EditFormat.FormatString = "f0";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ButtonEdit)this.nomeDoContratoPrevisaoEdit).Properties).EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            ((System.Windows.Forms.Control)this.nomeDoContratoPrevisaoEdit).Size = new System.Drawing.Size(285, 17);
            ((System.Windows.Forms.Control)this.nomeDoContratoPrevisaoEdit).TabIndex = 8;
            //
            // codigoDeBarrasEdit
            //
            ((System.Windows.Forms.Control)this.codigoDeBarrasEdit).Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.codigoDeBarrasEdit.DataSourceInformation = null;
            ((System.Windows.Forms.Control)this.codigoDeBarrasEdit).Location = new System.Drawing.Point(128, 46);
            ((System.Windows.Forms.Control)this.codigoDeBarrasEdit).Name = "codigoDeBarrasEdit";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.TextEdit)this.codigoDeBarrasEdit).Properties).Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.TextEdit)this.codigoDeBarrasEdit).Properties).Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.TextEdit)this.codigoDeBarrasEdit).Properties).Appearance.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.TextEdit)this.codigoDeBarrasEdit).Properties).Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.TextEdit)this.codigoDeBarrasEdit).Properties).AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.TextEdit)this.codigoDeBarrasEdit).Properties).AppearanceDisabled.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.TextEdit)this.codigoDeBarrasEdit).Properties).AppearanceDisabled.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.TextEdit)this.codigoDeBarrasEdit).Properties).AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.TextEdit)this.codigoDeBarrasEdit).Properties).AppearanceFocused.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.TextEdit)this.codigoDeBarrasEdit).Properties).AppearanceFocused.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.TextEdit)this.codigoDeBarrasEdit).Properties).AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.TextEdit)this.codigoDeBarrasEdit).Properties).AppearanceReadOnly.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.TextEdit)this.codigoDeBarrasEdit).Properties).AppearanceReadOnly.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.TextEdit)this.codigoDeBarrasEdit).Properties).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.TextEdit)this.codigoDeBarrasEdit).Properties).DisplayFormat.FormatString = "n0";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.TextEdit)this.codigoDeBarrasEdit).Properties).DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.TextEdit)this.codigoDeBarrasEdit).Properties).EditFormat.FormatString = "n0";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.TextEdit)this.codigoDeBarrasEdit).Properties).EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            ((System.Windows.Forms.Control)this.codigoDeBarrasEdit).Size = new System.Drawing.Size(382, 17);
            ((System.Windows.Forms.Control)this.codigoDeBarrasEdit).TabIndex = 12;
            //
            // cmdAlterar
            //
            ((System.Windows.Forms.Control)this.cmdAlterar).Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            ((System.Windows.Forms.Control)this.cmdAlterar).Location = new System.Drawing.Point(652, 509);
            ((System.Windows.Forms.Control)this.cmdAlterar).Name = "cmdAlterar";
            ((System.Windows.Forms.Control)this.cmdAlterar).Size = new System.Drawing.Size(127, 23);
            ((System.Windows.Forms.Control)this.cmdAlterar).TabIndex = 22;
            ((System.Windows.Forms.Control)this.cmdAlterar).Text = "Alterar";
            ((DevExpress.XtraEditors.BaseControl)this.cmdAlterar).ToolTip = "Alterar";
            //
            // buttonCancelarPagamento
            //
            ((System.Windows.Forms.Control)this.buttonCancelarPagamento).Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            ((System.Windows.Forms.Control)this.buttonCancelarPagamento).Location = new System.Drawing.Point(781, 509);
            ((System.Windows.Forms.Control)this.buttonCancelarPagamento).Name = "buttonCancelarPagamento";
            ((System.Windows.Forms.Control)this.buttonCancelarPagamento).Size = new System.Drawing.Size(127, 23);
            ((System.Windows.Forms.Control)this.buttonCancelarPagamento).TabIndex = 23;
            ((System.Windows.Forms.Control)this.buttonCancelarPagamento).Text = "Cancelar Pagamento";
            ((DevExpress.XtraEditors.BaseControl)this.buttonCancelarPagamento).ToolTip = "Realizar o Cancelamento do Pagamento";
            //
            // checkedComboBoxEditBoletoStatus
            //
            ((System.Windows.Forms.Control)this.checkedComboBoxEditBoletoStatus).Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            ((System.Windows.Forms.Control)this.checkedComboBoxEditBoletoStatus).Location = new System.Drawing.Point(643, 26);
            ((System.Windows.Forms.Control)this.checkedComboBoxEditBoletoStatus).Name = "checkedComboBoxEditBoletoStatus";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)this.checkedComboBoxEditBoletoStatus.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((System.Windows.Forms.Control)this.checkedComboBoxEditBoletoStatus).Size = new System.Drawing.Size(171, 20);
            ((System.Windows.Forms.Control)this.checkedComboBoxEditBoletoStatus).TabIndex = 10;
            //
            // staticText5
            //
            ((System.Windows.Forms.Control)this.staticText5).Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            ((System.Windows.Forms.Control)this.staticText5).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText5.LinkedTo = this.checkedComboBoxEditBoletoStatus;
            ((System.Windows.Forms.Control)this.staticText5).Location = new System.Drawing.Point(516, 26);
            ((System.Windows.Forms.Control)this.staticText5).Name = "staticText5";
            ((System.Windows.Forms.Control)this.staticText5).Size = new System.Drawing.Size(127, 20);
            ((System.Windows.Forms.Control)this.staticText5).TabIndex = 9;
            ((System.Windows.Forms.Control)this.staticText5).Text = "Status";
            //
            // checkedComboBoxEditSituacaoBoleto
            //
            ((System.Windows.Forms.Control)this.checkedComboBoxEditSituacaoBoleto).Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            ((System.Windows.Forms.Control)this.checkedComboBoxEditSituacaoBoleto).Location = new System.Drawing.Point(643, 6);
            ((System.Windows.Forms.Control)this.checkedComboBoxEditSituacaoBoleto).Name = "checkedComboBoxEditSituacaoBoleto";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)this.checkedComboBoxEditSituacaoBoleto.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((System.Windows.Forms.Control)this.checkedComboBoxEditSituacaoBoleto).Size = new System.Drawing.Size(171, 20);
            ((System.Windows.Forms.Control)this.checkedComboBoxEditSituacaoBoleto).TabIndex = 5;
            //
            // contratoLinkedButton
            //
            this.contratoLinkedButton.LinkedTo = null;
            ((System.Windows.Forms.Control)this.contratoLinkedButton).Location = new System.Drawing.Point(108, 26);
            ((System.Windows.Forms.Control)this.contratoLinkedButton).Name = "contratoLinkedButton";
            ((System.Windows.Forms.Control)this.contratoLinkedButton).Size = new System.Drawing.Size(20, 14);
            ((System.Windows.Forms.Control)this.contratoLinkedButton).TabIndex = 7;
            ((System.Windows.Forms.Control)this.contratoLinkedButton).Text = "linkFornecedor";
            ((System.Windows.Forms.Control)this.contratoLinkedButton).Click += new System.EventHandler(this.contratoLinkedButton_Click_1);
            //
            // formaDePagStatic
            //
            ((System.Windows.Forms.Control)this.formaDePagStatic).Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            ((System.Windows.Forms.Control)this.formaDePagStatic).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.formaDePagStatic.LinkedTo = this.cboFormaDePag;
            ((System.Windows.Forms.Control)this.formaDePagStatic).Location = new System.Drawing.Point(516, 63);
            ((System.Windows.Forms.Control)this.formaDePagStatic).Name = "formaDePagStatic";
            ((System.Windows.Forms.Control)this.formaDePagStatic).Size = new System.Drawing.Size(127, 17);
            ((System.Windows.Forms.Control)this.formaDePagStatic).TabIndex = 13;
            ((System.Windows.Forms.Control)this.formaDePagStatic).Text = "Forma de Pagamento";
            ((System.Windows.Forms.Control)this.formaDePagStatic).Visible = false;
            //
            // cboFormaDePag
            //
            ((System.Windows.Forms.Control)this.cboFormaDePag).Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.cboFormaDePag.DataSourceInformation = null;
            ((System.Windows.Forms.Control)this.cboFormaDePag).Location = new System.Drawing.Point(638, 80);
            ((System.Windows.Forms.Control)this.cboFormaDePag).Name = "cboFormaDePag";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ComboBoxEdit)this.cboFormaDePag).Properties).Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ComboBoxEdit)this.cboFormaDePag).Properties).Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ComboBoxEdit)this.cboFormaDePag).Properties).AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ComboBoxEdit)this.cboFormaDePag).Properties).AppearanceDisabled.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ComboBoxEdit)this.cboFormaDePag).Properties).AppearanceDisabled.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ComboBoxEdit)this.cboFormaDePag).Properties).AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ComboBoxEdit)this.cboFormaDePag).Properties).AppearanceFocused.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ComboBoxEdit)this.cboFormaDePag).Properties).AppearanceFocused.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ComboBoxEdit)this.cboFormaDePag).Properties).AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ComboBoxEdit)this.cboFormaDePag).Properties).AppearanceReadOnly.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ComboBoxEdit)this.cboFormaDePag).Properties).AppearanceReadOnly.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ComboBoxEdit)this.cboFormaDePag).Properties).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)((DevExpress.XtraEditors.ComboBoxEdit)this.cboFormaDePag).Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)((DevExpress.XtraEditors.ComboBoxEdit)this.cboFormaDePag).Properties).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            ((System.Windows.Forms.Control)this.cboFormaDePag).Size = new System.Drawing.Size(171, 17);
            ((System.Windows.Forms.Control)this.cboFormaDePag).TabIndex = 14;
            ((System.Windows.Forms.Control)this.cboFormaDePag).Visible = false;
            //
            // tipoDePagamentoStatic
            //
            ((System.Windows.Forms.Control)this.tipoDePagamentoStatic).Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            ((System.Windows.Forms.Control)this.tipoDePagamentoStatic).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.tipoDePagamentoStatic.LinkedTo = this.tipoDePagamentoCombo;
            ((System.Windows.Forms.Control)this.tipoDePagamentoStatic).Location = new System.Drawing.Point(516, 46);
            ((System.Windows.Forms.Control)this.tipoDePagamentoStatic).Name = "tipoDePagamentoStatic";
            ((System.Windows.Forms.Control)this.tipoDePagamentoStatic).Size = new System.Drawing.Size(127, 17);
            ((System.Windows.Forms.Control)this.tipoDePagamentoStatic).TabIndex = 13;
            ((System.Windows.Forms.Control)this.tipoDePagamentoStatic).Text = "Tipo de Pagamento";
            //
            // tipoDePagamentoCombo
            //
            ((System.Windows.Forms.Control)this.tipoDePagamentoCombo).Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.tipoDePagamentoCombo.DataSourceInformation = null;
            ((System.Windows.Forms.Control)this.tipoDePagamentoCombo).Location = new System.Drawing.Point(643, 46);
            ((System.Windows.Forms.Control)this.tipoDePagamentoCombo).Name = "tipoDePagamentoCombo";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ComboBoxEdit)this.tipoDePagamentoCombo).Properties).Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ComboBoxEdit)this.tipoDePagamentoCombo).Properties).Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ComboBoxEdit)this.tipoDePagamentoCombo).Properties).AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ComboBoxEdit)this.tipoDePagamentoCombo).Properties).AppearanceDisabled.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ComboBoxEdit)this.tipoDePagamentoCombo).Properties).AppearanceDisabled.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ComboBoxEdit)this.tipoDePagamentoCombo).Properties).AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ComboBoxEdit)this.tipoDePagamentoCombo).Properties).AppearanceFocused.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ComboBoxEdit)this.tipoDePagamentoCombo).Properties).AppearanceFocused.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ComboBoxEdit)this.tipoDePagamentoCombo).Properties).AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ComboBoxEdit)this.tipoDePagamentoCombo).Properties).AppearanceReadOnly.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ComboBoxEdit)this.tipoDePagamentoCombo).Properties).AppearanceReadOnly.Options.UseForeColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.ComboBoxEdit)this.tipoDePagamentoCombo).Properties).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)((DevExpress.XtraEditors.ComboBoxEdit)this.tipoDePagamentoCombo).Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)((DevExpress.XtraEditors.ComboBoxEdit)this.tipoDePagamentoCombo).Properties).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            ((System.Windows.Forms.Control)this.tipoDePagamentoCombo).Size = new System.Drawing.Size(171, 17);
            ((System.Windows.Forms.Control)this.tipoDePagamentoCombo).TabIndex = 14;
            //
            // listarPrevisaoButton
            //
            ((System.Windows.Forms.Control)this.listarPrevisaoButton).Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            ((System.Windows.Forms.Control)this.listarPrevisaoButton).Location = new System.Drawing.Point(836, 3);
            ((System.Windows.Forms.Control)this.listarPrevisaoButton).Name = "listarPrevisaoButton";
            ((System.Windows.Forms.Control)this.listarPrevisaoButton).Size = new System.Drawing.Size(78, 23);
            ((System.Windows.Forms.Control)this.listarPrevisaoButton).TabIndex = 18;
            ((System.Windows.Forms.Control)this.listarPrevisaoButton).Text = "Listar";
            ((System.Windows.Forms.Control)this.listarPrevisaoButton).Click += new System.EventHandler(this.listarPrevisaoButton_Click);
            //
            // limparPrevisaoButton
            //
            ((System.Windows.Forms.Control)this.limparPrevisaoButton).Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            ((System.Windows.Forms.Control)this.limparPrevisaoButton).Location = new System.Drawing.Point(836, 29);
            ((System.Windows.Forms.Control)this.limparPrevisaoButton).Name = "limparPrevisaoButton";
            ((System.Windows.Forms.Control)this.limparPrevisaoButton).Size = new System.Drawing.Size(78, 23);
            ((System.Windows.Forms.Control)this.limparPrevisaoButton).TabIndex = 19;
            ((System.Windows.Forms.Control)this.limparPrevisaoButton).Text = "Limpar";
            ((System.Windows.Forms.Control)this.limparPrevisaoButton).Click += new System.EventHandler(this.limparCamposPrevisaoButton_Click);
            //
            // contratoStatic
            //
            ((System.Windows.Forms.Control)this.contratoStatic).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.contratoStatic.LinkedTo = null;
            ((System.Windows.Forms.Control)this.contratoStatic).Location = new System.Drawing.Point(3, 27);
            ((System.Windows.Forms.Control)this.contratoStatic).Name = "contratoStatic";
            ((System.Windows.Forms.Control)this.contratoStatic).Size = new System.Drawing.Size(125, 17);
            ((System.Windows.Forms.Control)this.contratoStatic).TabIndex = 6;
            ((System.Windows.Forms.Control)this.contratoStatic).Text = "Contratos";
            //
            // situacaoBoleto
            //
            ((System.Windows.Forms.Control)this.situacaoBoleto).Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            ((System.Windows.Forms.Control)this.situacaoBoleto).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.situacaoBoleto.LinkedTo = this.checkedComboBoxEditSituacaoBoleto;
            ((System.Windows.Forms.Control)this.situacaoBoleto).Location = new System.Drawing.Point(516, 6);
            ((System.Windows.Forms.Control)this.situacaoBoleto).Name = "situacaoBoleto";
            ((System.Windows.Forms.Control)this.situacaoBoleto).Size = new System.Drawing.Size(127, 20);
            ((System.Windows.Forms.Control)this.situacaoBoleto).TabIndex = 4;
            ((System.Windows.Forms.Control)this.situacaoBoleto).Text = "Situação";
            //
            // staticTextCodigoDeBarras
            //
            ((System.Windows.Forms.Control)this.staticTextCodigoDeBarras).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticTextCodigoDeBarras.LinkedTo = this.codigoDeBarrasEdit;
            ((System.Windows.Forms.Control)this.staticTextCodigoDeBarras).Location = new System.Drawing.Point(3, 46);
            ((System.Windows.Forms.Control)this.staticTextCodigoDeBarras).Name = "staticTextCodigoDeBarras";
            ((System.Windows.Forms.Control)this.staticTextCodigoDeBarras).Size = new System.Drawing.Size(125, 17);
            ((System.Windows.Forms.Control)this.staticTextCodigoDeBarras).TabIndex = 11;
            ((System.Windows.Forms.Control)this.staticTextCodigoDeBarras).Text = "Código de  Barras";
            //
            // dataDaPrevisaoDeStatic
            //
            ((System.Windows.Forms.Control)this.dataDaPrevisaoDeStatic).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.dataDaPrevisaoDeStatic.LinkedTo = this.dataDaPrevisaDeEdit;
            ((System.Windows.Forms.Control)this.dataDaPrevisaoDeStatic).Location = new System.Drawing.Point(3, 6);
            ((System.Windows.Forms.Control)this.dataDaPrevisaoDeStatic).Name = "dataDaPrevisaoDeStatic";
            ((System.Windows.Forms.Control)this.dataDaPrevisaoDeStatic).Size = new System.Drawing.Size(125, 20);
            ((System.Windows.Forms.Control)this.dataDaPrevisaoDeStatic).TabIndex = 0;
            ((System.Windows.Forms.Control)this.dataDaPrevisaoDeStatic).Text = "Vencimento";
            //
            // dataDaPrevisaDeEdit
            //
            this.dataDaPrevisaDeEdit.DataSourceInformation = null;
            ((DevExpress.XtraEditors.BaseEdit)this.dataDaPrevisaDeEdit).EditValue = null;
            ((System.Windows.Forms.Control)this.dataDaPrevisaDeEdit).Location = new System.Drawing.Point(128, 6);
            ((System.Windows.Forms.Control)this.dataDaPrevisaDeEdit).Name = "dataDaPrevisaDeEdit";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.DateEdit)this.dataDaPrevisaDeEdit).Properties).Appearance.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.DateEdit)this.dataDaPrevisaDeEdit).Properties).Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.DateEdit)this.dataDaPrevisaDeEdit).Properties).AppearanceDisabled.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.DateEdit)this.dataDaPrevisaDeEdit).Properties).AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.DateEdit)this.dataDaPrevisaDeEdit).Properties).AppearanceFocused.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.DateEdit)this.dataDaPrevisaDeEdit).Properties).AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.DateEdit)this.dataDaPrevisaDeEdit).Properties).AppearanceReadOnly.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.DateEdit)this.dataDaPrevisaDeEdit).Properties).AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)((DevExpress.XtraEditors.DateEdit)this.dataDaPrevisaDeEdit).Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)((DevExpress.XtraEditors.DateEdit)this.dataDaPrevisaDeEdit).Properties.CalendarTimeProperties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)((DevExpress.XtraEditors.DateEdit)this.dataDaPrevisaDeEdit).Properties).Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)((DevExpress.XtraEditors.DateEdit)this.dataDaPrevisaDeEdit).Properties).Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)((DevExpress.XtraEditors.DateEdit)this.dataDaPrevisaDeEdit).Properties).Mask.ShowPlaceHolders = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)((DevExpress.XtraEditors.DateEdit)this.dataDaPrevisaDeEdit).Properties).Mask.UseMaskAsDisplayFormat = true;
            ((System.Windows.Forms.Control)this.dataDaPrevisaDeEdit).Size = new System.Drawing.Size(96, 20);
            ((System.Windows.Forms.Control)this.dataDaPrevisaDeEdit).TabIndex = 1;
            //
            // dataPrevisaoAteStatic
            //
            ((System.Windows.Forms.Control)this.dataPrevisaoAteStatic).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.dataPrevisaoAteStatic.LinkedTo = this.dataPrevisaoAteEdit;
            ((System.Windows.Forms.Control)this.dataPrevisaoAteStatic).Location = new System.Drawing.Point(230, 5);
            ((System.Windows.Forms.Control)this.dataPrevisaoAteStatic).Name = "dataPrevisaoAteStatic";
            ((System.Windows.Forms.Control)this.dataPrevisaoAteStatic).Size = new System.Drawing.Size(31, 20);
            ((System.Windows.Forms.Control)this.dataPrevisaoAteStatic).TabIndex = 2;
            ((System.Windows.Forms.Control)this.dataPrevisaoAteStatic).Text = "até";
            //
            // dataPrevisaoAteEdit
            //
            this.dataPrevisaoAteEdit.DataSourceInformation = null;
            ((DevExpress.XtraEditors.BaseEdit)this.dataPrevisaoAteEdit).EditValue = null;
            ((System.Windows.Forms.Control)this.dataPrevisaoAteEdit).Location = new System.Drawing.Point(261, 5);
            ((System.Windows.Forms.Control)this.dataPrevisaoAteEdit).Name = "dataPrevisaoAteEdit";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.DateEdit)this.dataPrevisaoAteEdit).Properties).Appearance.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.DateEdit)this.dataPrevisaoAteEdit).Properties).Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.DateEdit)this.dataPrevisaoAteEdit).Properties).AppearanceDisabled.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.DateEdit)this.dataPrevisaoAteEdit).Properties).AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.DateEdit)this.dataPrevisaoAteEdit).Properties).AppearanceFocused.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.DateEdit)this.dataPrevisaoAteEdit).Properties).AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.DateEdit)this.dataPrevisaoAteEdit).Properties).AppearanceReadOnly.Options.UseTextOptions = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.DateEdit)this.dataPrevisaoAteEdit).Properties).AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)((DevExpress.XtraEditors.DateEdit)this.dataPrevisaoAteEdit).Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)((DevExpress.XtraEditors.DateEdit)this.dataPrevisaoAteEdit).Properties.CalendarTimeProperties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)((DevExpress.XtraEditors.DateEdit)this.dataPrevisaoAteEdit).Properties).Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)((DevExpress.XtraEditors.DateEdit)this.dataPrevisaoAteEdit).Properties).Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)((DevExpress.XtraEditors.DateEdit)this.dataPrevisaoAteEdit).Properties).Mask.ShowPlaceHolders = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)((DevExpress.XtraEditors.DateEdit)this.dataPrevisaoAteEdit).Properties).Mask.UseMaskAsDisplayFormat = true;
            ((System.Windows.Forms.Control)this.dataPrevisaoAteEdit).Size = new System.Drawing.Size(108, 20);
            ((System.Windows.Forms.Control)this.dataPrevisaoAteEdit).TabIndex = 3;
            //
            // fecharDePrevisoesButton
            //
            ((System.Windows.Forms.Control)this.fecharDePrevisoesButton).Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            ((System.Windows.Forms.Control)this.fecharDePrevisoesButton).Location = new System.Drawing.Point(6, 509);
            ((System.Windows.Forms.Control)this.fecharDePrevisoesButton).Name = "fecharDePrevisoesButton";
            ((System.Windows.Forms.Control)this.fecharDePrevisoesButton).Size = new System.Drawing.Size(75, 23);
            ((System.Windows.Forms.Control)this.fecharDePrevisoesButton).TabIndex = 20;
            ((System.Windows.Forms.Control)this.fecharDePrevisoesButton).Text = "Fechar";
            ((System.Windows.Forms.Control)this.fecharDePrevisoesButton).Click += new System.EventHandler(this.fecharDePrevisoesButton_Click);
            //
            // AdministracaoPagamentoForm
            //
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(928, 572);
            this.Controls.Add((System.Windows.Forms.Control)this.paginasDaAdministracao);
            this.IconOptions.ShowIcon = false;
            this.Name = "AdministracaoPagamentoForm";
            this.Text = "Administração de Pagamentos";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AdministracaoPagamentoForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.paginasDaAdministracao)).EndInit();
            ((System.Windows.Forms.Control)this.paginasDaAdministracao).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.paginaDocumentos).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboGrupoParceiro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divisorEntreParcelaEPagamento.Panel1)).EndInit();
            ((System.Windows.Forms.Control)this.divisorEntreParcelaEPagamento.Panel1).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.divisorEntreParcelaEPagamento.Panel1).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.divisorEntreParcelaEPagamento.Panel2)).EndInit();
            ((System.Windows.Forms.Control)this.divisorEntreParcelaEPagamento.Panel2).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.divisorEntreParcelaEPagamento)).EndInit();
            ((System.Windows.Forms.Control)this.divisorEntreParcelaEPagamento).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDeParcelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDeParcelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).EndInit();
            ((System.Windows.Forms.Control)this.panel1).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.panel1).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paginasDeMeioDepagamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumRefFornecedor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoParceiroDeNegocioEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataPagamentoSugestaoEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataPagamentoSugestaoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.projetoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLancamentoInicialEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLancamentoInicialEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filialCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFormPagamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVencimentoInicialEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVencimentoInicialEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVencimentoAteEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVencimentoAteEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLancamentoAteEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLancamentoAteEdit.Properties)).EndInit();
        }
    }
}
