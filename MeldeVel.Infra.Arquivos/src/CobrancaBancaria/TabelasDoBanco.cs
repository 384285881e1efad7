/*
 * Per-bank lookup tables: occurrence list and code-to-text dictionaries for document types, their
 * abbreviations and remittance actions.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
  public abstract class TabelasDoBanco
  {
    public abstract List<OcorrenciaBancaria> OcorrenciaBancarias();

    public abstract Dictionary<string, string> ObterEspeciesDeDocumentos();

    public abstract Dictionary<string, string> ObterSiglaEspeciesDeDocumentos();
    public abstract Dictionary<string, string> ObterAcoesDaRemessa();
  }
}
