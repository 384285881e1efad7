/*
 * Declares a lookup that takes a list of partner codes and returns a list of
 * `AdiantamentoFornecedor` records, filtered by its own name to open ones.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.Adiantamentos
{
    public interface ITodosOsAdiantamentoFornecedor
    {
        List<AdiantamentoFornecedor> ObterAbertoPor(List<string> parceirosCodigos);
    }
}
