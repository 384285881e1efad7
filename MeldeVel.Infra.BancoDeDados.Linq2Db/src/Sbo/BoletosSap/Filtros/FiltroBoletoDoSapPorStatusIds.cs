/*
 * Keeps SAP boletos whose string status id is in StatusIds; the list is read through this
 * instance, so later changes affect the expression.
 */
using MeldeVel.Dominio.Sbo.BoletosSap;
using MeldeVel.Dominio.Sbo.BoletosSap.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.BoletosSap.Filtros
{
    public class FiltroBoletoDoSapPorStatusIds : IFiltroBoletoDoSapPorStatusIds
    {
        public Expression<Func<BoletoDoSap, bool>> ObterExpressaoParaFiltro()
        {
            return s => StatusIds.Contains(s.StatusId);
        }

        public List<string> StatusIds { get; set; }
    }
}
