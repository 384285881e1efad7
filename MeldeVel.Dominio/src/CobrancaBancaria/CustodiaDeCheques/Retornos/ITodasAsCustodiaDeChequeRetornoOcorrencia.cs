/*
 * Persistence contract for return occurrences, read per return id and inserted, updated or removed
 * in lists.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos
{
    public interface ITodasAsCustodiaDeChequeRetornoOcorrencia
    {
        List<CustodiaDeChequeRetornoOcorrencia> ObterPor(int retornoId);
        void Incluir(List<CustodiaDeChequeRetornoOcorrencia> ocorrencias);
        void Atualizar(List<CustodiaDeChequeRetornoOcorrencia> ocorrencias);
        void Remover(List<CustodiaDeChequeRetornoOcorrencia> ocorrencias);
        /// <summary>
        /// The ids here are return ids, not occurrence ids.
        /// </summary>
        void Remover(List<int> retornosIds);
    }
}
