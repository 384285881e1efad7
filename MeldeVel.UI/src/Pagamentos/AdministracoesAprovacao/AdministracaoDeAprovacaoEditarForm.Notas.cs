/*
 * Handles user actions on the form. Edits to the editors or grids recompute the mode. The user and
 * branch selection lists write the picked item into the focused row, or into a new row when none
 * is focused. Import adds the chosen branches to the focused approver, skipping codes it already
 * has. OK saves through the service, reloads the approval, refills the screen and switches to view
 * mode.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao;
using MeldeVel.Dominio.Sbo.Usuarios;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Filiais;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Sbo;
using Obberel.UI;
using System;
using System.Linq;
using System.Windows.Forms;

namespace MeldeVel.UI.Pagamentos.AdministracoesAprovacao;


public partial class AdministracaoDeAprovacaoEditarForm
{
    #region Eventos Formulario
    private void ControlesEditValueChanged(object sender, EventArgs e)
    {
        AtulizarStatusFormulario();
    }
    #endregion
    
    #region Eventos Controles

    /// <summary>
    /// Grid handlers report failures in a dialog without logging them.
    /// </summary>
    private void ViewAprovadores_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        try
        {
            AtulizarStatusFormulario();
        }
        catch (Exception ex)
        {
            ShowMessageError(ex, logException: false);
        }
    }

    private void ViewFiliais_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        try
        {
            AtulizarStatusFormulario();
        }
        catch (Exception ex)
        {
            ShowMessageError(ex, logException: false);
        }
    }

    /// <summary>
    /// Attaches the SBO user selection list to the Usuario column, keyed by UsuarioCodigo; each
    /// pick arrives in AposSelecionarUsuario.
    /// </summary>
    private void CriarListaDeSelecaoUsuariosSbo()
    {
        var todosUsuarioSbo = this.Resolve<ITodasListaDeSelecao<UsuarioSbo>>();
        var columnUsuario = viewAprovadores.Columns[nameof(AdministracaoAprovacaoLinha.Usuario)];
        var listaDeSelecaoParametroUsuariosSbo = new ListaDeSelecaoParametroUsuariosSbo(nameof(UsuarioSbo.UsuarioCodigo));

        columnUsuario.CriarListaDeSelecaoPara(viewAprovadores, this, todosUsuarioSbo, listaDeSelecaoParametroUsuariosSbo,
            antesDeSelecionar: null, AposSelecionarUsuario);
    }

    /// <summary>
    /// Puts the same branch list, keyed by Codigo, on both the code and name columns, so either
    /// column can open it; both end in AposSelecionarFilial.
    /// </summary>
    private void CriarListaDeSelecaoFilial()
    {
        var todosFilial = this.Resolve<ITodasListaDeSelecao<Filial>>();
        var columnCodigo = viewFiliais.Columns[nameof(AdministracaoAprovacaoLinhaFilial.FilialCodigo)];
        var columnNome = viewFiliais.Columns[nameof(AdministracaoAprovacaoLinhaFilial.FilialNome)];
        var listaDeSelecaoParametroFilial = new ListaDeSelecaoParametroFiliais(nameof(Filial.Codigo));

        columnCodigo.CriarListaDeSelecaoPara(viewFiliais, this, todosFilial, listaDeSelecaoParametroFilial, antesDeSelecionar: null, AposSelecionarFilial);
        columnNome.CriarListaDeSelecaoPara(viewFiliais, this, todosFilial, listaDeSelecaoParametroFilial, antesDeSelecionar: null, AposSelecionarFilial);
    }

    /// <summary>
    /// Writes the picked user code into the focused approval line, or into a new line appended to
    /// the approval when the focused row is not a line.
    /// </summary>
    private void AposSelecionarUsuario(object arg1, ListaDeSelecaoEventArg<UsuarioSbo> usuarioSbo)
    {
        try
        {
            if (usuarioSbo.ObjetoSelecionado is null)
                return;

            AdministracaoAprovacaoLinha administracaoAprovacaoLinha = viewAprovadores.GetFocusedRow() as AdministracaoAprovacaoLinha;

            if (administracaoAprovacaoLinha is null)
            {
                administracaoAprovacaoLinha = new();
                _administracaoAprovacao.Linhas.Add(administracaoAprovacaoLinha);
            }

            administracaoAprovacaoLinha.Usuario = usuarioSbo.ObjetoSelecionado.UsuarioCodigo;

            var handler = viewAprovadores.FocusedRowHandle;

            // A negative handle means no data row was focused, so the last list index is used;
            // with 3 lines, a pick adds the 4th and refocuses handle 3 after RefreshData.
            if (handler < 0)
            {
                handler = _administracaoAprovacao.Linhas.Count - 1;
            }

            viewAprovadores.RefreshData();
            viewAprovadores.FocusedRowHandle = handler;

            AtulizarStatusFormulario();
        }
        catch (Exception ex)
        {
            // Selection errors go to the status bar, not a dialog.
            SetTextOnStatusBar(ex.Message, BoMessageTime.Waiting, BoStatusBarMessageType.Smsg_Error);
        }
    }

    /// <summary>
    /// Same flow as AposSelecionarUsuario, on the branches of _aprovacaoLinhaSelecionada. Each
    /// branch is stamped with that line's Codigo, and both its code and name come from the picked
    /// Filial.
    /// </summary>
    private void AposSelecionarFilial(object arg1, ListaDeSelecaoEventArg<Filial> filialArg)
    {
        try
        {
            if (filialArg.ObjetoSelecionado is null)
                return;

            AdministracaoAprovacaoLinhaFilial filial = viewFiliais.GetFocusedRow() as AdministracaoAprovacaoLinhaFilial;

            if (filial is null)
            {
                filial = new();
                _aprovacaoLinhaSelecionada.Filiais.Add(filial);
            }

            filial.FilialCodigo = filialArg.ObjetoSelecionado.Codigo;
            filial.FilialNome = filialArg.ObjetoSelecionado.NomeDaEmpresa;
            filial.AprovacaoLinhaCodigo = _aprovacaoLinhaSelecionada.Codigo;

            var handler = viewFiliais.FocusedRowHandle;

            if (handler < 0)
            {
                handler = _aprovacaoLinhaSelecionada.Filiais.Count - 1;
            }

            viewFiliais.RefreshData();
            viewFiliais.FocusedRowHandle = handler;

            AtulizarStatusFormulario();
        }
        catch (Exception ex)
        {
            SetTextOnStatusBar(ex.Message, BoMessageTime.Waiting, BoStatusBarMessageType.Smsg_Error);
        }
    }

    private void btCancelar_Click(object sender, EventArgs e)
    {
        try
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        catch (Exception ex)
        {
            ShowMessageError(ex, logException: false);
        }
    }

    /// <summary>
    /// In VIEW mode, OK only closes with DialogResult.OK. Otherwise it saves, reloads the approval,
    /// refills the screen and switches to VIEW, so the next OK closes.
    /// </summary>
    private void cmdOK_Click(object sender, EventArgs e)
    {
        try
        {
            if (_formMode is BoFormMode.VIEW)
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            Salvar();

            // In ADD mode, the saved record is fetched with ObterUtimaAdmAprovacao; in UPDATE
            // mode, it is fetched by the existing Codigo.
            _administracaoAprovacao = _formMode is BoFormMode.ADD
                                     ? _servicoAdministracaoAprovacao.ObterUtimaAdmAprovacao()
                                     : _servicoAdministracaoAprovacao.ObterPor(_administracaoAprovacao.Codigo);

            PreencherControles();

            // VIEW is set after PreencherControles, so any change events raised while refilling,
            // which reset the mode to ADD or UPDATE, do not override it.
            _formMode = BoFormMode.VIEW;
            UpdateFormMode(cmdOK, _formMode);


            ShowSucessfullMessage("Operação realizada com sucesso.");
        }
        catch (Exception ex)
        {
            SetTextOnStatusBar(ex.Message, BoMessageTime.Waiting, BoStatusBarMessageType.Smsg_Error);
        }
    }

    private void Salvar()
    {
        PreencherPropriendades();
        _servicoAdministracaoAprovacao.Salvar(_administracaoAprovacao);
    }

    /// <summary>
    /// Copies the editors into the approval, then takes Linhas from the grid's DataSource. If that
    /// source is not a List&lt;AdministracaoAprovacaoLinha&gt;, the cast gives null.
    /// </summary>
    private void PreencherPropriendades()
    {
        _formularioAdmAprovacao.PreencherPropriedades(_administracaoAprovacao);

        _administracaoAprovacao.Linhas = grdAprovadores.DataSource as System.Collections.Generic.List<AdministracaoAprovacaoLinha>;
    }

    /// <summary>
    /// The focused line is read before the dialog opens. A cancelled dialog changes nothing, and
    /// with no approver focused, Importar throws and the message is shown in a dialog.
    /// </summary>
    private void cmdImportar_Click(object sender, EventArgs e)
    {
        try
        {
            AdministracaoAprovacaoLinha administracaoAprovacaoLinha = viewAprovadores.GetFocusedRow() as AdministracaoAprovacaoLinha;
            FormSelecaoFilial formSelecaoFilial = new FormSelecaoFilial();

            if (formSelecaoFilial.ShowDialog(this) is not DialogResult.OK)
                return;

            var filiais = formSelecaoFilial.Filiais;

            Importar(filiais, administracaoAprovacaoLinha);
            // Rebinds the branches grid so the imported branches appear.
            PreencherFiliais(viewAprovadores.FocusedRowHandle);
            AtulizarStatusFormulario();
        }
        catch (Exception ex)
        {
            ShowMessageError(ex, logException: false);
        }
    }

    /// <summary>
    /// Adds a branch only when its Codigo is not already among the line's branches; if the line has
    /// 1 and 2 and 2 and 3 are imported, only 3 is added.
    /// </summary>
    private void Importar(System.Collections.Generic.List<Filial> filiais, AdministracaoAprovacaoLinha administracaoAprovacaoLinha)
    {
        if (administracaoAprovacaoLinha is null)
            throw new Exception("É necessário selecionar um aprovador para atribuir uma filial");

        administracaoAprovacaoLinha.Filiais.AddRange(filiais.Where(c =>
        !administracaoAprovacaoLinha.Filiais.Exists(filial => c.Codigo == filial.FilialCodigo)).Select(f => new AdministracaoAprovacaoLinhaFilial()
        {
            FilialCodigo = f.Codigo,
            FilialNome = f.NomeDaEmpresa,
            AprovacaoLinhaCodigo = administracaoAprovacaoLinha.Codigo
        }));


    }

    private void AoAlterarAprovadores(object s, EventArgs e)
    {
        AtulizarStatusFormulario();
    }

    private void ViewAprovadores_FocusedRowChanged(object s, FocusedRowChangedEventArgs e)
    {
        try
        {
            PreencherFiliais(e.FocusedRowHandle);
        }
        catch (Exception ex)
        {
            ShowMessageError(ex, logException: false);
        }
    }

    private void AoAlterarFiliais(object s, EventArgs e)
    {
        AtulizarStatusFormulario();
    }

    /// <summary>
    /// Codigo 0 gives ADD and any other value gives UPDATE, so any edit takes the form out of VIEW
    /// and makes OK save again.
    /// </summary>
    private void AtulizarStatusFormulario()
    {
        _formMode = BoFormMode.ADD;

        if (_administracaoAprovacao.Codigo != 0)
            _formMode = BoFormMode.UPDATE;

        UpdateFormMode(cmdOK, _formMode);
    }

    /// <summary>
    /// Changing either signature count or the validity date recomputes the mode.
    /// </summary>
    private void AssinarEventosControles()
    {
        txtQtdAssinaturasPrevisao.EditValueChanged += ControlesEditValueChanged;
        txtQtdAssinaturasOrdem.EditValueChanged += ControlesEditValueChanged;
        dataDaVigencia.EditValueChanged += ControlesEditValueChanged;
    }
    #endregion
}
