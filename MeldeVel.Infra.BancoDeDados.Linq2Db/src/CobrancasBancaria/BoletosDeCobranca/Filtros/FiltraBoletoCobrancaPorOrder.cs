using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.Comum;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.Filtros
{
    /// <summary>
    /// Carries the sort direction only; TodosOsBoletosDeCobranca orders by DataGeracaoBoleto with it, so no predicate is returned.
    /// </summary>
    public class FiltraBoletoCobrancaPorOrder : IFiltraBoletoCobrancaPorOrder
    {
        public TipoOrdenacaoEnum TipoOrdenacao { get; set; }

        public Expression<Func<BoletoDeCobranca, bool>> ObterExpressaoParaFiltro()
        {
            return null;
        }
    }
}
