using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    /// <summary>
    /// Catalogue of payment method types; the codes follow TiposDeMeioPagamento.
    /// </summary>
    public interface ITodosOsTiposDeMeioDePgto
    {
        List<KeyValuePair<Int32, String>> ObterTodos();

        List<TipoDeMeioDePagamento> Todos();

        TipoDeMeioDePagamento ObterPeloCodigo(int codigo);
    }
}
