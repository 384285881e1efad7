/*
 * Carries a NumeroDeLinha value but returns null from ObterExpressaoParaFiltro in every case, so
 * no predicate comes from this filter and the number reaches no expression built here.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
    using System;
    using System.Linq.Expressions;

    public class FiltraDocumentoImpressaoPorLimitarLinha : IFiltraDocumentoImpressaoPorLimitarLinha
    {
        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            return null;
        }

        public int NumeroDeLinha { get; set; }
    }
}
