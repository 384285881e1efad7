/*
 * Payment filter contract taking a list of online payment protocol strings, so several protocols
 * can be given.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Filtros
{
    public interface IFiltroPagamentoPorProtocoloPagamentoOnline : IFiltroPagamento
    {
        List<string> Protocolos { get; set; }
    }
}
