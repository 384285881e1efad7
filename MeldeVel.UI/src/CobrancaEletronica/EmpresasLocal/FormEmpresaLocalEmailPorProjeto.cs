/*
 * Lets the user edit, for one local company, the contacts and e-mails tied to each of its
 * projects. On construction it loads the company's projects and those e-mail records whose company
 * key matches, and groups them in a dictionary by project code. Focusing a project binds that
 * project's list to the e-mail grid; when focus moves on, the rows that have a contact or e-mail
 * are copied back into the dictionary first. Ok either just closes (OK mode) or, after
 * confirmation, writes back the bound project, drops blank rows, saves the whole dictionary and
 * reloads.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Sbo.Projetos;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.EmpresasLocal
{
	public partial class FormEmpresaLocalEmailPorProjeto : Obberel.UI.Form
  {
    /// <summary>
    /// The key is stamped on every row as BancoDeDadosDaEmpresa and used to filter projects and
    /// e-mails; the value is only shown in txtContractDescription.
    /// </summary>
    private readonly KeyValuePair<string, string> _dadosDaEmpresaLocal;
    private readonly IServicoEmpresaEmailPorProjeto _servicoEmpresaEmailPorProjeto;
    private readonly ITodosOsSboProjeto _todosOsSboProjeto;
    private List<SboProjeto> _projetos;
    /// <summary>
    /// Holds one list per project code in _projetos; PreencherTela indexes it directly, so a
    /// project code missing from it would throw.
    /// </summary>
    private Dictionary<string, List<EmpresaEmailPorProjeto>> _projetosEmails;
    /// <summary>
    /// The project whose rows are bound to the e-mail grid; PreencherPropriedades writes its rows
    /// back before another project is bound.
    /// </summary>
    private SboProjeto _projetoSelecinado;

    public FormEmpresaLocalEmailPorProjeto(KeyValuePair<string, string> dadosDaEmpresaLocal)
    {
      _dadosDaEmpresaLocal = dadosDaEmpresaLocal;
      _servicoEmpresaEmailPorProjeto = AppExtentions.Resolve<IServicoEmpresaEmailPorProjeto>(this);
      _todosOsSboProjeto = AppExtentions.Resolve<ITodosOsSboProjeto>(this);
      // Services must be resolved and controls created before FormatarGrids and FillControls use
      // them.
      InitializeComponent();
      FormatarGrids();
      FillControls();
    }

    private void FormatarGrids()
    {
      viewProjeto
        .DefinirColunasCom<SboProjeto>()
        .IncluirCampo(p => p.PrjCode, "Codigo")
        .IncluirCampo(p => p.Active, "Ativo")
        .IncluirCampo(p => p.PrjName, "Nome");
      viewProjeto.SetAllEditable(false);
      viewProjeto.FocusedRowChanged += viewProjeto_FocusedRowChanged;
      viewProjeto.ColumnFilterChanged += ViewProjeto_ColumnFilterChanged;

      viewEmail
        .DefinirColunasCom<EmpresaEmailPorProjeto>()
        .IncluirCampo(p => p.Contato, "Contato")
        .PermitirEdicao()
        .IncluirCampo(p => p.Email, "E-mail")
        .PermitirEdicao();
      // Deleting a row or changing a cell moves the form from OK into update mode.
      viewEmail.IncluirMenuDeExclusao((s, e) => AtualizarModoParaUpdate());
      viewEmail.CellValueChanged += (s, e) => AtualizarModoParaUpdate();
      viewEmail.ValidatingEditor += EmailContato_EditValueChanged;
    }

    private void ViewProjeto_ColumnFilterChanged(object sender, EventArgs e)
    {
      try
      {
        var gridView = sender as GridView;
        if (gridView == null) return;

        var focusedRow = gridView.GetFocusedRow() as SboProjeto;
        if (focusedRow != null)
        {
          // Writes back the rows of the previously bound project before the focused row, possibly
          // a different one after filtering, is bound.
          PreencherPropriedades(_projetoSelecinado);
          _projetoSelecinado = focusedRow;
          PreencherTela(_projetoSelecinado);
        }
      }
      catch (Exception ex)
      {
        ShowMessageError(ex);
      }
    }

    private void EmailContato_EditValueChanged(object sender, EventArgs e)
    {
      try
      {
        // Only edits in the new-item row continue: an existing entity row is already in the bound
        // list, so its edit needs no manual handling.
        if (viewEmail.GetRow(viewEmail.FocusedRowHandle) is EmpresaEmailPorProjeto) return;

        var columnName = viewEmail?.FocusedColumn.FieldName;
        if (columnName == null) return;

        var container = e as BaseContainerValidateEditorEventArgs;
        var propriedadeValor = container?.Value;
        if (propriedadeValor == null) return;

        // The typed value is applied, then a new entity is built from it and appended to the bound
        // list.
        viewEmail.SetFocusedValue(container.Value);

        AdicionarNovoEmailPorProjetoNaGrid(columnName, propriedadeValor);

        viewEmail.RefreshData();

        // Focuses the appended entity, the last index of the list.
        if (viewEmail.GridControl.DataSource is List<EmpresaEmailPorProjeto> row)
          viewEmail.FocusedRowHandle = row.Count - 1;
      }
      catch (Exception ex)
      {
        ShowMessageError(ex);
      }
    }

    /// <summary>
    /// Sets the property whose name equals the focused column's field name; a name with no public
    /// instance property appends nothing.
    /// </summary>
    private void AdicionarNovoEmailPorProjetoNaGrid(string propriedadeNome, object propriedadeValor)
    {
      var novaLinha = new EmpresaEmailPorProjeto { BancoDeDadosDaEmpresa = _dadosDaEmpresaLocal.Key };

      var type = novaLinha.GetType();

      var propertyInfo = type.GetProperty(propriedadeNome, BindingFlags.Public | BindingFlags.Instance);
      if (propertyInfo == null) return;

      propertyInfo.SetValue(novaLinha, propriedadeValor);

      if (viewEmail.GridControl.DataSource is List<EmpresaEmailPorProjeto> l)
        l.Add(novaLinha);
    }

    private void viewProjeto_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
      try
      {
        // On the first focus there is no valid previous handle, so nothing is written back.
        if (viewProjeto.IsValidRowHandle(e.PrevFocusedRowHandle))
        {
          PreencherPropriedades(_projetoSelecinado);
        }

        if (!viewProjeto.IsValidRowHandle(e.FocusedRowHandle)) return;

        _projetoSelecinado = viewProjeto.GetRow(e.FocusedRowHandle) as SboProjeto;
        PreencherTela(_projetoSelecinado);
      }
      catch (Exception ex)
      {
        ShowMessageError(ex);
      }
    }

    private void PreencherTela(SboProjeto currentRow)
    {
      try
      {
        viewEmail.BeginDataUpdate();
        viewEmail.BeginUpdate();

        if (currentRow == null)
        {
          grdEmail.DataSource = new List<EmpresaEmailPorProjeto>();
          return;
        }

        var informacoesRelacionadaAoProjeto = _projetosEmails[currentRow.PrjCode];
        // A project with no rows gets one blank row so the grid shows something to edit; blank
        // rows are dropped again by PreencherPropriedades and RemoverLinhasInvalidas.
        if (!informacoesRelacionadaAoProjeto.Any())
          informacoesRelacionadaAoProjeto.Add(new EmpresaEmailPorProjeto { BancoDeDadosDaEmpresa = _dadosDaEmpresaLocal.Key });

        grdEmail.DataSource = informacoesRelacionadaAoProjeto;
        viewEmail.BestFitColumns();
        viewEmail.FocusedRowHandle = -100;
        viewEmail.RefreshData();
      }
      finally
      {
        // Runs also on the null-project path, which returns from inside the try.
        viewEmail.EndDataUpdate();
        viewEmail.EndUpdate();
      }
    }

    private void PreencherPropriedades(SboProjeto currentRow)
    {
      if (currentRow == null) return;

      // Keeps rows with a non-empty contact or e-mail: three bound rows with one blank store two.
      var emailsPorProjeto = ((List<EmpresaEmailPorProjeto>)viewEmail.DataSource)
        .Where(x => !string.IsNullOrEmpty(x.Contato) || !string.IsNullOrEmpty(x.Email))
        .ToList();
      emailsPorProjeto.ForEach(x => x.BancoDeDadosDaEmpresa = _dadosDaEmpresaLocal.Key);
      _projetosEmails[currentRow.PrjCode] = emailsPorProjeto.ToList();
    }

    private void AtualizarModoParaUpdate()
    {
      // Add mode is kept, since it already leads Ok to the save path; only other modes become
      // update.
      if (FormMode != BoFormMode.fm_ADD_MODE)
        UpdateFormMode(cmdOk, BoFormMode.fm_UPDATE_MODE);
    }

    private void FillControls()
    {
      txtContract.EditValue = _dadosDaEmpresaLocal.Key;
      txtContractDescription.EditValue = _dadosDaEmpresaLocal.Value;

      PreencherDadosNaTela();

      AtualizarGridDeProjetos();
    }

    private void PreencherDadosNaTela()
    {
      _projetos = _todosOsSboProjeto.ObterTodosPor(_dadosDaEmpresaLocal.Key);

      // The filtered sequence is enumerated once per project and again by Any below.
      var emailsEmpresa = _servicoEmpresaEmailPorProjeto.ObterTodos().Where(x => x.BancoDeDadosDaEmpresa == _dadosDaEmpresaLocal.Key);

      _projetosEmails = new Dictionary<string, List<EmpresaEmailPorProjeto>>();
      _projetos.ForEach(p =>
      {
        var objetos = emailsEmpresa.Where(x => x.Projeto == p.PrjCode).ToList();
        _projetosEmails.Add(p.PrjCode, objetos);
      });

      // Any stored record for the company means OK mode, where Ok only closes; none means add
      // mode.
      if (emailsEmpresa.Any())
      {
        UpdateFormMode(cmdOk, BoFormMode.fm_OK_MODE);
        return;
      }

      UpdateFormMode(cmdOk, BoFormMode.fm_ADD_MODE);
    }

    private void AtualizarGridDeProjetos(SboProjeto projeto = null)
    {
      viewProjeto.GridControl.DataSource = _projetos;
      // FindIndex gives -1 when the project is not in the reloaded list.
      viewProjeto.FocusedRowHandle = projeto == null
        ? -100
        : _projetos.FindIndex(x => x.PrjCode == projeto.PrjCode);
      viewProjeto.BestFitColumns();
    }

    private void cmdOk_Click(object sender, EventArgs e)
    {
      try
      {
        if (FormMode == BoFormMode.fm_OK_MODE)
        {
          DialogResult = DialogResult.OK;
          Close();
          return;
        }

        // Answering No leaves the edits in memory unsaved.
        if (MessageBox("Deseja salvar as configurações dos emails dos projetos", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

        // The bound project's rows reach the dictionary only on a project change, so they are
        // written back here before saving.
        PreencherPropriedades(_projetoSelecinado);

        RemoverLinhasInvalidas();

        _servicoEmpresaEmailPorProjeto.Salvar(_dadosDaEmpresaLocal.Key, _projetosEmails);

        // Reloading resets the mode, to OK whenever the company now has stored records.
        PreencherDadosNaTela();

        AtualizarGridDeProjetos(_projetoSelecinado);
      }
      catch (Exception ex)
      {
        // Rebinds the projects with no focused row; the edits kept in _projetosEmails stay as they
        // were.
        AtualizarGridDeProjetos();

        ShowMessageError(ex);
      }
    }

    private void RemoverLinhasInvalidas()
    {
      // Builds a new dictionary with the same keys so that every project, not only the bound one,
      // loses rows where both contact and e-mail are empty.
      var projetosEmails = new Dictionary<string, List<EmpresaEmailPorProjeto>>();
      foreach (var projetos in _projetosEmails)
      {
        projetosEmails.Add(projetos.Key, projetos.Value.Where(x => !string.IsNullOrEmpty(x.Contato) || !string.IsNullOrEmpty(x.Email)).ToList());
      }

      _projetosEmails = projetosEmails;
    }

    private void cmdCancel_Click(object sender, EventArgs e)
    {
      try
      {
        DialogResult = DialogResult.Cancel;
        Close();
      }
      catch (Exception ex)
      {
        ShowMessageError(ex);
      }
    }
  }
}
