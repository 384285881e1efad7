/*
 * Declares discount reads by one string code or a list of codes, each returning a list and taking
 * an optional database.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.Descontos
{
    public interface ITodosOsSboDesconto
    {
        List<SboDesconto> ObterPor(string codigo, string bancoDeDados = null);
        List<SboDesconto> ObterPor(List<string> codigos, string bancoDeDados = null);
    }
}
