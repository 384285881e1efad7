/*
 * Boleto filter contract taking a list of online payment protocol strings, so several protocols
 * can be given.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros
{
    public interface IFiltroBoletoPorProtocoloPagamentoOnline : IFiltroBoleto
    {
        List<string> Protocolos { get; set; }
    }
}
