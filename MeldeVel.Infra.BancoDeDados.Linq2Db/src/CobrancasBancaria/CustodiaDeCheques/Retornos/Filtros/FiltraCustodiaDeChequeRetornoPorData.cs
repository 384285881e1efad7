/*
 * Builds an optional date-range predicate on DataArquivo for return records, with both bounds
 * inclusive and either bound allowed to be missing.
 */
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos.Filtros;

using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.Retornos.Filtros
{
    public class FiltraCustodiaDeChequeRetornoPorData : IFiltraCustodiaDeChequeRetornoPorData
    {
        public DateTime? DataDeInicio { get; set; }
        public DateTime? DataDeTermino { get; set; }
        public Expression<Func<CustodiaDeChequeRetorno, bool>> ObterExpressaoParaFiltro()
        {
            // The branch is chosen from the bounds present at this call, but the chosen lambda
            // reads the bounds again when the query runs.
            if (DataDeInicio.HasValue && DataDeTermino.HasValue)
                return x => x.DataArquivo >= DataDeInicio && x.DataArquivo <= DataDeTermino;
            else if (DataDeInicio.HasValue && !DataDeTermino.HasValue)
                return x => x.DataArquivo >= DataDeInicio;
            else if (!DataDeInicio.HasValue && DataDeTermino.HasValue)
                return x => x.DataArquivo <= DataDeTermino;

            // With neither bound set, the null result means no date condition, and the combiner in
            // TodasAsCustodiaDeChequeRetorno skips null predicates instead of adding one.
            return null;
        }
    }
}
