/*
 * A plain holder for the connected user's id, name and password.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;

namespace MeldeVel.UI.Inicializacao;

public class UsuarioConectado : IUsuarioConectado
{
    public int UserId { get; set; }
    public string UserName { get; set; }
    public string Password { get; set; }
}
