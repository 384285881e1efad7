/*
 * Contract that holds the connected user's id, name and password as settable properties.
 */
namespace MeldeVel.Dominio.ContextoDaAplicacao
{
    public interface IUsuarioConectado
    {
        int UserId { get; set; }
        string UserName { get; set; }
        string Password { get; set; }
    }
}
