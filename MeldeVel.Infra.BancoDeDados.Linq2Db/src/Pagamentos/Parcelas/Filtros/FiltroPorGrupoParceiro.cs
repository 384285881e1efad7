/*
 * Keeps installments whose GrupoParceiro equals CodigoGrupo.
 */
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros
{
    /// <summary>
    /// Implements IFiltroPorGrupoParceiro directly instead of deriving from FiltroParaParcela, so
    /// its method is not an override.
    /// </summary>
    public class FiltroPorGrupoParceiro : IFiltroPorGrupoParceiro
    {
        public int CodigoGrupo { get; set; }

        public Expression<Func<Parcela, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return x => x.GrupoParceiro == this.CodigoGrupo;
        }
    }
}
