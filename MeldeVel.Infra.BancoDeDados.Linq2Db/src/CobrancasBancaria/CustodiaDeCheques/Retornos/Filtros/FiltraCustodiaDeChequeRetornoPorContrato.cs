/*
 * Supplies a filter that keeps only return records whose ContratoId equals the ContratoId
 * property; the lambda reads the property through this, so the value it holds when the query runs
 * is the one used.
 */
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos.Filtros;

using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.Retornos.Filtros
{
    public class FiltraCustodiaDeChequeRetornoPorContrato : IFiltraCustodiaDeChequeRetornoPorContrato
    {
        public int ContratoId { get; set; }
        public Expression<Func<CustodiaDeChequeRetorno, bool>> ObterExpressaoParaFiltro()
        {
            return x => x.ContratoId == ContratoId;
        }
    }
}
