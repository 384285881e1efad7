/*
 * Reads a CSV boleto import file by path into the BoletosImportacao list, with an optional
 * progress callback that defaults to null.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.ImportacoesBoletos
{
  public interface ILayoutLeitorBoletoImportacao
  {
    string NomeAquivo { get; set; }

    List<BoletoCobracaImportacao> BoletosImportacao { get; }

    void LeiaArquivoCsv(string nomeELocalDoArquivo, Action<int, int, string> progresso = null);
  }
}
