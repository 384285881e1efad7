/*
 * Declares a serializable exception type with only the standard constructors, so callers can catch
 * it by type apart from other exceptions.
 */
using System;
using System.Runtime.Serialization;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Servico.Exceptions
{
    [Serializable]
    public class BoeAlreadyGeneratedException : Exception
    {
        public BoeAlreadyGeneratedException()
        {
        }

        public BoeAlreadyGeneratedException(string message) : base(message)
        {
        }

        /// <summary>
        /// Keeps the cause available as InnerException.
        /// </summary>
        public BoeAlreadyGeneratedException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected BoeAlreadyGeneratedException(SerializationInfo info, StreamingContext context)
        {
        }
    }
}
