/*
 * Reads a fixed-width ValeShop V16B card reconciliation return file and turns it into one
 * IConciliacaoCartao that holds a flat list of TransacaoDeCartao. A FileHelpers MultiRecordEngine
 * sends every line through CustomRecordSelector, which picks one of seven record types from the
 * line's leading code and, for some types, its length. ConvertaListaDeRegistrosEmTransacaoCartao
 * then fills the conciliation header, caches the A0 record in _headerDoArquivo, and maps the CV,
 * AJ and CC records into transactions. The header step must come first, because all three mappers
 * take DataRvRo and DataProcessamento from the cached A0 file date.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.ValeShop.V16B
{
    using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
    using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
    using FileHelpers;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Tipos.Extensoes;

    public class RetornoSoftwareExpressValeShopV16B : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// The A0 record of the file being converted. ObtemHeaderDaConciliacao assigns it on each
        /// conversion and the three transaction mappers read it. If the file has no A0 line it
        /// stays null, and the first CV, AJ or CC record mapped then throws a
        /// NullReferenceException.
        /// </summary>
        private SoftwareExpressValeShopA0HeaderV16B _headerDoArquivo;
        /// <summary>
        /// Text that must appear in the 30-character administrator name field (offsets 28 to 57)
        /// for a line to count as the A0 file header.
        /// </summary>
        private const string NomeDaOperadoraECodLayoutDoHeaderDoArquivo = "TRIPAR";
        /// <summary>
        /// Operator code written into every transaction built here. The conciliation's own
        /// Operadora comes from the layout instead.
        /// </summary>
        private const string CodigoOperadoraValeShop = "002";

        public RetornoSoftwareExpressValeShopV16B()
        {
            // The layout supplies the code and description used in the selector's error message,
            // and the header values copied in ObtemHeaderDaConciliacao.
            LayoutDeConciliacaoDeCartao = new LayoutSoftwareExpressValeShopV16B();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The selector chooses among these seven record classes for each line, and their field
            // attributes decide how the line is cut into fields.
            return new MultiRecordEngine(CustomRecordSelector,
                                     typeof(SoftwareExpressValeShopA0HeaderV16B),
                                     typeof(SoftwareExpressValeShopL0HeaderLoteV16B),
                                     typeof(SoftwareExpressValeShopCvComprovanteVendaV16B),
                                     typeof(SoftwareExpressValeShopAjAjustesV16B),
                                     typeof(SoftwareExpressValeShopCcCancelamentoV16B),
                                     typeof(SoftwareExpressValeShopL9TrailerLoteV16B),
                                     typeof(SoftwareExpressValeShopA9TrailerV16B));
        }

        /// <summary>
        /// Checks headers, then details, then trailers, and returns the first type that matches. A
        /// line that matches none aborts the whole read with an exception naming the layout; it is
        /// not skipped. An A0 line that fails the version prefix or the TRIPAR check is not retried
        /// as another type, so it also ends up here.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;
            // Headers
            if (ValidaHeaders(recordString, out type))
                return type;

            // Detalhes
            if (ValidaDetalhes(recordString, out type))
                return type;

            // Trailers
            if (ValidaTrailer(recordString, out type))
                return type;

            throw new Exception(string.Format("Arquivo incompatível com o Layout [{0} - {1}]!", LayoutDeConciliacaoDeCartao.CodigoDoLayout, LayoutDeConciliacaoDeCartao.DescricaoDoLayout));
        }

        /// <summary>
        /// Recognises the A0 file header and the L0 batch header. Any exception from the checks,
        /// such as Substring on a short A0 line, is rethrown as a plain Exception that keeps only
        /// the original message, with the raw line added in brackets.
        /// </summary>
        private bool ValidaHeaders(string recordString, out Type type)
        {
            try
            {
                if (SeForA0HeaderDoArquivo(recordString))
                {
                    type = typeof(SoftwareExpressValeShopA0HeaderV16B);
                    return true;
                }

                if (SeForL0HeaderDoLote(recordString))
                {
                    type = typeof(SoftwareExpressValeShopL0HeaderLoteV16B);
                    return true;
                }

                type = null;
                return false;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Erro:{0} - [{1}]", ex.Message, recordString));
            }
        }

        /// <summary>
        /// Recognises the three detail records by their two-letter prefix alone, with no length
        /// check. Exceptions are rewrapped as in ValidaHeaders.
        /// </summary>
        private bool ValidaDetalhes(string recordString, out Type type)
        {
            try
            {
                if (SeForCvComprovanteVenda(recordString))
                {
                    type = typeof(SoftwareExpressValeShopCvComprovanteVendaV16B);
                    return true;
                }

                if (SeForAjAjustes(recordString))
                {
                    type = typeof(SoftwareExpressValeShopAjAjustesV16B);
                    return true;
                }

                if (SeForCcComprovanteVenda(recordString))
                {
                    type = typeof(SoftwareExpressValeShopCcCancelamentoV16B);
                    return true;
                }

                type = null;
                return false;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Erro:{0} - [{1}]", ex.Message, recordString));
            }
        }

        /// <summary>
        /// Recognises the batch and file trailers. Each one needs both the prefix and an exact line
        /// length, so an L9 or A9 line of any other length matches nothing and the selector throws.
        /// </summary>
        private bool ValidaTrailer(string recordString, out Type type)
        {
            try
            {
                if (SeForL9TrailerDoLote(recordString))
                {
                    type = typeof(SoftwareExpressValeShopL9TrailerLoteV16B);
                    return true;
                }

                if (SeForA9TrailerDoArquivo(recordString))
                {
                    type = typeof(SoftwareExpressValeShopA9TrailerV16B);
                    return true;
                }

                type = null;
                return false;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Erro:{0} - [{1}]", ex.Message, recordString));
            }
        }

        private static bool SeForA0HeaderDoArquivo(string recordString)
        {
            // The prefix covers the 2-character record type plus the 6-character layout version.
            // Substring(28, 30) is exactly the NomeDaAdministradora field of the header record.
            // The && keeps it from running on lines without the prefix, but a prefixed line
            // shorter than 58 characters throws ArgumentOutOfRangeException, which ValidaHeaders
            // rewraps.
            return recordString.StartsWith("A0001.6b") && recordString.Substring(28, 30).Trim().Contains(NomeDaOperadoraECodLayoutDoHeaderDoArquivo);
        }

        private static bool SeForL0HeaderDoLote(string recordString)
        {
            // The prefix alone is not enough: the line must also be exactly 18 characters long.
            return recordString.StartsWith("L0") && recordString.Length == 18;
        }

        private bool SeForCvComprovanteVenda(string recordString)
        {
            return recordString.StartsWith("CV");
        }

        private bool SeForAjAjustes(string recordString)
        {
            return recordString.StartsWith("AJ");
        }

        private bool SeForCcComprovanteVenda(string recordString)
        {
            return recordString.StartsWith("CC");
        }

        private static bool SeForL9TrailerDoLote(string recordString)
        {
            // L9 batch trailer lines must be exactly 28 characters long.
            return recordString.StartsWith("L9") && recordString.Length == 28;
        }

        private static bool SeForA9TrailerDoArquivo(string recordString)
        {
            // 14 characters is the sum of the three A9 trailer fields (2 + 6 + 6).
            return recordString.StartsWith("A9") && recordString.Length == 14;
        }

        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Clearing first keeps the result limited to this file's records, even if the same
            // conciliation object was filled before.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();
            // Must run before the mappers, because it sets _headerDoArquivo. The resulting list
            // holds all sales, then all adjustments, then all cancellations, whatever their order
            // in the file.
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacoesDeCancelamento(listaDeRegistrosDoArquivoDeRetorno);

            return ConciliacaoDeCartao;
        }

        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ObterTransacoesDeVendas(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacoesDeAjustes(listaDeRegistrosDoArquivoDeRetorno);
        }

        private void ObterTransacoesDeVendas(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Filters by exact runtime type, so only lines the selector tagged as CV are mapped,
            // and each adds one transaction.
            var comprovantesDeVenda = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(SoftwareExpressValeShopCvComprovanteVendaV16B)).Cast<SoftwareExpressValeShopCvComprovanteVendaV16B>().ToList();
            foreach (SoftwareExpressValeShopCvComprovanteVendaV16B comprovanteVendaV16B in comprovantesDeVenda)
            {
                var transacaoCartao = ObterTransacao(comprovanteVendaV16B);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoCartao);
            }
        }

        private void ObterTransacoesDeAjustes(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var transacoesAjustes = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(SoftwareExpressValeShopAjAjustesV16B)).Cast<SoftwareExpressValeShopAjAjustesV16B>().ToList();
            foreach (SoftwareExpressValeShopAjAjustesV16B ajusteV16B in transacoesAjustes)
            {
                var transacaoCartao = ObterTransacaoAjuste(ajusteV16B);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoCartao);
            }
        }

        private void ObterTransacoesDeCancelamento(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var comprovantesDeCancelamento = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(SoftwareExpressValeShopCcCancelamentoV16B)).Cast<SoftwareExpressValeShopCcCancelamentoV16B>().ToList();
            foreach (SoftwareExpressValeShopCcCancelamentoV16B comprovantes in comprovantesDeCancelamento)
            {
                var transacaoCartao = ObterTransacaoCancelamento(comprovantes);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoCartao);
            }
        }

        private TransacaoDeCartao ObterTransacaoCancelamento(SoftwareExpressValeShopCcCancelamentoV16B comprovante)
        {
            // A cancellation is matched in the settlement (Baixa) by NSU, with every amount set to
            // zero and no bank account filled. DataCancelamento serves as both the due date and
            // the debit/credit date, and the file date serves as the RV/RO date and the processing
            // date. NumeroFilial is trimmed, while NumeroDoPvAjustado keeps the raw padded value.
            var retorno = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.Baixa,
                TipoDeOperacao = TipoDeOperacao.Cancelamento,
                Operadora = CodigoOperadoraValeShop,
                NumeroFilial = comprovante.NumeroPv.Trim(),
                Bandeira = "VS",
                NumeroRvRo = comprovante.NumeroNsu.To<int>(),
                DataRvRo = _headerDoArquivo.DataArquivo,
                BancoCredito = string.Empty,
                AgenciaCredito = string.Empty,
                ContaCredito = string.Empty,
                DataVencimento = comprovante.DataCancelamento.ConverteStringParaData("yyyyMMdd"),
                DataDebitoCredito = comprovante.DataCancelamento.ConverteStringParaData("yyyyMMdd"),
                DataProcessamento = _headerDoArquivo.DataArquivo,
                DataTransacaoCv = comprovante.DataTransacao.ConverteStringParaData("yyyyMMdd"),
                ValorVenda = 0,
                ValorTaxaDeDesconto = 0,
                PercentualTaxaDeDesconto = 0,
                NumeroDeParcelas = 0.To<int>(),
                ValorLiquido = 0,
                StatusTransacao = "0",
                MotivoAjuste = string.Empty,
                TipoDeAjuste = string.Empty,
                ValorAjuste = 0,
                Produto = string.Empty,
                TipoDeTransacao = string.Empty,
                ResumoId = string.Empty,
                NumeroDoPvAjustado = comprovante.NumeroPv,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Nsu,
                NumeroDocNsu = comprovante.NumeroNsu,
                NumeroCv = comprovante.NumeroNsu
            };

            return retorno;
        }

        private TransacaoDeCartao ObterTransacaoAjuste(SoftwareExpressValeShopAjAjustesV16B comprovante)
        {
            // The rate is |ValorDescontoAjuste / ValorBrutoAjuste × 100| rounded to 2 places. For
            // example, -2.50 over -100.00 gives 2.50. A zero gross value throws
            // DivideByZeroException here, outside the selector's error wrapping.
            var percentualTaxaDeDesconto = Math.Abs(decimal.Round((comprovante.ValorDescontoAjuste / comprovante.ValorBrutoAjuste) * 100, 2));
            decimal valorTaxaDeDesconto = comprovante.ValorDescontoAjuste;
            decimal valorLiquido = comprovante.ValorLiquidoAjuste;
            TipoDeOperacao tipoDeOperacao = ObterTipoDeOperacaoAjuste(comprovante);
            // The adjustment is matched by NSU only when the NSU converts to a positive number;
            // otherwise it is marked as not grouped.
            var identificadorDeAgrupamentoNaBaixa = comprovante.NumeroNsu.To<int>() > 0 ? TipoAgrupadorNaBaixaEnum.Nsu : TipoAgrupadorNaBaixaEnum.Nenhum;
            // ValorVenda and ValorAjuste are made positive with Math.Abs, but ValorLiquido and
            // ValorTaxaDeDesconto keep the sign from the file. TipoLancamento fills both
            // StatusTransacao and TipoDeTransacao.
            var retorno = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObteerTipoDeConciliacaoDoAjuste(comprovante),
                TipoDeOperacao = tipoDeOperacao,
                Operadora = CodigoOperadoraValeShop,
                NumeroFilial = comprovante.NumeroPv.Trim(),
                Bandeira = "VS",
                NumeroRvRo = comprovante.NumeroNsu.To<int>(),
                DataRvRo = _headerDoArquivo.DataArquivo,
                BancoCredito = comprovante.Banco,
                AgenciaCredito = comprovante.Agencia,
                ContaCredito = comprovante.ContaCorrente,
                DataVencimento = comprovante.DataLancamento,
                DataDebitoCredito = comprovante.DataLancamento,
                DataProcessamento = _headerDoArquivo.DataArquivo,
                DataTransacaoCv = comprovante.DataTransacaoOriginal.ConverteStringParaData("yyyyMMdd"),
                ValorVenda = Math.Abs(comprovante.ValorBrutoAjuste),
                ValorTaxaDeDesconto = valorTaxaDeDesconto,
                PercentualTaxaDeDesconto = percentualTaxaDeDesconto,
                NumeroDeParcelas = 0.To<int>(),
                ValorLiquido = valorLiquido,
                StatusTransacao = comprovante.TipoLancamento,
                MotivoAjuste = comprovante.CodigoAjuste,
                TipoDeAjuste = comprovante.TipoAjuste,
                ValorAjuste = Math.Abs(comprovante.ValorLiquidoAjuste),
                Produto = string.Empty,
                TipoDeTransacao = comprovante.TipoLancamento,
                ResumoId = string.Empty,
                NumeroDoPvAjustado = comprovante.NumeroPv,
                IdentificadoNaBaixaPor = identificadorDeAgrupamentoNaBaixa,
                NumeroDocNsu = comprovante.NumeroNsu,
                NumeroCv = comprovante.NumeroNsu,
                DescricaoMotivoAjuste = comprovante.DescricaoMotivoAjuste
            };

            return retorno;
        }

        private TipoDeOperacao ObterTipoDeOperacaoAjuste(SoftwareExpressValeShopAjAjustesV16B comprovante)
        {
            // Only TipoAjuste "1" gives a seller offer debit. Any other value, blank included, is
            // treated as a credit of the seller's fee.
            return comprovante.TipoAjuste == "1" ? TipoDeOperacao.DebitoDeOfertaDoVendedor : TipoDeOperacao.CreditoDaTaxaDoVendedor;
        }

        private static TipoDeConciliacao ObteerTipoDeConciliacaoDoAjuste(SoftwareExpressValeShopAjAjustesV16B comprovante)
        {
            // Launch type "0" means local sales and every other value means card anticipation, the
            // same rule ObterTipoDeConciliacao applies to CV records.
            return comprovante.TipoLancamento == "0" ? TipoDeConciliacao.VendasLocais : TipoDeConciliacao.AntecipacoesDeCartao;
        }

        private TransacaoDeCartao ObterTransacao(SoftwareExpressValeShopCvComprovanteVendaV16B comprovante)
        {
            // NrParcelas 0 is treated as a single payment, so the current installment becomes 1
            // and, below, the quantity becomes 1. From NrParcelas 1 up, the installment number
            // comes from the record.
            var numeroDeParcelaAtual = comprovante.NrParcelas.To<int>() == 0 ? 1.To<int>() : comprovante.NumeroDaParcela.To<int>();
            // With at most one installment the net value of the whole sale is used; otherwise only
            // this installment's net value is used.
            var valorLiquido = Convert.ToInt32(comprovante.NrParcelas) <= 1 ? comprovante.VendaLiquida : comprovante.ValorLiquidoParcela;
            var quantidadeDeParcelas = Convert.ToInt32(comprovante.NrParcelas) == 0 ? 1.To<int>() : Convert.ToInt32(comprovante.NrParcelas);
            // With one installment the rate is |ValorDesconto / VendaBruta × 100| rounded to 2
            // places; with more, it uses the installment's discount and gross values without
            // Math.Abs. Example: NrParcelas 03, installment 02, discount 1.50 on 50.00 gives 3.00,
            // and ValorLiquidoDemaisParcelas gets ValorLiquidoParcela while ValorLiquidoParcela1
            // is 0. A zero divisor throws DivideByZeroException.
            var percentualTaxaDeDesconto = quantidadeDeParcelas == 1 ? Math.Abs(decimal.Round((comprovante.ValorDesconto / comprovante.VendaBruta) * 100, 2)) : decimal.Round((comprovante.ValorDescontoParcela / comprovante.ValorBrutoParcela) * 100, 2);
            var valorTaxaDeDesconto = quantidadeDeParcelas == 1 ? comprovante.ValorDesconto : comprovante.ValorDescontoParcela;
            var dataArquivo = _headerDoArquivo.DataArquivo;
            var dataArquivo2 = _headerDoArquivo.DataArquivo;
            // The sale is matched in the settlement by PV. NumeroNsu is trimmed for the RV/RO, CV
            // and document numbers but kept raw for ResumoId and TransacaoId.
            var retorno = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(comprovante),
                TipoDeOperacao = ObterTipoDeOperacao(comprovante),
                Operadora = CodigoOperadoraValeShop,
                NumeroFilial = comprovante.NumeroPv,
                Bandeira = "VS",
                NumeroRvRo = comprovante.NumeroNsu.Trim().To<int>(),
                DataRvRo = dataArquivo,
                BancoCredito = comprovante.Banco,
                AgenciaCredito = comprovante.Agencia,
                ContaCredito = comprovante.ContaCorrente,
                DataTransacaoCv = comprovante.DataTransacao.ConverteStringParaData("yyyyMMdd"),
                NumeroCv = comprovante.NumeroNsu.Trim(),
                NumeroDocNsu = comprovante.NumeroNsu.Trim(),
                DataProcessamento = dataArquivo2,
                ValorVenda = comprovante.VendaBruta,
                ValorTaxaDeDesconto = valorTaxaDeDesconto,
                ValorLiquido = valorLiquido,
                PercentualTaxaDeDesconto = percentualTaxaDeDesconto,
                DataVencimento = comprovante.DataLancamento.ConverteStringParaData("yyyyMMdd"),
                DataDebitoCredito = comprovante.DataLancamento.ConverteStringParaData("yyyyMMdd"),
                StatusTransacao = comprovante.TipoLancamento,
                NumeroAutorizacao = comprovante.CodigoAutorizacao,
                NumeroDoCartao = comprovante.NumeroDoCartao,
                Produto = comprovante.Produto,
                TipoDeCaptura = comprovante.MeioCaptura,
                TipoDeTransacao = comprovante.TipoLancamento,
                NumeroDaParacelaRv = numeroDeParcelaAtual.ToString("00"),
                HoraDaTransacaoCv = comprovante.HoraTransacao,
                NumeroDoTerminalCv = string.Empty,
                NumeroDoBilhete1 = string.Empty,
                NumeroDeParcelas = quantidadeDeParcelas,
                ResumoId = comprovante.NumeroNsu,
                TransacaoId = comprovante.NumeroNsu,
                ValorLiquidoParcela1 = numeroDeParcelaAtual == 1 ? valorLiquido : 0,
                ValorLiquidoDemaisParcelas = numeroDeParcelaAtual > 1 ? valorLiquido : 0,
                NumeroPedido = string.Empty,
                Tid = string.Empty,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Pv
            };

            // For aggregated sales the debit/credit date becomes the file date instead of
            // DataLancamento.
            if (retorno.TipoDeOperacao == TipoDeOperacao.VendasAgregadas)
            {
                retorno.DataDebitoCredito = retorno.DataProcessamento;
            }

            // Must come last, because it reads the installment number, card, due date,
            // authorization, status and net values already set on retorno.
            FormatarParcelasDaTransacao(retorno);

            return retorno;
        }

        /// <summary>
        /// Replaces Parcelas with a one-item list for the current installment. Installment 1 takes
        /// ValorLiquidoParcela1, and any other number, 0 included, takes
        /// ValorLiquidoDemaisParcelas. An installment number of 0 is written as "01".
        /// </summary>
        private static void FormatarParcelasDaTransacao(TransacaoDeCartao transacao)
        {
            var numeroDaParcela = transacao.NumeroDaParacelaRv.To<int>();
            decimal valorDaTransacao;
            switch (numeroDaParcela)
            {
                case 1:
                    valorDaTransacao = transacao.ValorLiquidoParcela1;
                    break;
                default:
                    valorDaTransacao = transacao.ValorLiquidoDemaisParcelas;
                    break;
            }
            var parcelas = new List<TransacaoDeCartaoParcela>
                        {
                            new TransacaoDeCartaoParcela
                                {
                                    NumeroParcela = numeroDaParcela == 0 ? decimal.One.ToString("00") : numeroDaParcela.ToString("00"),
                                    NumeroCartao = transacao.NumeroDoCartao,
                                    DataVencimento = transacao.DataVencimento,
                                    NumeroAutorizacao = transacao.NumeroAutorizacao,
                                    StatusCredito = transacao.StatusTransacao,
                                    ValorParcela = valorDaTransacao
                                }
                        };
            transacao.Parcelas = parcelas;
        }

        /// <summary>
        /// Launch type "0": product "C" with a positive NrParcelas is an installment sale (even
        /// when NrParcelas is 1), "C" with 0 is a credit sale, and any other product is a debit
        /// sale. Type "1": "C" is a client fee credit, anything else is aggregated sales. Type "2"
        /// is a seller offer credit, and any other type falls back to a client fee credit.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacao(SoftwareExpressValeShopCvComprovanteVendaV16B comprovante)
        {
            if (comprovante.TipoLancamento.Equals("0"))
                return comprovante.Produto.Equals("C") ? comprovante.NrParcelas.To<int>() > 0 ? TipoDeOperacao.VendasParceladas : TipoDeOperacao.VendaACredito : TipoDeOperacao.VendaADebito;

            if (comprovante.TipoLancamento.Equals("1"))
                return comprovante.Produto.Equals("C") ? TipoDeOperacao.CreditoDeTaxaDoCliente : TipoDeOperacao.VendasAgregadas;

            return comprovante.TipoLancamento.Equals("2") ? TipoDeOperacao.CreditoDeOfertaDoVendedor : TipoDeOperacao.CreditoDeTaxaDoCliente;
        }

        private TipoDeConciliacao ObterTipoDeConciliacao(SoftwareExpressValeShopCvComprovanteVendaV16B comprovante)
        {
            return comprovante.TipoLancamento == "0" ? TipoDeConciliacao.VendasLocais : TipoDeConciliacao.AntecipacoesDeCartao;
        }

        /// <summary>
        /// Copies the layout code, operator, file name and conciliation type from the layout, then
        /// caches the first A0 record found. The file date is set on the conciliation only when
        /// that header exists, while the processing type is always monthly.
        /// </summary>
        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;
            _headerDoArquivo = (SoftwareExpressValeShopA0HeaderV16B)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(SoftwareExpressValeShopA0HeaderV16B));
            if (_headerDoArquivo != null)
                ConciliacaoDeCartao.DataEHoraDoArquivo = _headerDoArquivo.DataArquivo;
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Mensal;
        }
    }
}
