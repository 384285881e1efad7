/*
 * Declares lookups of PreLancamentoContabil entries by batch number, by two references, or by
 * account, references and status, plus inclusion returning an int.
 */
namespace MeldeVel.Dominio.Sbo.PreLancamentoContabil
{
    using System.Collections.Generic;

    public interface ITodosOsPreLancamentoContabilSap
    {
        PreLancamentoContabil ObterPor(int numeroLote);

        List<PreLancamentoContabil> ObterPor(string referencia1, string referencia3);

        List<PreLancamentoContabil> ObterPor(string contaContabil, string referencia1, string referencia3, string status);

        int Incluir(PreLancamentoContabil preLancamentoContabil);
    }
}
