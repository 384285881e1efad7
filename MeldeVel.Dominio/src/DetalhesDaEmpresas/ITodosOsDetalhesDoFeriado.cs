/*
 * Holiday detail queries within a table code, returning either the single entry for a given date
 * or all entries.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.DetalhesDaEmpresas
{
    public interface ITodosOsDetalhesDoFeriado
    {
        DetalheDoFeriado ObterPorData(string codigoDaTabela, DateTime data);
        List<DetalheDoFeriado> ObterTodosPor(string codigoDaTabela);
    }
}
