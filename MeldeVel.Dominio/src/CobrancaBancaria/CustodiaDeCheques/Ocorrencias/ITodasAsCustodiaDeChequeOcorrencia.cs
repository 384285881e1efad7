/*
 * Persistence contract for occurrences tied to a check custody record, read per custody id and
 * inserted or updated in lists.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Ocorrencias
{
    public interface ITodasAsCustodiaDeChequeOcorrencia
    {
        List<CustodiaDeChequeOcorrencia> ObterPor(int custodiaDeChequeId);
        void Incluir(List<CustodiaDeChequeOcorrencia> custodiaDeChequeOcorrencia);
        void Atualizar(List<CustodiaDeChequeOcorrencia> custodiaDeChequeOcorrencia);
    }
}
