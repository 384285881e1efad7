/*
 * Exception for the server's L002 and L003 codes in BaseRepository. The message passes through
 * unchanged.
 */
using System;

namespace LicenseControlLib.ApiRequests.Exceptions
{
    public class SistemaServidorNaoEncontradoException : Exception
    {
        public SistemaServidorNaoEncontradoException(string message) : base(message)
        {
        }
    }
}
