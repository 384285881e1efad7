/*
 * Binds the approval's lines to the approvers grid. For a focused approver row, it binds that
 * line's branches to the branches grid and keeps the line in _aprovacaoLinhaSelecionada, so branch
 * picks and imports act on it.
 */
using System.Windows.Forms;

namespace MeldeVel.UI.Pagamentos.AdministracoesAprovacao
{
    public partial class AdministracaoDeAprovacaoEditarForm
    {
        #region Métodos
        private void PreencherGridAprovadores()
        {
            grdAprovadores.DataSource = _administracaoAprovacao?.Linhas;
            grdAprovadores.RefreshDataSource();
        }

        /// <summary>
        /// Returns early if the handle is invalid or the row is not an approval line, which leaves
        /// the branch grid and the selected line as they were.
        /// </summary>
        private void PreencherFiliais(int focusedRowHandle)
        {
            if (viewAprovadores.IsValidRowHandle(focusedRowHandle) is false)
                return;

            var aprovacaoLinha = viewAprovadores.GetRow(focusedRowHandle) as Dominio.Pagamentos.AdmintracoesAprovacao.AdministracaoAprovacaoLinha;

            if (aprovacaoLinha is null)
                return;

            _aprovacaoLinhaSelecionada = aprovacaoLinha;
            viewFiliais.GridControl.DataSource = _aprovacaoLinhaSelecionada.Filiais;
            viewFiliais.BestFitColumns();
        }
        #endregion
    }
}
