/*
 * Payment filter contract taking a list of int situation ids, so several situations can be given.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Filtros
{
    public interface IFiltroPagamentoPorSituacao : IFiltroPagamento
    {
        List<int> SituacaoIds { get; set; }
    }
}
