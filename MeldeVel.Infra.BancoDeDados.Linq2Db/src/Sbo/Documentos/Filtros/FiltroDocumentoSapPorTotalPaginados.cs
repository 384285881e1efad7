/*
 * Filter object that returns a null predicate and only carries the RegistrosPaginados count.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.Documentos.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Documentos.Filtros
{
    public class FiltroDocumentoSapPorTotalPaginados : IFiltroDocumentoSapPorTotalPaginados
    {

        public Expression<Func<DocumentoDoSap, bool>> ObterExpressaoParaFiltro()
        {
            return null;
        }

        public int RegistrosPaginados { get; set; }
    }
}
