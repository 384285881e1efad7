/*
 * Filter predicate matching documents whose NumeroDocumento equals this filter's NumeroDocumento,
 * read when the expression is evaluated.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.Documentos.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Documentos.Filtros
{
    public class FiltroDocumentoSapPorNumeroDocumento : IFiltroDocumentoSapPorNumeroDocumento
    {
        public Expression<Func<DocumentoDoSap, bool>> ObterExpressaoParaFiltro()
        {
            return s => s.NumeroDocumento == NumeroDocumento;
        }

        public int NumeroDocumento { get; set; }
    }
}
