/*
 * Reads a CNAB 240 collection return file for bank code 655 and turns its records into collection
 * occurrences on the account object kept by the base reader. A FileHelpers multi-record engine is
 * built over six record types, and a selector assigns each line to one of them by its leading bank
 * code and a few fixed character positions. The override then receives the parsed records as an
 * object array, splits them by exact type, pairs each batch's T segment with the U segment that
 * follows it, and builds one OcorrenciaCobranca per pair. The occurrence list is cleared first, so
 * each conversion replaces the previous result.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab240
{
  public class RetornoBancoVotorantimCob240 : BaseLeitorDeArquivosCobranca
  {
    public RetornoBancoVotorantimCob240() => this.LayoutBancario = (ILayoutBancario) new BancoVotorantimCob240Layout();

    /// <summary>
    /// The selector can only return types listed in this array, so a new record type has to be
    /// added both here and in the selector.
    /// </summary>
    protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(new RecordTypeSelector(this.RecordSelector), new Type[6]
    {
      typeof (BancoVotorantimCob240HeaderRetorno),
      typeof (BancoVotorantimCob240HeaderLote),
      typeof (BancoVotorantimCob240SegmentoT),
      typeof (BancoVotorantimCob240SegmentoU),
      typeof (BancoVotorantimCob240TrailerLote),
      typeof (BancoVotorantimCob240Trailer)
    });

    /// <summary>
    /// Any line not starting with 655 aborts the whole read, not just that line. Headers and
    /// trailers are tested before detail segments, and a line that matches none of them throws with
    /// the line text in the message.
    /// </summary>
    private Type RecordSelector(MultiRecordEngine engine, string recordString)
    {
      if (!recordString.StartsWith("655"))
        throw new Exception("Os dados do arquivo não corresponde ao banco [655 - BANCO VOTORANTIM S/A] selecionado");
      Type type;
      if (RetornoBancoVotorantimCob240.ValidaHeadersTrailers(recordString, out type))
        return type;
      Type type1;
      if (RetornoBancoVotorantimCob240.ValidaDetalhes(recordString, out type1))
        return type1;
      throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
    }

    /// <summary>
    /// Example trace: a line whose characters 3 to 7 are "00000" is the file header, and "99999"
    /// there marks the file trailer. Neither can be taken as a batch trailer, because character 7
    /// is then '0' or '9', not '5'.
    /// </summary>
    private static bool ValidaHeadersTrailers(string recordString, out Type type)
    {
      if (RetornoBancoVotorantimCob240.SeForHeaderDoArquivo(recordString))
      {
        type = typeof (BancoVotorantimCob240HeaderRetorno);
        return true;
      }
      if (RetornoBancoVotorantimCob240.SeForHeaderDoLote(recordString))
      {
        type = typeof (BancoVotorantimCob240HeaderLote);
        return true;
      }
      if (RetornoBancoVotorantimCob240.SeForTrailerDoLote(recordString))
      {
        type = typeof (BancoVotorantimCob240TrailerLote);
        return true;
      }
      if (RetornoBancoVotorantimCob240.SeForTrailerDoArquivo(recordString))
      {
        type = typeof (BancoVotorantimCob240Trailer);
        return true;
      }
      type = (Type) null;
      return false;
    }

    /// <summary>
    /// Detail lines have '3' at character 7. Only segment letters T and U at character 13 are
    /// accepted, so any other segment letter makes the selector throw.
    /// </summary>
    private static bool ValidaDetalhes(string recordString, out Type type1)
    {
      if (RetornoBancoVotorantimCob240.SeForSegmentoT(recordString))
      {
        type1 = typeof (BancoVotorantimCob240SegmentoT);
        return true;
      }
      if (RetornoBancoVotorantimCob240.SeForSegmentoU(recordString))
      {
        type1 = typeof (BancoVotorantimCob240SegmentoU);
        return true;
      }
      type1 = (Type) null;
      return false;
    }

    private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("655") && recordString.Substring(3, 5).Equals("00000");

    /// <summary>
    /// Substring throws ArgumentOutOfRangeException here if a line shorter than 9 characters gets
    /// past the file header test.
    /// </summary>
    private static bool SeForHeaderDoLote(string recordString) => recordString.StartsWith("655") && recordString.Substring(7, 2).Equals("1T");

    private static bool SeForTrailerDoLote(string recordString) => recordString.StartsWith("655") && recordString.Substring(7, 1).Equals("5");

    private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("655") && recordString.Substring(3, 5).Equals("99999");

    private static bool SeForSegmentoT(string recordString) => recordString.StartsWith("655") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13,1).Equals("T");

    private static bool SeForSegmentoU(string recordString) => recordString.StartsWith("655") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("U");

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso = null)
    {
      this.ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
      // GetType() is compared exactly, so only records of exactly these types are picked up. Only
      // the first file header is used.
      BancoVotorantimCob240HeaderRetorno headerRetorno = ((IEnumerable<BancoVotorantimCob240HeaderRetorno>) listaDeRegistrosDoArquivo.Where<object>(c => c.GetType() == typeof (BancoVotorantimCob240HeaderRetorno)).Cast<BancoVotorantimCob240HeaderRetorno>()).FirstOrDefault<BancoVotorantimCob240HeaderRetorno>();
      IEnumerable<BancoVotorantimCob240HeaderLote> headersDeLote = listaDeRegistrosDoArquivo.Where<object>(c => c.GetType() == typeof (BancoVotorantimCob240HeaderLote)).Cast<BancoVotorantimCob240HeaderLote>();
      List<BancoVotorantimCob240SegmentoT> listT = listaDeRegistrosDoArquivo.Where<object>(c => c.GetType() == typeof (BancoVotorantimCob240SegmentoT)).Cast<BancoVotorantimCob240SegmentoT>().ToList<BancoVotorantimCob240SegmentoT>();
      List<BancoVotorantimCob240SegmentoU> listU = listaDeRegistrosDoArquivo.Where<object>(c => c.GetType() == typeof (BancoVotorantimCob240SegmentoU)).Cast<BancoVotorantimCob240SegmentoU>().ToList<BancoVotorantimCob240SegmentoU>();
      // Without a file header, the date, name and bank already on the account are left untouched.
      if (headerRetorno != null)
      {
        this.ContaCorrenteCobranca.DataDoArquivo = headerRetorno.DataGeracao;
        // Keeps only the file name and drops any directory part.
        this.ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(this.ContaCorrenteCobranca.NomeArquivo);
        this.ContaCorrenteCobranca.Banco = headerRetorno.Banco;
      }
      // The occurrence and motive table is built once per call and shared by every segment below.
      List<OcorrenciaBancaria> ocorrenciaBancarias = new TabelasDoBancoVotorantimCnab240().OcorrenciaBancarias();
      // T segments are reached only through a batch header with the same LoteDeServico, so T
      // segments from a batch with no header are never converted. Two headers with the same batch
      // number would convert that batch twice.
      foreach (BancoVotorantimCob240HeaderLote headerLote in headersDeLote)
      {
        List<BancoVotorantimCob240SegmentoT> segmentosTDoLote = listT.Where<BancoVotorantimCob240SegmentoT>(t => t.LoteDeServico == headerLote.LoteDeServico).ToList<BancoVotorantimCob240SegmentoT>();
        // The progress counters restart for every batch, so the reported totals are per batch.
        int lidas = 0;
        int count = segmentosTDoLote.Count;
        foreach (BancoVotorantimCob240SegmentoT segmentoT in segmentosTDoLote)
        {
          ++lidas;
          // Example: in a batch of 1200 T segments, progress is reported at 500 and 1000, with no
          // report at the end.
          if (lidas % 500 == 0)
          {
            string progressMessage = string.Format("Realizando a leitura do arquivo, ocorrências lidas {0} de {1}", lidas, count);
            if (progresso != null)
                progresso(lidas, count, progressMessage);
          }
                    // The matching U is the one in the same batch whose sequence is exactly one
                    // higher. For example, T "00007" pairs with U "00008". A T segment with no
                    // such U produces no occurrence. The search scans the whole U list for every
                    // T.
                    BancoVotorantimCob240SegmentoU segmentoU = listU.FirstOrDefault<BancoVotorantimCob240SegmentoU>(u => u.LoteDeServico == segmentoT.LoteDeServico && u.SequencialRegistroLote.To<int>() == segmentoT.SequencialRegistroLote.To<int>() + 1);
          if (segmentoU != null)
          {
            // Example: "0102000000" is split into "01", "02", "00", "00", "00".
            List<string> codigosDosMotivos = segmentoT.MotivosOcorrencia.ListaDeStringsPorGroupDe(2);
            OcorrenciaBancaria ocorrenciaBancaria = ocorrenciaBancarias.FirstOrDefault<OcorrenciaBancaria>(x => x.Codigo == segmentoT.CodigoMovimentoRetorno);
            List<MotivoOcorrencia> motivoOcorrenciaList = new List<MotivoOcorrencia>();
            foreach (string motivo in codigosDosMotivos)
            {
              OcorrenciaBancariaMotivo bancariaMotivo = ocorrenciaBancaria != null ? ocorrenciaBancaria.Motivos.FirstOrDefault<OcorrenciaBancariaMotivo>(m => m.Codigo == motivo) : (OcorrenciaBancariaMotivo) null;
              // A code is kept if it is in the table or is not "00". Example: with "01" in the
              // table and "02" not, "01" gets its description, "02" is kept with an empty
              // description, and each unmatched "00" is dropped.
              if (bancariaMotivo != null || !(motivo == "00"))
              {
                MotivoOcorrencia motivoOcorrencia = new MotivoOcorrencia()
                {
                  Codigo = bancariaMotivo?.Codigo ?? motivo,
                  Descricao = bancariaMotivo?.Descricao ?? ""
                };
                motivoOcorrenciaList.Add(motivoOcorrencia);
              }
            }
            DateTime dateTime = segmentoU.DataCredito.ConverteStringParaData("ddMMyyyy");
            DateTime dataOcorrencia = segmentoU.DataOcorrencia.ConverteStringParaData("ddMMyyyy");
            // A record counts as paid only when the credit date converted to something other than
            // DateTime.MinValue and the paid amount is positive.
            bool pago = dateTime != DateTime.MinValue && segmentoU.ValorPago > Decimal.Zero;
            OcorrenciaCobranca ocorrenciaCobranca = new OcorrenciaCobranca();
            ocorrenciaCobranca.NossoNumero = segmentoT.NossoNumero.RemovaEspacos();
            ocorrenciaCobranca.Banco = segmentoT.Banco;
            ocorrenciaCobranca.DataCredito = dateTime.ConverteDataParaString("dd/MM/yyyy");
            ocorrenciaCobranca.OcorrenciaCodigo = segmentoT.CodigoMovimentoRetorno;
            ocorrenciaCobranca.ValorCredito = segmentoU.ValorLiquidoCredito;
            ocorrenciaCobranca.Carteira = segmentoT.CodigoCarteira;
            ocorrenciaCobranca.Agencia = segmentoT.AgenciaCobradoraRecebedora;
            ocorrenciaCobranca.DataOcorrencia = dataOcorrencia.ConverteDataParaString("dd/MM/yyyy");
            ocorrenciaCobranca.MotivosOcorrencia = motivoOcorrenciaList;
            // Leading zeros are stripped from the company-use field. A null value stays null.
            ocorrenciaCobranca.NumeroControle = segmentoT.UsoEmpresa?.TrimStart('0').Trim();
            ocorrenciaCobranca.NumeroDocumento = segmentoT.NumeroDocumento;
            // When the U segment paid amount is zero, the title value is reported instead, while
            // Pagamento still stays false.
            ocorrenciaCobranca.ValorPago = segmentoU.ValorPago == Decimal.Zero ? segmentoT.ValorDoTitulo : segmentoU.ValorPago;
            ocorrenciaCobranca.ValorMultaPaga = segmentoU.ValorJurosMulta;
            ocorrenciaCobranca.ValorAbatimento = segmentoU.ValorAbatimentos;
            ocorrenciaCobranca.ValorIof = segmentoU.ValorIof;
            ocorrenciaCobranca.ValorTaxaCobranca = segmentoT.ValorTarifas;
            ocorrenciaCobranca.ValorOutrosAcrescimos = segmentoU.OutrosCreditos;
            ocorrenciaCobranca.ValorOutrasDespesas = segmentoU.OutrasDespesas;
            ocorrenciaCobranca.ValorDesconto = segmentoU.ValorDescontos;
            ocorrenciaCobranca.Pagamento = pago;
            this.ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
          }
        }
      }
    }

    /// <summary>
    /// Returns the same ContaCorrenteCobranca instance that PreencheListaDeRegistro just filled.
    /// </summary>
    protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(
      object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
    {
      this.PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
      return this.ContaCorrenteCobranca;
    }
  }
}
