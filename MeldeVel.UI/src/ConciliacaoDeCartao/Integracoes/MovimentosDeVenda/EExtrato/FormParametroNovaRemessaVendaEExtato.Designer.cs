#pragma warning disable CS8618 // Non-nullable field must contain a non-null value when exiting constructor. Consider declaring as nullable.
#pragma warning disable CS0109 // Member does not hide an inherited member; new keyword is not required
namespace MeldeVel.UI.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato {
    using System;
    
    
    /// <summary>
    /// Classe que representa o formulário FormParametroNovaRemessaVendaEExtato
    /// </summary>
    public partial class FormParametroNovaRemessaVendaEExtato : Obberel.UI.Form {
        
        private Obberel.UI.Button cmdOk;
        
        private Obberel.UI.Button cancelarButton;
        
        private Obberel.UI.StaticText dataTransferenciaStatic;
        
        private Obberel.UI.EditDateTime dataProcessamentoDeEdit;
        
        private Obberel.UI.StaticText filialStatic;
        
        private Obberel.UI.StaticText staticText1;
        
        private Obberel.UI.EditDateTime dataProcessamentoAteEdit;
        
        private Obberel.UI.EditDateTime dataVencimentoDeEdit;
        
        private Obberel.UI.EditDateTime dataVencimentoAteEdit;
        
        private Obberel.UI.StaticText staticText2;
        
        private Obberel.UI.StaticText staticText3;
        
        private Obberel.UI.ComboBoxSimple cbFilial;
        
        private System.ComponentModel.IContainer components = null;
        
        #region Dispose
        
        /// <summary>
        /// Método que limpa os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">
        /// Retorna true caso os recursos gerenciados deveriam ser descartados;
        /// caso contrário é false.
        /// </param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region InitializeComponent
        
        /// <summary>
        /// Método que inicializa os componentes do formulário.
        /// </summary>
        private void InitializeComponent() {
            // Gerar todos os componentes configurados no formulário
            this.cmdOk = new Obberel.UI.Button();
            this.cancelarButton = new Obberel.UI.Button();
            this.dataTransferenciaStatic = new Obberel.UI.StaticText();
            this.dataProcessamentoDeEdit = new Obberel.UI.EditDateTime();
            this.filialStatic = new Obberel.UI.StaticText();
            this.staticText1 = new Obberel.UI.StaticText();
            this.dataProcessamentoAteEdit = new Obberel.UI.EditDateTime();
            this.dataVencimentoDeEdit = new Obberel.UI.EditDateTime();
            this.dataVencimentoAteEdit = new Obberel.UI.EditDateTime();
            this.staticText2 = new Obberel.UI.StaticText();
            this.staticText3 = new Obberel.UI.StaticText();
            this.cbFilial = new Obberel.UI.ComboBoxSimple();
            ((System.ComponentModel.ISupportInitialize)(this.dataProcessamentoDeEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataProcessamentoDeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFilial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataProcessamentoAteEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataProcessamentoAteEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVencimentoDeEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVencimentoDeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVencimentoAteEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVencimentoAteEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // cmdOk
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(7, 111);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 5;
            this.cmdOk.Text = "OK";
            // cancelarButton
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cancelarButton.Location = new System.Drawing.Point(88, 111);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 7;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.cancelarButton_Click);
            // dataTransferenciaStatic
            this.dataTransferenciaStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.dataTransferenciaStatic.LinkedTo = this.dataProcessamentoDeEdit;
            this.dataTransferenciaStatic.Location = new System.Drawing.Point(9, 32);
            this.dataTransferenciaStatic.Name = "dataTransferenciaStatic";
            this.dataTransferenciaStatic.Size = new System.Drawing.Size(133, 20);
            this.dataTransferenciaStatic.TabIndex = 115;
            this.dataTransferenciaStatic.Text = "Data de Processamento";
            // dataProcessamentoDeEdit
            this.dataProcessamentoDeEdit.DataSourceInformation = null;
            this.dataProcessamentoDeEdit.EditValue = null;
            this.dataProcessamentoDeEdit.Location = new System.Drawing.Point(142, 32);
            this.dataProcessamentoDeEdit.MaximumSize = new System.Drawing.Size(0, 20);
            this.dataProcessamentoDeEdit.MinimumSize = new System.Drawing.Size(0, 20);
            this.dataProcessamentoDeEdit.Name = "dataProcessamentoDeEdit";
            this.dataProcessamentoDeEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataProcessamentoDeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataProcessamentoDeEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataProcessamentoDeEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataProcessamentoDeEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataProcessamentoDeEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataProcessamentoDeEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataProcessamentoDeEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataProcessamentoDeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataProcessamentoDeEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataProcessamentoDeEdit.Properties.DisplayFormat.FormatString = "G";
            this.dataProcessamentoDeEdit.Properties.EditFormat.FormatString = "G";
            this.dataProcessamentoDeEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataProcessamentoDeEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataProcessamentoDeEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataProcessamentoDeEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataProcessamentoDeEdit.Size = new System.Drawing.Size(104, 20);
            this.dataProcessamentoDeEdit.TabIndex = 1;
            // filialStatic
            this.filialStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.filialStatic.LinkedTo = this.cbFilial;
            this.filialStatic.Location = new System.Drawing.Point(9, 12);
            this.filialStatic.Name = "filialStatic";
            this.filialStatic.Size = new System.Drawing.Size(133, 17);
            this.filialStatic.TabIndex = 96;
            this.filialStatic.Text = "Filial";
            // staticText1
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText1.LinkedTo = this.dataProcessamentoAteEdit;
            this.staticText1.Location = new System.Drawing.Point(252, 32);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(35, 20);
            this.staticText1.TabIndex = 115;
            this.staticText1.Text = "Até";
            // dataProcessamentoAteEdit
            this.dataProcessamentoAteEdit.DataSourceInformation = null;
            this.dataProcessamentoAteEdit.EditValue = null;
            this.dataProcessamentoAteEdit.Location = new System.Drawing.Point(287, 32);
            this.dataProcessamentoAteEdit.MaximumSize = new System.Drawing.Size(0, 20);
            this.dataProcessamentoAteEdit.MinimumSize = new System.Drawing.Size(0, 20);
            this.dataProcessamentoAteEdit.Name = "dataProcessamentoAteEdit";
            this.dataProcessamentoAteEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataProcessamentoAteEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataProcessamentoAteEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataProcessamentoAteEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataProcessamentoAteEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataProcessamentoAteEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataProcessamentoAteEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataProcessamentoAteEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataProcessamentoAteEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataProcessamentoAteEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataProcessamentoAteEdit.Properties.DisplayFormat.FormatString = "G";
            this.dataProcessamentoAteEdit.Properties.EditFormat.FormatString = "G";
            this.dataProcessamentoAteEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataProcessamentoAteEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataProcessamentoAteEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataProcessamentoAteEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataProcessamentoAteEdit.Size = new System.Drawing.Size(104, 20);
            this.dataProcessamentoAteEdit.TabIndex = 2;
            // dataVencimentoDeEdit
            this.dataVencimentoDeEdit.DataSourceInformation = null;
            this.dataVencimentoDeEdit.EditValue = null;
            this.dataVencimentoDeEdit.Location = new System.Drawing.Point(142, 58);
            this.dataVencimentoDeEdit.MaximumSize = new System.Drawing.Size(0, 20);
            this.dataVencimentoDeEdit.MinimumSize = new System.Drawing.Size(0, 20);
            this.dataVencimentoDeEdit.Name = "dataVencimentoDeEdit";
            this.dataVencimentoDeEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataVencimentoDeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoDeEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataVencimentoDeEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoDeEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataVencimentoDeEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoDeEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataVencimentoDeEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoDeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataVencimentoDeEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataVencimentoDeEdit.Properties.DisplayFormat.FormatString = "G";
            this.dataVencimentoDeEdit.Properties.EditFormat.FormatString = "G";
            this.dataVencimentoDeEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataVencimentoDeEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataVencimentoDeEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataVencimentoDeEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataVencimentoDeEdit.Size = new System.Drawing.Size(104, 20);
            this.dataVencimentoDeEdit.TabIndex = 3;
            // dataVencimentoAteEdit
            this.dataVencimentoAteEdit.DataSourceInformation = null;
            this.dataVencimentoAteEdit.EditValue = null;
            this.dataVencimentoAteEdit.Location = new System.Drawing.Point(287, 58);
            this.dataVencimentoAteEdit.MaximumSize = new System.Drawing.Size(0, 20);
            this.dataVencimentoAteEdit.MinimumSize = new System.Drawing.Size(0, 20);
            this.dataVencimentoAteEdit.Name = "dataVencimentoAteEdit";
            this.dataVencimentoAteEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataVencimentoAteEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoAteEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataVencimentoAteEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoAteEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataVencimentoAteEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoAteEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataVencimentoAteEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataVencimentoAteEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataVencimentoAteEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataVencimentoAteEdit.Properties.DisplayFormat.FormatString = "G";
            this.dataVencimentoAteEdit.Properties.EditFormat.FormatString = "G";
            this.dataVencimentoAteEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataVencimentoAteEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataVencimentoAteEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataVencimentoAteEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataVencimentoAteEdit.Size = new System.Drawing.Size(104, 20);
            this.dataVencimentoAteEdit.TabIndex = 4;
            // staticText2
            this.staticText2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText2.LinkedTo = this.dataVencimentoDeEdit;
            this.staticText2.Location = new System.Drawing.Point(9, 58);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(133, 20);
            this.staticText2.TabIndex = 115;
            this.staticText2.Text = "Data de Vencimento";
            // staticText3
            this.staticText3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText3.LinkedTo = this.dataVencimentoAteEdit;
            this.staticText3.Location = new System.Drawing.Point(252, 58);
            this.staticText3.Name = "staticText3";
            this.staticText3.Size = new System.Drawing.Size(35, 20);
            this.staticText3.TabIndex = 115;
            this.staticText3.Text = "Até";
            // cbFilial
            this.cbFilial.DataSourceInformation = null;
            this.cbFilial.Location = new System.Drawing.Point(142, 12);
            this.cbFilial.Name = "cbFilial";
            this.cbFilial.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cbFilial.Properties.Appearance.Options.UseFont = true;
            this.cbFilial.Properties.AutoHeight = false;
            this.cbFilial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbFilial.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbFilial.Size = new System.Drawing.Size(398, 17);
            this.cbFilial.TabIndex = 0;
            // FormParametroNovaRemessaVendaEExtato
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(587, 146);
            this.Controls.Add(this.cbFilial);
            this.Controls.Add(this.staticText3);
            this.Controls.Add(this.staticText1);
            this.Controls.Add(this.staticText2);
            this.Controls.Add(this.dataTransferenciaStatic);
            this.Controls.Add(this.dataVencimentoAteEdit);
            this.Controls.Add(this.dataProcessamentoAteEdit);
            this.Controls.Add(this.dataVencimentoDeEdit);
            this.Controls.Add(this.dataProcessamentoDeEdit);
            this.Controls.Add(this.filialStatic);
            this.Controls.Add(this.cancelarButton);
            this.Controls.Add(this.cmdOk);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormParametroNovaRemessaVendaEExtato";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nova Remessa de Integração de Vendas EExtrato";
            ((System.ComponentModel.ISupportInitialize)(this.dataProcessamentoDeEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataProcessamentoDeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFilial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataProcessamentoAteEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataProcessamentoAteEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVencimentoDeEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVencimentoDeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVencimentoAteEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataVencimentoAteEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
#pragma warning restore CS0109 // Member does not hide an inherited member; new keyword is not required
#pragma warning restore CS8618 // Non-nullable field must contain a non-null value when exiting constructor. Consider declaring as nullable.
