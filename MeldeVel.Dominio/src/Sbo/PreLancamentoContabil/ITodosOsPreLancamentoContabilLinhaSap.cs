/*
 * Declares lookups of PreLancamentoContabilLinha entries: one line by batch number and line id,
 * all lines of a batch, or a list matching account, two references and status.
 */
namespace MeldeVel.Dominio.Sbo.PreLancamentoContabil
{
    using System.Collections.Generic;

    public interface ITodosOsPreLancamentoContabilLinhaSap
    {
        PreLancamentoContabilLinha ObterPor(int numeroLote, int linhaId);

        List<PreLancamentoContabilLinha> ObterPor(int numeroLote);

        List<PreLancamentoContabilLinha> ObterPor(
      string contaContabil,
      string referencia1,
      string referencia3,
      string status);
    }
}
