/*
 * Produces a predicate matching documents whose FormaDePagamento equals the configured
 * payment-method string.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
    using System;
    using System.Linq.Expressions;

    public class FiltraDocumentoImpressaoPorFormaDePagamento : IFiltraDocumentoImpressaoPorFormaDePagamento
    {
        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // FormaDePagamento is read through the captured this when the expression is evaluated,
            // so set it before the query runs.
            return s => s.FormaDePagamento == FormaDePagamento;
        }

        public string FormaDePagamento { get; set; }
    }
}
