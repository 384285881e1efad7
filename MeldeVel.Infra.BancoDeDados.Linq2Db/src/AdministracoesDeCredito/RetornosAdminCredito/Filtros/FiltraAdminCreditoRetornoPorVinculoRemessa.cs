/*
 * Keeps return files whose VinculadoRemConcilacao equals VinculadoRemessa; both are ints, so the
 * comparison is exact and an unset property matches 0.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.AdministracoesDeCredito.Retornos;
using MeldeVel.Dominio.AdministracoesDeCredito.Retornos.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RetornosAdminCredito.Filtros
{
    public class FiltraAdminCreditoRetornoPorVinculoRemessa : IFiltraAdminCreditoRetornoPorVinculoRemessa
    {
        public Expression<Func<AdminCreditoRetorno, bool>> ObterExpressaoParaFiltro()
        {
            return b => VinculadoRemessa == b.VinculadoRemConcilacao;
        }

        public int VinculadoRemessa { get; set; }
    }
}
