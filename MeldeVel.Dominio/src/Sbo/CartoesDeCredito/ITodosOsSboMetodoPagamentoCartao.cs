/*
 * Declares one read that returns every card payment method.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.CartoesDeCredito
{
    public interface ITodosOsSboMetodoPagamentoCartao
    {
        List<SboMetodoPagamentoCartao> ObterTodos();
    }
}
