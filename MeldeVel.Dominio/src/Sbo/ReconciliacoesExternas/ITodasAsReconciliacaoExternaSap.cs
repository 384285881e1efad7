/*
 * Declares a lookup of ReconciliacaoExternaSap records by lists of sequences and ledger accounts,
 * plus inclusion returning an int and deletion.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.ReconciliacoesExternas
{
    public interface ITodasAsReconciliacaoExternaSap
    {
        List<ReconciliacaoExternaSap> ObterPor(List<int> sequencias, List<string> contasContabil);

        int Incluir(ReconciliacaoExternaSap reconciliacaoExternaSap);

        void Apagar(ReconciliacaoExternaSap reconciliacaoExternaSap);
    }
}
