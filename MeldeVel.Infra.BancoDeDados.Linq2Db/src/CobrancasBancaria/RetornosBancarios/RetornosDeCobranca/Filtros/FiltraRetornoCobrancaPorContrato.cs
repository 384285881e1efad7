/*
 * Builds a predicate keeping only charge return records whose ContratoId matches this filter's
 * value.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RetornosBancarios.RetornosDeCobranca.Filtros
{
    public class FiltraRetornoCobrancaPorContrato : IFiltraRetornoCobrancaPorContrato
    {
        public Expression<Func<RetornoCobranca, bool>> ObterExpressaoParaFiltro()
        {
            // The lambda reads ContratoId through this instance, so the value at evaluation time
            // is used.
            return s => s.ContratoId == ContratoId;
        }

        public int ContratoId { get; set; }
    }
}
