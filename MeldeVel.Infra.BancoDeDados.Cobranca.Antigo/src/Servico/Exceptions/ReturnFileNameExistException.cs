/*
 * Declares a serializable exception type with only the standard constructors, so callers can catch
 * it by type apart from other exceptions.
 */
using System;
using System.Runtime.Serialization;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Servico.Exceptions
{
    [Serializable]
    public class ReturnFileNameExistException : Exception
    {
        public ReturnFileNameExistException()
        {
        }

        public ReturnFileNameExistException(string message) : base(message)
        {
        }

        /// <summary>
        /// Keeps the cause available as InnerException.
        /// </summary>
        public ReturnFileNameExistException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected ReturnFileNameExistException(SerializationInfo info, StreamingContext context)
        {
        }
    }
}
