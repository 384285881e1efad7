/*
 * Builds a predicate that keeps documents whose FormaDePagamento equals the string held in this
 * filter.
 */
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    public class FiltraDocumentoImpressaoPorFormaDePagamento : IFiltraDocumentoImpressaoPorFormaDePagamento
    {
        public string FormaDePagamento { get; set; }

        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // The lambda reads FormaDePagamento from this instance when the expression is
            // evaluated, so the filter's current value is the one compared.
            return s => s.FormaDePagamento == FormaDePagamento;
        }
    }
}
