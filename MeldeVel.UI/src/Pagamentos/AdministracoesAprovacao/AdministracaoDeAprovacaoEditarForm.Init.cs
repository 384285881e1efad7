/*
 * Sets the form up in a fixed order: it computes the ADD/UPDATE mode, maps the approval's
 * properties to their editors, fills the editors and the approvers grid, and then subscribes to
 * the editors' change events. Because the subscription comes last, filling the editors during
 * setup does not reach ControlesEditValueChanged. The branches group is shown only when the
 * company has multiple branches enabled.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.AdministracoesAprovacao;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using System;
using System.Windows.Forms;

namespace MeldeVel.UI.Pagamentos.AdministracoesAprovacao;

public partial class AdministracaoDeAprovacaoEditarForm
{
    private void InicializarFormulario()
    {
        AtulizarStatusFormulario();
        FormatarControles();
        PreencherControles();
        AssinarEventosControles();
    }

    /// <summary>
    /// PreencherTela runs before the date check, so the default date written here is not
    /// overwritten. With a null approval, the ?. comparison is false and no default is set.
    /// </summary>
    private void PreencherControles()
    {
        if (_administracaoAprovacao is not null)
            _formularioAdmAprovacao.PreencherTela(_administracaoAprovacao);

        // Only the editor gets DateTime.Now.FirstHour(); the approval keeps MinValue until
        // PreencherPropriedades copies the editors back on save.
        if(_administracaoAprovacao?.DataVigencia == DateTime.MinValue)
            dataDaVigencia.DateTime = DateTime.Now.FirstHour();

        PreencherGridAprovadores();
    }

    private void FormatarControles()
    {
        // The same mapping drives PreencherTela (approval to editors) and PreencherPropriedades
        // (editors to approval).
        _formularioAdmAprovacao = this.DefinirControlesPara<AdministracaoAprovacao>()
            .Para(c => c.Descricao, txtDescricao)
            .Para(c => c.QuantidadeAssinaturaPrevisao, txtQtdAssinaturasPrevisao)
            .Para(c => c.QuantidadeAssinaturaOrdem, txtQtdAssinaturasOrdem)
            .Para(c => c.DataVigencia, dataDaVigencia);

        FormatarGridAprovadores();

        DetalheDaEmpresa detalheDaEmpresa = _detalheEmpresa.Obter();

        gbFiliais.Visible = detalheDaEmpresa.MultiplasFiliaisAtivada;

        // Without multiple branches, the approvers grid fills its group box; with them, it keeps
        // its anchored layout above the bottom-docked branches group.
        grdAprovadores.Dock = detalheDaEmpresa.MultiplasFiliaisAtivada is false 
            ? DockStyle.Fill
            : DockStyle.None;

    }

    #region Atributos de Menbro
    /// <summary>
    /// Recomputed by AtulizarStatusFormulario and set to VIEW after a successful save, which
    /// decides what OK does.
    /// </summary>
    private Obberel.UI.BoFormMode _formMode;
    private AdministracaoAprovacao _administracaoAprovacao;
    private EditTextButton txtDescricao;
    private readonly Dominio.Pagamentos.AdmintracoesAprovacao.IServicoAdministracaoAprovacao _servicoAdministracaoAprovacao;
    private IFormulario<AdministracaoAprovacao> _formularioAdmAprovacao;
    private readonly Dominio.DetalhesDaEmpresas.IDetalhesDaEmpresa _detalheEmpresa;
    #endregion

}
