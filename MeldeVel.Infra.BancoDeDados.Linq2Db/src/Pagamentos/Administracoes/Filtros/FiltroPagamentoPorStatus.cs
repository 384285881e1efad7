/*
 * Keeps pagamentos whose StatusId is in StatusIds.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Filtros;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Filtros
{
    public class FiltroPagamentoPorStatus : IFiltroPagamentoPorStatus
    {
        public List<int> StatusIds { get; set; }

        public Expression<Func<Pagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Unlike FiltroBoletoPorStatus, the ids are matched directly against StatusId with no
            // mapping to letter codes.
            return s => StatusIds.Contains(s.StatusId);
        }
    }
}
