/*
 * Declares storage for a payment contract's API parameters: read them by contract id, and add or
 * update them in batches.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Contratos
{
    public interface ITodosOsContratoBancarioDePagamentoParametroApi
    {
        List<ContratoBancarioDePagamentoParametroApi> ObterPor(int contratoId);
        void Adicionar(List<ContratoBancarioDePagamentoParametroApi> parametrosApi);
        void Atualizar(List<ContratoBancarioDePagamentoParametroApi> parametrosApi);
        /// <summary>
        /// There are two removal paths: by contract id, or by passing the exact parameter list to
        /// delete.
        /// </summary>
        void RemoverPor(int contratoId);
        void RemoverPor(List<ContratoBancarioDePagamentoParametroApi> parametrosApi);
    }
}
