/*
 * Returns fixed, in-memory lists of the three boleto statuses with Portuguese labels, keyed either
 * by the BoletoStatus value converted to int or by a one-letter code.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes
{
    public class TodosOsBoletoStatus : ITodosOsBoletoStatus
    {
      public List<KeyValuePair<int, string>> ObterTodos()
      {
        return new List<KeyValuePair<int, string>> {
        new(BoletoStatus.Gerado.To<int>(), "Gerado"),
        new(BoletoStatus.Pago.To<int>(), "Pago"),
        new(BoletoStatus.Cancelado.To<int>(), "Cancelado")
      };
      }

      public List<KeyValuePair<string, string>> ObterTodosString()
      {
        // This list keeps the same order as ObterTodos, so the entries at the same index describe
        // the same status.
        return new List<KeyValuePair<string, string>> {
        new("G", "Gerado"),
        new("P", "Pago"),
        new("C", "Cancelado")
      };
      }
  }
}
