/*
 * Builds a predicate that keeps remittances whose ContratoId equals the ContratoId set on this
 * filter.
 */
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RemessasDeCobranca.Filtros
{
    public class FiltraRemessaCobrancaPorContrato : IFiltraRemessaCobrancaPorContrato
    {
        public Expression<Func<RemessaCobranca, bool>> ObterExpressaoParaFiltro()
        {
            // The lambda captures this instance, so ContratoId is read when the query runs, not
            // when the expression is built.
            return s => s.ContratoId == ContratoId;
        }

        public int ContratoId { get; set; }
    }
}
