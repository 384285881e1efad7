/*
 * Keeps SAP boletos whose Tipo string equals this filter's Tipo, read through the instance when
 * the expression is evaluated.
 */
using MeldeVel.Dominio.Sbo.BoletosSap;
using MeldeVel.Dominio.Sbo.BoletosSap.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.BoletosSap.Filtros
{
    public class FiltroBoletoDoSapPorTipo : IFiltroBoletoDoSapPorTipo
    {
        public Expression<Func<BoletoDoSap, bool>> ObterExpressaoParaFiltro()
        {
            return s => s.Tipo == Tipo;
        }

        public string Tipo { get; set; }
    }
}
