/*
 * Filter predicate keeping documents whose DocumentoTipo is one of the integers in Tipos, read
 * through the property when evaluated.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.Documentos.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Documentos.Filtros
{
    public class FiltroDocumentoSapPorTipo : IFiltroDocumentoSapPorTipo
    {
        public Expression<Func<DocumentoDoSap, bool>> ObterExpressaoParaFiltro()
        {
            return s => Tipos.Contains(s.DocumentoTipo);
        }

        public List<int> Tipos { get; set; }
    }
}
