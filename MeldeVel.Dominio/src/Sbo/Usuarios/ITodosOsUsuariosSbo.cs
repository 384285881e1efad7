/*
 * Declares SAP user lookups: all users, or one by name, by integer code or by string code.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.Usuarios
{
    public interface ITodosOsUsuariosSbo
    {
        List<UsuarioSbo> ObterTodos();

        UsuarioSbo ObterPor(string nome);

        UsuarioSbo ObterPor(int codigo);

        UsuarioSbo ObterPorCodigo(string usuarioCodigo);
    }
}
