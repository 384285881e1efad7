/*
 * Read-only lookups of ArvoreAutorizacaoDeUsuario by string id, all entries at once, or all
 * entries that share one paiId.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AutorizacoesDeUsuario
{
	public interface ITodasAsArvoreAutorizacaoDeUsuario
	{
		ArvoreAutorizacaoDeUsuario ObterPor(string id);
		List<ArvoreAutorizacaoDeUsuario> ObterTodas();
		List<ArvoreAutorizacaoDeUsuario> ObterTodasPor(string paiId);
	}
}
