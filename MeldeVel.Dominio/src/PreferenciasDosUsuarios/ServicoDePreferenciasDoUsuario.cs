/*
 * Service for user preferences that forwards each call, unchanged, to the injected
 * ITodasAsPreferenciasDoUsuario store. It adds no checks or caching of its own.
 */
namespace MeldeVel.Dominio.PreferenciasDosUsuarios
{
    public class ServicoDePreferenciasDoUsuario : IServicoDePreferenciasDoUsuario
    {
        private readonly ITodasAsPreferenciasDoUsuario _todasAsPreferenciasDoUsuario;

        public ServicoDePreferenciasDoUsuario(ITodasAsPreferenciasDoUsuario todasAsPreferenciasDoUsuario)
        {
            _todasAsPreferenciasDoUsuario = todasAsPreferenciasDoUsuario;
        }

        public void Incluir(PreferenciasDoUsuario preferenciasDoUsuario)
        {
            _todasAsPreferenciasDoUsuario.Incluir(preferenciasDoUsuario);
        }

        public void Atualizar(PreferenciasDoUsuario preferenciasDoUsuario)
        {
            _todasAsPreferenciasDoUsuario.Atualizar(preferenciasDoUsuario);
        }

        /// <summary>
        /// Lookup is by user name; what comes back for an unknown name is decided by the store.
        /// </summary>
        public PreferenciasDoUsuario ObterPreferencia(string nomeDoUsuario)
        {
            return _todasAsPreferenciasDoUsuario.ObterPreferencia(nomeDoUsuario);
        }
    }
}
