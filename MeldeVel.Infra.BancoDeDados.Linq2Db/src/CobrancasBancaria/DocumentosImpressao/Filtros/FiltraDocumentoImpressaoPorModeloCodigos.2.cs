/*
 * Produces a predicate keeping documents whose ModeloCodigo appears in ModeloCodigos.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;

    public class FiltraDocumentoImpressaoPorModeloCodigos : IFiltraDocumentoImpressaoPorModeloCodigos
    {
        public List<string> ModeloCodigos { get; set; }

        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // There is no null or empty check here, so ModeloCodigos must be assigned before the
            // expression is evaluated, and an empty list matches nothing.
            return s => ModeloCodigos.Contains(s.ModeloCodigo);
        }
    }
}
