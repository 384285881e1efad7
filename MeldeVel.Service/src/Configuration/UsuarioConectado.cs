using MeldeVel.Dominio.ContextoDaAplicacao;

namespace MeldeVel.Service.Configuration
{
    /// <summary>
    /// The SAP user the service connects with.
    /// </summary>
    public class UsuarioConectado : IUsuarioConectado
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
