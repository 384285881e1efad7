/*
 * Lists boleto types as Int16 code and text pairs; the int lookup accepts those codes by implicit
 * widening.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos
{
    public interface ITodosOsTiposDeBoleto
    {
        List<KeyValuePair<Int16, String>> ObterTodos();

        IEnumerable<TiposDeBoleto> Todos();

        TiposDeBoleto ObterPeloCodigo(int codigo);
    }
}
