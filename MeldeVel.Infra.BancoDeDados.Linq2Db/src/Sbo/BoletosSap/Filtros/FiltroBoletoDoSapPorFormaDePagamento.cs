/*
 * Keeps SAP boletos whose payment-form string equals FormaDePagamento; the lambda reads the
 * property through this instance, so its value at query time is used.
 */
using MeldeVel.Dominio.Sbo.BoletosSap;
using MeldeVel.Dominio.Sbo.BoletosSap.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.BoletosSap.Filtros
{
    public class FiltroBoletoDoSapPorFormaDePagamento : IFiltroBoletoDoSapPorFormaDePagamento
    {
        public Expression<Func<BoletoDoSap, bool>> ObterExpressaoParaFiltro()
        {
            return s => s.FormaDePagamento == FormaDePagamento;
        }

        public string FormaDePagamento { get; set; }
    }
}
