/*
 * Builds a status filter from two flags. Each true flag adds its StatusDoMovimentoDeCartaoEnum
 * value to a list, and the equality tests for those values are joined with CombinarComAClausulaOr
 * into a single expression.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.MovimentosCartao.Filtros
{
    public class FiltraMovimentoDeCartaoPorStatus : FiltraMovimentoDeCartao, IFiltraMovimentoDeCartaoPorStatus
    {
        #region [ IFiltraMovimentoCartaoPorStatus ]

        public bool Aberto
        {
            get; set;
        }

        public bool Processado
        {
            get; set;
        }

        public override Expression<Func<MovimentoDeCartao, bool>> ObterExpressaoLambdaParaFiltro()
        {
            List<int> statusIds = new List<int>();
            Expression<Func<MovimentoDeCartao, bool>> expressaoLambda = null;

            if (Aberto) statusIds.Add(Convert.ToInt32(StatusDoMovimentoDeCartaoEnum.EmAberto));

            if (Processado) statusIds.Add(Convert.ToInt32(StatusDoMovimentoDeCartaoEnum.Processado));

            // With both flags true, Status == EmAberto is joined with Status == Processado. With
            // one flag true, there is a single test. With neither, the list stays empty and null
            // is returned.
            foreach (int status in statusIds)
            {
                if (expressaoLambda == null)
                {
                    // Each foreach iteration gets a fresh status variable, so every lambda keeps
                    // its own value.
                    expressaoLambda = (c) => c.Status == status;
                }
                else expressaoLambda = expressaoLambda.CombinarComAClausulaOr((c) => c.Status == status);
            }

            return expressaoLambda;
        }

        #endregion
    }
}
