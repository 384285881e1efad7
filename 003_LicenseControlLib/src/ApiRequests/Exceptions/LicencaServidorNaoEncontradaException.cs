/*
 * Exception for a licence the server could not find. A null message is replaced by a fixed
 * Portuguese default.
 */
using System;

namespace LicenseControlLib.ApiRequests.Exceptions
{
    public class LicencaServidorNaoEncontradaException : Exception
    {
        public LicencaServidorNaoEncontradaException(string message = null) : base(message ?? "Licença não encontrada no servidor" )
        {
        }
    }
}
