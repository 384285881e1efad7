/*
 * Declares the store of user preferences, with the same three members as the preferences service.
 */
namespace MeldeVel.Dominio.PreferenciasDosUsuarios
{
    public interface ITodasAsPreferenciasDoUsuario
    {
        void Incluir(PreferenciasDoUsuario preferenciasDoUsuario);
        void Atualizar(PreferenciasDoUsuario preferenciasDoUsuario);
        PreferenciasDoUsuario ObterPreferencia(string nomeDoUsuario);
    }
}
