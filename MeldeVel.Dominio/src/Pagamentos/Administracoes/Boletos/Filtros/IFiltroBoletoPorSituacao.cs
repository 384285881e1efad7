/*
 * Boleto filter contract taking a list of int situation ids, so several situations can be given.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros
{
    public interface IFiltroBoletoPorSituacao : IFiltroBoleto
    {
        List<int> SituacaoIds { get; set; }
    }
}
