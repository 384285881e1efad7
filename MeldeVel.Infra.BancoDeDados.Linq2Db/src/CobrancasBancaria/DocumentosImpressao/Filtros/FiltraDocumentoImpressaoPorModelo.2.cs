/*
 * Produces a predicate keeping documents whose ModeloId equals the configured integer ModeloId.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
    using System;
    using System.Linq.Expressions;

    public class FiltraDocumentoImpressaoPorModelo : IFiltraDocumentoImpressaoPorModelo
    {
        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // ModeloId defaults to 0 when unset, so an unconfigured filter matches only documents
            // with ModeloId 0.
            return s => s.ModeloId == ModeloId;
        }

        public int ModeloId { get; set; }
    }
}
