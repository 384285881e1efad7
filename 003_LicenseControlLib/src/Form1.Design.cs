/*
 * Lays out the licence form and loads its data on construction: a multi-select grid, a read-only
 * numeric counter, info labels, and Close and assign buttons wired to their click handlers. The
 * constructor reads the stored licence and the unit's control data before any helper runs, because
 * the helpers read both.
 */
using DevExpress.XtraGrid.Views.Base;
using LicenseControlLib.ApiRequests.Models;
using LicenseControlLib.ApiRequests.Repositories;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Button = Obberel.UI.Button;
using DataGrid = Obberel.UI.DataGrid;
namespace LicenseControlLib
{
  public partial class LicencasDeUsuarios : Obberel.UI.Form
  {
    private IContainer components;
    private DataGrid usuariosDoSapComLicencasGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView usuariosDoSapComLicencasView;
    private Button atribuirLicencasBtn;
    private Button fecharBtn;
    private StaticText infoLabel;
    private StaticText quantidadeLicencasInfoLabel;
    private EditText quantidadeLicencasTxt;

    public LicencasDeUsuarios()
    {
      this.InitializeComponent();
      // Construction fails with an exception when no licence is stored; _licenseServer is already
      // set here because field initializers run before this body.
      this._licenseInfo = this._licenseServer.GetLicenseInfo() ?? throw new Exception("Não existe uma licença registrado");
      this._retornoDoControleDadosDaUnidade = new LicenseRepository().DadosControleDaUnidade(new RequisicaoDoControleDadosDaUnidade()
      {
        HashLicenseId = this._licenseInfo.HashLicenseId
      });
      this.FormatarGrid();
      this.AtribuirQuantidadeDeLicencasDisponivel();
      this.AtribuirUsuariosComLicenca();
      this.PreencherGridComUsuarios();
    }

    [DebuggerNonUserCode]
    protected override void Dispose(bool disposing)
    {
      try
      {
        if (!disposing || this.components == null)
          return;
        this.components.Dispose();
      }
      finally
      {
        base.Dispose(disposing);
      }
    }

    private void InitializeComponent()
    {
      this.usuariosDoSapComLicencasGrid = new DataGrid();
      this.usuariosDoSapComLicencasView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.atribuirLicencasBtn = new Button();
      this.fecharBtn = new Button();
      this.infoLabel = new StaticText();
      this.quantidadeLicencasInfoLabel = new StaticText();
      this.quantidadeLicencasTxt = new EditText();
      ((ISupportInitialize) this.usuariosDoSapComLicencasGrid).BeginInit();
      ((ISupportInitialize) this.usuariosDoSapComLicencasView).BeginInit();
      ((ISupportInitialize) this.quantidadeLicencasTxt.Properties).BeginInit();
      this.SuspendLayout();
      this.usuariosDoSapComLicencasGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.usuariosDoSapComLicencasGrid.DontSavePosition = false;
      this.usuariosDoSapComLicencasGrid.Font = new Font("Tahoma", 7.25f);
      this.usuariosDoSapComLicencasGrid.Location = new Point(12, 49);
      this.usuariosDoSapComLicencasGrid.MainView = (BaseView) this.usuariosDoSapComLicencasView;
      this.usuariosDoSapComLicencasGrid.Name = "usuariosDoSapComLicencasGrid";
      this.usuariosDoSapComLicencasGrid.Size = new Size(568, 236);
      this.usuariosDoSapComLicencasGrid.TabIndex = 12;
      this.usuariosDoSapComLicencasGrid.ViewCollection.AddRange(new BaseView[1]
      {
        (BaseView) this.usuariosDoSapComLicencasView
      });
      this.usuariosDoSapComLicencasView.Appearance.FocusedCell.BackColor = Color.FromArgb(244, 231, 156);
      this.usuariosDoSapComLicencasView.Appearance.FocusedCell.ForeColor = Color.Black;
      this.usuariosDoSapComLicencasView.Appearance.FocusedRow.BackColor = Color.FromArgb(244, 231, 156);
      this.usuariosDoSapComLicencasView.Appearance.FocusedRow.ForeColor = Color.Black;
      this.usuariosDoSapComLicencasView.Appearance.HideSelectionRow.BackColor = Color.FromArgb(244, 231, 156);
      this.usuariosDoSapComLicencasView.Appearance.HideSelectionRow.ForeColor = Color.Black;
      this.usuariosDoSapComLicencasView.Appearance.SelectedRow.BackColor = Color.FromArgb(244, 231, 156);
      this.usuariosDoSapComLicencasView.Appearance.SelectedRow.ForeColor = Color.Black;
      this.usuariosDoSapComLicencasView.GridControl = (DevExpress.XtraGrid.GridControl) this.usuariosDoSapComLicencasGrid;
      this.usuariosDoSapComLicencasView.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
      this.usuariosDoSapComLicencasView.Name = "usuariosDoSapComLicencasView";
      this.usuariosDoSapComLicencasView.OptionsSelection.MultiSelect = true;
      this.usuariosDoSapComLicencasView.OptionsView.ShowDetailButtons = false;
      this.usuariosDoSapComLicencasView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
      this.usuariosDoSapComLicencasView.OptionsView.ShowGroupExpandCollapseButtons = false;
      this.usuariosDoSapComLicencasView.OptionsView.ShowGroupPanel = false;
      this.atribuirLicencasBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.atribuirLicencasBtn.Location = new Point(479, 291);
      this.atribuirLicencasBtn.Name = "atribuirLicencasBtn";
      this.atribuirLicencasBtn.Size = new Size(101, 21);
      this.atribuirLicencasBtn.TabIndex = 13;
      this.atribuirLicencasBtn.Text = "Atribuir licenças";
      this.atribuirLicencasBtn.Click += new EventHandler(this.atribuirLicencasBtn_Click);
      this.fecharBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.fecharBtn.Location = new Point(12, 291);
      this.fecharBtn.Name = "fecharBtn";
      this.fecharBtn.Size = new Size(70, 21);
      this.fecharBtn.TabIndex = 14;
      this.fecharBtn.Text = "Fechar";
      this.fecharBtn.Click += new EventHandler(this.fecharBtn_Click);
      this.infoLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.infoLabel.CausesValidation = false;
      this.infoLabel.ForeColor = Color.Black;
      this.infoLabel.LinkedTo = (Control) null;
      this.infoLabel.Location = new Point(12, 9);
      this.infoLabel.Name = "infoLabel";
      this.infoLabel.Size = new Size(289, 17);
      this.infoLabel.TabIndex = 15;
      this.infoLabel.Text = "Selecione os usuários para atribuir as licenças disponíveis";
      this.quantidadeLicencasInfoLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.quantidadeLicencasInfoLabel.CausesValidation = false;
      this.quantidadeLicencasInfoLabel.ForeColor = Color.Black;
      this.quantidadeLicencasInfoLabel.LinkedTo = (Control) null;
      this.quantidadeLicencasInfoLabel.Location = new Point(359, 9);
      this.quantidadeLicencasInfoLabel.Name = "quantidadeLicencasInfoLabel";
      this.quantidadeLicencasInfoLabel.Size = new Size(182, 17);
      this.quantidadeLicencasInfoLabel.TabIndex = 16;
      this.quantidadeLicencasInfoLabel.Text = "Quantidade de licenças disponíveis:";
      this.quantidadeLicencasTxt.DataSourceInformation = (string) null;
      this.quantidadeLicencasTxt.Location = new Point(538, 9);
      this.quantidadeLicencasTxt.Name = "quantidadeLicencasTxt";
      this.quantidadeLicencasTxt.Properties.Appearance.Font = new Font("Tahoma", 7.25f);
      this.quantidadeLicencasTxt.Properties.Appearance.Options.UseFont = true;
      this.quantidadeLicencasTxt.Properties.Appearance.Options.UseTextOptions = true;
      this.quantidadeLicencasTxt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.quantidadeLicencasTxt.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
      this.quantidadeLicencasTxt.Properties.AppearanceDisabled.Options.UseBackColor = true;
      this.quantidadeLicencasTxt.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.quantidadeLicencasTxt.Properties.AppearanceFocused.BackColor = Color.FromArgb(byte.MaxValue, 243, 156);
      this.quantidadeLicencasTxt.Properties.AppearanceFocused.Options.UseBackColor = true;
      this.quantidadeLicencasTxt.Properties.AppearanceFocused.Options.UseForeColor = true;
      this.quantidadeLicencasTxt.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
      this.quantidadeLicencasTxt.Properties.AppearanceReadOnly.Options.UseBackColor = true;
      this.quantidadeLicencasTxt.Properties.AppearanceReadOnly.Options.UseForeColor = true;
      this.quantidadeLicencasTxt.Properties.AutoHeight = false;
      this.quantidadeLicencasTxt.Properties.DisplayFormat.FormatString = "f0";
      this.quantidadeLicencasTxt.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.quantidadeLicencasTxt.Properties.EditFormat.FormatString = "f0";
      this.quantidadeLicencasTxt.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.quantidadeLicencasTxt.Properties.ReadOnly = true;
      this.quantidadeLicencasTxt.Size = new Size(42, 17);
      this.quantidadeLicencasTxt.TabIndex = 17;
      this.Appearance.Options.UseFont = true;
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(592, 318);
      this.Controls.Add((Control) this.quantidadeLicencasTxt);
      this.Controls.Add((Control) this.quantidadeLicencasInfoLabel);
      this.Controls.Add((Control) this.infoLabel);
      this.Controls.Add((Control) this.fecharBtn);
      this.Controls.Add((Control) this.atribuirLicencasBtn);
      this.Controls.Add((Control) this.usuariosDoSapComLicencasGrid);
      this.Name = "UsuariosDoSapComLicencasForm";
      this.Text = "Licenças de Usuários";
      ((ISupportInitialize) this.usuariosDoSapComLicencasGrid).EndInit();
      ((ISupportInitialize) this.usuariosDoSapComLicencasView).EndInit();
      ((ISupportInitialize) this.quantidadeLicencasTxt.Properties).EndInit();
      this.ResumeLayout(false);
    }
  }
}
