/*
 * Lists origins of card ledger accounts as int key and text pairs.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;

public interface ITodasOrigemContaContabilCartao
{
    List<KeyValuePair<int, string>> ObterTodas();
}
