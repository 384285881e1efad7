/*
 * Defines a serializable exception type with no members of its own; the message and
 * inner-exception constructors hand their arguments to Exception unchanged.
 */
using System;
using System.Runtime.Serialization;

namespace MeldeVel.Dominio.CobrancaBancaria.Excecoes
{
    [Serializable]
    public class FormaDePagamentoNaoDefinidaException : Exception
    {
        public FormaDePagamentoNaoDefinidaException()
        {
        }

        public FormaDePagamentoNaoDefinidaException(string message) : base(message)
        {
        }

        public FormaDePagamentoNaoDefinidaException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected FormaDePagamentoNaoDefinidaException(SerializationInfo info, StreamingContext context)
        {
        }
    }
}
