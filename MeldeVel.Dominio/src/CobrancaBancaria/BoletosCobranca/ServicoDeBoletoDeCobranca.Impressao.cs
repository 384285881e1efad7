/*
 * Prints collection slips (boletos), together with their DANFE invoices when asked, and saves a
 * slip's PDF to disk while updating the stored slips and their source documents. The public
 * ImprimirBoletos overloads reload the slips, split them by whether their parcels are grouped, and
 * hand each set to a printing routine. Those routines build the slip images, match them to their
 * document, pick a printer and copy counts, and print. Once printing succeeds, the slips and
 * DANFEs are marked as printed. _progressoContador is shared across these calls as the running
 * value reported to the progress callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.DanfesEXmls;
using MeldeVel.Dominio.CobrancaBancaria.Impressoes;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Arquivos.Arquivos;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
  public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
  {
    /// <summary>
    /// Marks the slip's source documents as generated by the service, but only when
    /// ChamadoPeloServico is set and the slip is neither a manual accounting entry nor a standalone
    /// slip, since those types are skipped.
    /// </summary>
    private void AtualizarDocumentoComoBoletoGeradoPeloServico(EmpresaLocal empresaLocal, BoletoDeCobranca boletoDeCobranca)
    {
      var tiposDeDocumentoParaNaoAtualizarAoGerarBoleto = new List<TipoDeDocumentoDeBoletoEnum> { TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual, TipoDeDocumentoDeBoletoEnum.BoletoAvulso };
      if (!ChamadoPeloServico || tiposDeDocumentoParaNaoAtualizarAoGerarBoleto.Contains(boletoDeCobranca.TipoDeDocumentoEnum)) return;
      var idsDoDocumentos = ObterIdsDoDocumentDoBoleto(new List<BoletoDeCobranca> { boletoDeCobranca });
      _todosOsDocumentosDoSap.AtualizarComoBoletoGeradoPeloServico(empresaLocal, idsDoDocumentos);
    }

    /// <summary>
    /// Flattens slips into document ids: a slip with parcels adds one id per parcel, and a slip
    /// without parcels adds one id from its own DocumentoId and TipoDeDocumento. For example, a
    /// slip with 3 parcels plus one without parcels yields 4 ids.
    /// </summary>
    private static List<IdDoDocumento> ObterIdsDoDocumentDoBoleto(List<BoletoDeCobranca> boletosDeCobranca)
    {
      var idsDoDocumentos = new List<IdDoDocumento>();
      foreach (var boletoDeCobranca in boletosDeCobranca)
      {
        if (boletoDeCobranca.Parcelas.Any())
        {
          idsDoDocumentos.AddRange(boletoDeCobranca.Parcelas.Select(p => new IdDoDocumento
          {
            DocumentoId = p.DocumentoId,
            TipoDoDocumento = p.TipoDocumento
          }).ToList());
        }
        else
        {
          idsDoDocumentos.Add(new IdDoDocumento
          {
            DocumentoId = boletoDeCobranca.DocumentoId,
            TipoDoDocumento = boletoDeCobranca.TipoDeDocumento
          });
        }
      }

      return idsDoDocumentos;
    }

    /// <summary>
    /// Builds the same ids as ObterIdsDoDocumentDoBoleto but keeps them per slip, keyed by slip
    /// Codigo; a repeated Codigo makes Dictionary.Add throw ArgumentException.
    /// </summary>
    private Dictionary<int, List<IdDoDocumento>> ObterBoletosComIdsDocumento(List<BoletoDeCobranca> boletosDeCobranca)
    {
      var retorno = new Dictionary<int, List<IdDoDocumento>>();
      foreach (var boletoDeCobranca in boletosDeCobranca)
      {
        var idsDoDocumentos = new List<IdDoDocumento>();
        if (boletoDeCobranca.Parcelas.Any())
        {
          idsDoDocumentos.AddRange(boletoDeCobranca.Parcelas.Select(p => new IdDoDocumento
          {
            DocumentoId = p.DocumentoId,
            TipoDoDocumento = p.TipoDocumento
          }).ToList());
        }
        else
        {
          idsDoDocumentos.Add(new IdDoDocumento
          {
            DocumentoId = boletoDeCobranca.DocumentoId,
            TipoDoDocumento = boletoDeCobranca.TipoDeDocumento
          });
        }

        retorno.Add(boletoDeCobranca.Codigo, idsDoDocumentos);
      }

      return retorno;
    }

    private void GerarPdfDoBoletoSeNecessario(BoletoDeCobranca boletoDeCobranca, ContratoBancario contratoBancario, EmpresaLocal empresaLocal)
    {
      // Does nothing unless both the global setting and the company's SalvarBoleto flag allow
      // saving.
      if (!_configuracaoGeral.GerarPdfAoGerarBoleto || !empresaLocal.SalvarBoleto) return;
      // The target folder is created only when one is configured; an empty DiretorioParaBoleto
      // skips creation.
      if (!string.IsNullOrEmpty(empresaLocal.DiretorioParaBoleto) && !Directory.Exists(empresaLocal.DiretorioParaBoleto))
        Directory.CreateDirectory(empresaLocal.DiretorioParaBoleto);
      using (var transacao = _controleDeTransacao.Crie())
      {
        var nomeDoArquivo = String.Empty;
        try
        {
          // Writes the slip PDF and returns its file name; the name is kept outside the try so the
          // catch can delete the file.
          nomeDoArquivo = ObterNomeDoArquivoDePdfDoBoleto(empresaLocal, boletoDeCobranca, contratoBancario);
          var idsDoDocumentos = ObterIdsDoDocumentDoBoleto(new List<BoletoDeCobranca> { boletoDeCobranca });
          // The saved-on-disk flag is set using the slip's DocumentoId, inside the same
          // transaction as the document updates below.
          _todosOsBoletosDeCobranca.AtualizarBoletoComoSalvoNoDisco(new List<int> { boletoDeCobranca.DocumentoId });

          var tiposDeDocumentoParaNaoAtualizarAoGerarBoleto = new List<TipoDeDocumentoDeBoletoEnum> { TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual, TipoDeDocumentoDeBoletoEnum.BoletoAvulso};
          if (!tiposDeDocumentoParaNaoAtualizarAoGerarBoleto.Contains(boletoDeCobranca.TipoDeDocumentoEnum))
          {
            _todosOsDocumentosDoSap.AtualizarNotaComoBoletoSalvoNoDisco(empresaLocal, idsDoDocumentos);
          }
          // Also exports the invoice-model report PDF, but only when the contract asks for it and
          // carries a non-empty report stream; a null report is silently skipped.
          if (contratoBancario is { ImprimirModeloFaturaComBoleto: true, RelatorioModeloFaturaStream.Length: > 0 })
          {
            var relatorioModeloFatura = _todosOsRelatorioModeloDeFaturamento.ObterRelatorioPdf(contratoBancario, boletoDeCobranca, empresaLocal);
            if (relatorioModeloFatura != null)
              _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoRelatorioModeloDeFatura(relatorioModeloFatura, empresaLocal, DiretorioOuNomeDoArquivoParaExportacao);
          }
          transacao.Complete();
        }
        catch (Exception)
        {
          // If the failure came before the name was obtained, the name is still empty and no file
          // is removed. Otherwise the written PDF is deleted. The transaction is disposed without
          // Complete, and the exception is rethrown.
          if (!string.IsNullOrEmpty(nomeDoArquivo)) 
          //Remover o arquivo do diretório quando ocorrer erro ao atualizar Boletos
            _servicoDeInfraArquivo.Remover(nomeDoArquivo);
          throw;
        }
      }

      // Reached only after the transaction completed; reports the saved folder through the
      // LogDeErroServico callback when one is set.
      LogDeErroServico?.Invoke($"Boleto(s) do documento DocEntry[{boletoDeCobranca.DocumentoId}], Parcela [{boletoDeCobranca.ParcelaId}] - Empresa[{empresaLocal.NomeDaEmpresa}], Parceiro [{boletoDeCobranca.ParceiroCodigo} - {boletoDeCobranca.ParceiroNome}], salvos no diretório: {empresaLocal.DiretorioParaBoleto}", null);
    }

    /// <summary>
    /// Renders the single slip through ObterBoletosParaImpressao and saves the first rendered
    /// entry. The collected invoice-model reports are not used here.
    /// </summary>
    public string ObterNomeDoArquivoDePdfDoBoleto(EmpresaLocal empresaLocal, BoletoDeCobranca boletoDeCobranca, ContratoBancario contratoBancario, bool ehTeste = false)
    {
      var relatoriosModelosParaImpressao = new List<RelatorioModeloFatura>();
      var boletosParaImpressao = ObterBoletosParaImpressao(new List<BoletoDeCobranca> { boletoDeCobranca }, relatoriosModelosParaImpressao);
      return _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(boletosParaImpressao.FirstOrDefault(), empresaLocal);
    }

    public void ImprimirBoletos(List<BoletoDeCobranca> boletosDeCobranca, ParametroCobranca parametroCobranca = null, EmpresaLocal empresaLocal = null, Action<int, string> progressoArgs = null, bool ehCarne = false)
    {
      progressoArgs?.Invoke(_progressoContador, "[BankPlus] Obtendo boletos com documentos ou parcelas, aguarde...");
      // Reloads the slips by Codigo so their parcels and documents are current, instead of
      // trusting the objects passed in.
      var boletos = ObterPor(boletosDeCobranca.Select(x => x.Codigo).ToList());
      // Despite its name, boletosAgrupados holds the slips whose ParcelasAgrupadas is false; they
      // are printed first through ImprimirBoletoEDanfe.
      var boletosAgrupados = boletos.Where(b => !b.ParcelasAgrupadas).ToList();
      var (boletosComDocumentosOuParcelas, boletosParaImprimir, empresasLocaisParaImprimir) = ObterBoletosComDocumentosOuParcelas(boletosAgrupados, empresaLocal);
      if (boletosParaImprimir.Any())
      {
        ImprimirBoletoEDanfe(empresasLocaisParaImprimir, parametroCobranca, boletosParaImprimir, boletosComDocumentosOuParcelas, progressoArgs, ehCarne);
      }

      // Slips with grouped parcels take a separate path with its own lookup and print routine;
      // without any, the method stops here.
      var boletosComParcelasAgrupadas = boletos.Where(b => b.ParcelasAgrupadas).ToList();
      if (!boletosComParcelasAgrupadas.Any()) return;
      progressoArgs?.Invoke(_progressoContador, "[BankPlus] Obtendo boletos agrupados com documentos ou parcelas, aguarde...");
      var (boletosComParcelasAgrupadasComDocumentosOuParcelas, boletosAgrupadosParaImprimir, empresasAgrupadasLocaisParaImprimir) = ObterBoletosAgrupadosComDocumentosOuParcelas(boletosComParcelasAgrupadas, empresaLocal);
      if (boletosAgrupadosParaImprimir.Any())
      {
        ImprimirBoletoAgrupadosEDanfe(empresasAgrupadasLocaisParaImprimir, parametroCobranca, boletosAgrupadosParaImprimir, boletosComParcelasAgrupadasComDocumentosOuParcelas, progressoArgs, ehCarne);
      }
    }

    public void ImprimirBoletos(EmpresaLocal empresaLocal, List<DocumentoOuParcela> documentoOuParcelas, ParametroCobranca parametroCobranca = null, Action<int, string> progressoArgs = null, bool ehCarne = false)
    {
      progressoArgs?.Invoke(_progressoContador, $"[BankPlus] Preparando para imprimir os boletos, aguarde...");
      // Works one source document at a time, so each document's DANFE and slips are handled
      // together.
      foreach (var documentoOuParcelaGroup in documentoOuParcelas.GroupBy(x => x.DocumentoId))
      {
        var documentoOuParcelasAgrupadas = documentoOuParcelaGroup.ToList();
        var boletosDeCobranca = ObterBoletosDosDocumentosOuParcelas(documentoOuParcelasAgrupadas);
        // With DANFE printing requested, entries that have no slip still get their DANFE printed
        // on their own, since the slip path below would never reach them.
        if (parametroCobranca is { ImprimirDanfeJuntoComBoleto: true })
        {
          var documentoOuParcelasSemBoletos = ObterDocumentosSemBoletos(documentoOuParcelasAgrupadas, boletosDeCobranca);
          if (documentoOuParcelasSemBoletos.Any())
            _servicoDeDanfeXml.ImprimirDanfe(
              empresaLocal,
              documentoOuParcelasSemBoletos,
              null,
              parametroCobranca,
              (progresso, mensagem) =>
              {
                // Copies the DANFE service's progress into the shared counter, so later slip
                // printing continues from that value.
                _progressoContador = progresso;
                progressoArgs?.Invoke(_progressoContador, mensagem);
              }
            );
        }
        ImprimirBoletos(boletosDeCobranca, parametroCobranca, empresaLocal, progressoArgs, ehCarne);
      }
      // Resets the shared counter for the next run and reports the input count as the final
      // progress value.
      _progressoContador = 0;
      progressoArgs?.Invoke(documentoOuParcelas.Count, "[BankPlus] Finalizando processo, aguarde...");
    }

    private void ImprimirBoletoEDanfe(List<EmpresaLocal> empresasLocals, ParametroCobranca parametroCobranca, List<BoletoDeCobranca> boletosDeCobranca, Dictionary<int, DocumentoOuParcela> boletosComNota, Action<int, string> progressoArgs = null, bool ehCarne = false)
    {
      var relatoriosModelosParaImpressao = new List<RelatorioModeloFatura>();
      var boletosParaImpressao = ObterBoletosParaImpressao(boletosDeCobranca, relatoriosModelosParaImpressao, ehCarne: ehCarne);
      //LANCAMENTO CONTABIL SEMPRE SERÁ IMPRESSO INDIVIDUALMENTE (NÃO AGRUPAR PDFS)
      ImprimirBoletoDeLancamentoContabil(empresasLocals, parametroCobranca, boletosDeCobranca, boletosParaImpressao, relatoriosModelosParaImpressao, progressoArgs);
      if (!boletosComNota.Any()) return;
      // Reduces the slip-to-document map to distinct documents, so each document is printed once
      // even when several slips point to it.
      var documentosOuParcelas = boletosComNota.GroupBy(g => g.Value).Select(x => x.Key).ToList();
      foreach (var documentoOuParcela in documentosOuParcelas)
      {
        // Whether print jobs are sent individually follows the alternative print-processor
        // setting.
        var impressoesParametro = new ImpressaoParametro { ImpressaoIndividual = _configuracaoGeral.UsarProcessadorAlternativoImpressaoBoleto };
        progressoArgs?.Invoke(_progressoContador, $"[BankPlus] Realizando impressão para o documento {documentoOuParcela.DocumentoId}");
        var imprimirBoleto = true;
        var empresaLocal = empresasLocals.FirstOrDefault(e => e.Codigo == documentoOuParcela.EmpresaId);
        // Documents of a company not in the list are skipped, but still counted in progress.
        if (empresaLocal == null)
        {
          _progressoContador++;
          continue;
        }

        // Codes of the slips belonging to this document, matched by both DocumentoId and document
        // type. The query is lazy and runs again on each use below.
        var boletosIds = boletosComNota
          .Where(x => x.Value.DocumentoId == documentoOuParcela.DocumentoId && x.Value.TipoDeDocumentoEnum == documentoOuParcela.TipoDeDocumentoEnum)
          .Select(x => x.Key);
        var boletosParaImprimir = boletosParaImpressao.Where(b => boletosIds.Contains(b.Key.Codigo)).ToList();
        var relatoriosParaImprimir = relatoriosModelosParaImpressao.Where(b => boletosIds.Contains(b.BoletoDeCobranca.Codigo)).ToList();

        // A DANFE is added when the parameter requests it, or in a service run for companies that
        // print DANFEs. In a service run it is left out if the service already printed it.
        if (parametroCobranca is { ImprimirDanfeJuntoComBoleto: true } || (ChamadoPeloServico && empresaLocal.ImpressaoDeDanfe))
        {
          var nomeDoDanfe = _servicoDeDanfeXml.ObterNomeDoDanfe(empresaLocal, documentoOuParcela);
          if (!string.IsNullOrEmpty(nomeDoDanfe))
          {
            if (ChamadoPeloServico)
            {
              if (!documentoOuParcela.DanfeImpressoPeloServico)
                impressoesParametro.NomesDosDanfes = new List<string> { nomeDoDanfe };
            }
            else
            {
              impressoesParametro.NomesDosDanfes = new List<string> { nomeDoDanfe };
            }
          }

          // The DANFE copy count defaults to 1 when no parameter or value is given.
          impressoesParametro.NumeroCopiaDanfe = parametroCobranca?.NumeroCopiaDanfe ?? 1.To<int>();
        }

        if(_configuracaoGeral.HabilitarCustomizacaoParceiroImprimirBoleto)
        {
          // Per-partner setting can suppress the slip; the DANFE may still print.
          imprimirBoleto = ObterParceiroImprimirBoleto(documentoOuParcela.ParceiroCodigo, empresaLocal);
        }
        if (imprimirBoleto)
        {
          impressoesParametro.RelatorioImpressao = relatoriosParaImprimir.FirstOrDefault()?.RelatorioImagem;
          impressoesParametro.BoletosImagem = boletosParaImprimir.Select(b => b.Value).ToList();
        }

        // A printer named in the parameter overrides the company's default printer.
        impressoesParametro.Impressora = !string.IsNullOrEmpty(parametroCobranca?.ImpressoraDeBoleto)
          ? parametroCobranca.ImpressoraDeBoleto
          : empresaLocal.Impressora;
        impressoesParametro.NumeroCopiaBoletos = parametroCobranca?.NumeroCopiaBoleto ?? 1.To<int>();
        // When the slip is suppressed and there is no DANFE, nothing is sent to the printer and
        // the document only advances progress.
        if (!imprimirBoleto && (impressoesParametro.NomesDosDanfes == null || !impressoesParametro.NomesDosDanfes.Any()))
        {
          _progressoContador++;
          continue;
        }
        _todasAsImpressaoBoletoOuDanfe.Imprimir(impressoesParametro);

        // Printing happens before this transaction opens, so only the status updates below are
        // inside it.
        using var transacao = _controleDeTransacao.Crie();
        if (imprimirBoleto)
        {
          // Slips are marked printed, and history is written, only when slip images were actually
          // sent.
          _todosOsBoletosDeCobranca.AtualizarBoletoComoImpresso(boletosIds.ToList());
          GerarHistoricoBoleto(boletosDeCobranca, false, "Boleto Impresso");
        }
        if (impressoesParametro.NomesDosDanfes != null && impressoesParametro.NomesDosDanfes.Any())
        {
          // The DANFE is marked printed only when a DANFE name was included in this job.
          _todosOsDocumentosDoSap.AtualizarComoDanfeImpresso(empresaLocal,
            new IdDoDocumento
            {
              DocumentoId = documentoOuParcela.DocumentoId,
              TipoDoDocumento = (int)documentoOuParcela.TipoDeDocumentoEnum
            });
        }
        transacao.Complete();
        _progressoContador++;
      }
    }

    /// <summary>
    /// Looks up the partner in the company's database and reads its print flag. An empty,
    /// whitespace-only or missing value, or "1", means print. Any other value, such as " 0 "
    /// trimmed to "0", suppresses the slip.
    /// </summary>
    private bool ObterParceiroImprimirBoleto(string parceiroCodigo, EmpresaLocal empresaLocal)
    {
      var parceiroConsulta = _todosOsParceiros.ObterPor(parceiroCodigo, empresaLocal.BancoDeDados);
      var imprimir = parceiroConsulta.ImprimirBoleto?.Trim();
      return string.IsNullOrEmpty(imprimir) || imprimir == "1";
    }

    /// <summary>
    /// Same rule as the lookup overload, applied to a partner that is already loaded.
    /// </summary>
    private bool ObterParceiroImprimirBoleto(Parceiro parceiro)
    {
      var imprimir = parceiro.ImprimirBoleto?.Trim();
      return string.IsNullOrEmpty(imprimir) || imprimir == "1";
    }
  }
}
