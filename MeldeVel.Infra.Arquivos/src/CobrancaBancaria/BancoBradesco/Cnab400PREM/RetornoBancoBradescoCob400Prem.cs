/*
 * Reads a return file: the MultiRecordEngine uses RecordSelector to classify each line as a
 * header, a trailer or a type 1 detail, and rejects any other line with an exception. The parsed
 * records then pass through ConvertaListaDeRegistrosEmOcorrenciaCobranca, which replaces the
 * occurrences in the shared ContaCorrenteCobranca. It also copies the header's date, bank and file
 * name, and maps each detail to an OcorrenciaCobranca while reporting progress. This class only
 * reads, so building a record list throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PREM.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PREM.Registros.Retorno;
using FileHelpers;
using System.Collections;
using System.Linq;
using System.IO;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PREM
{
  public class RetornoBancoBradescoCob400Prem : BaseLeitorDeArquivosCobranca
  {
    public RetornoBancoBradescoCob400Prem()
    {
      this.LayoutBancario = new BancoBradescoCob400LayoutPrem();
    }

    protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
    {
      return new MultiRecordEngine(this.RecordSelector, typeof(BancoBradescoCob400HeaderRetornoPrem), typeof(BancoBradescoCob400Detalhe1RetornoPrem), typeof(BancoBradescoCob400TrailerRetornoPrem));
    }

    /// <summary>
    /// Header and trailer are checked before detail, and any line that matches none of them stops
    /// the read, with the line text in the message.
    /// </summary>
    private Type RecordSelector(MultiRecordEngine engine, string recordString)
    {
      if (ValidaHeadersTrailers(recordString, out var type)) return type;
      if (ValidaDetalhes(recordString, out var type1)) return type1;
      throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
    }

    private static bool ValidaHeadersTrailers(string recordString, out Type type)
    {
      if (SeForHeaderDoArquivo(recordString))
      {
        type = typeof(BancoBradescoCob400HeaderRetornoPrem);
        return true;
      }

      if (SeForTrailerDoArquivo(recordString))
      {
        type = typeof(BancoBradescoCob400TrailerRetornoPrem);
        return true;
      }

      type = null;
      return false;
    }

    private static bool ValidaDetalhes(string recordString, out Type type1)
    {
      if (SeForDetalhe1(recordString))
      {
        type1 = typeof(BancoBradescoCob400Detalhe1RetornoPrem);
        return true;
      }

      type1 = null;
      return false;
    }

    protected override IEnumerable CrieListaDeRegistros()
    {
      throw new NotSupportedException();
    }

    private static bool SeForHeaderDoArquivo(string recordString)
    {
      // The header must start with "0", the numeric value of Retorno and "RETORNO", and the three
      // characters at zero-based index 76 must be "237".
      return recordString.StartsWith(string.Format("{0}{1}{2}", "0", EnumTipoDeArquivo.Retorno.To<int>(), "RETORNO")) && recordString.Substring(76, 3).Equals("237");
    }

    private static bool SeForTrailerDoArquivo(string recordString)
    {
      // Any line beginning with "9" counts as the trailer; details begin with "1", so the two
      // checks cannot overlap.
      return recordString.StartsWith("9");
    }

    private static bool SeForDetalhe1(string recordString)
    {
      // Only details whose first three characters are "101" or "102" are accepted; any other line
      // starting with "1" falls through to the exception.
      return recordString.StartsWith("101") || recordString.StartsWith("102");
    }

    private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
    {
      // Clears the occurrences first, so reading a file again replaces them instead of adding to
      // them.
      this.ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
      // Matches on the exact runtime type, so records of a derived type are not picked up here.
      var header = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetornoPrem)).Cast<BancoBradescoCob400HeaderRetornoPrem>().FirstOrDefault();
      var detalhes1 = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe1RetornoPrem)).Cast<BancoBradescoCob400Detalhe1RetornoPrem>().ToList();

      // Without a header, the account's date, file name and bank keep their previous values.
      if (header != null)
      {
        this.ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
        // Cuts the stored name down to the file name alone, so "pasta/retorno.txt" becomes
        // "retorno.txt".
        this.ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(this.ContaCorrenteCobranca.NomeArquivo);
        this.ContaCorrenteCobranca.Banco = header.Banco;
      }

      var ocorrencias = new Cnab400.TabelasDoBancoBradescoCob400().OcorrenciaBancarias();
      var i = 0;
      var cont = detalhes1.Count;
      foreach (var detalhe in detalhes1)
      {
        i++;
        var msg = $"Realizando a leitura do arquivo, ocorrências lidas {i} de {cont}";
        // Progress is 1-based, running from 1 to cont, and a null callback is allowed.
        progresso?.Invoke(i, cont, msg);
        var dataCredito = detalhe.DataCredito.ConverteStringParaData("ddMMyy");
        var dataOcorrencia = detalhe.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");
        // Counts as a payment only when the parsed credit date is not DateTime.MinValue and the
        // title value is above zero.
        var pagamento = dataCredito != DateTime.MinValue && detalhe.ValorDoTitulo > 0;
        // DataCredito is stored in dd/MM/yyyy form, after the ddMMyy text has been parsed and
        // formatted again.
        var ocorrenciaCobranca = new OcorrenciaCobranca
                                   {
                                     NossoNumero = detalhe.NossoNumeroBanco?.Trim(),
                                     NumeroControle = detalhe.SeuNumero?.Trim(),
                                     Banco = detalhe.Banco,
                                     DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                                     OcorrenciaCodigo = detalhe.Ocorrencia,
                                     ValorCredito = detalhe.ValorDoCredito,
                                     Carteira = detalhe.CodigoCarteira,
                                     Agencia = detalhe.Agencia,
                                     DataOcorrencia = dataOcorrencia,
                                     NumeroDocumento = detalhe.NumeroDocumento,
                                     DataVencimentoTitulo = detalhe.DataVencimento,
                                     ValorPago = detalhe.ValorDoTitulo,
                                     ValorMultaPaga = detalhe.ValorMoraMulta,
                                     ValorAbatimento = detalhe.ValorAbatimento,
                                     ValorDesconto = detalhe.ValorDesconto,
                                     Pagamento = pagamento
                                   };
        this.ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
      }
    }

    /// <summary>
    /// Returns the same ContaCorrenteCobranca instance that PreencheListaDeRegistro has just
    /// filled.
    /// </summary>
    protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
    {
      this.PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
      return this.ContaCorrenteCobranca;
    }
  }
}
