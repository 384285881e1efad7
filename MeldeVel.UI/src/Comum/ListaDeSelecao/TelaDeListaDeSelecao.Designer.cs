using Obberel.UI;

namespace MeldeVel.UI.Comum.ListaDeSelecao
{
	partial class TelaDeListaDeSelecao<T>
	{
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
			if (disposing && (components != null))
			{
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
            this.gridLista = new Obberel.UI.DataGrid();
            this.ViewLista = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnSelecionar = new Obberel.UI.Button();
            this.btnFechar = new Obberel.UI.Button();
            this.procurarEdit = new Obberel.UI.EditText();
            this.staticText7 = new Obberel.UI.StaticText();
            ((System.ComponentModel.ISupportInitialize)(this.gridLista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewLista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.procurarEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridLista
            // 
            this.gridLista.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridLista.DontSavePosition = false;
            this.gridLista.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.gridLista.Location = new System.Drawing.Point(12, 32);
            this.gridLista.MainView = this.ViewLista;
            this.gridLista.Name = "gridLista";
            this.gridLista.Size = new System.Drawing.Size(682, 236);
            this.gridLista.TabIndex = 1;
            this.gridLista.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewLista,
            this.gridView2});
            // 
            // ViewLista
            // 
            this.ViewLista.GridControl = this.gridLista;
            this.ViewLista.Name = "ViewLista";
            this.ViewLista.OptionsBehavior.Editable = false;
            this.ViewLista.OptionsBehavior.ReadOnly = true;
            this.ViewLista.OptionsDetail.AllowZoomDetail = false;
            this.ViewLista.OptionsDetail.EnableMasterViewMode = false;
            this.ViewLista.OptionsDetail.ShowDetailTabs = false;
            this.ViewLista.OptionsDetail.SmartDetailExpand = false;
            this.ViewLista.OptionsSelection.MultiSelect = true;
            this.ViewLista.OptionsView.ColumnAutoWidth = false;
            this.ViewLista.OptionsView.ShowGroupPanel = false;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridLista;
            this.gridView2.Name = "gridView2";
            // 
            // btnSelecionar
            // 
            this.btnSelecionar.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSelecionar.Location = new System.Drawing.Point(12, 274);
            this.btnSelecionar.Name = "btnSelecionar";
            this.btnSelecionar.Size = new System.Drawing.Size(75, 21);
            this.btnSelecionar.TabIndex = 21;
            this.btnSelecionar.Text = "Selecionar";
            // 
            // btnFechar
            // 
            this.btnFechar.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnFechar.Location = new System.Drawing.Point(93, 274);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(75, 21);
            this.btnFechar.TabIndex = 22;
            this.btnFechar.Text = "Fechar";
            // 
            // procurarEdit
            // 
            this.procurarEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.procurarEdit.DataSourceInformation = null;
            this.procurarEdit.Location = new System.Drawing.Point(93, 11);
            this.procurarEdit.Name = "procurarEdit";
            this.procurarEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.procurarEdit.Properties.Appearance.Options.UseFont = true;
            this.procurarEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.procurarEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.procurarEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.procurarEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.procurarEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.procurarEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.procurarEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.procurarEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.procurarEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.procurarEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.procurarEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.procurarEdit.Properties.AutoHeight = false;
            this.procurarEdit.Properties.DisplayFormat.FormatString = "n0";
            this.procurarEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.procurarEdit.Properties.EditFormat.FormatString = "n0";
            this.procurarEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.procurarEdit.Size = new System.Drawing.Size(348, 17);
            this.procurarEdit.TabIndex = 23;
            // 
            // staticText7
            // 
            this.staticText7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText7.LinkedTo = this.procurarEdit;
            this.staticText7.Location = new System.Drawing.Point(12, 11);
            this.staticText7.Name = "staticText7";
            this.staticText7.Size = new System.Drawing.Size(81, 17);
            this.staticText7.TabIndex = 24;
            this.staticText7.Text = "Procurar";
            // 
            // TelaDeListaDeSelecao
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(706, 306);
            this.Controls.Add(this.staticText7);
            this.Controls.Add(this.procurarEdit);
            this.Controls.Add(this.btnFechar);
            this.Controls.Add(this.btnSelecionar);
            this.Controls.Add(this.gridLista);
            this.Name = "TelaDeListaDeSelecao";
            this.Text = "Tela de Lista de Seleção";
            ((System.ComponentModel.ISupportInitialize)(this.gridLista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewLista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.procurarEdit.Properties)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

        private DataGrid gridLista;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewLista;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private Button btnSelecionar;
        private Button btnFechar;
        private EditText procurarEdit;
        private StaticText staticText7;
        
    }
}
