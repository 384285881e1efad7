/*
 * Reads a PagSeguro sale file line by line and turns it into one card reconciliation result. The
 * record selector gives the FileHelpers MultiRecordEngine a record type for each line, chosen by
 * its first character and, for header and trailer lines, by text at fixed positions; any other
 * line stops the read with an exception. Conversion then clears the inherited ConciliacaoDeCartao
 * and fills its header fields from the layout and the header record. It then adds one
 * TransacaoDeCartao, with a single installment entry, for each detail record. Trailer records are
 * parsed but conversion does not read them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using FileHelpers;

using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V200C._01Venda
{
   /// <summary>
   /// Lê o Layout PAGSE_RV_200c que é um Layout da operadora PagSeguro para conciliações de Cartão
   /// </summary>
   public class RetornoPagSeguroVendaV200C : BaseLeitorDeArquivosConciliacaoDeCartao
   {
      /// <summary>
      /// Nome da Operadora e Código do Layout de Arquivo da operadora PagSeguro
      /// </summary>
      private const string NomeDaOperadoraECodLayoutDoHeaderDoArquivo = "PAGSG01";

      /// <summary>
      /// Dois espaços em branco
      /// </summary>
      private const string DoisEspacosEmBranco = "  ";

      /// <summary>
      /// Versão do Leiaute da PagSeguro
      /// </summary>
      private const string VersaoLayout = "002.002c";

      public RetornoPagSeguroVendaV200C ()
      {
         // The layout set here supplies the code and description in the selector's error message
         // and the operator and layout codes copied in ObtemHeaderDaConciliacao.
         LayoutDeConciliacaoDeCartao = new LayoutPagSeguroV200CVenda();
      }

      protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo ()
      {
         // Every line goes through CustomRecordSelector, and the type it returns must be one of
         // the three types registered here.
         return new MultiRecordEngine(CustomRecordSelector, typeof(PagSeguro0HeaderVendaV200C),
                                      typeof(PagSeguro1DetalheVendaV200C), typeof(PagSeguro9TrailerV200C));
      }

      /// <summary>
      /// Cria o Engine de processamento multitypeds de forma personalizada para detalhar se a Linha é Header, Detalhe ou Trailler
      /// Porém não tem recursos para detalhar se o Detalhe é Trailler ou Ajuste visto que não é possível alterar o FileHelper para
      /// aperfeiçoar o Engine,então o Ajuste é refinado pela Classe que converte o Arquivo para Transação
      /// </summary>
      private Type CustomRecordSelector (MultiRecordEngine engine, string recordString)
      {
         // Tests run in a fixed order: header, then detail, then trailer. The first match wins,
         // and a line that matches none throws with the layout code and description.
         Type                 type;
         if (ValidaHeaders(recordString, out type))
            return type;

         Type type1;
         if (ValidaDetalhes(recordString, out type1))
            return type1;

         Type typef;
         if (ValidaTrailer(recordString, out typef))
            return typef;


         throw new Exception("Arquivo incompatível com o Layout [" + LayoutDeConciliacaoDeCartao.CodigoDoLayout + " - " + LayoutDeConciliacaoDeCartao.DescricaoDoLayout + "]!");
      }

      private bool ValidaHeaders (string recordString, out Type type)
      {
         if (SeFor0HeaderDoArquivo(recordString))
         {
            type = typeof (PagSeguro0HeaderVendaV200C);
            return true;
         }

         type = null;
         return false;
      }

      private bool ValidaDetalhes (string recordString, out Type type1)
      {
         if (SeFor1ComprovanteVenda(recordString))
         {
            type1 = typeof (PagSeguro1DetalheVendaV200C);
            return true;
         }

         type1 = null;
         return false;
      }

      private bool ValidaTrailer (string recordString, out Type typef)
      {
         if (SeFor9TrailerDoArquivo(recordString))
         {
            typef = typeof (PagSeguro9TrailerV200C);
            return true;
         }

         typef = null;
         return false;
      }

      private static bool SeFor0HeaderDoArquivo (string recordString)
      {
         // A line starting with "0" must be at least 78 characters long, or Substring throws.
         // Characters 42 to 48, trimmed, must equal "PAGSG01", and characters 70 to 77 must
         // contain "002.002c".
         return recordString.StartsWith("0") &&
                recordString.Substring(42, 7).Trim().Equals(NomeDaOperadoraECodLayoutDoHeaderDoArquivo) &&
                recordString.Substring(70, 8).Contains(VersaoLayout);
      }

      /// <summary>
      /// Se inicia com um
      /// </summary>
      private bool SeFor1ComprovanteVenda (string recordString)
      {
         // Only the first character is tested, so any line that starts with "1" is parsed as a
         // detail record, whatever its length.
         return recordString.StartsWith("1");
      }

      private static bool SeFor9TrailerDoArquivo (string recordString)
      {
         // A line starting with "9" needs at least 20 characters. Characters 18 and 19 must be two
         // spaces, or the line falls through and the selector throws.
         return recordString.StartsWith("9") && recordString.Substring(18, 2).Equals(DoisEspacosEmBranco);
      }

      protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao (object[] listaDeRegistrosDoArquivoDeRetorno)
      {
         // Clearing first means a second conversion on the same reader does not keep transactions
         // from an earlier file.
         ConciliacaoDeCartao.TransacaoDeCartao.Clear();

         // The header step must come first, because ObterTransacao copies
         // ConciliacaoDeCartao.Operadora, which that step sets.
         ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
         ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

         return ConciliacaoDeCartao;
      }

      private void ObtemTransacoesDaConciliacao (object[] listaDeRegistrosDoArquivoDeRetorno)
      {
         ObterTransacoesDeVendas(listaDeRegistrosDoArquivoDeRetorno);
      }

      private void
         ObterTransacoesDeVendas (object[] listaDeRegistrosDoArquivoDeRetorno)
      {
         // Records are matched by exact type, so only detail records become transactions.
         List<PagSeguro1DetalheVendaV200C> comprovantesDeVenda =
            listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof (PagSeguro1DetalheVendaV200C))
                                              .Cast<PagSeguro1DetalheVendaV200C>().ToList();

         // If the file has detail records but no header, this is null, and reading
         // DataProcessamento in ObterTransacao throws.
         var headerArquivo = (PagSeguro0HeaderVendaV200C)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(PagSeguro0HeaderVendaV200C));

         foreach (PagSeguro1DetalheVendaV200C comprovante in comprovantesDeVenda)
         {
            TransacaoDeCartao transacao = ObterTransacao(comprovante, headerArquivo);
            ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
         }
      }

      private TransacaoDeCartao ObterTransacao (PagSeguro1DetalheVendaV200C comprovante, PagSeguro0HeaderVendaV200C headerArquivo)
      {
         // This is the current installment number. A value of "00" becomes 1, and "03" stays 3.
         int numeroDeParcelas = ((decimal)comprovante.NumeroParcela.To<int>() == 0)
                                   ? 1.To<int>()
                                   : comprovante.NumeroParcela.To<int>();

         // Parcelas holds the total installment count. For "00" or "01", the whole net value
         // ValorLiquisoTransacao is used. For "03", ValorDaParcela is used. Convert.ToInt32 throws
         // on non-numeric text.
         decimal valorLiquidoDaParcelaConciliada = (decimal)Convert.ToInt32(comprovante.Parcelas) <= 1
                                                      ? comprovante.ValorLiquisoTransacao // Parcela Única
                                                      : comprovante.ValorDaParcela; // Parcela Algumas

         // Zero becomes 1, so the divisor below is never zero.
         int qtdTotalParcelas = ((decimal)Convert.ToInt32(comprovante.Parcelas) == 0)
                                   ? 1.To<int>()
                                   : Convert.ToInt32(comprovante.Parcelas);

         // The fee is a percentage of the gross sale, rounded to two places and made positive. For
         // example, 3.50 over 100.00 gives 3.50. A gross sale of zero gives a percentage of zero.
         var percentualTaxaDeDesconto = comprovante.VendaBruta == 0m ? 0m :
            Math.Abs(
                     Math.Round(comprovante.TaxaIntermediacao /
                                comprovante.VendaBruta * 100, 2));

         // The intermediation fee is spread evenly over the total installments. For example, 6.00
         // with Parcelas "03" gives 2.00.
         decimal valorTotalTaxaDeDesconto = (comprovante.TaxaIntermediacao) / qtdTotalParcelas;

         // The type chosen from Parcelas is replaced for event "06", so every sale is told apart
         // by operation type.
         TipoDeConciliacao tipoDeConciliacao = ObterTipoDeConciliacao(comprovante);

         TipoDeOperacao tipoDeOperacao = ObterTipoDeOperacao(comprovante);

         if (tipoDeOperacao == TipoDeOperacao.Venda)
         {
            tipoDeConciliacao = TipoDeConciliacao.DiferenciacaoPorTipoDeOperacao;
         }

         // NumeroCv, NumeroDocNsu, ResumoId and TransacaoId all take the same NSU or order-number
         // value. The card number is the BIN, nine asterisks and the last four digits. Only one of
         // the two net installment fields gets the value; the other is zero.
         var transacao = new TransacaoDeCartao
                         {
                            TipoDeConciliacao = tipoDeConciliacao,
                            TipoDeOperacao = tipoDeOperacao,
                            Operadora = ConciliacaoDeCartao.Operadora,
                            Bandeira = 0.ToString("0"),
                            NumeroFilial = comprovante.Estabelecimento,
                            NumeroRvRo = ObterNumeroRvRo(comprovante),
                            DataRvRo = headerArquivo.DataProcessamento,
                            DataTransacaoCv = comprovante.DataTransacao,
                            NumeroCv = ObterComprovanteNumeroNsu(comprovante),
                            NumeroDocNsu = ObterComprovanteNumeroNsu(comprovante),
                            DataProcessamento = headerArquivo.DataProcessamento,
                            ValorVenda = comprovante.VendaBruta,
                            ValorTaxaDeDesconto = valorTotalTaxaDeDesconto,
                            ValorLiquido = comprovante.ValorDaParcela,
                            PercentualTaxaDeDesconto = percentualTaxaDeDesconto,
                            DataVencimento = comprovante.PrevisaoPagamento,
                            StatusTransacao = comprovante.StatusPagamento,
                            NumeroAutorizacao = ObterNumeroAutorizacao(comprovante),
                            NumeroDoCartao = comprovante.CartaoBin + "*********" + comprovante.CartaoHolder,
                            Produto = comprovante.MeioDePagamento,
                            TipoDeCaptura = comprovante.MeioCaptura,
                            TipoDeTransacao = comprovante.TipoTransacao,
                            NumeroDaParacelaRv = numeroDeParcelas.ToString("00"),
                            HoraDaTransacaoCv = comprovante.HoraVendaAjuste,
                            NumeroDoTerminalCv = comprovante.SerieTerminal,
                            NumeroDoBilhete1 = string.Empty,
                            NumeroDeParcelas = qtdTotalParcelas,
                            ResumoId = ObterComprovanteNumeroNsu(comprovante),
                            TransacaoId = ObterComprovanteNumeroNsu(comprovante),
                            ValorLiquidoParcela1 =
                               numeroDeParcelas == 1 ? valorLiquidoDaParcelaConciliada : 0m,
                            ValorLiquidoDemaisParcelas =
                               numeroDeParcelas > 1 ? valorLiquidoDaParcelaConciliada : 0m,
                            NumeroPedido = string.Empty,
                            Tid = string.Empty,
                            IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Tid
                         };

         // Debito is returned only when TipoEvento is not 02, 03, 05 or 06 and Parcelas is "00".
         // The processing date then also serves as the debit or credit date.
         if (transacao.TipoDeOperacao == TipoDeOperacao.Debito)
         {
            transacao.DataDebitoCredito = transacao.DataProcessamento;
         }

         // This must run after the initializer, since it reads NumeroDaParacelaRv and the net
         // installment values set there.
         FormatarParcelasDaTransacao(transacao);

         return transacao;
      }

      private static string ObterNumeroAutorizacao (PagSeguro1DetalheVendaV200C comprovante)
      {
         // An authorization that is blank or all zeros, such as "000000", becomes empty after
         // TrimStart. In that case the trimmed order number is returned. Otherwise the
         // authorization is returned untrimmed.
         if (string.IsNullOrEmpty(comprovante.NumeroAutorizacao?.Trim()) ||
             string.IsNullOrEmpty(comprovante.NumeroAutorizacao?.TrimStart('0')))
         {
            return comprovante.NrPedido?.Trim();
         }

         return comprovante.NumeroAutorizacao;
      }

      private static int ObterNumeroRvRo (PagSeguro1DetalheVendaV200C comprovante)
      {
         // Keeping at most nine digits keeps the result within Int32, whose maximum has ten
         // digits.
         const int sizeRvRo = 9;
         int       indexToSubstring;
         // With no NSU, the order number is used, and a non-numeric order number gives 0. When the
         // order number is longer than nine characters, the start index comes from the cleaned
         // order number but is applied to the raw one.
         if (string.IsNullOrEmpty(comprovante.NumeroNsu?.Trim()))
         {
            indexToSubstring = (comprovante.NrPedido?.NoSimbols()?.NoSpaces()?.Trim() ?? "").Length - sizeRvRo;
            if (!comprovante.NrPedido.EhSomenteNumeros())
               return 0.To<int>();

            return comprovante.NrPedido?.Trim().Length > sizeRvRo
                      ? comprovante.NrPedido.Substring(indexToSubstring, sizeRvRo).Trim().To<int>()
                      : (comprovante.NrPedido?.RetornaSomenteNumeros()?.Trim()).To<int>();
         }

         // For an NSU of "12345678901", the index is 2, and the last nine characters give
         // 345678901.
         indexToSubstring = comprovante.NumeroNsu.Length - sizeRvRo;
         return comprovante.NumeroNsu.Length > sizeRvRo
                   ? comprovante.NumeroNsu.Substring(indexToSubstring, sizeRvRo).Trim().To<int>()
                   : comprovante.NumeroNsu.Trim().To<int>();
      }

      private static string ObterComprovanteNumeroNsu (PagSeguro1DetalheVendaV200C comprovante)
      {
         // A blank NSU falls back to the trimmed order number. A non-blank NSU is trimmed and cut
         // to at most its first 20 characters.
         if (string.IsNullOrEmpty(comprovante.NumeroNsu.Trim()))
            return comprovante.NrPedido?.Trim();

         return comprovante.NumeroNsu.Trim().Length > 20
                   ? comprovante.NumeroNsu.Trim().Substring(0, 20)
                   : comprovante.NumeroNsu.Trim();
      }

      private static void FormatarParcelasDaTransacao (TransacaoDeCartao transacao)
      {
         // NumeroDaParacelaRv was written by ObterTransacao with format "00" from a number already
         // raised from 0 to 1. So installment 1 reads ValorLiquidoParcela1, and every other number
         // reads ValorLiquidoDemaisParcelas.
         int numeroDaParcelaAtual = transacao.NumeroDaParacelaRv.To<int>();

         decimal valorLiquidoDaParcelaConciliada;
         switch (numeroDaParcelaAtual)
         {
            case 01:
               valorLiquidoDaParcelaConciliada = transacao.ValorLiquidoParcela1;
               break;
            default:
               valorLiquidoDaParcelaConciliada = transacao.ValorLiquidoDemaisParcelas;
               break;
         }

         // The list always has exactly one entry, for the current installment only. A zero
         // installment number is written as "01".
         transacao.Parcelas = new List<TransacaoDeCartaoParcela>
                              {
                                 new TransacaoDeCartaoParcela
                                 {
                                    NumeroParcela = ((decimal)numeroDaParcelaAtual == 0
                                                        ? 01.ToString("00")
                                                        : numeroDaParcelaAtual.ToString("00")),
                                    NumeroCartao = transacao.NumeroDoCartao,
                                    DataVencimento = transacao.DataVencimento,
                                    NumeroAutorizacao = transacao.NumeroAutorizacao,
                                    StatusCredito = transacao.StatusTransacao,
                                    ValorParcela = valorLiquidoDaParcelaConciliada
                                 }
                              };
      }

      private TipoDeOperacao ObterTipoDeOperacao (PagSeguro1DetalheVendaV200C comprovante)
      {
         // Event codes are checked before the installment count. For example, event "06" gives
         // Venda even when Parcelas is "00".
         if (comprovante.TipoEvento.Equals("06")) return TipoDeOperacao.Venda;

         if (comprovante.TipoEvento.Equals("05")) return TipoDeOperacao.Estorno;

         if (comprovante.TipoEvento.Equals("03")) return TipoDeOperacao.AjusteDebito;

         if (comprovante.TipoEvento.Equals("02")) return TipoDeOperacao.AjusteCredito;

         // Only when no known event code matches does Parcelas decide: "00" gives Debito, "01"
         // gives VendaAVista, and any other value gives VendaAVistaOuParcelada.
         switch (comprovante.Parcelas)
         {
            case "00":
               return TipoDeOperacao.Debito;
            case "01":
               return TipoDeOperacao.VendaAVista;
         }

         return TipoDeOperacao.VendaAVistaOuParcelada;
      }

      private TipoDeConciliacao ObterTipoDeConciliacao (PagSeguro1DetalheVendaV200C comprovante)
      {
         // Equals is an exact string match. A Parcelas of "0" or " 0" therefore counts as not
         // debit.
         return comprovante.Parcelas.Equals("00") // "00" --> Débito
                   ? TipoDeConciliacao.DiferenciacaoPorTipoDeOperacao
                   : TipoDeConciliacao.DiferenciacaoPorParcelaPorNUmeroCv;
      }

      private void ObtemHeaderDaConciliacao (IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
      {
         // These four values come from the layout set in the constructor, not from the file's
         // content.
         ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
         ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
         ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
         ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;

         // The type pattern leaves DataEHoraDoArquivo unchanged when no header is present.
         // ObterTransacao, by contrast, reads the header without this check.
         if (listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(PagSeguro0HeaderVendaV200C)) is PagSeguro0HeaderVendaV200C headerRvRo)
            ConciliacaoDeCartao.DataEHoraDoArquivo = headerRvRo.DataProcessamento;

         // The processing type is set to this same value for every file, whatever its content.
         ConciliacaoDeCartao.TipoDeProcessamentoEnum =
            TipoDeProcessamentoEnum.VendasParceladasParaPosPagoEPreEPosPagodoTipoPedido;
      }
   }
}
