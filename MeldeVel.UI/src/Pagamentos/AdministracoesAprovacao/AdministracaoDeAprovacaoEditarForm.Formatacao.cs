/*
 * Builds the two grids of the approval-administration edit form: one for the approver lines in
 * _administracaoAprovacao.Linhas and one for branch rows. Columns are defined first. Row menus and
 * change handlers come next, and each grid's picker is created last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Infra.Tipos.Extensoes;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Pagamentos.AdministracoesAprovacao;

public partial class AdministracaoDeAprovacaoEditarForm
{
    /// <summary>
    /// The approvers grid (user, approval type, limits) and the grid of the focused approver's branches, with
    /// their pickers, row menus and the handlers that keep the form mode and the branch grid up to date.
    /// </summary>
    private void FormatarGridAprovadores()
    {
        // Maps every TiposDeAprovacoesEnum member to its int value and description, so the
        // approval-type column stores the integer but shows the text.
        var tiposDeAprovacao = Enum.GetValues(typeof(TiposDeAprovacoesEnum)).Cast<TiposDeAprovacoesEnum>()
            .Select(t => new KeyValuePair<int, string>((int)t, t.GetDescription())).ToList();

        viewAprovadores.DefinirColunasCom<AdministracaoAprovacaoLinha>()
            .IncluirCampo(c => c.Usuario, "Usuário", true)
            .IncluirCampo(c => c.TipoAprovacao, "Tipo de Aprovação", true)
            .ComoCombo(tiposDeAprovacao, c => c.Key, c => c.Value)
            .IncluirCampo(c => c.ValorLimitePrevisao, "Valor Limite da Previsão", true)
            .ComoDecimal(2)
            .IncluirCampo(c => c.ValorLimiteOrdem, "Valor Limite da Ordem", true)
            .ComoDecimal(2);
        viewAprovadores.IncluirMenuItem("Incluir Aprovador", (s, e) =>
        {
            // A new line gets only the parent's Codigo; its other fields keep their defaults until
            // edited in the grid.
            _administracaoAprovacao.Linhas.Add(new AdministracaoAprovacaoLinha { AdministracaoAprovacaoCodigo = _administracaoAprovacao.Codigo });
            // The grid is refilled so the new line appears, and only then is AoAlterarAprovadores
            // called with the menu's sender and args.
            PreencherGridAprovadores();
            AoAlterarAprovadores(s, e);
        });
        viewAprovadores.IncluirMenuDeExclusao(AoAlterarAprovadores);
        viewAprovadores.CellValueChanged += ViewAprovadores_CellValueChanged;
        viewAprovadores.FocusedRowChanged += ViewAprovadores_FocusedRowChanged;
        CriarListaDeSelecaoUsuariosSbo();

        viewFiliais.DefinirColunasCom<AdministracaoAprovacaoLinhaFilial>()
            .IncluirCampo(c => c.FilialCodigo, "Filial", true)
            .IncluirCampo(c => c.FilialNome, "Nome da Filial", true)
            .IncluirCampo(c => c.ValorLimitePrevisao, "Valor Limite da Previsão", true)
            .ComoDecimal(2)
            .IncluirCampo(c => c.ValorLimiteOrdem, "Valor Limite da Ordem", true)
            .ComoDecimal(2);
        // Deleting a branch row is reported through AoAlterarFiliais, just as the approver grid
        // reports through AoAlterarAprovadores.
        viewFiliais.IncluirMenuDeExclusao(AoAlterarFiliais);
        viewFiliais.CellValueChanged += ViewFiliais_CellValueChanged;
        CriarListaDeSelecaoFilial();
    }
}
