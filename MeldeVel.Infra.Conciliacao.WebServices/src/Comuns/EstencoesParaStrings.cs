/*
 * String extension that swaps every period for a comma; null stays null.
 */
using System;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Comuns {
  public static class EstencoesParaStrings {

    public static string TrocarPontoPorVirgula(this string texto) {
      return texto?.Replace(".", ",");
    }

  }

}
