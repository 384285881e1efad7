/*
 * Filter predicate keeping only documents whose DocumentoId appears in DocumentosIds.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.Documentos.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Documentos.Filtros
{
    public class FiltroDocumentoSapPorDocumentoIds : IFiltroDocumentoSapPorDocumentoIds
    {
        public Expression<Func<DocumentoDoSap, bool>> ObterExpressaoParaFiltro()
        {
            // The lambda reads DocumentosIds through this, so the list held when the expression is
            // evaluated is used.
            return s => DocumentosIds.Contains(s.DocumentoId);
        }

        public List<int> DocumentosIds { get; set; }
    }
}
