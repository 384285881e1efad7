/*
 * Exception for an expired licence. BaseRepository passes the server's "code: message" text as the
 * argument.
 */
using System;

namespace LicenseControlLib.ApiRequests.Exceptions
{
    public class LicencaExpiradaException : Exception
    {
        public LicencaExpiradaException(string produto) : base($"Licença expirada para produto {produto}")
        {
        }
    }
}
