/*
 * Declares journal-entry reads and writes, each with an optional `EmpresaLocal`. Entries are read
 * by transaction id, with or without lines, by a list of ids, or with named user fields. Writes
 * include, update and cancel an entry, and one call checks whether an entry was already cancelled.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Sbo.CamposDeUsuario;

namespace MeldeVel.Dominio.Sbo.LancamentosContabil
{
    /// <summary>
    /// Inheriting `IComCampoDeUsuario` gives the repository a settable `CamposDeUsuario`
    /// dictionary. That dictionary is state which persists between calls on the same instance.
    /// </summary>
    public interface ITodosOsLancamentoContabilDoSap:IComCampoDeUsuario
    {
        LancamentoContabil ObterPor(int transacaoId, bool comLinhas = true, EmpresaLocal empresaLocal = null);
        List<LancamentoContabil> ObterPor(List<int> transacaoIds, EmpresaLocal empresaLocal = null);
        List<LancamentoContabil> ObterPorComCampoDeUsuario(List<int> transacaoIds, string [] camposDeUsuario, EmpresaLocal empresaLocal = null);
        int Incluir(LancamentoContabil lancamento, EmpresaLocal empresaLocal = null);
        /// <summary>
        /// Receives both the entry to write and the copy read from the database, so a caller reads
        /// the stored entry first and passes both.
        /// </summary>
        void Atualizar(LancamentoContabil lancamento,LancamentoContabil lancamentoDoBanco , EmpresaLocal empresaLocal = null);

        void Cancelar(LancamentoContabil lancamento, EmpresaLocal empresaLocal = null);
        bool LancamentoJaCancelado(int trasacaoId);


    }
}
