/*
 * Same shape as the boleto type list, with Int32 codes for boleto segments and a lookup by int.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos
{
    public interface ITodosTipoSegmentoDeBoleto
    {
        List<KeyValuePair<Int32, String>> ObterTodos();

        IEnumerable<TipoSegmentoDoBoleto> Todos();

        TipoSegmentoDoBoleto ObterPeloCodigo(int codigo);
    }
}
