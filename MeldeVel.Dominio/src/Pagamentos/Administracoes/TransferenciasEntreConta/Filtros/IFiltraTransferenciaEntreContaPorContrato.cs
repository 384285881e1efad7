/*
 * Transfer-between-accounts filter contract whose criterion is a list of int contract codes, so
 * several contracts can be given together.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros
{
    public interface IFiltraTransferenciaEntreContaPorContrato : IFiltraTransferenciaEntreConta
    {
        /// <summary>
        /// O filtro de contrato
        /// </summary>
        List<int> ContratosCodigo { get; set; }
    }
}
