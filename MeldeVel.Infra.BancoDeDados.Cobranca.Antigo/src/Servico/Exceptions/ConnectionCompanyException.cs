/*
 * Declares a serializable exception type with only the standard constructors, so a catch block can
 * single it out by type.
 */
using System;
using System.Runtime.Serialization;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Servico.Exceptions
{
    [Serializable]
    public class ConnectionCompanyException : Exception
    {
        public ConnectionCompanyException()
        {
        }

        public ConnectionCompanyException(string message) : base(message)
        {
        }

        /// <summary>
        /// Keeps the cause available as InnerException.
        /// </summary>
        public ConnectionCompanyException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected ConnectionCompanyException(SerializationInfo info, StreamingContext context)
        {
        }
    }
}
