/*
 * Keeps return files whose TipoMovimentoId equals TipoMovimento exactly; an unset property is 0,
 * so it then matches only rows with movement type 0.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.AdministracoesDeCredito.Retornos;
using MeldeVel.Dominio.AdministracoesDeCredito.Retornos.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RetornosAdminCredito.Filtros
{
    public class FiltraAdminCreditoRetornoPorTipoMovimento : IFiltraAdminCreditoRetornoPorTipoMovimento
    {
        public Expression<Func<AdminCreditoRetorno, bool>> ObterExpressaoParaFiltro()
        {
            return b => TipoMovimento == b.TipoMovimentoId;
        }

        public int TipoMovimento { get; set; }
    }
}
