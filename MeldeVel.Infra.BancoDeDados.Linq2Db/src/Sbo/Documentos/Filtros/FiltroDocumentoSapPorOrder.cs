/*
 * Filter object that adds no predicate, returning null, and only carries a TipoOrdenacaoEnum value
 * in TipoOrdenacao.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.Documentos.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Documentos.Filtros
{
    public class FiltroDocumentoSapPorOrder : IFiltroDocumentoSapPorOrder
    {
        public Expression<Func<DocumentoDoSap, bool>> ObterExpressaoParaFiltro()
        {
            return null;
        }

        public TipoOrdenacaoEnum TipoOrdenacao { get; set; }
    }
}
