/*
 * Supplies a filter matching bank contracts whose GerarRemessaAutomatica flag equals
 * RemessaAutomatica. Because the property is a plain bool, leaving it unset filters for false.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario.Filtros
{
    public class FiltroContratoBancarioPorRemessaAutomatica : IFiltroContratoBancarioPorRemessaAutomatica
    {
        public Expression<Func<ContratoBancario, bool>> ObterExpressaoParaFiltro()
        {
            return c => c.GerarRemessaAutomatica == RemessaAutomatica;
        }

        public bool RemessaAutomatica { get; set; }
    }
}
