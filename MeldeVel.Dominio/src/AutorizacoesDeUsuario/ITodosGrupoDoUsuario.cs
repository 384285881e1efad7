/*
 * Reads the single GrupoDoUsuario of a usuarioId; no other operation is declared.
 */
namespace MeldeVel.Dominio.AutorizacoesDeUsuario
{
	public interface ITodosGrupoDoUsuario
	{
		GrupoDoUsuario ObterPor(int usuarioId);
	}
}
