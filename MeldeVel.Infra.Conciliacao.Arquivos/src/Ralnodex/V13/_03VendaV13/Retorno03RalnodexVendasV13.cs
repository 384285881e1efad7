/*
 * Reads a card-reconciliation return file with FileHelpers and turns its records into
 * TransacaoDeCartao entries on the inherited ConciliacaoDeCartao. A MultiRecordEngine asks
 * CustomRecordSelector for each line's record class, chosen by the first character, with the
 * header also checked at fixed offsets; any line that matches no class aborts the parse.
 * ConvertaListaDeRegistrosEmTransacaoCartao then clears earlier transactions, fills the header
 * fields, and builds transactions either from type-1 summary records alone or, in detailed mode,
 * from type-2 sale records matched to their type-1 summaries. Sale amounts come from the summary's
 * admin-fee percentage and the sale's installment count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V13._03VendaV13
{
    /// <summary>
    /// Reader for one fixed layout; the base class drives the parse and then calls
    /// ConvertaListaDeRegistrosEmTransacaoCartao with the parsed records.
    /// </summary>
    public class Retorno03RalnodexVendasV13 :
        BaseLeitorDeArquivosConciliacaoDeCartao
    {
        public Retorno03RalnodexVendasV13()
        {
            // The layout set here supplies the code and description used in the selector's error
            // message and the header metadata copied in ObtemHeaderDaConciliacao.
            LayoutDeConciliacaoDeCartao = new LayoutRalnodex03VendaV13();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // FileHelpers calls CustomRecordSelector for every line, and the type it returns must
            // be one of the four record classes listed here.
            return new MultiRecordEngine(new RecordTypeSelector(CustomRecordSelector),
                typeof(Registro0HeaderDoArquivoV13),
                typeof(Registro1DetalheRoV13),
                typeof(Registro2DetalheCvV13),
                typeof(Registro9TrailerDoArquivoV13));
        }

        /// <summary>
        /// Tries header, detail and trailer checks in that order and returns the first match. A
        /// line that matches none of them throws, which stops the whole file instead of skipping
        /// the line.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;

            if (ValidaHeaders(recordString, out type))
                return type;

            if (ValidaDetalhes(recordString, out type))
                return type;

            if (ValidaTrailer(recordString, out type))
                return type;

            // A line starting with "0" that fails the offset checks also ends here, because the
            // detail and trailer checks only look at the first character.
            throw new Exception($"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]!");
        }
        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeFor0HeaderDoArquivo(recordString))
            {
                type = typeof(Registro0HeaderDoArquivoV13);
                return true;
            }

            type = null;
            return false;
        }
        /// <summary>
        /// Type-1 is tested before type-2, but since each test is a single leading character the
        /// order does not change the outcome.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeFor1DetalheResumoDeVenda(recordString))
            {
                type1 = typeof(Registro1DetalheRoV13);
                return true;
            }
            if (SeFor2DetalheComprovanteDeVenda(recordString))
            {
                type1 = typeof(Registro2DetalheCvV13);
                return true;
            }

            type1 = null;
            return false;
        }
        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeFor9TrailerDoArquivo(recordString))
            {
                typef = typeof(Registro9TrailerDoArquivoV13);
                return true;
            }

            typef = null;
            return false;
        }

        /// <summary>
        /// Compared with the three characters at offset 70 of the header line.
        /// </summary>
        private static readonly string _versao013 = "013";

        private const int NumeroZero = 0;
        /// <summary>
        /// NumeroUm.ToString("00") yields "01", the default used for a blank installment number and
        /// for StatusCredito.
        /// </summary>
        private const int NumeroUm = 1;

        /// <summary>
        /// A header line needs at least 73 characters, since the checks read offsets 47-48 and
        /// 70-72; a shorter line starting with "0" makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static bool SeFor0HeaderDoArquivo(string recordString) => recordString.StartsWith("0")
                                                                          && recordString.Substring(47, 2).Equals("03")
                                                                          && recordString.Substring(70, 3).Equals(_versao013);

        private static bool SeFor1DetalheResumoDeVenda(string recordString) => recordString.StartsWith("1");

        private static bool SeFor2DetalheComprovanteDeVenda(string recordString) => recordString.StartsWith("2");

        private static bool SeFor9TrailerDoArquivo(string recordString) => recordString.StartsWith("9");

        protected override IConciliacaoCartao
        ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Clearing first keeps transactions from an earlier file out of the result when the
            // same instance reads again.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();
            // The header must be filled before the transactions, because every transaction copies
            // ConciliacaoDeCartao.Operadora, which ObtemHeaderDaConciliacao sets.
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            return ConciliacaoDeCartao;
        }
        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // When the flag is set, each type-1 summary becomes one transaction and the type-2
            // sale records are ignored. Otherwise summaries only produce transactions when their
            // type is "04", and the sales produce the rest.
            if (ConciliacaoDeCartao.NaoImportarDetalheDeVenda)
            {
                ObterTransacao1ResumoDeVenda(listaDeRegistrosDoArquivoDeRetorno);
            }
            else
            {
                // The "04" summaries are added before the sales, so they come first in the
                // transaction list.
                ObterTransacao1AjusteADebitoAluguelEquipamento(listaDeRegistrosDoArquivoDeRetorno);
                ObterTransacao2DetalheDaVenda(listaDeRegistrosDoArquivoDeRetorno);
            }
        }

        /// <summary>
        /// Summary-only mode: every type-1 record, whatever its transaction type, becomes one
        /// transaction in file order.
        /// </summary>
        private void ObterTransacao1ResumoDeVenda(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            //1 - Emissão de resumo de Venda (RV)
            var listaResumoDeVenda = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(Registro1DetalheRoV13))
                .Cast<Registro1DetalheRoV13>()
                .ToList();

            foreach (var transacao in listaResumoDeVenda)
            {
                var detalheVenda = ObterDetalheDaVendaDaTransacaoDeVenda(transacao);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(detalheVenda);
            }
        }

        /// <summary>
        /// Builds a transaction from a summary alone. The throwaway Registro2DetalheCvV13 only
        /// carries PlanoParcela as TotalDeParcelas, so that the "01" branch of ObterTipoDeOperacao
        /// can tell a single sale from an installment plan.
        /// </summary>
        private TransacaoDeCartao ObterDetalheDaVendaDaTransacaoDeVenda(Registro1DetalheRoV13 transacao)
        {
            try
            {
                // NumeroRo fills the CV number, NSU and authorization slots. A blank
                // NumeroDaParcela becomes "01". ResumoId needs NumeroIdRo to be at least 15
                // characters. NumeroDeParcelas is fixed at 1, and matching in the settlement step
                // is by transaction id.
                var detalheVenda = new TransacaoDeCartao
                {
                    TipoDeConciliacao = TipoDeConciliacao.Detalhado,
                    TipoDeOperacao =
                        ObterTipoDeOperacao(transacao,
                            new Registro2DetalheCvV13 { TotalDeParcelas = transacao.PlanoParcela.To<int>() }),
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
                    NumeroAutorizacao = transacao.NumeroRo.ToString(),
                    NumeroDoCartao = string.Empty,
                    Produto = transacao.Produto,
                    NumeroFilial = transacao.NumeroDaFilial,
                    TipoDeCaptura = transacao.MeiodeCaptura,
                    TipoDeTransacao = transacao.TipoDeTransacao,
                    NumeroDaParacelaRv = transacao.NumeroDaParcela.Trim() == "" ? NumeroUm.ToString("00") : transacao.NumeroDaParcela,
                    HoraDaTransacaoCv = string.Empty,
                    NumeroDoTerminalCv = transacao.NumeroDoTerminal,
                    ResumoId = transacao.NumeroIdRo.Substring(0, 15),
                    TransacaoId = transacao.NumeroIdRo,
                    NumeroPedido = string.Empty,
                    Tid = string.Empty,
                    NumeroRvAjustado = transacao.NumeroOrdemAntecipacao,
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.IdTransacao,
                    NumeroDeParcelas = 1
                };

                return detalheVenda;
            }
            catch (Exception e)
            {
                // The exception is written to the console and then rethrown with its original
                // stack, so one bad summary still stops the whole conversion.
                Console.WriteLine(e);
                throw;
            }


        }

        /// <summary>
        /// Detailed mode keeps summaries only where they are the "04" type, each one as a
        /// standalone transaction matched in settlement by summary.
        /// </summary>
        private void ObterTransacao1AjusteADebitoAluguelEquipamento(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            //1 - Emissão de resumo de Venda (RV)
            var listaResumoDeVenda = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(Registro1DetalheRoV13))
                .Cast<Registro1DetalheRoV13>()
                .ToList();

            // Only TipoDeTransacao "04" is kept. With TotalDeParcelas 0, ObterTipoDeOperacao
            // returns AluguelOnus for these unless an acceleration or anticipation flag on the
            // record takes precedence.
            var resumoDeVendaAjuste = listaResumoDeVenda.Where(x => x.TipoDeTransacao == "04").ToList();

            foreach (var transacao in resumoDeVendaAjuste)
            {
                // Unlike the other paths, DataDebitoCredito here is parsed from DataEnvioAoBanco
                // in yyMMdd form instead of copied from DataPrevisaoDePagamento.
                var detalheVenda = new TransacaoDeCartao()
                {
                    TipoDeConciliacao = TipoDeConciliacao.Detalhado,
                    TipoDeOperacao =
                        ObterTipoDeOperacao(transacao,
                            new Registro2DetalheCvV13 { TotalDeParcelas = 0 }),
                    Operadora = ConciliacaoDeCartao.Operadora,
                    Bandeira = transacao.Bandeira,
                    NumeroRvRo = transacao.NumeroRo,
                    DataRvRo = transacao.DataEmissaoRo,
                    AgenciaCredito = transacao.AgenciaCredito,
                    BancoCredito = transacao.BancoCredito,
                    ContaCredito = transacao.ContaCorrenteCredito,
                    DataVencimento = transacao.DataPrevisaoDePagamento,
                    DataDebitoCredito = transacao.DataEnvioAoBanco.ConverteStringParaData("yyMMdd"),
                    DataProcessamento = transacao.DataEmissaoRo, 
                    ValorVenda = transacao.ValorBruto,
                    ValorTaxaDeDesconto = transacao.ValorTaxaAdministracao,
                    PercentualTaxaDeDesconto = transacao.PercentualTaxaAdmin,
                    ValorLiquido = transacao.ValorLiquido,
                    StatusTransacao = transacao.StatusDoPagamento,
                    MotivoAjuste = transacao.MotivoAjuste,
                    Produto = transacao.Produto,
                    NumeroFilial = transacao.NumeroDaFilial,
                    TipoDeCaptura = transacao.MeiodeCaptura,
                    TipoDeTransacao = transacao.TipoDeTransacao,
                    NumeroDoTerminalCv = transacao.NumeroDoTerminal,
                    ResumoId = transacao.NumeroIdRo.Substring(0, 15),
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Resumo
                };

                ConciliacaoDeCartao.TransacaoDeCartao.Add(detalheVenda);
            }
        }

        /// <summary>
        /// Each type-2 sale becomes one transaction built from the sale plus its first matching
        /// summary, with one installment entry for every summary that matches.
        /// </summary>
        private void ObterTransacao2DetalheDaVenda(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            //2 – Identificação das Vendas (CV)
            var listaTransacaoVenda = listaDeRegistrosDoArquivoDeRetorno
            .Where(x => x.GetType() == typeof(Registro2DetalheCvV13))
            .Cast<Registro2DetalheCvV13>().ToList();

            foreach (var transacao in listaTransacaoVenda)
            {
                // The summary list is rebuilt from the full record array on every pass of the
                // loop, so all summaries are candidates for each sale.
                var registroResumoDeVenda = listaDeRegistrosDoArquivoDeRetorno
                    .Where(x => x.GetType() == typeof(Registro1DetalheRoV13))
                    .Cast<Registro1DetalheRoV13>()
                    .ToList();

                // Each sale is matched to the first summary record with the same first 15
                // characters of its id, the same branch, and an installment number no greater than
                // the sale's installment count (zero counts as 1). If nothing matches, the sale is
                // skipped. A blank installment number on a summary goes
                // through To<int>() after Trim, so it depends on how that extension treats empty
                // text.
                var resumoDeVenda = registroResumoDeVenda
                    .FirstOrDefault(
                        x =>
                            (x.NumeroIdRo.Substring(0, 15) == transacao.IdTransacao.Substring(0, 15))
                            &&
                            (x.NumeroDaFilial == transacao.NumeroDaFilial)
                            &&
                            (x.NumeroDaParcela.Trim().To<int>() <=
                             ObterTotalDeParcelas(transacao)));

                if (resumoDeVenda == null)
                    continue;

                // The single matched summary supplies payment, bank and status data. The
                // installment list comes from ObterParcelaVenda, which repeats the same filter but
                // keeps every match.
                var detalheVenda = ObterDetalheDaVendaDaTransacaoDeVenda(transacao, resumoDeVenda);
                detalheVenda.Parcelas = ObterParcelaVenda(listaDeRegistrosDoArquivoDeRetorno, transacao);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(detalheVenda);
            }
        }


        /// <summary>
        /// CV-level data such as NSU, card, authorization, time, terminal and order number comes
        /// from the sale record, and settlement data such as bank account, dates, status and fee
        /// rate comes from the summary. IdTransacao must be at least 26 characters long for
        /// ResumoId and TransacaoId.
        /// </summary>
        private TransacaoDeCartao ObterDetalheDaVendaDaTransacaoDeVenda(Registro2DetalheCvV13 transacao, Registro1DetalheRoV13 registroResumoDeVenda)
        {
            var detalheVenda = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.Detalhado,
                TipoDeOperacao = ObterTipoDeOperacao(registroResumoDeVenda, transacao),
                Operadora = ConciliacaoDeCartao.Operadora,
                Bandeira = registroResumoDeVenda.Bandeira,
                //resumo de venda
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

            return detalheVenda;
        }

        /// <summary>
        /// Per-installment gross: for ValorTotalVenda 300.00 over 3 installments this gives 100.00.
        /// The quotient is not rounded, so 100.00 over 3 keeps decimal's full precision.
        /// </summary>
        private decimal ObterValorDaVendaOuParcela(Registro2DetalheCvV13 transacao)
        {
            var valorBrutoDaVenda = ObterValorBrutoDaVenda(transacao);

            var totalDeParcelas = ObterTotalDeParcelas(transacao);

            return valorBrutoDaVenda / totalDeParcelas;
        }

        /// <summary>
        /// With more than one installment the sale total is used. With one installment the total is
        /// used when it is positive, and ValorVendaOuParcela otherwise.
        /// </summary>
        private decimal ObterValorBrutoDaVenda(Registro2DetalheCvV13 transacao)
        {
            //Caso o total de parcela seja maior do que uma valor devera ser o valor total da venda
            var totalDeParcelas = ObterTotalDeParcelas(transacao);

            var real = totalDeParcelas > 1 ? transacao.ValorTotalVenda : (transacao.ValorTotalVenda > 0) ? transacao.ValorTotalVenda : transacao.ValorVendaOuParcela;

            // Decimal.Round with two places uses banker's rounding, so 10.125 becomes 10.12 and
            // 10.135 becomes 10.14.
            return Decimal.Round(real, 2);
        }

        private string ObterTransacaoId(string transacaoIdTransacao)
        {
            // Joins the first 15 characters of the id with the four characters at offsets 22-25,
            // giving a 19-character id.
            return transacaoIdTransacao.Substring(0, 15) + transacaoIdTransacao.Substring(22, 4);
        }

        /// <summary>
        /// Applies the summary's fee percentage to the full gross and splits the result evenly. For
        /// gross 300 at 2.5, net is 292.5 and each of 3 installments is 97.5000.
        /// </summary>
        private decimal ObterValorLiquidoDaVendaOuParcela(Registro2DetalheCvV13 transacao, Registro1DetalheRoV13 registroResumoDeVenda)
        {
            var valorBrutoDaVenda = ObterValorBrutoDaVenda(transacao);

            var vlrVendaLiquido = valorBrutoDaVenda - (registroResumoDeVenda.PercentualTaxaAdmin * valorBrutoDaVenda) / 100;

            var valorLiquidoDeCadaParcela = vlrVendaLiquido / ObterTotalDeParcelas(transacao);

            return Decimal.Round(valorLiquidoDeCadaParcela, 4);
        }

        /// <summary>
        /// A zero or negative count is treated as 1, so the callers that divide by it never divide
        /// by zero.
        /// </summary>
        private int ObterTotalDeParcelas(Registro2DetalheCvV13 transacao)
        {
            return Convert.ToInt32(transacao.TotalDeParcelas > 0 ? transacao.TotalDeParcelas : 1);
        }

        /// <summary>
        /// With several installments the fee comes off ValorProximaParcela, otherwise off
        /// ValorVendaOuParcela. For 101 at 2.5 the result is 101 - 2.525 = 98.4750.
        /// </summary>
        private decimal ObterValorValorLiquidoDa1Parcela(Registro2DetalheCvV13 transacao, Registro1DetalheRoV13 resumoDeVenda)
        {
            return ObterTotalDeParcelas(transacao) > 1 ? 
                Decimal.Round(transacao.ValorProximaParcela - (transacao.ValorProximaParcela * resumoDeVenda.PercentualTaxaAdmin / 100), 4) : 
                Decimal.Round(transacao.ValorVendaOuParcela - (transacao.ValorVendaOuParcela * resumoDeVenda.PercentualTaxaAdmin / 100), 4);
        }

        /// <summary>
        /// Gives what is left of the net sale after the first installment, spread over the other
        /// installments; a single-installment sale gets 0.
        /// </summary>
        private decimal ObterValorValorLiquidoDemaisParcelas(Registro2DetalheCvV13 transacao, Registro1DetalheRoV13 registroResumoDeVenda)
        {
            var totalDeParcelas = ObterTotalDeParcelas(transacao);

            if (totalDeParcelas == 1)
                return 0;

            var valorBruto = ObterValorBrutoDaVenda(transacao);
            var valorLiquidoVendaSemTaxaAdm = valorBruto - (valorBruto * registroResumoDeVenda.PercentualTaxaAdmin) / 100;
            // Gross 301 at 2.5 gives net 293.475, and with a first installment of 98.475 this
            // leaves 195 / 2 = 97.5000 for each of the other 2.
            var valorDemaisParcelas = (valorLiquidoVendaSemTaxaAdm - ObterValorValorLiquidoDa1Parcela(transacao, registroResumoDeVenda)) / (totalDeParcelas - 1);
            return Decimal.Round(valorDemaisParcelas, 4);
        }

        /// <summary>
        /// The fee is taken on the full rounded gross, not per installment: 300 at 2.5 gives 7.50,
        /// even though ValorVenda for that sale holds 100.
        /// </summary>
        private decimal ObterValorTaxaDeDesconto(Registro2DetalheCvV13 transacao, Registro1DetalheRoV13 registroResumoDeVenda)
        {
            var valorBrutoDaVenda = ObterValorBrutoDaVenda(transacao);
            var vlrTaxaDeDesconto = registroResumoDeVenda.PercentualTaxaAdmin * valorBrutoDaVenda / 100;

            return Decimal.Round(vlrTaxaDeDesconto, 2);
        }

        /// <summary>
        /// Builds one installment entry for every summary that matches the sale by id prefix,
        /// branch and installment number, the same filter used when the sale is matched.
        /// </summary>
        private List<TransacaoDeCartaoParcela> ObterParcelaVenda(object[] listaDeRegistrosDoArquivoDeRetorno, Registro2DetalheCvV13 transacao)
        {
            var listaResumoDeVenda = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(Registro1DetalheRoV13))
                .Cast<Registro1DetalheRoV13>()
                .ToList();

            var listaParcelas = new List<TransacaoDeCartaoParcela>();

            var resumoDeVendasDaTransacao = listaResumoDeVenda
                .Where(x =>
                    (x.NumeroIdRo.Substring(0, 15) == transacao.IdTransacao.Substring(0, 15))
                    &&
                    (x.NumeroDaFilial == transacao.NumeroDaFilial)
                    &&
                    (x.NumeroDaParcela.Trim().To<int>() <= ObterTotalDeParcelas(transacao))).ToList();

            var ordemDaParcela = 0;
            // Installments are ranked by expected payment date. The earliest gets the
            // first-installment net value and every later one gets the shared value for the
            // remaining installments, whatever its NumeroDaParcela says.
            foreach (var resumoDeVenda in resumoDeVendasDaTransacao.OrderBy(x => x.DataPrevisaoDePagamento))
            {
                // A blank installment number is stored as "01"; otherwise the raw text is kept as
                // it is, untrimmed.
                var numeroParcela = resumoDeVenda.NumeroDaParcela.Trim() == "" ? NumeroUm.ToString("00") : resumoDeVenda.NumeroDaParcela;

                var parcela = new TransacaoDeCartaoParcela
                {
                    ValorParcela = ordemDaParcela == 0 ? ObterValorValorLiquidoDa1Parcela(transacao, resumoDeVenda) : ObterValorValorLiquidoDemaisParcelas(transacao, resumoDeVenda),
                    DataVencimento = resumoDeVenda.DataPrevisaoDePagamento,
                    NumeroAutorizacao = transacao.NumeroAutorizacao,
                    NumeroCartao = transacao.NumeroDoCartao,
                    NumeroParcela = numeroParcela,
                    StatusCredito = NumeroUm.ToString("00")
                };
                // The counter only separates the first entry from the rest; the installment number
                // itself comes from the summary.
                ordemDaParcela++;
                listaParcelas.Add(parcela);
            }

            return listaParcelas;
        }

        /// <summary>
        /// Precedence is acceleration flag, then anticipation flag, then transaction type.
        /// VendaDireta doubles as the helpers' "no match" result, so those helpers can never force
        /// VendaDireta themselves.
        /// </summary>
        private static TipoDeOperacao ObterTipoDeOperacao(Registro1DetalheRoV13 registroResumoDeVenda,
            Registro2DetalheCvV13 registroTransacaoVenda)
        {
            var aceleracaoDeParcela = ObterAceleracaoDeParcela(registroResumoDeVenda);
            if(aceleracaoDeParcela != TipoDeOperacao.VendaDireta)
                return aceleracaoDeParcela;

            var antecipacaoDeParcela = ObterAntecipacaoDeParcela(registroResumoDeVenda);
            if(antecipacaoDeParcela != TipoDeOperacao.VendaDireta)
                return antecipacaoDeParcela;

            // Any type code not listed here falls through to VendaDireta.
            switch (registroResumoDeVenda.TipoDeTransacao)
            {
                case "01":
                    // A summary number whose first digit is 5 marks an adjustment, whatever the
                    // installment count.
                    if (registroResumoDeVenda.NumeroRo.ToString().Substring(0, 1) == "5")
                    {
                        return TipoDeOperacao.AjusteOnus;
                    }
                    
                    // This reads TotalDeParcelas directly, not through ObterTotalDeParcelas, so a
                    // count of 0 gives ParceladoOutroEstabelecimento here.
                    return registroTransacaoVenda.TotalDeParcelas == 1
                        ? TipoDeOperacao.VendaDireta
                        : TipoDeOperacao.ParceladoOutroEstabelecimento;
                case "02":
                    return TipoDeOperacao.AjusteCredito;
                case "03":
                    return TipoDeOperacao.AjusteDebito;
                case "04":
                    return TipoDeOperacao.AluguelOnus;
                case "05":
                    return TipoDeOperacao.AluguelCredito;
                default:
                    return TipoDeOperacao.VendaDireta;
            }
        }

        /// <summary>
        /// Both "A" and "C" map to the same operation; any other value, including blank, means no
        /// anticipation.
        /// </summary>
        private static TipoDeOperacao ObterAntecipacaoDeParcela(Registro1DetalheRoV13 registroResumoDeVenda)
        {
            switch (registroResumoDeVenda.TipoAntecipacao)
            {
                case "A":
                    return TipoDeOperacao.AntecipacaoCreditoSemConsultaPrevia;
                case "C":
                    return TipoDeOperacao.AntecipacaoCreditoSemConsultaPrevia;
                default:
                    return TipoDeOperacao.VendaDireta;
            }
        }

        /// <summary>
        /// Both "A" and "R" map to the same operation; any other value means no acceleration.
        /// </summary>
        private static TipoDeOperacao ObterAceleracaoDeParcela(Registro1DetalheRoV13 registroResumoDeVenda)
        {
            switch (registroResumoDeVenda.IdentificaAceleracao)
            {
                case "A":
                    return TipoDeOperacao.AceleracaoDebitoSemConsultaPrevia;
                case "R":
                    return TipoDeOperacao.AceleracaoDebitoSemConsultaPrevia;
                default:
                    return TipoDeOperacao.VendaDireta;
            }
        }

        /// <summary>
        /// Layout code, operator, file name and reconciliation type always come from the reader and
        /// its layout, whether or not a header record was parsed.
        /// </summary>
        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            //Header
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;

            // Only the first header is used, and without one DataEHoraDoArquivo keeps whatever
            // value it already held.
            var headerDoArquivo = (Registro0HeaderDoArquivoV13)listaDeRegistrosDoArquivoDeRetorno
                .FirstOrDefault(x => x.GetType() == typeof(Registro0HeaderDoArquivoV13));
            if (headerDoArquivo != null)
                ConciliacaoDeCartao.DataEHoraDoArquivo = headerDoArquivo.DataDoProcessamento;

            // The processing type is set to Produto for every file this reader converts.
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Produto;
        }
    }
}
