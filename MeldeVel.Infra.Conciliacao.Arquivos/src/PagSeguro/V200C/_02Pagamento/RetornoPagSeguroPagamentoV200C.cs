/*
 * Reads a PagSeguro V2.0C payment file and turns it into a card conciliation. A FileHelpers
 * MultiRecordEngine classifies each line through CustomRecordSelector into header, detail, balance
 * or trailer records. The parsed array arrives in ConvertaListaDeRegistrosEmTransacaoCartao, which
 * first fills the conciliation-level fields from the layout and header, then maps each type-1
 * detail record to one TransacaoDeCartao with a single installment entry. The shared
 * ConciliacaoDeCartao object is cleared and refilled on every conversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V200C._02Pagamento
{
    public class RetornoPagSeguroPagamentoV200C : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// The payment layout set here supplies the code and description used in the
        /// incompatible-file error and in the conciliation header.
        /// </summary>
        public RetornoPagSeguroPagamentoV200C()
        {
            LayoutDeConciliacaoDeCartao = new LayoutPagSeguroV200CPagamento();
        }

        #region Identificadores de Layout

        /// <summary>
        /// A header needs characters 42 to 48 equal to PAGSG02 after trimming and characters 70 to
        /// 77 containing the version string; a trailer is recognised by two spaces at characters 18
        /// and 19.
        /// </summary>
        private const string NomeDaOperadoraECodLayoutDoHeaderDoArquivo = "PAGSG02";
        private const string DoisEspacosEmBranco = "  ";
        private const string VersaoLayout = "002.002c";

        #endregion

        #region Indicadores do layout

        /// <summary>
        /// Registers the four record types the selector can return; a line's type is decided only
        /// by CustomRecordSelector.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                new RecordTypeSelector(CustomRecordSelector),
                typeof (PagSeguro0HeaderPagamentoV200C),
                typeof(PagSeguro1DetalhePagamentoV200C),
                typeof (PagSeguro9TrailerV200C),
                typeof (PagSeguro2DetalhePagamentoV200CSaldo)
                );
        }

        /// <summary>
        /// Tries header, then detail and balance, then trailer, returning the first match; a line
        /// matching none aborts the read with an exception naming this layout.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;
            if (ValidaHeaders(recordString, out type)) return type;
            Type type1;
            if (ValidaDetalhes(recordString, out type1)) return type1;
            Type typef;
            if (ValidaTrailer(recordString, out typef)) return typef;

            throw new Exception("Arquivo incompatível com o Layout [" + LayoutDeConciliacaoDeCartao.CodigoDoLayout + " - " + LayoutDeConciliacaoDeCartao.DescricaoDoLayout + "]!");
        }

        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeFor0HeaderDoArquivo(recordString))
            {
                type = typeof(PagSeguro0HeaderPagamentoV200C);
                return true;
            }

            type = null;
            return false;
        }

        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeFor1ComprovanteVenda(recordString))
            {
                type1 = typeof(PagSeguro1DetalhePagamentoV200C);
                return true;
            }
            if (SeForDetalheDeSaldo(recordString))
            {
                type1 = typeof(PagSeguro2DetalhePagamentoV200CSaldo);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// Only the first character is checked, so any line starting with 2 is parsed as a balance
        /// record.
        /// </summary>
        private bool SeForDetalheDeSaldo(string recordString)
        {
            return recordString.StartsWith("2");
        }

        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeFor9TrailerDoArquivo(recordString))
            {
                typef = typeof(PagSeguro9TrailerV200C);
                return true;
            }
            typef = null;
            return false;
        }

        private static bool SeFor0HeaderDoArquivo(string recordString)
        {
            // A line starting with 0 must be at least 78 characters long, since the two Substring
            // calls read up to character 77.
            return recordString.StartsWith("0") && recordString.Substring(42, 7).Trim().Equals(NomeDaOperadoraECodLayoutDoHeaderDoArquivo) && recordString.Substring(70, 8).Contains(VersaoLayout);
        }

        private bool SeFor1ComprovanteVenda(string recordString)
        {
            return recordString.StartsWith("1");
        }

        private static bool SeFor9TrailerDoArquivo(string recordString)
        {
            // A line starting with 9 must have at least 20 characters; one without the two spaces
            // falls through to the exception.
            return recordString.StartsWith("9") && recordString.Substring(18, 2).Equals(DoisEspacosEmBranco);
        }
        #endregion

        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Clearing first keeps transactions from an earlier file out of the result when the
            // same reader converts again; the header step runs first because ObterTransacao copies
            // the Operadora it sets.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();

            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            return ConciliacaoDeCartao;
        }

        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ObterTransacoesDePagamentos(listaDeRegistrosDoArquivoDeRetorno);
        }

        private void ObterTransacoesDePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Only type-1 detail records become transactions; balance and trailer records are not
            // read here.
            var comprovanteDeVenda = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(PagSeguro1DetalhePagamentoV200C)).Cast<PagSeguro1DetalhePagamentoV200C>().ToList();
            // Every transaction takes its dates from this header, so a file with detail lines
            // needs a header record.
            var headerArquivo = (PagSeguro0HeaderPagamentoV200C)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(PagSeguro0HeaderPagamentoV200C));

            foreach (var comprovante in comprovanteDeVenda)
            {
                var transacao = ObterTransacao(comprovante, headerArquivo);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        /// <summary>
        /// Falls back to the trimmed order number when the NSU is blank; otherwise keeps at most
        /// the first 20 characters of the trimmed NSU. NumeroNsu is trimmed directly, so a null
        /// value throws.
        /// </summary>
        private static string ObterComprovanteNumeroNsu(PagSeguro1DetalhePagamentoV200C comprovante)
        {
            if (string.IsNullOrEmpty(comprovante.NumeroNsu.Trim()))
                return comprovante.NrPedido?.Trim();

            var numeroNsu = comprovante.NumeroNsu.Trim();
            return numeroNsu.Length > 20
                ? numeroNsu.Substring(0, 20)
                : numeroNsu;
        }

        private TransacaoDeCartao ObterTransacao(PagSeguro1DetalhePagamentoV200C comprovante, PagSeguro0HeaderPagamentoV200C headerArquivo)
        {
            // An installment number of 0 becomes 1, as does an installment count of 0 at the line
            // below.
            var numeroParcela = comprovante.NumeroParcela.To<int>() == 0 ? 1.To<int>() : comprovante.NumeroParcela.To<int>();
            // Single-payment sales use the net transaction value and installment sales the
            // installment value.
            var valorAConsiderarComoVendaNoCasoDeParcelamento = Convert.ToInt32(comprovante.Parcelas) <= 1
                ? comprovante.ValorLiquisoTransacao
                : comprovante.ValorDaParcela;
            var numeroParcelas = Convert.ToInt32(comprovante.Parcelas) == 0 ? 1.To<int>() : Convert.ToInt32(comprovante.Parcelas);
            // Example: TaxaIntermediacao 2.50 over VendaBruta 100 gives 2.50 percent; a zero or
            // negative gross value gives 0.
            var percentualTaxaDesconto = comprovante.VendaBruta > 0 ? Math.Abs(decimal.Round(comprovante.TaxaIntermediacao / comprovante.VendaBruta * 100, 2)) : 0;
            // With Parcelas 03 the 2.50 fee becomes 2.50 / 3, about 0.8333, left unrounded.
            var valorTaxaDeDesconto = comprovante.TaxaIntermediacao / numeroParcelas;

            // Each transaction is typed as Pagamento and grouped by installment. BancoCredito
            // drops the first three characters of the trimmed bank field, which therefore needs at
            // least three. The card number is BIN, ten asterisks and holder digits. NumeroCv,
            // NumeroDocNsu, ResumoId and TransacaoId all get the same NSU value. The net value
            // goes to ValorLiquidoParcela1 for installment 1 and to ValorLiquidoDemaisParcelas
            // otherwise, the other being 0.
            var transacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.Pagamento,
                TipoDeOperacao = ObterTipoDeOperacao(comprovante),
                Operadora = ConciliacaoDeCartao.Operadora,
                NumeroFilial = comprovante.Estabelecimento,
                Bandeira = 0.ToString("0"),
                NumeroRvRo = ObterNumeroRvRo(comprovante),
                DataRvRo = headerArquivo.DataProcessamento,
                BancoCredito = comprovante.Banco.Trim().Substring(3),
                AgenciaCredito = comprovante.Agencia.Trim(),
                ContaCredito = comprovante.ContaBancaria.Trim(),
                DataTransacaoCv = comprovante.DataTransacao,
                NumeroCv = ObterComprovanteNumeroNsu(comprovante).Trim(),
                NumeroDocNsu = ObterComprovanteNumeroNsu(comprovante).Trim(),
                DataProcessamento = headerArquivo.DataProcessamento,
                DataDebitoCredito = comprovante.DataPagamento,
                ValorVenda = comprovante.VendaBruta,
                ValorTaxaDeDesconto = valorTaxaDeDesconto,
                ValorLiquido = comprovante.ValorDaParcela,
                PercentualTaxaDeDesconto = percentualTaxaDesconto,
                DataVencimento = comprovante.DataPagamento,
                StatusTransacao = comprovante.StatusPagamento,
                NumeroAutorizacao = ObterNumeroAutorizacao(comprovante),
                NumeroDoCartao = comprovante.CartaoBin + "**********" + comprovante.CartaoHolder,
                Produto = comprovante.MeioDePagamento,
                TipoDeCaptura = comprovante.MeioCaptura,
                TipoDeTransacao = comprovante.TipoTransacao,
                NumeroDaParacelaRv = numeroParcela.ToString("00"),
                HoraDaTransacaoCv = comprovante.HoraVendaAjuste,
                NumeroDoTerminalCv = comprovante.SerieTerminal,
                NumeroDoBilhete1 = string.Empty,
                NumeroDeParcelas = numeroParcelas,
                ResumoId = ObterComprovanteNumeroNsu(comprovante).Trim(),
                TransacaoId = ObterComprovanteNumeroNsu(comprovante).Trim(),
                ValorLiquidoParcela1 = numeroParcela == 1 ? valorAConsiderarComoVendaNoCasoDeParcelamento : 0,
                ValorLiquidoDemaisParcelas = numeroParcela > 1 ? valorAConsiderarComoVendaNoCasoDeParcelamento : 0,
                NumeroPedido = string.Empty,
                Tid = string.Empty,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.PorParcela
            };

            // Must run after the initializer, as it reads the installment number and net values
            // just set.
            FormatarParcelasDaTransacao(transacao);

            return transacao;
        }

        /// <summary>
        /// A blank or all-zero authorization, such as 000000, is replaced by the trimmed order
        /// number; any other is returned untrimmed.
        /// </summary>
        private static string ObterNumeroAutorizacao(PagSeguro1DetalhePagamentoV200C comprovante)
        {
            if (string.IsNullOrEmpty(comprovante.NumeroAutorizacao?.Trim()) || string.IsNullOrEmpty(comprovante.NumeroAutorizacao?.TrimStart('0')))
                return comprovante.NrPedido?.Trim();
            return comprovante.NumeroAutorizacao;
        }

        /// <summary>
        /// Builds the integer NumeroRvRo from at most 9 characters, keeping the rightmost ones when
        /// the source is longer.
        /// </summary>
        private static int ObterNumeroRvRo(PagSeguro1DetalhePagamentoV200C comprovante)
        {
            int tamanhoMaximoDoNumeroRv = 9;

            if (string.IsNullOrEmpty(comprovante.NumeroNsu?.Trim()))
            {
                // Without an NSU the order number is used: a non-numeric one gives 0, one over 9
                // characters keeps 9 starting at the excess computed from its cleaned length, and
                // a shorter one is converted whole.
                var quantidadeDigitosAmais = (comprovante.NrPedido?.NoSimbols()?.NoSpaces()?.Trim() ?? "").Length - tamanhoMaximoDoNumeroRv;
                return !comprovante.NrPedido.EhSomenteNumeros() ? 0.To<int>() : comprovante.NrPedido?.Trim().Length > tamanhoMaximoDoNumeroRv ? comprovante.NrPedido.Substring(quantidadeDigitosAmais, tamanhoMaximoDoNumeroRv).Trim().To<int>() : (comprovante.NrPedido?.RetornaSomenteNumeros()?.Trim()).To<int>();
            }

            // Example: NSU 123456789012 has 12 characters, an excess of 3, so Substring(3) yields
            // 456789012; the excess uses the untrimmed length.
            var quantidadeDigitosAMais = comprovante.NumeroNsu.Length - tamanhoMaximoDoNumeroRv;
            return comprovante.NumeroNsu.Length > tamanhoMaximoDoNumeroRv
                ? comprovante.NumeroNsu.Substring(quantidadeDigitosAMais).Trim().To<int>()
                : comprovante.NumeroNsu.Trim().To<int>();
        }

        /// <summary>
        /// Replaces the transaction's Parcelas with a one-element list for the installment on this
        /// line, copying card, due date, authorization and status.
        /// </summary>
        private static void FormatarParcelasDaTransacao(TransacaoDeCartao transacao)
        {
            var numeroParcelaAsInt = transacao.NumeroDaParacelaRv.To<int>();
            decimal valorRealParcela;

            // Installment 1 takes ValorLiquidoParcela1 and every other number takes
            // ValorLiquidoDemaisParcelas, matching how ObterTransacao filled them, so the zeroed
            // field is never picked.
            switch (numeroParcelaAsInt)
            {
                case 1:
                    valorRealParcela = transacao.ValorLiquidoParcela1;
                    break;
                default:
                    valorRealParcela = transacao.ValorLiquidoDemaisParcelas;
                    break;
            }

            var parcelas = new List<TransacaoDeCartaoParcela>
            {
                new TransacaoDeCartaoParcela
                {
                    // A 0 installment number is written as 01, the same mapping ObterTransacao
                    // applies.
                    NumeroParcela = numeroParcelaAsInt == 0 ? 1M.ToString("00") : numeroParcelaAsInt.ToString("00"),
                    NumeroCartao = transacao.NumeroDoCartao,
                    DataVencimento = transacao.DataVencimento,
                    NumeroAutorizacao = transacao.NumeroAutorizacao,
                    StatusCredito = transacao.StatusTransacao,
                    ValorParcela = valorRealParcela,
                }
            };

            transacao.Parcelas = parcelas;
        }

        /// <summary>
        /// Event codes 06, 05, 03 and 02 take priority over the installment count; otherwise
        /// Parcelas 00 means issuer-financed installments and anything else is a cash credit.
        /// Example: event 01 with Parcelas 03 gives PagSeguroCreditoAVista.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacao(PagSeguro1DetalhePagamentoV200C comprovante)
        {
            if (comprovante.TipoEvento.Equals("06")) return TipoDeOperacao.PagSeguroEstorno;
            if (comprovante.TipoEvento.Equals("05")) return TipoDeOperacao.PagSeguroAjusteCredito;
            if (comprovante.TipoEvento.Equals("03")) return TipoDeOperacao.PagSeguroChargeBack;
            if (comprovante.TipoEvento.Equals("02")) return TipoDeOperacao.PagSeguroPreAutorizacao;
            switch (comprovante.Parcelas)
            {
                case "00":
                    return TipoDeOperacao.PagSeguroParceladaEmissor;
                case "01":
                    return TipoDeOperacao.PagSeguroCreditoAVista;
            }

            return TipoDeOperacao.PagSeguroCreditoAVista;
        }

        /// <summary>
        /// Copies layout code, operator code, file name and conciliation type onto the shared
        /// conciliation.
        /// </summary>
        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;
            var headerArquivo = (PagSeguro0HeaderPagamentoV200C)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(PagSeguro0HeaderPagamentoV200C));
            // DataEHoraDoArquivo is assigned only when a header exists; without one it keeps its
            // previous value.
            if (headerArquivo != null)
                ConciliacaoDeCartao.DataEHoraDoArquivo = headerArquivo.DataProcessamento;
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Normal;
        }
    }
}
