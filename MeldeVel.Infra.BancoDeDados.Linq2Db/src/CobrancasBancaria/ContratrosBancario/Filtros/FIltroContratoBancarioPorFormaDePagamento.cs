/*
 * Supplies a filter expression matching bank contracts whose FormaDePagamento equals this object's
 * property. The property is read when the expression is evaluated, so a later change to it still
 * applies.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario.Filtros
{
    public class FIltroContratoBancarioPorFormaDePagamento : IFiltroContratoBancarioPorFormaDePagamento
    {
        public Expression<Func<ContratoBancario, bool>> ObterExpressaoParaFiltro()
        {
            return c => c.FormaDePagamento == FormaDePagamento;
        }

        public string FormaDePagamento { get; set; }
    }
}
