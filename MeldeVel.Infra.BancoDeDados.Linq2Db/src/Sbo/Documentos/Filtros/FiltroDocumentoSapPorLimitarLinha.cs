/*
 * Filter object that contributes no predicate, returning null, and only carries the LimiteRegistro
 * value.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.Documentos.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Documentos.Filtros
{
    public class FiltroDocumentoSapPorLimitarLinha : IFiltroDocumentoSapPorLimitarLinha
    {
        public Expression<Func<DocumentoDoSap, bool>> ObterExpressaoParaFiltro()
        {
            return null;
        }

        public int LimiteRegistro { get; set; }
    }
}
