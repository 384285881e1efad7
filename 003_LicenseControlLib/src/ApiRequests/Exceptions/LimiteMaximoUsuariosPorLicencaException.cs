/*
 * Exception for the server's maximum-users-per-licence error. The message is kept exactly as
 * given.
 */
using System;

namespace LicenseControlLib.ApiRequests.Exceptions
{
    public class LimiteMaximoUsuariosPorLicencaException : Exception
    {
        public LimiteMaximoUsuariosPorLicencaException(String message) : base(message)
        {
        }
    }
}
