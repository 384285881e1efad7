/*
 * Keeps cheque custody records whose StatusId is one of StatusIds. Contains on the captured list
 * becomes an IN condition, so several statuses can be selected in one filter.
 */
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.Filtros
{
    public class FiltraCustodiaDeChequePorStatus:IFiltraCustodiaDeChequePorStatus
    {
        public List<int> StatusIds { get; set; }
        public Expression<Func<CustodiaDeCheque, bool>> ObterExpressaoParaFiltro()
        {
             return x => StatusIds.Contains(x.StatusId);
        }
    }
}
