/*
 * Declares read access to remittance movement codes, either as full objects or as int-string
 * key-value pairs.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Contratos
{
    public interface ITodosOsCodigosDeMovimentoDeRemessa
    {
        List<CodigoDeMovimentoDeRemessa> ObterTodos();
        List<KeyValuePair<int, string>> ObterTodosChavesDeValores();
    }
}
