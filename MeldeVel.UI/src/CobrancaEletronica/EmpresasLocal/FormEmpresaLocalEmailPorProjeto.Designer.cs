using Obberel.UI;

namespace MeldeVel.UI.CobrancaEletronica.EmpresasLocal
{
	public partial class FormEmpresaLocalEmailPorProjeto
	{
		private System.ComponentModel.IContainer components = null;

		private Button cmdOk;
		private StaticText staticText3;
		private EditText txtContract;
		private EditText txtContractDescription;
		private Button cmdCancel;
		private System.Windows.Forms.GroupBox gbProjetos;
		private DataGrid grdProjeto;
		private DevExpress.XtraGrid.Views.Grid.GridView viewProjeto;
		private System.Windows.Forms.GroupBox gbContato;
		private DataGrid grdEmail;
		private DevExpress.XtraGrid.Views.Grid.GridView viewEmail;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			cmdOk = new Button();
			staticText3 = new StaticText();
			txtContract = new EditText();
			txtContractDescription = new EditText();
			cmdCancel = new Button();
			gbProjetos = new System.Windows.Forms.GroupBox();
			grdProjeto = new DataGrid();
			viewProjeto = new DevExpress.XtraGrid.Views.Grid.GridView();
			gbContato = new System.Windows.Forms.GroupBox();
			grdEmail = new DataGrid();
			viewEmail = new DevExpress.XtraGrid.Views.Grid.GridView();
			((System.ComponentModel.ISupportInitialize)(txtContract.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(txtContractDescription.Properties)).BeginInit();
			gbProjetos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)grdProjeto).BeginInit();
			((System.ComponentModel.ISupportInitialize)viewProjeto).BeginInit();
			gbContato.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)grdEmail).BeginInit();
			((System.ComponentModel.ISupportInitialize)viewEmail).BeginInit();
			SuspendLayout();
			// 
			// cmdOk
			// 
			cmdOk.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			cmdOk.Location = new System.Drawing.Point(6, 367);
			cmdOk.Name = "cmdOk";
			cmdOk.Size = new System.Drawing.Size(75, 23);
			cmdOk.TabIndex = 0;
			cmdOk.Text = "Ok";
			cmdOk.Click += cmdOk_Click;
			// 
			// staticText3
			// 
			staticText3.LinkedTo = txtContract;
			staticText3.Location = new System.Drawing.Point(11, 12);
			staticText3.Name = "staticText3";
			staticText3.Size = new System.Drawing.Size(54, 17);
			staticText3.TabIndex = 13;
			staticText3.Text = "Empresa";
			// 
			// txtContract
			// 
			txtContract.DataSourceInformation = null;
			txtContract.Enabled = false;
			txtContract.Location = new System.Drawing.Point(65, 12);
			txtContract.Name = "txtContract";
			txtContract.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
			txtContract.Properties.Appearance.Options.UseFont = true;
			txtContract.Properties.Appearance.Options.UseTextOptions = true;
			txtContract.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			txtContract.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
			txtContract.Properties.AppearanceDisabled.Options.UseBackColor = true;
			txtContract.Properties.AppearanceDisabled.Options.UseForeColor = true;
			txtContract.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
			txtContract.Properties.AppearanceFocused.Options.UseBackColor = true;
			txtContract.Properties.AppearanceFocused.Options.UseForeColor = true;
			txtContract.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
			txtContract.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			txtContract.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			txtContract.Properties.AutoHeight = false;
			txtContract.Properties.DisplayFormat.FormatString = "f0";
			txtContract.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			txtContract.Properties.EditFormat.FormatString = "f0";
			txtContract.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			txtContract.Size = new System.Drawing.Size(164, 17);
			txtContract.TabIndex = 14;
			// 
			// txtContractDescription
			// 
			txtContractDescription.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			txtContractDescription.DataSourceInformation = null;
			txtContractDescription.Enabled = false;
			txtContractDescription.Location = new System.Drawing.Point(232, 12);
			txtContractDescription.Name = "txtContractDescription";
			txtContractDescription.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
			txtContractDescription.Properties.Appearance.Options.UseFont = true;
			txtContractDescription.Properties.Appearance.Options.UseTextOptions = true;
			txtContractDescription.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			txtContractDescription.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
			txtContractDescription.Properties.AppearanceDisabled.Options.UseBackColor = true;
			txtContractDescription.Properties.AppearanceDisabled.Options.UseForeColor = true;
			txtContractDescription.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
			txtContractDescription.Properties.AppearanceFocused.Options.UseBackColor = true;
			txtContractDescription.Properties.AppearanceFocused.Options.UseForeColor = true;
			txtContractDescription.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
			txtContractDescription.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			txtContractDescription.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			txtContractDescription.Properties.AutoHeight = false;
			txtContractDescription.Properties.DisplayFormat.FormatString = "f0";
			txtContractDescription.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			txtContractDescription.Properties.EditFormat.FormatString = "f0";
			txtContractDescription.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			txtContractDescription.Size = new System.Drawing.Size(387, 17);
			txtContractDescription.TabIndex = 14;
			// 
			// cmdCancel
			// 
			cmdCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			cmdCancel.Location = new System.Drawing.Point(87, 367);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.Size = new System.Drawing.Size(75, 23);
			cmdCancel.TabIndex = 0;
			cmdCancel.Text = "Cancelar";
			cmdCancel.Click += cmdCancel_Click;
			// 
			// gbProjetos
			// 
			gbProjetos.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			gbProjetos.Controls.Add(grdProjeto);
			gbProjetos.Location = new System.Drawing.Point(11, 35);
			gbProjetos.Name = "gbProjetos";
			gbProjetos.Size = new System.Drawing.Size(610, 143);
			gbProjetos.TabIndex = 16;
			gbProjetos.TabStop = false;
			gbProjetos.Text = "Projetos";
			// 
			// grdProjeto
			// 
			grdProjeto.Dock = System.Windows.Forms.DockStyle.Fill;
			grdProjeto.DontSavePosition = false;
			grdProjeto.Font = new System.Drawing.Font("Tahoma", 7.25F);
			grdProjeto.Location = new System.Drawing.Point(3, 16);
			grdProjeto.MainView = viewProjeto;
			grdProjeto.Name = "grdProjeto";
			grdProjeto.Size = new System.Drawing.Size(604, 124);
			grdProjeto.TabIndex = 16;
			grdProjeto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewProjeto });
			// 
			// viewProjeto
			// 
			viewProjeto.GridControl = grdProjeto;
			viewProjeto.Name = "viewProjeto";
			viewProjeto.OptionsView.ShowGroupPanel = false;
			// 
			// gbContato
			// 
			gbContato.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			gbContato.Controls.Add(grdEmail);
			gbContato.Location = new System.Drawing.Point(11, 184);
			gbContato.Name = "gbContato";
			gbContato.Size = new System.Drawing.Size(610, 165);
			gbContato.TabIndex = 17;
			gbContato.TabStop = false;
			gbContato.Text = "Contatos / Emails";
			// 
			// grdEmail
			// 
			grdEmail.Dock = System.Windows.Forms.DockStyle.Fill;
			grdEmail.DontSavePosition = false;
			grdEmail.Font = new System.Drawing.Font("Tahoma", 7.25F);
			grdEmail.Location = new System.Drawing.Point(3, 16);
			grdEmail.MainView = viewEmail;
			grdEmail.Name = "grdEmail";
			grdEmail.Size = new System.Drawing.Size(604, 146);
			grdEmail.TabIndex = 16;
			grdEmail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewEmail });
			// 
			// viewEmail
			// 
			viewEmail.GridControl = grdEmail;
			viewEmail.Name = "viewEmail";
			viewEmail.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
			viewEmail.OptionsBehavior.FocusLeaveOnTab = true;
			viewEmail.OptionsDetail.EnableMasterViewMode = false;
			viewEmail.OptionsNavigation.AutoFocusNewRow = true;
			viewEmail.OptionsNavigation.EnterMoveNextColumn = true;
			viewEmail.OptionsView.EnableAppearanceOddRow = true;
			viewEmail.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			viewEmail.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
			viewEmail.OptionsView.ShowGroupPanel = false;
			// 
			// FormEmpresaEmailPorProjeto
			// 
			Appearance.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			Appearance.Options.UseFont = true;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(649, 395);
			Controls.Add(gbContato);
			Controls.Add(gbProjetos);
			Controls.Add(txtContractDescription);
			Controls.Add(txtContract);
			Controls.Add(staticText3);
			Controls.Add(cmdCancel);
			Controls.Add(cmdOk);
			Name = "FormEmpresaEmailPorProjeto";
			Text = "Configuração de Emails por Projeto";
			((System.ComponentModel.ISupportInitialize)(txtContract.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(txtContractDescription.Properties)).EndInit();
			gbProjetos.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)grdProjeto).EndInit();
			((System.ComponentModel.ISupportInitialize)viewProjeto).EndInit();
			gbContato.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)grdEmail).EndInit();
			((System.ComponentModel.ISupportInitialize)viewEmail).EndInit();
			ResumeLayout(false);

		}
	}
}
