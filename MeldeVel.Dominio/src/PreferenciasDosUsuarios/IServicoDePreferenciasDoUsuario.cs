/*
 * Declares adding, updating and reading a user's preferences, looked up by user name.
 */
namespace MeldeVel.Dominio.PreferenciasDosUsuarios
{
    public interface IServicoDePreferenciasDoUsuario
    {
        void Incluir(PreferenciasDoUsuario preferenciasDoUsuario);
        void Atualizar(PreferenciasDoUsuario preferenciasDoUsuario);
        PreferenciasDoUsuario ObterPreferencia(string nomeDoUsuario);
    }
}
