/*
 * Declares ledger-determination reads for all periods, for one period given as a string, or for
 * the last period, each with an optional database.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.ContasContabils
{
    public interface ITodasAsContaDeteminacaoRazaoSap
    {
        List<ContaDeteminacaoRazaoSap> ObterTodasPor(string bancoDeDados = null);
        ContaDeteminacaoRazaoSap ObterPor(string periodo, string bancoDeDados = null);
        ContaDeteminacaoRazaoSap ObterUltimoPeriodo(string bancoDeDados = null);
    }
}
