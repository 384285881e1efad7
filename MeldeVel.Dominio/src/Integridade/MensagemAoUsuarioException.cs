using System;

namespace MeldeVel.Dominio.Integridade
{
    /// <summary>
    /// An error whose message is meant to be shown to the user as it stands.
    /// </summary>
    public class MensagemAoUsuarioException : Exception
    {
        public MensagemAoUsuarioException(string mensagem) : base(mensagem)
        {
        }
    }
}
