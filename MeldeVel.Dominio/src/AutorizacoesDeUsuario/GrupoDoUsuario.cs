/*
 * Links one user to one group by their numeric identifiers.
 */
namespace MeldeVel.Dominio.AutorizacoesDeUsuario
{
    public class GrupoDoUsuario
    {
        public int UsuarioId { get; set; }
        public int GrupoId { get; set; }
    }
}
