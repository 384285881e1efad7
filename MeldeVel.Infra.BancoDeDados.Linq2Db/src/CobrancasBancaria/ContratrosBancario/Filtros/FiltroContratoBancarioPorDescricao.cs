/*
 * Supplies, through an explicit interface implementation, a substring filter on the contract
 * description. For example, a Descricao of "Cobr" matches a contract described as "Conta
 * Cobrança".
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario.Filtros
{
    public class FiltroContratoBancarioPorDescricao : IFiltroContratoBancarioPorDescricao
    {
        public string Descricao { get; set; }

        Expression<Func<ContratoBancario, bool>> IFiltroContratoBancario.ObterExpressaoParaFiltro()
        {
            return c => c.Descricao.Contains(Descricao);
        }
    }
}
