/*
 * Payment filter contract taking a list of int branch codes, so several branches can be given at
 * once.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Filtros
{
    public interface IFiltroPagamentoPorFilial : IFiltroPagamento
    {
        List<int> CodigoDaFilial { get; set; }
    }
}
