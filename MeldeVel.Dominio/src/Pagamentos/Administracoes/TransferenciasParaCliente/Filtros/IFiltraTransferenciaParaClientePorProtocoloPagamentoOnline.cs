/*
 * Client-transfer filter contract carrying a list of online payment protocol strings as its
 * criterion.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros
{
    public interface IFiltraTransferenciaParaClientePorProtocoloPagamentoOnline : IFiltraTransferenciaParaCliente
    {
        List<string> Protocolos { get; set; }
    }
}
