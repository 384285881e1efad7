/*
 * Restricts documents to those whose DocumentoId is in a given list. An empty list produces no
 * predicate.
 */
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    public class FiltraDocumentoImpressaoPorDocumentoIds : IFiltraDocumentoImpressaoPorDocumentoIds
    {
        public List<int> DocumentoIds { get; set; }

        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // An empty list returns null instead of a predicate that would match nothing.
            if (!DocumentoIds.Any())
                return null;

            // Contains on the captured list tests each document's DocumentoId for membership. For
            // example, the list [4, 8] keeps documents 4 and 8.
            return s => DocumentoIds.Contains(s.DocumentoId);
        }
    }
}
