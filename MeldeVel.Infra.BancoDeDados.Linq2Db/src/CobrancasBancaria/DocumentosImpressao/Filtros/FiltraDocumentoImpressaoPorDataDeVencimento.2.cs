/*
 * Builds an inclusive date-range predicate on DataVencimento from two optional bounds, using
 * whichever of them are set.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
    using System;
    using System.Linq.Expressions;
    using MeldeVel.Dominio.Filtros;

    public class FiltraDocumentoImpressaoPorDataDeVencimento : IFiltraDocumentoImpressaoPorDataDeVencimento
    {
        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // Both bounds set gives a closed range and one bound gives an open-ended range; with
            // neither set the method falls through to null, so callers must handle a missing
            // predicate.
            if (this.DataDeInicio.HasValue && this.DataDeTermino.HasValue)
            {
                // Comparisons include the time of day: a DataDeTermino at midnight excludes
                // documents due later that same day.
                return m => m.DataVencimento >= this.DataDeInicio && m.DataVencimento <= this.DataDeTermino;
            }
            else if (!this.DataDeInicio.HasValue && this.DataDeTermino.HasValue)
            {
                return m => m.DataVencimento <= this.DataDeTermino;
            }
            else if (this.DataDeInicio.HasValue && !this.DataDeTermino.HasValue)
            {
                return m => m.DataVencimento >= this.DataDeInicio;
            }

            return null;
        }

        public DateTime? DataDeInicio { get; set; }

        public DateTime? DataDeTermino { get; set; }
    }
}
