/*
 * Produces a predicate that keeps documents whose CodigoVendedor equals the configured seller
 * code.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
    using System;
    using System.Linq.Expressions;

    public class FiltraDocumentoImpressaoPorCodigoVendedor : IFiltraDocumentoImpressaoPorCodigoVendedor
    {
        public int CodigoVendedor { get; set; }

        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // The lambda captures this, so CodigoVendedor is read when the expression is
            // evaluated, not when it is built.
            return x => x.CodigoVendedor == CodigoVendedor;
        }
    }
}
