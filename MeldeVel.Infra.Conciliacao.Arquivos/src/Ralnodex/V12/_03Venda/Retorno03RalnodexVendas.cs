/*
 * Turns the parsed lines of a layout "03" card sales return file into card transactions on the
 * shared conciliation object. A FileHelpers multi-record engine classifies each line by its first
 * character as a header, summary, per-sale detail or trailer record, and an unknown line stops the
 * read. Conversion first fills header data on the conciliation object and then builds
 * transactions, because the builders copy the operator code that the header step sets. A flag on
 * that object decides the source of the transactions. They come either from summary records alone,
 * or from rental-adjustment summaries plus per-sale details joined to their summaries, with gross,
 * fee, net and instalment values derived from the summary's fee percentage.
 */
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V12._03Venda
{
    /// <summary>
    /// Reader for the sales return file with layout code "03": maps summary (type 1) and per-sale
    /// (type 2) records into card transactions on the shared conciliation object.
    /// </summary>
    public class Retorno03RalnodexVendas : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        private const int NumeroZero = 0;
        private const int NumeroUm = 1;

        /// <summary>
        /// Setting the layout here has to happen before any read, because the record selector's
        /// error message and the header step both read its code, description, operator and
        /// conciliation type.
        /// </summary>
        public Retorno03RalnodexVendas()
        {
            LayoutDeConciliacaoDeCartao = new LayoutRalnodex03Venda();
        }

        /// <summary>
        /// Registers the four record classes. CustomRecordSelector decides for each line which
        /// class parses it, so the result array mixes header, summary, detail and trailer objects.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                new RecordTypeSelector(CustomRecordSelector),
                typeof(Registro0HeaderDoArquivo),
                typeof(Registro1DetalheRo),
                typeof(Registro2DetalheCv),
                typeof(Registro9TrailerDoArquivo));
        }

        /// <summary>
        /// Picks the record class from the first character of each line; any line that matches no
        /// known record type aborts the whole read with an exception naming the layout.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            // The header check runs first. A line that starts with "0" but has something other
            // than "03" at positions 47-48 also fails the detail and trailer checks, so it reaches
            // the throw below.
            if (ValidaHeaders(recordString, out var result)) return result;
            if (ValidaDetalhes(recordString, out var result1)) return result1;
            if (ValidaTrailer(recordString, out var resultf)) return resultf;
            throw new Exception("Arquivo incompatível com o Layout [" + LayoutDeConciliacaoDeCartao.CodigoDoLayout + " - " + LayoutDeConciliacaoDeCartao.DescricaoDoLayout + "]!");
        }

        /// <summary>
        /// Follows the try-pattern: it returns true with the header class, or false with a null
        /// type so the selector moves on to the next check.
        /// </summary>
        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeFor0HeaderDoArquivo(recordString))
            {
                type = typeof(Registro0HeaderDoArquivo);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// Summary records (first character "1") are checked before detail records ("2"). Both
        /// tests look only at the first character, so their order does not change the outcome.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeFor1DetalheResumoDeVenda(recordString))
            {
                type1 = typeof(Registro1DetalheRo);
                return true;
            }

            if (SeFor2DetalheComprovanteDeVenda(recordString))
            {
                type1 = typeof(Registro2DetalheCv);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// Same try-pattern, applied to trailer lines, which start with "9".
        /// </summary>
        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeFor9TrailerDoArquivo(recordString))
            {
                typef = typeof(Registro9TrailerDoArquivo);
                return true;
            }

            typef = null;
            return false;
        }

        private static bool SeFor0HeaderDoArquivo(string recordString)
        {
            // A header is accepted only when positions 47-48 hold "03", so a header of another
            // file type falls through and the file is rejected; lines shorter than 49 characters
            // throw here.
            return recordString.StartsWith("0") && recordString.Substring(47, 2).Equals("03");
        }
        /// <summary>
        /// The summary, detail and trailer tests look only at the first character, so any line
        /// starting with "1", "2" or "9" is accepted whatever its length.
        /// </summary>
        private static bool SeFor1DetalheResumoDeVenda(string recordString)
        {
            return recordString.StartsWith("1");
        }
        private static bool SeFor2DetalheComprovanteDeVenda(string recordString)
        {
            return recordString.StartsWith("2");
        }
        private static bool SeFor9TrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("9");
        }

        /// <summary>
        /// Rebuilds the contents of the conciliation object from the parsed record array and hands
        /// back that same object, not a new one.
        /// </summary>
        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Clears earlier transactions so reusing this reader for a second file does not carry
            // over results.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();

            // Must run before ObtemTransacoesDaConciliacao. Every transaction builder copies
            // ConciliacaoDeCartao.Operadora, which this step sets from the layout. Swapping the
            // two calls would give new transactions the operator left by an earlier read, or the
            // default value.
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            return ConciliacaoDeCartao;
        }

        /// <summary>
        /// Summary-only mode: one transaction per type 1 record, with the summary number standing
        /// in for sale number, NSU and authorization.
        /// </summary>
        private void ObterTransacao1ResumoDeVenda(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // GetType() is compared exactly, so only objects whose runtime type is
            // Registro1DetalheRo are taken. Each one yields a single transaction with no
            // instalment list.
            var listaResumoDeVenda = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Registro1DetalheRo)).Cast<Registro1DetalheRo>().ToList();

            foreach (var transacaoDeResumoDeVenda in listaResumoDeVenda)
            {
                var transacaoCartao = ObterDetalheDaVendaDaTransacaoDeVenda(transacaoDeResumoDeVenda);

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoCartao);
            }
        }

        /// <summary>
        /// Summary-only builder. Fields the summary lacks (card number, time, order, TID) are set
        /// to empty strings, and NumeroDeParcelas is fixed at 1. A blank instalment number becomes
        /// "01": a summary with NumeroDaParcela "  " gives NumeroDaParacelaRv "01". ResumoId takes
        /// the first 15 characters of NumeroIdRo, so a shorter id throws.
        /// </summary>
        private TransacaoDeCartao ObterDetalheDaVendaDaTransacaoDeVenda(Registro1DetalheRo transacao)
        {
            try
            {

                // The instalment plan is passed as a dummy detail so the operation type can tell a
                // single sale (plan 0) from an instalment sale with provision.
                var return1 = new TransacaoDeCartao()
                {
                    TipoDeConciliacao = TipoDeConciliacao.CaptacaoMarketPlace,
                    TipoDeOperacao = ObterTipoDeOperacao(transacao, new Registro2DetalheCv { TotalDeParcelas = transacao.PlanoParcela.To<int>() }),
                    Operadora = ConciliacaoDeCartao.Operadora,
                    Bandeira = transacao.Bandeira,
                    NumeroRvRo = transacao.NumeroRo,
                    DataRvRo = transacao.DataEmissaoRo,
                    AgenciaCredito = transacao.AgenciaCredito,
                    BancoCredito = transacao.BancoCredito,
                    ContaCredito = transacao.ContaCorrenteCredito,
                    DataDebitoCredito = transacao.DataPrevisaoDePagamento,
                    DataVencimento = transacao.DataPrevisaoDePagamento,
                    DataTransacaoCv = transacao.DataEmissaoRo,
                    NumeroCv = transacao.NumeroRo.ToString(),
                    NumeroDocNsu = transacao.NumeroRo.ToString(),
                    DataProcessamento = transacao.DataEmissaoRo,
                    ValorVenda = transacao.ValorBruto,
                    ValorTaxaDeDesconto = transacao.ValorTaxaAdministracao,
                    PercentualTaxaDeDesconto = transacao.PercentualTaxaAdmin,
                    ValorLiquido = transacao.ValorLiquido,
                    StatusTransacao = transacao.StatusDoPagamento,
                    MotivoRejeicao = transacao.MotivoAjuste,
                    MotivoAjuste = transacao.MotivoAjuste,
                    NumeroAutorizacao = transacao.NumeroRo.ToString(),//não tem no resumo, usando o nr da RO
                    NumeroDoCartao = string.Empty,
                    Produto = transacao.Produto,
                    NumeroFilial = transacao.NumeroDaFilial,
                    TipoDeCaptura = transacao.MeiodeCaptura,
                    TipoDeTransacao = transacao.TipoDeTransacao,
                    NumeroDaParacelaRv = transacao.NumeroDaParcela.Trim() == "" ? 1.ToString("00") : transacao.NumeroDaParcela,
                    HoraDaTransacaoCv = string.Empty,
                    NumeroDoTerminalCv = transacao.NumeroDoTerminal,
                    ResumoId = transacao.NumeroIdRo.Substring(0, 15),
                    TransacaoId = transacao.NumeroIdRo,
                    NumeroPedido = string.Empty,
                    Tid = string.Empty,
                    NumeroRvAjustado = transacao.NumeroOrdemAntecipacao,
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NumeroDaRvRo,

                    NumeroDeParcelas = 1,
                };


                return return1;
            }
            catch (Exception e)
            {
                // Logs the failure to the console and then rethrows it unchanged with throw;,
                // which keeps the original stack trace. The whole conversion therefore still fails
                // on the first bad summary.
                Console.WriteLine(e);
                throw;
            }
        }

        /// <summary>
        /// Runs after the header step and after the transaction list has been cleared, so each call
        /// appends to an empty list.
        /// </summary>
        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // The flag decides between summary-only import and detail import; the two paths never
            // run together.
            if (ConciliacaoDeCartao.NaoImportarDetalheDeVenda)
            {
                ObterTransacao1ResumoDeVenda(listaDeRegistrosDoArquivoDeRetorno);
            }
            else
            {
                // Rental summaries are added before the detail transactions, so in the resulting
                // list every "04" adjustment comes before the sales. In this mode, summaries of
                // other types reach the result only through details that match them.
                ObterTransacao1AjusteADebitoAluguelEquipamento(listaDeRegistrosDoArquivoDeRetorno);
                ObterTransacao2DetalheDaVenda(listaDeRegistrosDoArquivoDeRetorno);
            }

        }
        /// <summary>
        /// Rental adjustments (transaction type "04") have no per-sale detail, so in detail mode
        /// they come straight from the summary records.
        /// </summary>
        private void ObterTransacao1AjusteADebitoAluguelEquipamento(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Uses the same exact-type filter as the summary-only path. The "04" filter below then
            // keeps only rental adjustments: summaries typed "01", "04", "04" yield two
            // transactions.
            var listaResumoDeVenda = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Registro1DetalheRo)).Cast<Registro1DetalheRo>().ToList();

            var listaAjusteDeAluguelEquipamento =
                listaResumoDeVenda.Where(x => x.TipoDeTransacao == "04").ToList();

            foreach (var transacaoDeResumoDeVenda in listaAjusteDeAluguelEquipamento)
            {
                // The dummy detail's total of 0 matters only for type "01". For these "04"
                // summaries the operation type is therefore AluguelEquipamento unless the
                // acceleration or anticipation flags take precedence. Unlike the other builders,
                // this one parses the debit/credit date from DataEnvioAoBanco as yyMMdd, while the
                // due date is the expected payment date. No sale number, NSU, authorization or
                // instalments are set.
                var transacaoCartao = new TransacaoDeCartao()
                {
                    TipoDeConciliacao = TipoDeConciliacao.CaptacaoMarketPlace,
                    TipoDeOperacao = ObterTipoDeOperacao(transacaoDeResumoDeVenda, new Registro2DetalheCv { TotalDeParcelas = 0 }),
                    Operadora = ConciliacaoDeCartao.Operadora,
                    Bandeira = transacaoDeResumoDeVenda.Bandeira,
                    NumeroRvRo = transacaoDeResumoDeVenda.NumeroRo,
                    DataRvRo = transacaoDeResumoDeVenda.DataEmissaoRo,
                    AgenciaCredito = transacaoDeResumoDeVenda.AgenciaCredito,
                    BancoCredito = transacaoDeResumoDeVenda.BancoCredito,
                    ContaCredito = transacaoDeResumoDeVenda.ContaCorrenteCredito,
                    DataVencimento = transacaoDeResumoDeVenda.DataPrevisaoDePagamento,
                    DataDebitoCredito = transacaoDeResumoDeVenda.DataEnvioAoBanco.ConverteStringParaData("yyMMdd"),
                    DataProcessamento = transacaoDeResumoDeVenda.DataEmissaoRo,
                    ValorVenda = transacaoDeResumoDeVenda.ValorBruto,
                    ValorTaxaDeDesconto = transacaoDeResumoDeVenda.ValorTaxaAdministracao,
                    PercentualTaxaDeDesconto = transacaoDeResumoDeVenda.PercentualTaxaAdmin,
                    ValorLiquido = transacaoDeResumoDeVenda.ValorLiquido,
                    StatusTransacao = transacaoDeResumoDeVenda.StatusDoPagamento,
                    MotivoAjuste = transacaoDeResumoDeVenda.MotivoAjuste,
                    Produto = transacaoDeResumoDeVenda.Produto,
                    NumeroFilial = transacaoDeResumoDeVenda.NumeroDaFilial,
                    TipoDeCaptura = transacaoDeResumoDeVenda.MeiodeCaptura,
                    TipoDeTransacao = transacaoDeResumoDeVenda.TipoDeTransacao,
                    NumeroDoTerminalCv = transacaoDeResumoDeVenda.NumeroDoTerminal,
                    ResumoId = transacaoDeResumoDeVenda.NumeroIdRo.Substring(0, 15),

                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NaoIdentificadoNoResumo,

                };

                // These transactions are marked NaoIdentificadoNoResumo for settlement. The
                // summary-only path marks NumeroDaRvRo instead, and the detail path leaves that
                // field unset.
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoCartao);

            }
        }

        private void ObterTransacao2DetalheDaVenda(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Each detail is matched to its summary through the first 15 characters of the id, the
            // branch number and an instalment number not above the detail's total.
            var listaComprovanteDeVenda = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Registro2DetalheCv)).Cast<Registro2DetalheCv>().ToList();
            // Details are processed in file order. Each matched detail becomes exactly one
            // transaction that carries its own instalment list.
            foreach (var transacao in listaComprovanteDeVenda)
            {
                // The summary list is rebuilt from the full record array for every detail, and the
                // result is the same each time.
                var listaResumoDeVenda =
                                    listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Registro1DetalheRo)).Cast<Registro1DetalheRo>().ToList();


                // A total of zero counts as 1. When no summary matches, this yields null and the
                // detail is skipped.
                var registroResumoDeVenda = listaResumoDeVenda.FirstOrDefault(x => x.NumeroIdRo.Substring(0, 15) == transacao.IdTransacao.Substring(0, 15) && x.NumeroDaFilial == transacao.NumeroDaFilial
                                                                                   && x.NumeroDaParcela.To<int>() <= ObterTotalDeParcelas(transacao));

                // Suppose a detail has total 3 and id prefix P. It matches summaries with prefix
                // P, the same branch and instalment number 01, 02 or 03, and the first such
                // summary in file order supplies the summary fields. A detail with no matching
                // summary produces no transaction and raises no error.
                if (registroResumoDeVenda == null) continue;

                var transacaoCartao = ObterDetalheDaVendaDaTransacaoDeVenda(transacao, registroResumoDeVenda);

                // The instalments list is built from every matching summary, not only the first
                // match used for the header fields.
                transacaoCartao.Parcelas = ObterParcelaVenda(listaDeRegistrosDoArquivoDeRetorno, transacao);

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoCartao);
            }
        }

        /// <summary>
        /// Mixes two sources. Sale numbers, card, time, terminal, branch and ids come from the
        /// detail, while bank account, dates, status, product and fee percentage come from the
        /// matched summary. ValorVenda is the unrounded per-instalment share of the gross,
        /// ValorTaxaDeDesconto is the fee on the whole gross, and ValorLiquido is the
        /// per-instalment net. NumeroDeParcelas uses the zero-as-one total, so it is at least 1.
        /// </summary>
        private TransacaoDeCartao ObterDetalheDaVendaDaTransacaoDeVenda(Registro2DetalheCv transacao, Registro1DetalheRo registroResumoDeVenda)
        {
            var return1 = new TransacaoDeCartao()
            {
                TipoDeConciliacao = TipoDeConciliacao.CaptacaoMarketPlace,
                TipoDeOperacao = ObterTipoDeOperacao(registroResumoDeVenda, transacao),
                Operadora = ConciliacaoDeCartao.Operadora,
                Bandeira = registroResumoDeVenda.Bandeira,
                NumeroRvRo = transacao.NumeroRo,
                DataRvRo = registroResumoDeVenda.DataEmissaoRo,
                AgenciaCredito = registroResumoDeVenda.AgenciaCredito,
                BancoCredito = registroResumoDeVenda.BancoCredito,
                ContaCredito = registroResumoDeVenda.ContaCorrenteCredito,
                DataDebitoCredito = registroResumoDeVenda.DataPrevisaoDePagamento,
                DataTransacaoCv = transacao.DataVendaAjuste,
                NumeroCv = transacao.NumeroDoDocNsu,
                NumeroDocNsu = transacao.NumeroDoDocNsu,
                DataProcessamento = registroResumoDeVenda.DataEmissaoRo,
                ValorVenda = ObterValorDaVendaOuParcela(transacao),
                ValorTaxaDeDesconto = ObterValorTaxaDeDesconto(transacao, registroResumoDeVenda),
                ValorLiquido = ObterValorLiquidoDaVendaOuParcela(transacao, registroResumoDeVenda),
                PercentualTaxaDeDesconto = registroResumoDeVenda.PercentualTaxaAdmin,
                DataVencimento = registroResumoDeVenda.DataPrevisaoDePagamento,
                StatusTransacao = registroResumoDeVenda.StatusDoPagamento,
                MotivoRejeicao = transacao.MotivoRejeicao,
                MotivoAjuste = registroResumoDeVenda.MotivoAjuste,
                NumeroAutorizacao = transacao.NumeroAutorizacao,
                NumeroDoCartao = transacao.NumeroDoCartao,
                Produto = registroResumoDeVenda.Produto,
                NumeroFilial = transacao.NumeroDaFilial,
                TipoDeCaptura = registroResumoDeVenda.MeiodeCaptura,
                TipoDeTransacao = registroResumoDeVenda.TipoDeTransacao,
                NumeroDaParacelaRv = transacao.NumeroDaParcela,
                HoraDaTransacaoCv = transacao.HoraDaTransacao,
                NumeroDoTerminalCv = transacao.NumeroDoTerminal,
                NumeroDeParcelas = ObterTotalDeParcelas(transacao),
                ResumoId = transacao.IdTransacao.Substring(0, 15),
                TransacaoId = ObterTransacaoId(transacao.IdTransacao),
                ValorLiquidoParcela1 = ObterValorValorLiquidoDa1Parcela(transacao, registroResumoDeVenda),
                ValorLiquidoDemaisParcelas = ObterValorValorLiquidoDemaisParcelas(transacao, registroResumoDeVenda),
                NumeroPedido = transacao.NumeroReferenciaOuPedido,
                Tid = transacao.Tid
            };
            return return1;
        }

        /// <summary>
        /// Gross sale divided evenly by instalments; e.g. 100.00 over 3 gives 33.333...; this value
        /// is not rounded.
        /// </summary>
        private decimal ObterValorDaVendaOuParcela(Registro2DetalheCv transacao)
        {
            // The gross arrives already rounded to 2 places and the divisor is at least 1, so the
            // division cannot fail. For example, 100.00 over 1 instalment stays 100.00.
            var valorBruto = ObterValorBrutoDaVenda(transacao);

            var valorPorParcela = valorBruto / ObterTotalDeParcelas(transacao); ;

            return valorPorParcela;
        }

        /// <summary>
        /// With total 3 and ValorTotalVenda 300.00 the result is 300.00. With total 1,
        /// ValorTotalVenda 0 and ValorVendaOuParcela 45.678, the result is 45.68 after rounding to
        /// 2 places.
        /// </summary>
        private decimal ObterValorBrutoDaVenda(Registro2DetalheCv transacao)
        {
            var totalDeParcelas = ObterTotalDeParcelas(transacao);
            // Instalment sales always use the total sale amount; single sales fall back to the
            // sale-or-instalment amount when the total is zero or negative.
            var valorBruto = totalDeParcelas > 1 ? transacao.ValorTotalVenda :
                             transacao.ValorTotalVenda > 0 ? transacao.ValorTotalVenda : transacao.ValorVendaOuParcela;

            // decimal.Round without a mode uses banker's rounding, so an exact midpoint such as
            // 10.125 becomes 10.12, not 10.13.
            return decimal.Round(valorBruto, 2);
        }

        /// <summary>
        /// The result is always 19 characters long. ResumoId uses the same first 15 characters, so
        /// the two ids share a prefix.
        /// </summary>
        private string ObterTransacaoId(string transacaoIdTransacao)
        {
            // The transaction id joins characters 0-14 with characters 22-25; the source id must
            // be at least 26 characters long.
            return transacaoIdTransacao.Substring(0, 15) + transacaoIdTransacao.Substring(22, 4);
        }

        /// <summary>
        /// Unlike ValorVenda, this share is rounded. For example, 100.00 at 2.5% over 3 instalments
        /// gives 97.50 / 3 = 32.5 exactly, while 100.00 at 3% over 3 gives 97.00 / 3 = 32.3333.
        /// </summary>
        private decimal ObterValorLiquidoDaVendaOuParcela(Registro2DetalheCv transacao, Registro1DetalheRo registroResumoDeVenda)
        {
            var valorBruto = ObterValorBrutoDaVenda(transacao);

            // Net = gross minus fee percent; e.g. 100.00 at 2.5% gives 97.50, then split per
            // instalment and rounded to 4 places.
            var valorLiquidoDaVenda = valorBruto - registroResumoDeVenda.PercentualTaxaAdmin * valorBruto / 100;

            var valorPorParcela = valorLiquidoDaVenda / ObterTotalDeParcelas(transacao);

            return decimal.Round(valorPorParcela, 4);
        }

        private int ObterTotalDeParcelas(Registro2DetalheCv transacao)
        {
            // A total of zero or less is treated as one instalment, so the divisions above never
            // divide by zero.
            return Convert.ToInt32(transacao.TotalDeParcelas > 0 ? transacao.TotalDeParcelas : 1);
        }

        /// <summary>
        /// An instalment sale with ValorProximaParcela 33.33 at 2.5% gives 33.33 − 0.83325 =
        /// 32.49675, rounded to 32.4968. A single sale of 100.00 at the same rate gives 97.5000.
        /// This method feeds both the transaction's first-instalment field and the first entry of
        /// the instalment list.
        /// </summary>
        private decimal ObterValorValorLiquidoDa1Parcela(Registro2DetalheCv transacao, Registro1DetalheRo resumoDeVenda)
        {
            // First instalment net comes from the next-instalment amount for instalment sales, or
            // from the sale amount otherwise, minus the fee percentage.
            return ObterTotalDeParcelas(transacao) > 1 ? decimal.Round(transacao.ValorProximaParcela - transacao.ValorProximaParcela * resumoDeVenda.PercentualTaxaAdmin / 100, 4) :
                                                         decimal.Round(transacao.ValorVendaOuParcela - transacao.ValorVendaOuParcela * resumoDeVenda.PercentualTaxaAdmin / 100, 4);
        }

        private decimal ObterValorValorLiquidoDemaisParcelas(Registro2DetalheCv transacao, Registro1DetalheRo registroResumoDeVenda)
        {
            // With a total of 2, the remaining net is divided by 1, so the second instalment takes
            // all of it.
            var totalDeParcelas = ObterTotalDeParcelas(transacao);

            // A single-instalment sale has no further instalments, so 0.
            if (totalDeParcelas == 1) return 0;

            // The first instalment is subtracted as ObterValorValorLiquidoDa1Parcela computes it,
            // so that rounding carries into this value. Gross 100.00 at 2.5% with
            // ValorProximaParcela 33.33 gives (97.50 − 32.4968) / 2 = 32.5016.
            var valorBruto = ObterValorBrutoDaVenda(transacao);

            var valorLiquidoDoValorTotalDaVenda = valorBruto - valorBruto * registroResumoDeVenda.PercentualTaxaAdmin / 100;

            // The remaining net is spread evenly over the other instalments; e.g. net 97.50 with a
            // first instalment of 32.50 over 3 gives 32.50 each.
            var valorDasParcelas = (valorLiquidoDoValorTotalDaVenda - ObterValorValorLiquidoDa1Parcela(transacao, registroResumoDeVenda)) / (totalDeParcelas - 1);
            return decimal.Round(valorDasParcelas, 4);
        }

        /// <summary>
        /// The fee is taken on the whole gross from ObterValorBrutoDaVenda, not on the
        /// per-instalment share used for ValorVenda. For example, 300.00 over 3 instalments at 2.5%
        /// gives a ValorVenda of 100.00 but a fee of 7.50.
        /// </summary>
        private decimal ObterValorTaxaDeDesconto(Registro2DetalheCv transacao, Registro1DetalheRo registroResumoDeVenda)
        {
            var valorBruto = ObterValorBrutoDaVenda(transacao);
            // Fee = percent × gross, rounded to 2 places; e.g. 2.5% of 100.00 gives 2.50.
            var vr = decimal.Round(registroResumoDeVenda.PercentualTaxaAdmin * valorBruto / 100, 2);

            return vr;
        }

        /// <summary>
        /// The filter repeats the match used by ObterTransacao2DetalheDaVenda. When called from
        /// there, at least one summary is found, so the list is never empty.
        /// </summary>
        private List<Infra.Conciliacao.ConciliacaoDeCartao.TransacaoDeCartaoParcela> ObterParcelaVenda(object[] listaDeRegistrosDoArquivoDeRetorno, Registro2DetalheCv transacao)
        {
            
            var listaResumoDeVenda =
                listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Registro1DetalheRo)).Cast<Registro1DetalheRo>().ToList();

            var listaResumoDeVendaDoTransacao =
                listaResumoDeVenda.Where(x => x.NumeroIdRo.Substring(0, 15) == transacao.IdTransacao.Substring(0, 15) && x.NumeroDaFilial == transacao.NumeroDaFilial
                                              && x.NumeroDaParcela.To<int>() <= ObterTotalDeParcelas(transacao)).ToList();


            var parcelas = new List<Infra.Conciliacao.ConciliacaoDeCartao.TransacaoDeCartaoParcela>();
            // The counter only separates the first entry from the rest and is not written to the
            // instalment. Three matching summaries due third, first and second are ordered first,
            // second, third, and their values are first-instalment, remaining, remaining.
            var contaParcelas = 0;
            // Ordering by expected payment date makes the earliest summary the first instalment;
            // every later one gets the "remaining instalments" value.
            foreach (var resumoDeVenda in listaResumoDeVendaDoTransacao.OrderBy(x => x.DataPrevisaoDePagamento))
            {
                // A blank instalment number becomes "01". Each entry repeats the detail's
                // authorization and card number, and StatusCredito is always "00".
                var numeroDaParcela = resumoDeVenda.NumeroDaParcela.Trim() == "" ? 1.ToString("00") : resumoDeVenda.NumeroDaParcela;
                var parcela = new Infra.Conciliacao.ConciliacaoDeCartao.TransacaoDeCartaoParcela()
                {
                    ValorParcela = contaParcelas == 0 ? ObterValorValorLiquidoDa1Parcela(transacao, resumoDeVenda) : ObterValorValorLiquidoDemaisParcelas(transacao, resumoDeVenda),
                    DataVencimento = resumoDeVenda.DataPrevisaoDePagamento,
                    NumeroAutorizacao = transacao.NumeroAutorizacao,
                    NumeroCartao = transacao.NumeroDoCartao,
                    NumeroParcela = numeroDaParcela,
                    StatusCredito = 0.ToString("00")

                };
                contaParcelas++;

                parcelas.Add(parcela);
            }

            return parcelas;
        }

        /// <summary>
        /// Acceleration is checked before anticipation, which is checked before the transaction
        /// type, so a summary flagged for both is reported as acceleration.
        /// </summary>
        private static TipoDeOperacao ObterTipoDeOperacao(Registro1DetalheRo registroResumoDeVenda,
                    Registro2DetalheCv registroTransacaoVenda)
        {
            var aceleracao = ObterAceleracaoDeParcela(registroResumoDeVenda);
            if (aceleracao != TipoDeOperacao.Outro) return aceleracao;

            var antecipacao = ObterAntecipacaoDeParcela(registroResumoDeVenda);
            if (antecipacao != TipoDeOperacao.Outro) return antecipacao;

            // Type "01" splits three ways. A summary number whose first character is "5", such as
            // 51234, gives RvDeCreditoPegaPoucoFeitaPorGestorDeMarketPlace. Otherwise a raw
            // TotalDeParcelas of 0 gives Venda, and any other value, 1 included, gives
            // VendaParceladaComProvisao. Here the raw field is used, not the zero-as-one total.
            // Unknown types, null included, fall through to Venda.
            var retorno =
                registroResumoDeVenda.TipoDeTransacao switch
                {
                    "01" => registroResumoDeVenda.NumeroRo.ToString().Substring(0, 1) == "5"
                    ? TipoDeOperacao.RvDeCreditoPegaPoucoFeitaPorGestorDeMarketPlace
                    : registroTransacaoVenda.TotalDeParcelas == 0 ? TipoDeOperacao.Venda : TipoDeOperacao.VendaParceladaComProvisao,
                    "02" => TipoDeOperacao.ProvisaoDeChargeBack,
                    "03" => TipoDeOperacao.AjusteDeTaxaAdmin,
                    "04" => TipoDeOperacao.AluguelEquipamento,
                    "05" => TipoDeOperacao.AjusteAnual,
                    _ => TipoDeOperacao.Venda
                };
            return retorno;
        }

        /// <summary>
        /// Both "A" and "C" mean anticipation. Any other value, null included, returns Outro, which
        /// tells ObterTipoDeOperacao to keep looking.
        /// </summary>
        private static TipoDeOperacao ObterAntecipacaoDeParcela(Registro1DetalheRo registroResumoDeVenda)
        {
            var antecipacao = registroResumoDeVenda.TipoAntecipacao switch
            {
                "A" => TipoDeOperacao.AntecipacaoDeVenda,
                "C" => TipoDeOperacao.AntecipacaoDeVenda,
                _ => TipoDeOperacao.Outro
            };
            return antecipacao;
        }

        /// <summary>
        /// "A" and "R" mark acceleration. Outro serves only as the "not flagged" signal, so
        /// ObterTipoDeOperacao itself never returns TipoDeOperacao.Outro.
        /// </summary>
        private static TipoDeOperacao ObterAceleracaoDeParcela(Registro1DetalheRo registroResumoDeVenda)
        {
            var aceleracao = registroResumoDeVenda.IdentificaAceleracao switch
            {
                "A" => TipoDeOperacao.AceleracaoDeVenda,
                "R" => TipoDeOperacao.AceleracaoDeVenda,
                _ => TipoDeOperacao.Outro
            };
            return aceleracao;
        }

        /// <summary>
        /// Sets file-level fields from the layout and from the base reader's NomeDoArquivo. If
        /// several header records exist, only the first one is read.
        /// </summary>
        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;

            // Without a header record the file date is left unset and reading still goes on.
            var registroHeaderDoArquivo = (Registro0HeaderDoArquivo)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(Registro0HeaderDoArquivo));

            if (registroHeaderDoArquivo != null)
                ConciliacaoDeCartao.DataEHoraDoArquivo = registroHeaderDoArquivo.DataDoProcessamento;

            // Every file this reader handles gets the processing type Retorno.
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Retorno;
        }
    }
}
