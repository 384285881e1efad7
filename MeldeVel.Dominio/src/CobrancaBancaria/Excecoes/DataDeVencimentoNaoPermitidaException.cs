/*
 * Defines a serializable exception type with no members of its own; every constructor, including
 * the serialization one, forwards to Exception, which restores message and inner exception from
 * stored data.
 */
using System;
using System.Runtime.Serialization;

namespace MeldeVel.Dominio.CobrancaBancaria.Excecoes
{
    [Serializable]
    public class DataDeVencimentoNaoPermitidaException : Exception
    {
        public DataDeVencimentoNaoPermitidaException()
        {
        }

        public DataDeVencimentoNaoPermitidaException(string message) : base(message)
        {
        }

        public DataDeVencimentoNaoPermitidaException(string message, Exception inner) : base(message, inner)
        {
        }

        protected DataDeVencimentoNaoPermitidaException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
