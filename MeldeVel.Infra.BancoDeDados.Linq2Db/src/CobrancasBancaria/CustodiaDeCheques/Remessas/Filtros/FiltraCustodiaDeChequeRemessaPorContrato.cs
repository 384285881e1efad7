/*
 * Supplies a predicate that keeps only remessas whose ContratoId equals the ContratoId set on this
 * object.
 */
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas.Filtros;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.Remessas.Filtros
{
    public class FiltraCustodiaDeChequeRemessaPorContrato : IFiltraCustodiaDeChequeRemessaPorContrato
    {
        public int ContratoId { get; set; }

        public Expression<System.Func<CustodiaDeChequeRemessa, bool>> ObterExpressaoParaFiltro()
        {
            // The lambda reads ContratoId through this instance, so a change to the property after
            // this call still shows in the query.
            return x => x.ContratoId == ContratoId;
        }
    }
}
