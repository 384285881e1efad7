/*
 * Keeps cheque custody records whose NumeroCheque appears in NumerosDoCheques. LINQ to DB
 * translates Contains on the captured list into an IN condition, using the list's contents at
 * query translation time.
 */
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Filtros;
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.Filtros
{
    public class FiltraCustodiaDeChequePorNumerosCheques:IFiltraCustodiaDeChequePorNumerosCheques
    {
        public List<int> NumerosDoCheques { get; set; }

        public System.Linq.Expressions.Expression<Func<Dominio.CobrancaBancaria.CustodiaDeCheques.CustodiaDeCheque, bool>> ObterExpressaoParaFiltro()
        {
            return x => NumerosDoCheques.Contains(x.NumeroCheque);
        }
    }
}
