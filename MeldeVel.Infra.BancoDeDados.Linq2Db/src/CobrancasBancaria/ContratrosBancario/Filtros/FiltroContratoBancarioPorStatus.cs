/*
 * Turns the Ativo and Inativo choices into a filter on the contract's Inativo flag.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario.Filtros
{
    public class FiltroContratoBancarioPorStatus : IFiltroContratoBancarioPorStatus
    {
        public Expression<Func<ContratoBancario, bool>> ObterExpressaoParaFiltro()
        {
            // With both choices set there is no status restriction to build, so null is returned,
            // as it also is at the end when neither is set.
            if (Ativo && Inativo)
            {
                return null;
            }

            if (Ativo)
            {
                // Ativo is true here, so !Ativo is false and only contracts whose Inativo is false
                // match.
                return c => c.Inativo == !Ativo;
            }

            if (Inativo)
            {
                return c => c.Inativo == Inativo;
            }

            return null;
        }

        public bool Ativo { get; set; }
        public bool Inativo { get; set; }
    }

}
