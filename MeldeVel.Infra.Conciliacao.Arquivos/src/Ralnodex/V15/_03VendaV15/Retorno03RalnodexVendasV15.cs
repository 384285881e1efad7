/*
 * Parses a fixed-width Ralnodex V15 sales file and turns it into card reconciliation data. The
 * FileHelpers engine calls a selector for every line, which picks the header, sales detail or
 * trailer record class from the line's leading character and, for headers, fixed positions. The
 * parsed records are then mapped onto the inherited ConciliacaoDeCartao object. Header-level
 * fields are filled first, then one TransacaoDeCartao is built per detail record, using dates
 * taken from the file header.
 */
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Linq;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V15._03VendaV15
{
    public class Retorno03RalnodexVendasV15 : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        public Retorno03RalnodexVendasV15()
        {
            LayoutDeConciliacaoDeCartao = new LayoutRalnodex03VendaV15();
        }

        #region Construtor do Engine

        /// <summary>
        /// Compared with the three characters starting at zero-based index 70 of a header line.
        /// </summary>
        private const string Versao015 = "015";

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine knows only these three record classes; CustomRecordSelector decides which
            // one each line becomes.
            var engine = new MultiRecordEngine(new RecordTypeSelector(CustomRecordSelector)
                , typeof(Registro0HeaderDoArquivoV15)
                , typeof(Registro2DetalheUrAnaliticaV15)
                , typeof(Registro9TrailerDoArquivoV15));
            return engine;
        }

        /// <summary>
        /// Tests run in the order header, detail, trailer. Any line that matches none of them
        /// throws, and the message carries the layout code and description from the layout set in
        /// the constructor.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out Type headerType)) return headerType;
            if (ValidaDetalhes(recordString, out Type detalheType)) return detalheType;
            if (ValidaTrailer(recordString, out Type trailerType)) return trailerType;

            throw new Exception($"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]!");
        }

        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeFor0HeaderDoArquivo(recordString))
            {
                type = typeof(Registro0HeaderDoArquivoV15);
                return true;
            }
            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalheDeVenda(recordString))
            {
                type1 = typeof(Registro2DetalheUrAnaliticaV15);
                return true;
            }
            type1 = null;
            return false;
        }

        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeFor9TrailerDoArquivo(recordString))
            {
                typef = typeof(Registro9TrailerDoArquivoV15);
                return true;
            }
            typef = null;
            return false;
        }

        /// <summary>
        /// A header must start with "0", have "03" at indexes 47-48 and "015" at 70-72. A line that
        /// starts with "0" but is shorter than 73 characters makes Substring throw
        /// ArgumentOutOfRangeException instead of returning false.
        /// </summary>
        private static bool SeFor0HeaderDoArquivo(string recordString) => recordString.StartsWith("0") && recordString.Substring(47, 2).Equals("03") && recordString.Substring(70, 3).Equals(Versao015);

        /// <summary>
        /// Only the first character is checked, so every line starting with "E" is parsed as a
        /// sales detail.
        /// </summary>
        private static bool SeForDetalheDeVenda(string recordString) =>
            // Detalhe
            recordString.StartsWith("E");

        private static bool SeFor9TrailerDoArquivo(string recordString) => recordString.StartsWith("9");

        #endregion Construtor do Engine

        /// <summary>
        /// Clearing first keeps transactions from an earlier file from piling up on the shared
        /// object. The header step runs before the transactions because ObterTransacao copies
        /// ConciliacaoDeCartao.Operadora, which ObtemHeaderDaConciliacao sets.
        /// </summary>
        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();

            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            return ConciliacaoDeCartao;
        }

        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ObterTransacoesDeVendas(listaDeRegistrosDoArquivoDeRetorno);
        }

        private void ObterTransacoesDeVendas(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // GetType() is compared exactly, so only instances of this exact class are picked up.
            var comprovanteList = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(Registro2DetalheUrAnaliticaV15))
                .Cast<Registro2DetalheUrAnaliticaV15>()
                .ToList();

            // If the file has no header record this is null, and the first detail then throws a
            // NullReferenceException in ObterTransacao when it reads DataDoProcessamento.
            var headerArquivo = (Registro0HeaderDoArquivoV15)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(Registro0HeaderDoArquivoV15));

            foreach (var comprovante in comprovanteList)
            {
                var transacao = ObterTransacao(comprovante, headerArquivo);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        private TransacaoDeCartao ObterTransacao(Registro2DetalheUrAnaliticaV15 comprovante, Registro0HeaderDoArquivoV15 headerArquivo)
        {
            // A Parcela that converts to 0 is treated as installment 1: "00" gives 1 and "03"
            // gives 3. PlanoVenda gets the same zero-to-one rule for the installment count.
            var parcela = comprovante.Parcela.To<int>() == decimal.Zero ? decimal.One.To<int>() : comprovante.Parcela.To<int>();
            var qtdDeParcelas = Convert.ToInt32(comprovante.PlanoVenda) == decimal.Zero ? decimal.One.To<int>() : Convert.ToInt32(comprovante.PlanoVenda);

            // The discount percentage is TaxaVenda / ValorTotalVenda * 100, rounded to 2 places
            // and made positive. For example, a fee of -3.50 on 100.00 gives 3.50. A total of zero
            // or less gives 0, which avoids dividing by zero.
            var percentualDesconto = comprovante.ValorTotalVenda > decimal.Zero ? Math.Abs(decimal.Round((comprovante.TaxaVenda / comprovante.ValorTotalVenda) * 100, 2)) : decimal.Zero;

            var tipoDeConciliacao = TipoDeConciliacao.Cartao;
            var tipoDeOperacao = ObterTipoDeOperacao(comprovante);

            if (tipoDeOperacao == TipoDeOperacao.CancelamentoDeVenda) { tipoDeConciliacao = TipoDeConciliacao.Cartao; }

            // The header's processing date is used for the RV date, the debit/credit date and the
            // processing date. The NSU string fills NumeroCv, NumeroDocNsu, ResumoId and
            // TransacaoId. The net value goes to ValorLiquidoParcela1 when parcela is 1 and to
            // ValorLiquidoDemaisParcelas when it is greater than 1. The card number is the BIN,
            // nine asterisks and the stored trailing digits.
            var transacaoDeCartao = new TransacaoDeCartao
            {
                TipoDeConciliacao = tipoDeConciliacao,
                TipoDeOperacao = tipoDeOperacao,
                Operadora = ConciliacaoDeCartao.Operadora,
                NumeroFilial = comprovante.EstabelecimentoSubmissor,
                Bandeira = decimal.Zero.ToString("0"),
                NumeroRvRo = ObterNumeroRvRo(comprovante),
                DataRvRo = headerArquivo.DataDoProcessamento,
                DataTransacaoCv = comprovante.DataCaptura.ConverteStringParaData("ddMMyyyy"),
                NumeroCv = ObterComprovanteNumeroNsu(comprovante),
                DataDebitoCredito = headerArquivo.DataDoProcessamento,
                NumeroDocNsu = ObterComprovanteNumeroNsu(comprovante),
                DataProcessamento = headerArquivo.DataDoProcessamento,
                PercentualTaxaDeDesconto = percentualDesconto,
                DataVencimento = comprovante.DataVencimentoOriginal.ConverteStringParaData("ddMMyyyy"),
                NumeroAutorizacao = ObterNumeroAutorizacao(comprovante),
                NumeroDoCartao = comprovante.CartaoBin + "*********" + comprovante.NumeroDoCartao,
                Produto = comprovante.FormaPagamento,
                TipoDeCaptura = comprovante.MeioCaptura,
                TipoDeTransacao = comprovante.TipoTransacao,
                HoraDaTransacaoCv = comprovante.HoraTransacao,
                NumeroDoTerminalCv = comprovante.NumeroTerminal.Trim().MaxLength(30),
                NumeroDoBilhete1 = string.Empty,
                ResumoId = ObterComprovanteNumeroNsu(comprovante),
                TransacaoId = ObterComprovanteNumeroNsu(comprovante),
                NumeroDaParacelaRv = parcela.ToString("00"),
                NumeroDeParcelas = qtdDeParcelas,
                ValorLiquidoParcela1 = parcela == decimal.One ? comprovante.ValorLiquidoVendaOuParcela : decimal.Zero,
                ValorLiquidoDemaisParcelas = parcela > decimal.One ? comprovante.ValorLiquidoVendaOuParcela : decimal.Zero,
                NumeroPedido = comprovante.CodigoPedidoReferencia?.Trim(),
                Tid = comprovante.NumeroTransacao?.Trim(),
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NumeroRv,
                ValorVenda = comprovante.ValorBrutoVendaOuParcela,
                ValorLiquido = comprovante.ValorLiquidoVendaOuParcela,
                ValorTaxaDeDesconto = comprovante.ValorComissao
            };

            // This reads NumeroDaParacelaRv and the values set in the initializer above, so it
            // must run after the object is built.
            FormatarParcelasDaTransacao(transacaoDeCartao);

            return transacaoDeCartao;
        }

        /// <summary>
        /// An authorization code that is empty, all spaces or all zeros (such as "000000") is
        /// replaced by the trimmed order reference. Otherwise the code is returned untrimmed.
        /// </summary>
        private static string ObterNumeroAutorizacao(Registro2DetalheUrAnaliticaV15 comprovante)
        {
            return string.IsNullOrEmpty(comprovante.CodigoAutorizacao?.Trim()) || string.IsNullOrEmpty(comprovante.CodigoAutorizacao?.TrimStart(new char[] { '0' }))
                ? comprovante.CodigoPedidoReferencia?.Trim()
                : comprovante.CodigoAutorizacao;
        }

        /// <summary>
        /// Builds a number of at most nine digits, so it always fits in an int. With an NsuDoc
        /// present, its last 9 characters are used: "123456789012" has length 12, so inicio is 3
        /// and the result is 456789012. The length is measured before trimming, so padding spaces
        /// count toward the window.
        /// </summary>
        private static int ObterNumeroRvRo(Registro2DetalheUrAnaliticaV15 comprovante)
        {
            const int corteDoTamanho = 9;
            int tam;
            int inicio;
            // Without an NsuDoc, the order reference is used. If it is all digits and at most 9
            // characters long, it is taken whole. If it is longer, 9 characters are taken starting
            // at tam, so "1234567890123" gives 567890123. An order reference that is not all
            // digits gives 0.
            if (string.IsNullOrEmpty(comprovante.NsuDoc?.Trim()))
            {
                tam = (comprovante.CodigoPedidoReferencia?.NoSimbols()?.NoSpaces()?.Trim() ?? "").Length - corteDoTamanho;
                return comprovante.CodigoPedidoReferencia.EhSomenteNumeros()
                    ? !(comprovante.CodigoPedidoReferencia?.Trim().Length > corteDoTamanho)
                        ? (comprovante.CodigoPedidoReferencia?.RetornaSomenteNumeros()?.Trim()).To<int>()
                        : comprovante.CodigoPedidoReferencia.Substring(tam, corteDoTamanho).Trim().To<int>()
                    : decimal.Zero.To<int>();
            }

            inicio = comprovante.NsuDoc.Length - corteDoTamanho;
            return comprovante.NsuDoc.Length > corteDoTamanho
                            ? comprovante.NsuDoc.Substring(inicio, corteDoTamanho).Trim().To<int>()
                            : comprovante.NsuDoc.Trim().To<int>();
        }

        /// <summary>
        /// The trimmed NsuDoc is cut to its first 20 characters. When NsuDoc is blank, the trimmed
        /// order reference is used instead.
        /// </summary>
        private static string ObterComprovanteNumeroNsu(Registro2DetalheUrAnaliticaV15 comprovante)
        {
            if (string.IsNullOrEmpty(comprovante.NsuDoc.Trim()))
            {
                return comprovante.CodigoPedidoReferencia?.Trim();
            }
            return comprovante.NsuDoc.Trim().Length > 20 ? comprovante.NsuDoc.Trim().Substring(0, 20) : comprovante.NsuDoc.Trim();
        }

        /// <summary>
        /// Creates exactly one parcel entry. Parcel 1 takes ValorLiquidoParcela1 and every other
        /// number takes ValorLiquidoDemaisParcelas. A number of 0 is written as "01", although
        /// ObterTransacao never passes 0 here.
        /// </summary>
        private static void FormatarParcelasDaTransacao(TransacaoDeCartao transacao)
        {
            var parcela = transacao.NumeroDaParacelaRv.To<int>();
            decimal valor;
            switch (parcela)
            {
                case 1: valor = transacao.ValorLiquidoParcela1; break;
                default: valor = transacao.ValorLiquidoDemaisParcelas; break;
            }

            transacao.Parcelas = new System.Collections.Generic.List<TransacaoDeCartaoParcela>
            {
                new TransacaoDeCartaoParcela
                {
                    NumeroParcela = (parcela == decimal.Zero ? decimal.One.ToString("00") : parcela.ToString("00")),
                    NumeroCartao = transacao.NumeroDoCartao,
                    DataVencimento = transacao.DataVencimento,
                    NumeroAutorizacao = transacao.NumeroAutorizacao,
                    StatusCredito = transacao.StatusTransacao,
                    ValorParcela = valor
                }
            };
        }

        /// <summary>
        /// Codes "01" to "03" first check the lot number: if its text starts with "5" (for example
        /// 5123), the operation is ViaFacil. Otherwise the raw Parcela is tested, not the
        /// zero-to-one value from ObterTransacao, so a Parcela of 0 gives
        /// VendaCreditoParceladoLojista. Any code not listed, such as "07", falls back to
        /// VendaCreditoParcela01.
        /// </summary>
        private static TipoDeOperacao ObterTipoDeOperacao(Registro2DetalheUrAnaliticaV15 registroResumoDeVenda)
        {
            TipoDeOperacao tipoDeOperacao;
            switch (registroResumoDeVenda.TipoLancamento)
            {
                case "01":
                case "02":
                case "03":
                    if (registroResumoDeVenda.NumeroLote.ToString().Substring(0, 1) == "5")
                    {
                        tipoDeOperacao = TipoDeOperacao.ViaFacil;
                    }
                    else
                    {
                        tipoDeOperacao = registroResumoDeVenda.Parcela == decimal.One ? TipoDeOperacao.VendaCreditoParcela01 : TipoDeOperacao.VendaCreditoParceladoLojista;
                    }

                    break;

                case "05":
                    tipoDeOperacao = TipoDeOperacao.CapturaManual;
                    break;

                case "04":
                    tipoDeOperacao = TipoDeOperacao.VendaCreditoAvista;
                    break;

                case "06":
                    tipoDeOperacao = TipoDeOperacao.CancelamentoDeVenda;
                    break;

                case "08":
                    tipoDeOperacao = TipoDeOperacao.Cartao3_0;
                    break;

                default:
                    tipoDeOperacao = TipoDeOperacao.VendaCreditoParcela01;
                    break;
            }

            return tipoDeOperacao;
        }

        /// <summary>
        /// The layout code, operator code and conciliation type come from the layout object, not
        /// from the file. DataEHoraDoArquivo is set only when a header exists, so without a header
        /// it keeps whatever value it already had. The processing type is always Diario.
        /// </summary>
        private void ObtemHeaderDaConciliacao(System.Collections.Generic.IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;

            var headerArquivo = (Registro0HeaderDoArquivoV15)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(Registro0HeaderDoArquivoV15));
            if (headerArquivo != null)
                ConciliacaoDeCartao.DataEHoraDoArquivo = headerArquivo.DataDoProcessamento;
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Diario;
        }
    }
}
