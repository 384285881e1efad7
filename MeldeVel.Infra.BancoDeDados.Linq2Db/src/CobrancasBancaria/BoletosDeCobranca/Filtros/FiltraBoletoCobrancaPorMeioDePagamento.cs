/*
 * Gives a predicate keeping collection slips whose MeioDePagamento equals the property exactly;
 * the value is taken when the query is translated, not when this method returns.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.Filtros
{
    public class FiltraBoletoCobrancaPorMeioDePagamento : IFiltraBoletoCobrancaPorMeioDePagamento
    {
        public string MeioDePagamento { get; set; }

        public Expression<Func<BoletoDeCobranca, bool>> ObterExpressaoParaFiltro()
        {
            return b => b.MeioDePagamento == MeioDePagamento;
        }
    }
}
