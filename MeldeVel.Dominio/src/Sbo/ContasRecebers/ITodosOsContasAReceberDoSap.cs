/*
 * Declares a receivable read by document entry, include and cancel, each with an optional company,
 * plus a check on an error message.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;

namespace MeldeVel.Dominio.Sbo.ContasRecebers
{
    public interface ITodosOsContasAReceberDoSap
    {
        ContaReceber ObterPor(int docEntry, EmpresaLocal empresaLocal = null);
        void Incluir(ContaReceber contaReceber, EmpresaLocal empresaLocal = null);
        void Cancelar(ContaReceber contaReceber, EmpresaLocal empresaLocal = null);
        /// <summary>
        /// Takes only the text of a last error and returns a bool. It needs no company and no
        /// receivable.
        /// </summary>
        bool ValidaMensagemOrcamento(string mensagemUltimaErro);
    }
}
