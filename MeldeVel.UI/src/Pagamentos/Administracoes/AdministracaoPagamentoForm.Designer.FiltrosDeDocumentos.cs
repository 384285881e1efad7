namespace MeldeVel.UI.Pagamentos.Administracoes
{
    public partial class AdministracaoPagamentoForm : Obberel.UI.Form
    {
        private void InitializeComponentPart2()
        {

            this.txtNumRefFornecedor.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtNumRefFornecedor.Size = new System.Drawing.Size(124, 17);
            this.txtNumRefFornecedor.TabIndex = 8;
            // 
            // codigoParceiroDeNegocioEdit
            // 
            this.codigoParceiroDeNegocioEdit.DataSourceInformation = null;
            this.codigoParceiroDeNegocioEdit.EditValue = "";
            this.codigoParceiroDeNegocioEdit.Location = new System.Drawing.Point(127, 51);
            this.codigoParceiroDeNegocioEdit.Name = "codigoParceiroDeNegocioEdit";
            this.codigoParceiroDeNegocioEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.codigoParceiroDeNegocioEdit.Properties.Appearance.Options.UseFont = true;
            this.codigoParceiroDeNegocioEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.codigoParceiroDeNegocioEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.codigoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.codigoParceiroDeNegocioEdit.Properties.AutoHeight = false;
            this.codigoParceiroDeNegocioEdit.Properties.DisplayFormat.FormatString = "f0";
            this.codigoParceiroDeNegocioEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoParceiroDeNegocioEdit.Properties.EditFormat.FormatString = "f0";
            this.codigoParceiroDeNegocioEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoParceiroDeNegocioEdit.Properties.ValidateOnEnterKey = true;
            this.codigoParceiroDeNegocioEdit.Size = new System.Drawing.Size(124, 17);
            this.codigoParceiroDeNegocioEdit.TabIndex = 30;
            this.codigoParceiroDeNegocioEdit.EditValueChanged += new System.EventHandler(this.codigoParceiroDeNegocioEdit_EditValueChanged);
            // 
            // staticText26
            // 
            this.staticText26.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText26.LinkedTo = this.txtNumRefFornecedor;
            this.staticText26.Location = new System.Drawing.Point(3, 115);
            this.staticText26.Name = "staticText26";
            this.staticText26.Size = new System.Drawing.Size(124, 17);
            this.staticText26.TabIndex = 16;
            this.staticText26.Text = "Nº Ref Fornecedor";
            // 
            // staticText28
            // 
            this.staticText28.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText28.LinkedTo = this.cboGrupoParceiro;
            this.staticText28.Location = new System.Drawing.Point(251, 115);
            this.staticText28.Name = "staticText28";
            this.staticText28.Size = new System.Drawing.Size(156, 17);
            this.staticText28.TabIndex = 18;
            this.staticText28.Text = "Grupo Parceiro";
            // 
            // dataPagamentoSugestaoEdit
            // 
            this.dataPagamentoSugestaoEdit.DataSourceInformation = null;
            this.dataPagamentoSugestaoEdit.EditValue = null;
            this.dataPagamentoSugestaoEdit.Location = new System.Drawing.Point(625, 90);
            this.dataPagamentoSugestaoEdit.Name = "dataPagamentoSugestaoEdit";
            this.dataPagamentoSugestaoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataPagamentoSugestaoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataPagamentoSugestaoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataPagamentoSugestaoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataPagamentoSugestaoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataPagamentoSugestaoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataPagamentoSugestaoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataPagamentoSugestaoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataPagamentoSugestaoEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataPagamentoSugestaoEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataPagamentoSugestaoEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataPagamentoSugestaoEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataPagamentoSugestaoEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataPagamentoSugestaoEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataPagamentoSugestaoEdit.Size = new System.Drawing.Size(127, 20);
            this.dataPagamentoSugestaoEdit.TabIndex = 12;
            // 
            // staticText16
            // 
            this.staticText16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText16.LinkedTo = null;
            this.staticText16.Location = new System.Drawing.Point(497, 94);
            this.staticText16.Name = "staticText16";
            this.staticText16.Size = new System.Drawing.Size(122, 13);
            this.staticText16.TabIndex = 24;
            this.staticText16.Text = "Data de Pagamento";
            // 
            // totalSelecionadoTxt
            // 
            this.totalSelecionadoTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.totalSelecionadoTxt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalSelecionadoTxt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.totalSelecionadoTxt.LinkedTo = null;
            this.totalSelecionadoTxt.Location = new System.Drawing.Point(100, 514);
            this.totalSelecionadoTxt.Name = "totalSelecionadoTxt";
            this.totalSelecionadoTxt.Size = new System.Drawing.Size(275, 13);
            this.totalSelecionadoTxt.TabIndex = 29;
            this.totalSelecionadoTxt.Text = "Total Selecionados : 0 Total R$ :                                      ";
            this.totalSelecionadoTxt.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // projetoLinked
            // 
            this.projetoLinked.LinkedObjectType = Obberel.UI.BoLinkedObject.Projetos;
            this.projetoLinked.LinkedTo = this.projetoEdit;
            this.projetoLinked.Location = new System.Drawing.Point(107, 93);
            this.projetoLinked.Name = "projetoLinked";
            this.projetoLinked.Size = new System.Drawing.Size(20, 14);
            this.projetoLinked.TabIndex = 21;
            this.projetoLinked.Text = "linkFornecedor";
            // 
            // projetoEdit
            // 
            this.projetoEdit.DataSourceInformation = null;
            this.projetoEdit.Location = new System.Drawing.Point(127, 93);
            this.projetoEdit.Name = "projetoEdit";
            this.projetoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.projetoEdit.Properties.Appearance.Options.UseFont = true;
            this.projetoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.projetoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.projetoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.projetoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.projetoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.projetoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.projetoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.projetoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.projetoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.projetoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.projetoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.projetoEdit.Properties.AutoHeight = false;
            this.projetoEdit.Properties.DisplayFormat.FormatString = "n0";
            this.projetoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.projetoEdit.Properties.EditFormat.FormatString = "n0";
            this.projetoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.projetoEdit.Size = new System.Drawing.Size(124, 17);
            this.projetoEdit.TabIndex = 10;
            this.projetoEdit.EditValueChanged += new System.EventHandler(this.projetoEdit_EditValueChanged);
            // 
            // parceiroDeNegocioLinked
            // 
            this.parceiroDeNegocioLinked.LinkedTo = null;
            this.parceiroDeNegocioLinked.Location = new System.Drawing.Point(107, 51);
            this.parceiroDeNegocioLinked.Name = "parceiroDeNegocioLinked";
            this.parceiroDeNegocioLinked.Size = new System.Drawing.Size(20, 14);
            this.parceiroDeNegocioLinked.TabIndex = 13;
            this.parceiroDeNegocioLinked.Text = "linkFornecedor";
            this.parceiroDeNegocioLinked.Click += new System.EventHandler(this.parceiroDeNegocioLinked_Click);
            // 
            // dataLancamentoStatic
            // 
            this.dataLancamentoStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataLancamentoStatic.LinkedTo = dataLancamentoInicialEdit;
            this.dataLancamentoStatic.Location = new System.Drawing.Point(3, 5);
            this.dataLancamentoStatic.Name = "dataLancamentoStatic";
            this.dataLancamentoStatic.Size = new System.Drawing.Size(124, 20);
            this.dataLancamentoStatic.TabIndex = 0;
            this.dataLancamentoStatic.Text = "Data do Lançamento";
            // 
            // dataLancamentoInicialEdit
            // 
            this.dataLancamentoInicialEdit.DataSourceInformation = null;
            this.dataLancamentoInicialEdit.EditValue = null;
            this.dataLancamentoInicialEdit.Location = new System.Drawing.Point(127, 5);
            this.dataLancamentoInicialEdit.Name = "dataLancamentoInicialEdit";
            this.dataLancamentoInicialEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataLancamentoInicialEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataLancamentoInicialEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataLancamentoInicialEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataLancamentoInicialEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataLancamentoInicialEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataLancamentoInicialEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataLancamentoInicialEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataLancamentoInicialEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataLancamentoInicialEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataLancamentoInicialEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataLancamentoInicialEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataLancamentoInicialEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataLancamentoInicialEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataLancamentoInicialEdit.Size = new System.Drawing.Size(124, 20);
            this.dataLancamentoInicialEdit.TabIndex = 0;
            // 
            // filialStatic
            // 
            this.filialStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filialStatic.LinkedTo = this.filialCombo;
            this.filialStatic.Location = new System.Drawing.Point(251, 71);
            this.filialStatic.Name = "filialStatic";
            this.filialStatic.Size = new System.Drawing.Size(37, 17);
            this.filialStatic.TabIndex = 18;
            this.filialStatic.Text = "Filial";
            // 
            // filialCombo
            // 
            this.filialCombo.DataSourceInformation = null;
            this.filialCombo.Location = new System.Drawing.Point(288, 71);
            this.filialCombo.Name = "filialCombo";
            this.filialCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filialCombo.Properties.Appearance.Options.UseFont = true;
            this.filialCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.filialCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.filialCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.filialCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.filialCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.filialCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.filialCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.filialCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.filialCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.filialCombo.Properties.AutoHeight = false;
            this.filialCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.filialCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.filialCombo.Size = new System.Drawing.Size(464, 17);
            this.filialCombo.TabIndex = 9;
            // 
            // cbFormPagamento
            // 
            this.cbFormPagamento.DataSourceInformation = null;
            this.cbFormPagamento.Location = new System.Drawing.Point(526, 5);
            this.cbFormPagamento.Name = "cbFormPagamento";
            this.cbFormPagamento.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFormPagamento.Properties.Appearance.Options.UseFont = true;
            this.cbFormPagamento.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.cbFormPagamento.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cbFormPagamento.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.cbFormPagamento.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.cbFormPagamento.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.cbFormPagamento.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.cbFormPagamento.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.cbFormPagamento.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.cbFormPagamento.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.cbFormPagamento.Properties.AutoHeight = false;
            this.cbFormPagamento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbFormPagamento.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbFormPagamento.Size = new System.Drawing.Size(226, 17);
            this.cbFormPagamento.TabIndex = 2;
            // 
            // dataVencimentoStatic
            // 
            this.dataVencimentoStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataVencimentoStatic.LinkedTo = dataVencimentoInicialEdit;
            this.dataVencimentoStatic.Location = new System.Drawing.Point(3, 28);
            this.dataVencimentoStatic.Name = "dataVencimentoStatic";
            this.dataVencimentoStatic.Size = new System.Drawing.Size(124, 20);
            this.dataVencimentoStatic.TabIndex = 6;
            this.dataVencimentoStatic.Text = "Data de Vencimento";
            // 
            // dataVencimentoInicialEdit
            // 
            this.dataVencimentoInicialEdit.DataSourceInformation = null;
            this.dataVencimentoInicialEdit.EditValue = null;
            this.dataVencimentoInicialEdit.Location = new System.Drawing.Point(127, 28);
            this.dataVencimentoInicialEdit.Name = "dataVencimentoInicialEdit";
            this.dataVencimentoInicialEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataVencimentoInicialEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataVencimentoInicialEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataVencimentoInicialEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataVencimentoInicialEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataVencimentoInicialEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataVencimentoInicialEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataVencimentoInicialEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataVencimentoInicialEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataVencimentoInicialEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataVencimentoInicialEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataVencimentoInicialEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataVencimentoInicialEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataVencimentoInicialEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataVencimentoInicialEdit.Size = new System.Drawing.Size(124, 20);
            this.dataVencimentoInicialEdit.TabIndex = 3;
            // 
            // dataDeVencimentoAteStatic
            // 
            this.dataDeVencimentoAteStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataDeVencimentoAteStatic.LinkedTo = dataVencimentoAteEdit;
            this.dataDeVencimentoAteStatic.Location = new System.Drawing.Point(257, 28);
            this.dataDeVencimentoAteStatic.Name = "dataDeVencimentoAteStatic";
            this.dataDeVencimentoAteStatic.Size = new System.Drawing.Size(31, 20);
            this.dataDeVencimentoAteStatic.TabIndex = 8;
            this.dataDeVencimentoAteStatic.Text = "até";
            // 
            // dataVencimentoAteEdit
            // 
            this.dataVencimentoAteEdit.DataSourceInformation = null;
            this.dataVencimentoAteEdit.EditValue = null;
            this.dataVencimentoAteEdit.Location = new System.Drawing.Point(288, 28);
            this.dataVencimentoAteEdit.Name = "dataVencimentoAteEdit";
            this.dataVencimentoAteEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataVencimentoAteEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataVencimentoAteEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataVencimentoAteEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataVencimentoAteEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataVencimentoAteEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataVencimentoAteEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataVencimentoAteEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataVencimentoAteEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataVencimentoAteEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataVencimentoAteEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataVencimentoAteEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataVencimentoAteEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataVencimentoAteEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataVencimentoAteEdit.Size = new System.Drawing.Size(110, 20);
            this.dataVencimentoAteEdit.TabIndex = 4;
            // 
            // staticText7
            // 
            this.staticText7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText7.LinkedTo = this.projetoEdit;
            this.staticText7.Location = new System.Drawing.Point(3, 93);
            this.staticText7.Name = "staticText7";
            this.staticText7.Size = new System.Drawing.Size(124, 17);
            this.staticText7.TabIndex = 20;
            this.staticText7.Text = "Projeto";
            // 
            // fornecedorStatic
            // 
            this.fornecedorStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fornecedorStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.fornecedorStatic.LinkedTo = this.codigoParceiroDeNegocioEdit;
            this.fornecedorStatic.Location = new System.Drawing.Point(0, 51);
            this.fornecedorStatic.Name = "fornecedorStatic";
            this.fornecedorStatic.Size = new System.Drawing.Size(127, 17);
            this.fornecedorStatic.TabIndex = 12;
            this.fornecedorStatic.Text = "Parceiro de  Negócios";
            // 
            // dataLancamentoFinalStatic
            // 
            this.dataLancamentoFinalStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataLancamentoFinalStatic.LinkedTo = dataLancamentoAteEdit;
            this.dataLancamentoFinalStatic.Location = new System.Drawing.Point(257, 5);
            this.dataLancamentoFinalStatic.Name = "dataLancamentoFinalStatic";
            this.dataLancamentoFinalStatic.Size = new System.Drawing.Size(31, 20);
            this.dataLancamentoFinalStatic.TabIndex = 2;
            this.dataLancamentoFinalStatic.Text = "até";
            // 
            // dataLancamentoAteEdit
            // 
            this.dataLancamentoAteEdit.DataSourceInformation = null;
            this.dataLancamentoAteEdit.EditValue = null;
            this.dataLancamentoAteEdit.Location = new System.Drawing.Point(288, 5);
            this.dataLancamentoAteEdit.Name = "dataLancamentoAteEdit";
            this.dataLancamentoAteEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataLancamentoAteEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataLancamentoAteEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataLancamentoAteEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataLancamentoAteEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataLancamentoAteEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataLancamentoAteEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataLancamentoAteEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataLancamentoAteEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataLancamentoAteEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataLancamentoAteEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataLancamentoAteEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataLancamentoAteEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataLancamentoAteEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataLancamentoAteEdit.Size = new System.Drawing.Size(110, 20);
            this.dataLancamentoAteEdit.TabIndex = 1;
            // 
            // projetoNomeEdit
            // 
            this.projetoNomeEdit.DataSourceInformation = null;
            this.projetoNomeEdit.EditValue = "";
            this.projetoNomeEdit.Location = new System.Drawing.Point(251, 93);
            this.projetoNomeEdit.Name = "projetoNomeEdit";
            this.projetoNomeEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.projetoNomeEdit.Properties.Appearance.Options.UseFont = true;
            this.projetoNomeEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.projetoNomeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.projetoNomeEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.projetoNomeEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.projetoNomeEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.projetoNomeEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.projetoNomeEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.projetoNomeEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.projetoNomeEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.projetoNomeEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.projetoNomeEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.projetoNomeEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.projetoNomeEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.projetoNomeEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.projetoNomeEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.projetoNomeEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.projetoNomeEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.projetoNomeEdit.Properties.AutoHeight = false;
            this.projetoNomeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.projetoNomeEdit.Properties.DisplayFormat.FormatString = "f0";
            this.projetoNomeEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.projetoNomeEdit.Properties.EditFormat.FormatString = "f0";
            this.projetoNomeEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.projetoNomeEdit.Size = new System.Drawing.Size(240, 17);
            this.projetoNomeEdit.TabIndex = 11;
            // 
            // nomeDoParceiroDeNegocioEdit
            // 
            this.nomeDoParceiroDeNegocioEdit.DataSourceInformation = null;
            this.nomeDoParceiroDeNegocioEdit.EditValue = "";
            this.nomeDoParceiroDeNegocioEdit.Location = new System.Drawing.Point(251, 51);
            this.nomeDoParceiroDeNegocioEdit.Name = "nomeDoParceiroDeNegocioEdit";
            this.nomeDoParceiroDeNegocioEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nomeDoParceiroDeNegocioEdit.Properties.Appearance.Options.UseFont = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.nomeDoParceiroDeNegocioEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.nomeDoParceiroDeNegocioEdit.Properties.AutoHeight = false;
            this.nomeDoParceiroDeNegocioEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.nomeDoParceiroDeNegocioEdit.Properties.DisplayFormat.FormatString = "f0";
            this.nomeDoParceiroDeNegocioEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoParceiroDeNegocioEdit.Properties.EditFormat.FormatString = "f0";
            this.nomeDoParceiroDeNegocioEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoParceiroDeNegocioEdit.Size = new System.Drawing.Size(501, 17);
            this.nomeDoParceiroDeNegocioEdit.TabIndex = 7;
            // 
            // buttonListar
            // 
            this.buttonListar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonListar.Location = new System.Drawing.Point(836, 3);
            this.buttonListar.Name = "buttonListar";
            this.buttonListar.Size = new System.Drawing.Size(78, 23);
            this.buttonListar.TabIndex = 13;
            this.buttonListar.Text = "Listar";
            this.buttonListar.Click += new System.EventHandler(this.buttonListar_Click);
            // 
            // numeroDoDocumentoEdit
            // 
            this.numeroDoDocumentoEdit.DataSourceInformation = null;
            this.numeroDoDocumentoEdit.Location = new System.Drawing.Point(526, 31);
            this.numeroDoDocumentoEdit.Name = "numeroDoDocumentoEdit";
            this.numeroDoDocumentoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numeroDoDocumentoEdit.Properties.Appearance.Options.UseFont = true;
            this.numeroDoDocumentoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.numeroDoDocumentoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.numeroDoDocumentoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.numeroDoDocumentoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.numeroDoDocumentoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.numeroDoDocumentoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.numeroDoDocumentoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.numeroDoDocumentoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
        }
    }
}
