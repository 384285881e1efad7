/*
 * Defines a serializable exception type with no members of its own; the message and
 * inner-exception constructors pass their arguments to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace MeldeVel.Dominio.CobrancaBancaria.Excecoes
{
    [Serializable]
    public class BoletoJaExisteGeradoException : Exception
    {
        public BoletoJaExisteGeradoException()
        {
        }

        public BoletoJaExisteGeradoException(string message) : base(message)
        {
        }

        public BoletoJaExisteGeradoException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected BoletoJaExisteGeradoException(SerializationInfo info, StreamingContext context)
        {
        }
    }
}
