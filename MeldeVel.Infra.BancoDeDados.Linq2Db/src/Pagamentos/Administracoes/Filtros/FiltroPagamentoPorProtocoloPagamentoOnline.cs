/*
 * Keeps pagamentos whose ProtocoloPagamentoOnline is one of the strings in Protocolos.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Filtros;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Filtros
{
    public class FiltroPagamentoPorProtocoloPagamentoOnline : IFiltroPagamentoPorProtocoloPagamentoOnline
    {
        public List<string> Protocolos
        {
            get; set;
        }
        public Expression<Func<Pagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Tests string list membership; an empty Protocolos matches no pagamento, and because
            // the list is referenced, items added later still take effect.
            return x => Protocolos.Contains(x.ProtocoloPagamentoOnline);
        }
    }
}
