/*
 * Subtype of ComDadosDaRespostaException for an unreachable or unavailable server. BaseRepository
 * throws it for status 0 or 503, so catching the base type also catches this one.
 */
namespace LicenseControlLib.ApiRequests.Exceptions
{
    public class ServidorIndisponivelException : ComDadosDaRespostaException
    {
        public ServidorIndisponivelException(string message = null, string resource = null, string responseContent = null) : base(message ?? "Não foi possivel conectar ao servidor remoto", resource, responseContent)
        {
        }
    }
}
