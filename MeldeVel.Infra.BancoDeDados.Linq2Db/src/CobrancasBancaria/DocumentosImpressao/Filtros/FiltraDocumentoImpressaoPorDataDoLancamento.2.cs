/*
 * Builds a predicate that restricts DataLancamento to a range given by optional inclusive bounds.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
    using System;
    using System.Linq.Expressions;
    using MeldeVel.Dominio.Filtros;

    public class FiltraDocumentoImpressaoPorDataDoLancamento : IFiltraDocumentoImpressaoPorDataDoLancamento
    {
        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // Start only keeps entries at or after DataDeInicio, end only keeps entries at or
            // before DataDeTermino, and with neither set the method returns null.
            if (this.DataDeInicio.HasValue && this.DataDeTermino.HasValue)
            {
                // Bounds are full DateTime values, so the time portion of DataDeTermino decides
                // how much of the last day is included.
                return m => m.DataLancamento >= this.DataDeInicio && m.DataLancamento <= this.DataDeTermino;
            }
            else if (!this.DataDeInicio.HasValue && this.DataDeTermino.HasValue)
            {
                return m => m.DataLancamento <= this.DataDeTermino;
            }
            else if (this.DataDeInicio.HasValue && !this.DataDeTermino.HasValue)
            {
                return m => m.DataLancamento >= this.DataDeInicio;
            }

            return null;
        }

        public DateTime? DataDeInicio { get; set; }

        public DateTime? DataDeTermino { get; set; }
    }
}
