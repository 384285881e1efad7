/*
 * Shows the registration log entries that match a filter in an upper grid and, for the focused
 * entry, its field changes in a lower grid. The constructor builds the controls, sets up the
 * columns of both grids, then loads the entries through IServicoLogCadastro using the filter's
 * environment, class and object. Changing the focused row in the upper grid calls
 * FillModificacoes, which binds that entry's LogItems to the lower grid.
 */
#region

using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.LogsCadastro;
using MeldeVel.Infra.Tipos.LogsCadastro;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

#endregion

namespace MeldeVel.UI.LogsCadastro;

public partial class FormLogCadastroList : Obberel.UI.Form
{
    private readonly IServicoLogCadastro _servicoLogCadastro;
    private readonly FiltroLogCadastro _filtroLogCadastro;

    public FormLogCadastroList(IServicoLogCadastro servicoLogCadastro, FiltroLogCadastro filtroLogCadastro)
    {
        InitializeComponent();
        // Anchors the log grid to all four sides so it resizes with its group box.
        grdLogs.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
        _servicoLogCadastro = servicoLogCadastro;
        _filtroLogCadastro = filtroLogCadastro;
        // The columns and the focus handler are set up before PreencherLogs binds the data.
        FormatGridLog();
        FormatGridModificacoes();
        PreencherLogs();
    }

    private void cmdOK_Click(object sender, EventArgs e)
    {
        try
        {
            Close();
        }
        catch (Exception ex)
        {
            ShowMessageError(ex, false);
        }
    }

    private void PreencherLogs()
    {
        grdLogs.DataSource = _servicoLogCadastro.ObterPor(_filtroLogCadastro.Ambiente, _filtroLogCadastro.Classe,
            _filtroLogCadastro.Objeto);

        viewLogs.BestFitColumns();
        viewLogs.FocusedRowHandle = -100;
    }

    private void FillModificacoes(LogCadastro currentRow)
    {
        grdModificacao.DataSource = currentRow.LogItems;
        viewModificacao.BestFitColumns();
    }

    private void FormatGridLog()
    {
        lblOrigemLog.Text = _filtroLogCadastro.Origem;
        viewLogs.DefinirColunasCom<LogCadastro>().IncluirCampo(c => c.Versao, "Versão")
            .IncluirCampo(c => c.Usuario, "Usuário")
            .IncluirCampo(c => c.DataHora, "Data / Hora");

        // The key is the name of the DataHora property included above, and the format gives day,
        // month, year and 24-hour time.
        viewLogs.Columns["DataHora"].DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";

        viewLogs.CreateMenuExport();
        viewLogs.FocusedRowChanged += ViewConsolidador_FocusedRowChanged;
    }

    private void ViewConsolidador_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        try
        {
            var gridView = sender as GridView;
            // Invalid handles, such as those from an empty grid, are skipped. A sender that is not
            // a GridView leaves gridView null, so currentRow is null and the method returns below.
            if (gridView != null && !gridView.IsValidRowHandle(e.FocusedRowHandle))
                return;

            var currentRow = gridView?.GetRow(e.FocusedRowHandle) as LogCadastro;
            if (currentRow == null) return;
            FillModificacoes(currentRow);
        }
        catch (Exception ex)
        {
            ShowMessageError(ex, false);
        }
    }

    private void FormatGridModificacoes()
    {
        viewModificacao.DefinirColunasCom<LogCadastro>()
            .IncluirCampo(c => c.Campo, "Campo")
            .IncluirCampo(c => c.ValorAntigo, "Valor Anterior")
            .IncluirCampo(c => c.ValorNovo, "Novo Valor");

        // The change rows are read-only, since the view only displays the changes of the focused
        // entry.
        viewModificacao.SetAllEditable(false);
        viewModificacao.CreateMenuExport();
    }
}
