/*
 * Wraps any exception thrown while building or sending a request. Its message names the full
 * requested path, and the cause is kept as the inner exception.
 */
using System;

namespace LicenseControlLib.ApiRequests.Exceptions
{
    public class RequisicaoException : Exception
    {
        public RequisicaoException(String path, Exception innerException) : base($"Ocorreu um erro ao requisitar para {path}.", innerException)
        {
        }
    }
}
