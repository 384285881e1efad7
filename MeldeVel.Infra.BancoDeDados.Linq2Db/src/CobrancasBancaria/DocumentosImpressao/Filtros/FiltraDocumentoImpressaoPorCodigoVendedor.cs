/*
 * Builds a predicate that keeps only documents whose CodigoVendedor equals the value held in this
 * filter.
 */
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    public class FiltraDocumentoImpressaoPorCodigoVendedor: IFiltraDocumentoImpressaoPorCodigoVendedor
    {
        public int CodigoVendedor { get; set; }

        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // The lambda reads CodigoVendedor through this instance rather than copying it. A
            // change made after this call but before the query is translated still takes effect.
            return x => x.CodigoVendedor == CodigoVendedor;
        }
    }
}
