/*
 * An exception type with no members of its own; it offers the standard constructors, and the
 * protected SerializationInfo one pairs with the Serializable attribute.
 */
using System;
using System.Runtime.Serialization;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    [Serializable]
    public class DueDateNotAllowedException : Exception
    {
        public DueDateNotAllowedException() { }
        public DueDateNotAllowedException(string message) : base(message) { }
        public DueDateNotAllowedException(string message, Exception inner) : base(message, inner) { }
        protected DueDateNotAllowedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
