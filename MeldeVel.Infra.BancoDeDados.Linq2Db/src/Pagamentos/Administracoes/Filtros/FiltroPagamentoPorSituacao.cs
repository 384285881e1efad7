/*
 * Keeps pagamentos whose BoletoSituacao, cast to int, is in SituacaoIds.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Filtros;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Filtros
{
    public class FiltroPagamentoPorSituacao : IFiltroPagamentoPorSituacao
    {
        public List<int> SituacaoIds
        {
            get; set;
        }

        public Expression<Func<Pagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // The cast lets the int list be matched against BoletoSituacao; with SituacaoIds [2],
            // a pagamento whose BoletoSituacao converts to 2 matches.
            return s => SituacaoIds.Contains((int)s.BoletoSituacao);
        }
    }
}
