/*
 * Keeps boletos whose ProtocoloPagamentoOnline is one of the strings in Protocolos; this class
 * implements its interface without the FiltroBoleto base.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Boletos
{
    public class FiltroBoletoPorProtocoloPagamentoOnline : IFiltroBoletoPorProtocoloPagamentoOnline
    {
        public List<string> Protocolos
        {
            get; set;
        }
        public Expression<Func<Boleto, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Matching is by list membership, so a protocol must equal one of the strings exactly.
            return b => Protocolos.Contains(b.ProtocoloPagamentoOnline);
        }
    }
}
