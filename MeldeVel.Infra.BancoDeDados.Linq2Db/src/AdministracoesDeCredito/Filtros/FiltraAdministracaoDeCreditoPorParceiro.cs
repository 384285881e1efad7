/*
 * Filters credit administration file records to one partner by an exact ParceiroCodigo match.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.AdministracoesDeCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Filtros
{
    public class FiltraAdministracaoDeCreditoPorParceiro : IFiltraAdministracaoDeCreditoPorParceiro
    {
        public string ParceiroCodigo { get; set; }

        public Expression<Func<ArquivosAdministracaoDeCredito, bool>> ObterExpressaoParaFiltro()
        {
            // ParceiroCodigo is captured through the instance and read only when the query runs.
            return a => a.ParceiroCodigo == ParceiroCodigo;
        }
    }
}
