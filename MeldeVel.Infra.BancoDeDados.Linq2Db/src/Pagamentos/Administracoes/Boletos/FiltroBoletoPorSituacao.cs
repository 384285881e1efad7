/*
 * Keeps boletos whose SituacaoDoBoleto int is one of SituacaoIds.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Boletos
{
    public class FiltroBoletoPorSituacao : FiltroBoleto, IFiltroBoletoPorSituacao
    {
        public List<int> SituacaoIds
        {
            get; set;
        }

        public override Expression<Func<Boleto, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Unlike FiltroBoletoPorStatus, these ids are compared directly with no mapping; with
            // SituacaoIds [1, 3], a boleto whose SituacaoDoBoleto is 3 matches.
            return s => SituacaoIds.Contains(s.SituacaoDoBoleto);
        }
    }
}
