/*
 * Client-transfer filter contract whose criterion is a list of int contract codes, so several
 * contracts can be given together.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros
{
    public interface IFiltraTransferenciaParaClientePorContrato : IFiltraTransferenciaParaCliente
    {
        /// <summary>
        /// O filtro de contrato
        /// </summary>
        List<int> ContratosCodigo { get; set; }
    }
}
