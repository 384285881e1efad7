/*
 * Read-only contract that returns the list of Pais records for bank accounts.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Localizacoes;

namespace MeldeVel.Dominio.DetalhesDaEmpresas
{
    public interface ITodosOsPaisesDeContasBancarias
    {
        List<Pais> ObterTodos();
    }
}
