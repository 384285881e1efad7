/*
 * Maps BoletoStatus ids to single-letter BoeStatus codes and builds one predicate from equality
 * tests on those codes.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Boletos
{
    public class FiltroBoletoPorStatus : FiltroBoleto, IFiltroBoletoPorStatus
    {
        public List<int> StatusIds { get; set; }

        public override Expression<Func<Boleto, bool>> ObterExpressaoLambdaParaFiltro()
        {
            Expression<Func<Boleto, bool>> resultado = null;
            // The first pass maps ids to codes; an id that matches none of Gerado, Cancelado or
            // Pago is dropped.
            var statusdoBoleto = new List<string>();
            StatusIds.ForEach(st =>
            {
                switch ((BoletoStatus)st)
                {
                    case BoletoStatus.Gerado:
                        statusdoBoleto.Add("G");
                        break;
                    case BoletoStatus.Cancelado:
                        statusdoBoleto.Add("C");
                        break;
                    case BoletoStatus.Pago:
                        statusdoBoleto.Add("P");
                        break;
                }
            });
            // The first code seeds resultado and each later code is added with
            // CombinarComAClausulaOr; for example, Gerado and Pago give G, then G combined with P.
            foreach (var status in statusdoBoleto)
            {
                if (resultado == null)
                {
                    // Each iteration gets its own status variable, so every lambda keeps its own
                    // code.
                    resultado = c => c.BoeStatus == status;
                    continue;
                }
                resultado = resultado.CombinarComAClausulaOr(c => c.BoeStatus == status);
            }
            // Null when no id mapped to a code, which includes an empty StatusIds.
            return resultado;
        }
    }
}
