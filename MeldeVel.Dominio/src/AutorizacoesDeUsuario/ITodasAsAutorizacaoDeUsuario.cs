/*
 * Read-only lookups of AutorizacaoDeUsuario: one entry by usuarioId and permissaoId, or all
 * entries of a usuarioId.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AutorizacoesDeUsuario
{
	public interface ITodasAsAutorizacaoDeUsuario
	{
		AutorizacaoDeUsuario ObterPor(int usuarioId, string permissaoId);
		List<AutorizacaoDeUsuario> ObterPor(int usuarioId);
	}
}
