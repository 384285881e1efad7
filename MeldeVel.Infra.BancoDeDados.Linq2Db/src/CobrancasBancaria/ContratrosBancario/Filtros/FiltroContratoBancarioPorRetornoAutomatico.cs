/*
 * Supplies a filter matching bank contracts whose ProcessarRetornoAutomatico flag equals
 * RetornoAutomatico. Because the property is a plain bool, leaving it unset filters for false.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario.Filtros
{
    public class FiltroContratoBancarioPorRetornoAutomatico : IFiltroContratoBancarioPorRetornoAutomatico
    {
        public Expression<Func<ContratoBancario, bool>> ObterExpressaoParaFiltro()
        {
            return c => c.ProcessarRetornoAutomatico == RetornoAutomatico;
        }

        public bool RetornoAutomatico { get; set; }
    }
}
