/*
 * Declares a serializable exception type with only the standard constructors, so a catch block can
 * single it out by type.
 */
using System;
using System.Runtime.Serialization;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Servico.Exceptions
{
    [Serializable]
    public class ContractNotFoundException : Exception
    {
        public ContractNotFoundException()
        {
        }

        public ContractNotFoundException(string message) : base(message)
        {
        }

        /// <summary>
        /// Keeps the cause available as InnerException.
        /// </summary>
        public ContractNotFoundException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected ContractNotFoundException(SerializationInfo info, StreamingContext context)
        {
        }
    }
}
