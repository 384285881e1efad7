/*
 * Filter object that keeps partners whose bank-statement identifier appears in a given list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Parceiros.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros.Filtros
{
    /// <summary>
    /// Matches partners whose bank-statement identifier is in the list.
    /// </summary>
    public class FiltroParceiroPorIdentificadores : IFiltroParceiroPorIdentificadores
    {
        public List<string> Identificadores { get; set; }

        public Expression<Func<Parceiro, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Membership test of IdentifiacdorExtrato against the captured list, which is read
            // when the query runs.
            return p => Identificadores.Contains(p.IdentifiacdorExtrato);
        }
    }
}
