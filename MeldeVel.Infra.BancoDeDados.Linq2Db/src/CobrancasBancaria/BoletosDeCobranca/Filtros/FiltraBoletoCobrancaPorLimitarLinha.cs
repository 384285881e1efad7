using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.Filtros
{
    /// <summary>
    /// Carries the row limit only; TodosOsBoletosDeCobranca applies it with Take, so no predicate is returned.
    /// </summary>
    public class FiltraBoletoCobrancaPorLimitarLinha : IFiltraBoletoCobrancaPorLimitarLinha
    {
        public int LimiteRegistro { get; set; }

        public Expression<Func<BoletoDeCobranca, bool>> ObterExpressaoParaFiltro()
        {
            return null;
        }
    }
}
