/*
 * Persistence contract for accounting entries tied to a return id. Entries are inserted in lists
 * and removed by list or by return id.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos
{
    public interface ITodasAsCustodiaDeChequeRetornoLancamento
    {
        List<CustodiaDeChequeRetornoLancamento> ObterPor(int retornoId);
        void Incluir(List<CustodiaDeChequeRetornoLancamento> retornoLancamentos);
        void Remover(List<CustodiaDeChequeRetornoLancamento> retornoLancamentos);
        void Remover(int retornoId);
    }
}
