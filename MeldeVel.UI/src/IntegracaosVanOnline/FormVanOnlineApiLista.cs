/*
 * A WinForms window that lists every VanOnlineApi record in a DevExpress grid and lets the user
 * add, edit, remove and view the change log of entries. The constructor lays out the grid columns
 * and then loads the data. Each add, edit or remove checks a specific permission, opens a dialog
 * or calls the service, then reloads the whole list through PreencherControles and moves the
 * focus. Handlers catch every exception and show it as an error message, so the "no row selected"
 * exceptions act as user-facing validation. Inactive entries are painted orange-red through a
 * custom cell-draw handler.
 */
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.IntegracaosVanOnline.Vans;
using MeldeVel.Dominio.LogsCadastro;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.UI.LogsCadastro;
using Obberel.UI;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.IntegracaosVanOnline;

public partial class FormVanOnlineApiLista : Obberel.UI.Form
{
    private readonly IServicoVanOnlineApi _servicoVanOnlineApi;
    /// <summary>
    /// Enum values and descriptions for the environment-type combo column, loaded once in
    /// FormatarControles.
    /// </summary>
    private List<BaseParaEnumerador<EnumTipoAmbienteProcessoApi>> _tipoDeAmbiente;
    /// <summary>
    /// The list currently bound to the grid. It is replaced on each reload, and add and remove use
    /// its Count to place the focus.
    /// </summary>
    private List<VanOnlineApi> _vanOnlineApis;
    private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
    private readonly IPermissao _permissao;
    private Obberel.UI.Button cmdOK;
    private Obberel.UI.Button cmdAdd;
    private Obberel.UI.Button cmdUpdate;
    private Obberel.UI.Button cmdRemove;
    private Obberel.UI.DataGrid grdVans;
    private DevExpress.XtraGrid.Views.Grid.GridView viewVans;
    private Obberel.UI.Button cmdLog;
    private System.ComponentModel.IContainer components = null;

    public FormVanOnlineApiLista(IServicoVanOnlineApi servicoVanOnlineApi, IEmpresaDoSapConectada empresaDoSapConectada)
    {
        InitializeComponent();
        _permissao = this.Resolve<IPermissao>();
        // The view-level permission is checked before the services are stored and the grid is
        // built.
        _permissao.TemPermisssao(Seguranca.IntegracaoComVanConfiguracoesVan);
        _servicoVanOnlineApi = servicoVanOnlineApi;
        _empresaDoSapConectada = empresaDoSapConectada;
        // Anchoring on all four sides makes the grid stretch with the window.
        grdVans.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
        // Columns must be defined before PreencherControles binds data, because the combo column
        // needs _tipoDeAmbiente.
        FormatarControles();
        PreencherControles();
    }

    private void menuViewLog_Click(object sender, EventArgs e)
    {
        try
        {
            // A negative FocusedRowHandle means no data row is focused.
            if (viewVans.FocusedRowHandle < 0) throw new Exception("Não há linha selecionada");
            var index = viewVans.FocusedRowHandle;
            var vanOnlineApi = (VanOnlineApi)viewVans.GetRow(index);
            if (vanOnlineApi == null) return;
            VizualizarLog(vanOnlineApi);
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }

    private void cmdOK_Click(object sender, EventArgs e)
    {
        try
        {
            Close();
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }

    private void cmdAdd_Click(object sender, EventArgs e)
    {
        try
        {
            _permissao.TemPermisssao(Seguranca.IntegracaoComVanConfiguracoesVanAdd);
            var vanOnlineApi = new VanOnlineApi();
            var formContrato = new FormVanOnlineApi(vanOnlineApi, BoFormMode.fm_ADD_MODE);
            if (formContrato.ShowDialog(this) != DialogResult.OK) return;
            PreencherControles();
            // Focus goes to the last row after the reload. For example, 5 loaded vans give handle
            // 4.
            viewVans.FocusedRowHandle = _vanOnlineApis.Count - 1;
            ShowSucessfullMessage("Operação realizada com sucesso.");
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }

    private void cmdUpdate_Click(object sender, EventArgs e)
    {
        try
        {
            _permissao.TemPermisssao(Seguranca.IntegracaoComVanConfiguracoesVanUpdate);
            if (viewVans.FocusedRowHandle < 0) throw new Exception("Não há linha selecionada");
            // The handle is captured before the dialog so the same position can be refocused after
            // the reload.
            var index = viewVans.FocusedRowHandle;
            var vanOnlineApi = (VanOnlineApi)viewVans.GetRow(index);
            if (vanOnlineApi == null) return;
            var formContrato = new FormVanOnlineApi(vanOnlineApi, BoFormMode.fm_EDIT_MODE);
            if (formContrato.ShowDialog(this) != DialogResult.OK) return;
            PreencherControles();
            viewVans.FocusedRowHandle = index;
            ShowSucessfullMessage("Operação realizada com sucesso.");
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }

    private void cmdRemove_Click(object sender, EventArgs e)
    {
        try
        {
            _permissao.TemPermisssao(Seguranca.IntegracaoComVanConfiguracoesVanRemove);
            // Removal works on the multi-selection rather than the focused row. The confirmation
            // prompt comes before anything is deleted.
            if (viewVans.SelectedRowsCount == 0) throw new Exception("Não há Van selecionada");
            if (MessageBox("Deseja excluir permanentimente as vans selecionados?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            var vanOnlineApis = ObterVansSelecionadas();
            // Each selected van is removed by its own service call, in selection order.
            vanOnlineApis.ForEach(c => _servicoVanOnlineApi.Remover(c));
            PreencherControles();
            // With an empty list this sets the handle to -1.
            viewVans.FocusedRowHandle = _vanOnlineApis.Count - 1;
            ShowSucessfullMessage("Operação realizada com sucesso.");
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }

    private void FormatarControles()
    {
        // Maps each TipoAmbienteApi value to its description for display in the combo column.
        _tipoDeAmbiente = this.Resolve<ITodosOsEnumeradores>().ObterTodos<EnumTipoAmbienteProcessoApi>();
        viewVans
            .DefinirColunasCom<VanOnlineApi>()
            .IncluirCampo(c => c.Id, "Código")
            .IncluirCampo(c => c.DescricaoApi, "Descrição")
            .IncluirCampo(c => c.VersaoApi, "Versão da API")
            .IncluirCampo(c => c.TipoAmbienteApi, "Tipo de Ambiente").ComoCombo(_tipoDeAmbiente, t => t.Value, t => t.Description)
            .IncluirCampo(c => c.Inativo, "Inativo").ComoBooleano();
        viewVans.CustomDrawCell += ViewContrato_CustomDrawCell;
    }

    private List<VanOnlineApi> ObterVansSelecionadas()
    {
        // Handles whose row is not a VanOnlineApi are skipped, so the result holds only real
        // entries.
        var rows = viewVans.GetSelectedRows();
        var vanOnlineApis = new List<VanOnlineApi>();
        foreach (var item in rows)
            if (viewVans.GetRow(item) is VanOnlineApi vanOnlineApi)
                vanOnlineApis.Add(vanOnlineApi);
        return vanOnlineApis;
    }

    private void PreencherControles()
    {
        // Every reload fetches the full list from the service; there is no incremental update.
        _vanOnlineApis = _servicoVanOnlineApi.ObterTodas();
        grdVans.DataSource = _vanOnlineApis;
        viewVans.BestFitColumns();
    }

    private void ViewContrato_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
    {
        try
        {
            // The handler runs once per cell, so an inactive entry's whole row gets the colour.
            if (!viewVans.IsValidRowHandle(e.RowHandle)) return;
            if (viewVans.GetRow(e.RowHandle) is not VanOnlineApi vanOnlineApi) return;

            if (vanOnlineApi.Inativo) e.Appearance.BackColor = System.Drawing.Color.OrangeRed;
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }

    private void viewContrato_DoubleClick(object sender, EventArgs e)
    {
        try
        {
            // A double-click reuses the edit button, so it goes through the same permission and
            // selection checks.
            cmdUpdate.PerformClick();
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }

    private void cmdLog_Click(object sender, EventArgs e)
    {
        try
        {
            if (viewVans.FocusedRowHandle < 0) throw new Exception("Não há linha selecionada");
            var index = viewVans.FocusedRowHandle;
            var vanOnlineApi = (VanOnlineApi)viewVans.GetRow(index);
            if (vanOnlineApi == null) return;
            VizualizarLog(vanOnlineApi);
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }

    public void VizualizarLog(VanOnlineApi vanOnlineApi)
    {
        // The log filter combines the company database, the class name and the van id. The Origem
        // text reads, for example, "VAN: 7 - description".
        var filtroLogCadastro = new FiltroLogCadastro
        {
            Ambiente = _empresaDoSapConectada.CompanyDb,
            Classe = nameof(VanOnlineApi),
            Objeto = vanOnlineApi.Id.ToString(),
            Origem = $"VAN: {vanOnlineApi.Id} - {vanOnlineApi.DescricaoApi}"
        };
        // The filter is passed to the resolved log form under the key "filtroLogCadastro".
        var formLogCadastroList = this.Resolve<FormLogCadastroList>(new KeyValuePair<string, object>("filtroLogCadastro", filtroLogCadastro));
        formLogCadastroList.ShowDialog(this);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls, applies sizes, colours and text from the form's resources, sets
    /// viewVans as the grid's main view, and wires the button clicks and the grid double-click.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVanOnlineApiLista));
            this.grdVans = new Obberel.UI.DataGrid();
            this.viewVans = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdOK = new Obberel.UI.Button();
            this.cmdAdd = new Obberel.UI.Button();
            this.cmdUpdate = new Obberel.UI.Button();
            this.cmdRemove = new Obberel.UI.Button();
            this.cmdLog = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdVans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewVans)).BeginInit();
            this.SuspendLayout();
            // 
            // grdVans
            // 
            resources.ApplyResources(this.grdVans, "grdVans");
            this.grdVans.DontSavePosition = false;
            this.grdVans.MainView = this.viewVans;
            this.grdVans.Name = "grdVans";
            this.grdVans.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewVans});
            // 
            // viewVans
            // 
            this.viewVans.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("viewVans.Appearance.FocusedCell.BackColor")));
            this.viewVans.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("viewVans.Appearance.FocusedCell.ForeColor")));
            this.viewVans.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("viewVans.Appearance.FocusedRow.BackColor")));
            this.viewVans.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("viewVans.Appearance.FocusedRow.ForeColor")));
            this.viewVans.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("viewVans.Appearance.HideSelectionRow.BackColor")));
            this.viewVans.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("viewVans.Appearance.HideSelectionRow.ForeColor")));
            this.viewVans.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("viewVans.Appearance.SelectedRow.BackColor")));
            this.viewVans.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("viewVans.Appearance.SelectedRow.ForeColor")));
            this.viewVans.GridControl = this.grdVans;
            resources.ApplyResources(this.viewVans, "viewVans");
            this.viewVans.Name = "viewVans";
            this.viewVans.OptionsDetail.EnableMasterViewMode = false;
            this.viewVans.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewVans.OptionsView.ColumnAutoWidth = false;
            this.viewVans.DoubleClick += new System.EventHandler(this.viewContrato_DoubleClick);
            // 
            // cmdOK
            // 
            resources.ApplyResources(this.cmdOK, "cmdOK");
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdAdd
            // 
            resources.ApplyResources(this.cmdAdd, "cmdAdd");
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdUpdate
            // 
            resources.ApplyResources(this.cmdUpdate, "cmdUpdate");
            this.cmdUpdate.Name = "cmdUpdate";
            this.cmdUpdate.Click += new System.EventHandler(this.cmdUpdate_Click);
            // 
            // cmdRemove
            // 
            resources.ApplyResources(this.cmdRemove, "cmdRemove");
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Click += new System.EventHandler(this.cmdRemove_Click);
            // 
            // cmdLog
            // 
            resources.ApplyResources(this.cmdLog, "cmdLog");
            this.cmdLog.Name = "cmdLog";
            this.cmdLog.Click += new System.EventHandler(this.cmdLog_Click);
            // 
            // FormVanOnlineApiLista
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmdLog);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.cmdUpdate);
            this.Controls.Add(this.cmdRemove);
            this.Controls.Add(this.grdVans);
            this.Name = "FormVanOnlineApiLista";
            ((System.ComponentModel.ISupportInitialize)(this.grdVans)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewVans)).EndInit();
            this.ResumeLayout(false);

    }

}
