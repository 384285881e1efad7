/*
 * Transfer-between-accounts filter contract carrying a list of online payment protocol strings as
 * its criterion.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros
{
    public interface IFiltraTransferenciaEntreContaPorProtocoloPagamentoOnline : IFiltraTransferenciaEntreConta
    {
        List<string> Protocolos { get; set; }
    }
}
