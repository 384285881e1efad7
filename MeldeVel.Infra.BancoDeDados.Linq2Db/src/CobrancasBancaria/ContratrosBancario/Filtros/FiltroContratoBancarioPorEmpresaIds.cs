/*
 * Supplies a filter expression matching bank contracts whose EmpresaId appears in the EmpresaIds
 * list. An empty list matches no contract, since Contains is then false for every row.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario.Filtros
{
    public class FiltroContratoBancarioPorEmpresaIds : IFiltroContratoBancarioPorEmpresaIds
    {
        public Expression<Func<ContratoBancario, bool>> ObterExpressaoParaFiltro()
        {
            return c => EmpresaIds.Contains(c.EmpresaId);
        }

        public List<int> EmpresaIds { get; set; }
    }
}
