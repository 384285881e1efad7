/*
 * Document-type filter for SAP boletos whose expression method returns null whatever
 * DocumentoTipos holds, so it yields no restriction.
 */
using MeldeVel.Dominio.Sbo.BoletosSap;
using MeldeVel.Dominio.Sbo.BoletosSap.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.BoletosSap.Filtros
{
    public class FiltroBoletoDoSapPorDocumentoTipo : IFiltroBoletoDoSapPorDocumentoTipo
    {
        public Expression<Func<BoletoDoSap, bool>> ObterExpressaoParaFiltro()
        {
            return null;
        }

        public List<int> DocumentoTipos { get; set; }
    }
}
