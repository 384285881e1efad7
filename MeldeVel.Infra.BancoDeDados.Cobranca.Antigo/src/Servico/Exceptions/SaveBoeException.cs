/*
 * Declares two serializable exception types, NotSetPayMethodException and SaveBoeException, each
 * with only the standard constructors; the file name matches just the second, so the first is
 * found here too.
 */
using System;
using System.Runtime.Serialization;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Servico.Exceptions
{
    [Serializable]
    public class NotSetPayMethodException : Exception
    {
        public NotSetPayMethodException()
        {
        }

        public NotSetPayMethodException(string message) : base(message)
        {
        }

        public NotSetPayMethodException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected NotSetPayMethodException(SerializationInfo info, StreamingContext context)
        {
        }
    }
    /// <summary>
    /// A separate type from NotSetPayMethodException, and neither derives from the other, so
    /// catching one does not catch the other.
    /// </summary>
    [Serializable]
    public class SaveBoeException : Exception
    {
        public SaveBoeException()
        {
        }

        public SaveBoeException(string message) : base(message)
        {
        }

        public SaveBoeException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected SaveBoeException(SerializationInfo info, StreamingContext context)
        {
        }
    }
}
