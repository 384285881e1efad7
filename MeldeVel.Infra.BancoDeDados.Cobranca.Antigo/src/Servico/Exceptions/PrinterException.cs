/*
 * Declares a serializable exception type with only the standard constructors, so it can be caught
 * by type.
 */
using System;
using System.Runtime.Serialization;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Servico.Exceptions
{
    [Serializable]
    public class PrinterException : Exception
    {
        public PrinterException()
        {
        }

        public PrinterException(string message) : base(message)
        {
        }

        /// <summary>
        /// Keeps the cause available as InnerException.
        /// </summary>
        public PrinterException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected PrinterException(SerializationInfo info, StreamingContext context)
        {
        }
    }
}
