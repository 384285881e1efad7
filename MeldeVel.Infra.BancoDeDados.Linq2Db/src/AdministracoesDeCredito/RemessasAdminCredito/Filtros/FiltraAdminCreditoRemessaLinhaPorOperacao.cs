/*
 * Gives a predicate keeping remittance lines whose OperacaoId is one of the listed ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RemessasAdminCredito.Filtros
{
    /// <summary>
    /// An empty list matches no line.
    /// </summary>
    public class FiltraAdminCreditoRemessaLinhaPorOperacao : IFiltraAdminCreditoRemessaLinhaPorOperacao
    {
        public List<int> OperacaoId { get; set; }

        public Expression<Func<AdminCreditoRemessaLinha, bool>> ObterExpressaoParaFiltro()
        {
            // Contains becomes an IN condition; the list is read at translation, so ids added
            // after this call still count.
            return l => OperacaoId.Contains(l.OperacaoId);
        }
    }
}
