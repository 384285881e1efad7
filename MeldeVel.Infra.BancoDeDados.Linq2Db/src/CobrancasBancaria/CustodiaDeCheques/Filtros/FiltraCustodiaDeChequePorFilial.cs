/*
 * Supplies a cheque custody filter on FilialId. The property is read through the captured object
 * when the query is translated, so its value at that moment decides the match.
 */
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.Filtros
{
    public class FiltraCustodiaDeChequePorFilial:IFiltraCustodiaDeChequePorFilial
    {
        public int FilialId { get; set; }
        public Expression<Func<CustodiaDeCheque, bool>> ObterExpressaoParaFiltro()
        {
            return x => x.FilialId==FilialId;
        }
    }
}
