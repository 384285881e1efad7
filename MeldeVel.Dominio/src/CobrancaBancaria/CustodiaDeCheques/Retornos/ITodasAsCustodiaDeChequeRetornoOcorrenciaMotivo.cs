/*
 * Persistence contract for reasons attached to return occurrences. Reasons are read and removed by
 * a list of occurrence ids, or inserted and removed by entity list.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos
{
    public interface ITodasAsCustodiaDeChequeRetornoOcorrenciaMotivo
    {
        List<CustodiaDeChequeRetornoOcorrenciaMotivo> ObterPor(List<int> ocorrenciaIds);
        void Incluir(List<CustodiaDeChequeRetornoOcorrenciaMotivo> motivos);
        void Remover(List<CustodiaDeChequeRetornoOcorrenciaMotivo> motivos);
        void Remover(List<int> ocorrenciaIds);
    }
}
