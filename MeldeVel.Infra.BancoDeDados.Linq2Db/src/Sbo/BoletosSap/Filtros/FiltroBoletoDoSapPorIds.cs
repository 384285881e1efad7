/*
 * Keeps SAP boletos whose id is in Ids; the list is read through this instance, so later changes
 * affect the built expression.
 */
using MeldeVel.Dominio.Sbo.BoletosSap;
using MeldeVel.Dominio.Sbo.BoletosSap.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.BoletosSap.Filtros
{
    public class FiltroBoletoDoSapPorIds : IFiltroBoletoDoSapPorIds
    {
        public Expression<Func<BoletoDoSap, bool>> ObterExpressaoParaFiltro()
        {
            return s => Ids.Contains(s.BoletoId);
        }

        public List<int> Ids { get; set; }
    }
}
