/*
 * Supplies, through an explicit interface implementation, a filter matching bank contracts whose
 * BancoId appears in BancosIds. The list is captured by reference, so its contents at query time
 * decide the match.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario.Filtros
{
    public class FiltroContratoBancarioPorBancosIds : IFiltroContratoBancarioPorBancosIds
    {
        public List<int> BancosIds { get; set; }

        Expression<Func<ContratoBancario, bool>> IFiltroContratoBancario.ObterExpressaoParaFiltro()
        {
            return c => BancosIds.Contains(c.BancoId);
        }
    }
}
