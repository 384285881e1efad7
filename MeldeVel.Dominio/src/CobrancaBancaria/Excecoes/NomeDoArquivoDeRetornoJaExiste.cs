/*
 * Defines a serializable exception type with no members of its own; the message and
 * inner-exception constructors pass their arguments to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace MeldeVel.Dominio.CobrancaBancaria.Excecoes
{
    [Serializable]
    public class NomeDoArquivoDeRetornoJaExiste : Exception
    {
        public NomeDoArquivoDeRetornoJaExiste()
        {
        }

        public NomeDoArquivoDeRetornoJaExiste(string message) : base(message)
        {
        }

        public NomeDoArquivoDeRetornoJaExiste(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected NomeDoArquivoDeRetornoJaExiste(SerializationInfo info, StreamingContext context)
        {
        }
    }
}
