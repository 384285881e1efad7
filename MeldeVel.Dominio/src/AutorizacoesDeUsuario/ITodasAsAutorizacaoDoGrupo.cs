/*
 * Read-only lookups of AutorizacaoDoGrupo: one entry by grupoId and permissaoId, or all entries of
 * a grupoId.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AutorizacoesDeUsuario
{
	public interface ITodasAsAutorizacaoDoGrupo
	{
		AutorizacaoDoGrupo ObterPor(int grupoId, string permissaoId);
		List<AutorizacaoDoGrupo> ObterPor(int grupoId);
	}
}
