/*
 * Carries a server's version as a plain string.
 */
namespace MeldeVel.Dominio.Sbo
{
    public class ServerInfo
    {
        public string Version { get; set; }
    }
}
