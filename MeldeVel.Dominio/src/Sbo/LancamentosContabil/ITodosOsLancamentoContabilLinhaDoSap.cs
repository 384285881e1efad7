/*
 * Declares journal-line reads by transaction, by a single line with user fields, or by ledger
 * account over a list of reference dates.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;

namespace MeldeVel.Dominio.Sbo.LancamentosContabil
{
    public interface ITodosOsLancamentoContabilLinhaDoSap
    {
        List<LancamentoContabilLinha> ObterPor(int transacaoId, EmpresaLocal empresaLocal = null); 

        List<LancamentoContabilLinha> ObterPor(List<int> transacaoIds, EmpresaLocal empresaLocal = null);
        LancamentoContabilLinha ObterComCampoDeUsuario(
            IEmpresaLocal empresaLocal, int transacaoId, int linhaId, 
                params string[] camposDeUsuario);
        /// <summary>
        /// A call such as `ObterPor(conta, datas, null)` cannot bind `null` to a `bool`, so it
        /// picks the overload below with a null `string[]` and leaves `semConciliacao` false.
        /// </summary>
        List<LancamentoContabilLinha> ObterPor(string contaContabil, List<DateTime> datasReferencia,
            bool semConciliacao = false);

        List<LancamentoContabilLinha> ObterPor(string contaContabil, List<DateTime> datasReferencia, string[] documentosRef1s,
            bool semConciliacao = false);

    }
}
