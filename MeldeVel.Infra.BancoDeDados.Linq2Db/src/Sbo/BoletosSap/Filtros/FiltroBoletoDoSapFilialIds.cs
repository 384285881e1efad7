/*
 * Keeps SAP boletos whose branch id is in FilialIds; the lambda reads the property through this
 * instance, so later changes to the list affect the built expression.
 */
using MeldeVel.Dominio.Sbo.BoletosSap;
using MeldeVel.Dominio.Sbo.BoletosSap.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.BoletosSap.Filtros
{
    public class FiltroBoletoDoSapFilialIds : IFiltroBoletoDoSapFilialIds
    {
        public Expression<Func<BoletoDoSap, bool>> ObterExpressaoParaFiltro()
        {
            return s => FilialIds.Contains(s.FilialId);
        }

        public List<int> FilialIds { get; set; }
    }
}
