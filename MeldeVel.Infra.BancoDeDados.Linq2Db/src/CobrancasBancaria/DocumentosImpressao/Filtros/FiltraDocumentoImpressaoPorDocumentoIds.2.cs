/*
 * Produces a predicate that keeps documents whose DocumentoId appears in the DocumentoIds list.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;

    public class FiltraDocumentoImpressaoPorDocumentoIds : IFiltraDocumentoImpressaoPorDocumentoIds
    {
        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // An empty list yields null rather than a predicate matching nothing; DocumentoIds
            // must be non-null because Any is called on it directly.
            if (!DocumentoIds.Any())
                return null;

            return s => DocumentoIds.Contains(s.DocumentoId);
        }

        public List<int> DocumentoIds { get; set; }
    }
}
