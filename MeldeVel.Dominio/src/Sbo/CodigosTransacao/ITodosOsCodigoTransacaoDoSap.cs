/*
 * Declares transaction-code reads that must always name the database, either for one code or for
 * all of them.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.CodigosTransacao
{
    public interface ITodosOsCodigoTransacaoDoSap
    {
        CodigoTransacao ObterPor(string bancoDeDados,string codigo);
        List<CodigoTransacao> ObterTodosPor(string bancoDeDados);
    }
}
