/*
 * Turns a LinxPay V1.7e return file into one reconciliation result. The FileHelpers
 * MultiRecordEngine reads each line and asks CustomRecordSelector which record class fits by its
 * two-letter prefix, throwing on any line that matches none.
 * ConvertaListaDeRegistrosEmTransacaoCartao then clears the inherited ConciliacaoDeCartao list and
 * fills its header data from the layout and the A0 record. It appends one TransacaoDeCartao per CV
 * sale, AJ adjustment and CC cancellation record, in that group order. L0, L9 and A9 records are
 * parsed but otherwise unused here, and small helpers map LinxPay codes to the framework's
 * conciliation and operation types.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V17e
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using FileHelpers;
    using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
    using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
    using MeldeVel.Infra.Tipos.Extensoes;

    public class RetornoLinxPayV17E : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        public RetornoLinxPayV17E()
        {
            // The layout supplies the code and description used in the selector's error message
            // and the header data copied in ObtemHeaderDaConciliacao.
            LayoutDeConciliacaoDeCartao = new LayoutLinxPayV17E();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine only knows the record types registered here, so every type
            // CustomRecordSelector can return must appear in this list.
            return new MultiRecordEngine(
                new RecordTypeSelector(CustomRecordSelector),
                typeof(LinxPayA0HeaderArquivoV17E),
                typeof(LinxPayL0HeadeLoteV17E),
                typeof(LinxPayCvComprovanteVendaV17E),
                typeof(LinxPayAjAjustesV17E),
                typeof(LinxPayCcCancelamentoV17E),
                typeof(LinxPayL9TrailerDoLoteV17E),
                typeof(LinxPayA9TrailerDoArquivoV17E)
            );
        }

        /// <summary>
        /// Tries header, detail and trailer prefixes in that order; the seven prefixes do not
        /// overlap, so the order only affects how soon a match is found. Any other line raises an
        /// exception naming the layout code and description, including an A0 line whose version is
        /// not 001.7e.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;

            if (ValidaHeaders(recordString, out type))
            {
                return type;
            }

            Type type1;
            if (ValidaDetalhes(recordString, out type1))
            {
                return type1;
            }

            Type typeDaChave;
            if (ValidaTrailer(recordString, out typeDaChave))
            {
                return typeDaChave;
            }

            var mensagem = string.Format("Arquivo incompatível com o Layout [{0} - {1}]!",
                                         LayoutDeConciliacaoDeCartao.CodigoDoLayout,
                                         LayoutDeConciliacaoDeCartao.DescricaoDoLayout);

            throw new Exception(mensagem);
        }

        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForA0HeaderDoArquivo(recordString))
            {
                type = typeof(LinxPayA0HeaderArquivoV17E);

                return true;
            }

            if (SeForLoHeaderDoLote(recordString))
            {
                type = typeof(LinxPayL0HeadeLoteV17E);

                return true;
            }

            type = null;

            return false;
        }

        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForCvTransacao(recordString))
            {
                type1 = typeof(LinxPayCvComprovanteVendaV17E);

                return true;
            }

            if (SeForAjAjuste(recordString))
            {
                type1 = typeof(LinxPayAjAjustesV17E);

                return true;
            }

            if (SeForCcCancelamento(recordString))
            {
                type1 = typeof(LinxPayCcCancelamentoV17E);

                return true;
            }

            type1 = null;

            return false;
        }

        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeForL9TrailerDoLote(recordString))
            {
                typef = typeof(LinxPayL9TrailerDoLoteV17E);

                return true;
            }

            if (SeForA9TrailerDoArquivo(recordString))
            {
                typef = typeof(LinxPayA9TrailerDoArquivoV17E);

                return true;
            }

            typef = null;

            return false;
        }

        private static bool SeForA0HeaderDoArquivo(string recordString)
        {
            // A0 alone also checks the trimmed version text at characters 2 to 7, so a V1.6e file
            // with 001.6e there is rejected. A line that begins with A0 but is shorter than eight
            // characters makes Substring throw ArgumentOutOfRangeException.
            return recordString.StartsWith("A0") && recordString.Substring(2, 6).Trim().Equals("001.7e");
        }

        /// <summary>
        /// The prefix compared here is "L0", letter L followed by the digit zero.
        /// </summary>
        private static bool SeForLoHeaderDoLote(string recordString)
        {
            return recordString.StartsWith("L0");
        }

        private static bool SeForCvTransacao(string recordString)
        {
            return recordString.StartsWith("CV");
        }

        private static bool SeForAjAjuste(string recordString)
        {
            return recordString.StartsWith("AJ");
        }

        private static bool SeForCcCancelamento(string recordString)
        {
            return recordString.StartsWith("CC");
        }

        private static bool SeForL9TrailerDoLote(string recordString)
        {
            return recordString.StartsWith("L9");
        }

        private static bool SeForA9TrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("A9");
        }

        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // The list lives on the inherited ConciliacaoDeCartao, so clearing it first keeps
            // entries from a previous call out of this result.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();

            // Must run before the transactions, because each transaction copies
            // ConciliacaoDeCartao.Operadora, which ObtemHeaderDaConciliacao sets.
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            return ConciliacaoDeCartao;
        }

        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Each record class is picked by exact GetType comparison. Sales, adjustments and
            // cancellations are then appended group by group, so the result does not follow the
            // file's line order.
            var arquivo0Vendas = (from x in  listaDeRegistrosDoArquivoDeRetorno where x.GetType() == typeof(LinxPayCvComprovanteVendaV17E) select x).Cast<LinxPayCvComprovanteVendaV17E>().ToList();
            var arquivo0Ajustes = (from x in listaDeRegistrosDoArquivoDeRetorno where x.GetType() == typeof(LinxPayAjAjustesV17E) select x).Cast<LinxPayAjAjustesV17E>().ToList();
            var arquivo0Cancelados = (from x in listaDeRegistrosDoArquivoDeRetorno where x.GetType() == typeof(LinxPayCcCancelamentoV17E) select x).Cast<LinxPayCcCancelamentoV17E>().ToList();

            ObterTransacoesDeVendasEPagamentos(arquivo0Vendas);
            ObterTransacoesDeAjustes(arquivo0Ajustes);
            ObterTransacoesDeCancelamento(arquivo0Cancelados);
        }

        private void ObterTransacoesDeCancelamento(List<LinxPayCcCancelamentoV17E> registroDeCancelamento)
        {
            foreach (var comprovante in registroDeCancelamento)
            {
                var transacaoDeCartaoV17C = ObterTransacaoCancelamento(comprovante);

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartaoV17C);
            }
        }

        private TransacaoDeCartao ObterTransacaoCancelamento(LinxPayCcCancelamentoV17E comprovante)
        {
            // Cancellations are always classed as Vendas with CartaoCancelamento. Every date
            // except DataTransacaoCv comes from the cancellation date, and bank, brand, product
            // and adjustment fields are empty. No amount fields are set here.
            var transacao = new TransacaoDeCartao
                                {
                                    TipoDeConciliacao = TipoDeConciliacao.Vendas,
                                    TipoDeOperacao = TipoDeOperacao.CartaoCancelamento,
                                    Operadora = ConciliacaoDeCartao.Operadora,
                                    NumeroFilial = comprovante.NumeroDoPv,
                                    Bandeira = string.Empty,
                                    NumeroRvRo = comprovante.SequenciaRegistro.To<int>(),
                                    DataRvRo = comprovante.DataDoCancelamento,
                                    NumeroDocNsu = comprovante.NumeroNsu,
                                    BancoCredito = string.Empty,
                                    AgenciaCredito = string.Empty,
                                    ContaCredito = string.Empty,
                                    DataVencimento = comprovante.DataDoCancelamento,
                                    DataDebitoCredito = comprovante.DataDoCancelamento,
                                    DataProcessamento = comprovante.DataDoCancelamento,
                                    DataTransacaoCv = comprovante.DataDaTransacao,
                                    NumeroDeParcelas = 0.To<int>(),
                                    MotivoAjuste = string.Empty,
                                    TipoDeAjuste = string.Empty,
                                    Produto = string.Empty,
                                    ResumoId = string.Empty,
                                    NumeroDoPvAjustado = comprovante.NumeroDoPv,
                                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NaoApurado,
                                    NumeroCv = comprovante.NumeroNsu,
                                    NumeroDaParacelaRv = comprovante.NumeroDaParcela,
                                    TipoDeCaptura = comprovante.MeioDeCaptura
                                };
            return transacao;
        }

        private void ObterTransacoesDeAjustes(List<LinxPayAjAjustesV17E> comprovantesAjustados)
        {
            foreach (var comprovante in comprovantesAjustados)
            {
                var transacaoDeCartaoV17C = ObterTransacaoAjustes(comprovante);

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartaoV17C);
            }
        }

        private TransacaoDeCartao ObterTransacaoAjustes(LinxPayAjAjustesV17E comprovante)
        {
            // The percent is the discount over gross times 100, rounded to two places and made
            // positive. For example, discount -3.00 over gross 150.00 gives 2.00. A zero or
            // negative gross leaves it at 0, which avoids a division by zero.
            decimal percentualDaTaxaDeDesconto = 0;

            if (comprovante.ValorBruto > 0)
            {
                percentualDaTaxaDeDesconto = Math.Abs(Math.Round(comprovante.ValorDoDesconto / comprovante.ValorBruto * 100, 2));
            }

            // Only code "1" maps to a credit adjustment; "2", and any other or empty code, becomes
            // a debit.
            TipoDeOperacao tipoDeOperacao = comprovante.TipoDeAjuste == TipoDeAjusteLinxPayV17E.TipoDeAjusteCredito ? TipoDeOperacao.CartaoAjusteCredito : TipoDeOperacao.CartaoAjusteDebito;

            // Both dates arrive as yyyyMMdd text. When a parsed date equals DateTime.MinValue, the
            // initializer falls back to DataLancamento.
            DateTime dataDoTipoDeCaptura = comprovante.DataDaTransacao.ConverteStringParaData("yyyyMMdd");
            DateTime dataDoTAjuste = comprovante.DataDoAjuste.ConverteStringParaData("yyyyMMdd");
            
            var valorLiquido = comprovante.ValorLiquido;

            // When both the net and the anticipated net values are zero or negative, the gross
            // value replaces the net. For example, net 0, anticipated 0 and gross 80.00 gives
            // 80.00. If only the anticipated net is positive, the file's net value stays. The
            // result is used for both ValorLiquido and ValorAjuste.
            if (comprovante.ValorLiquido <= 0 && comprovante.ValorLiquidoAntecipacao <= 0)
            {
                valorLiquido = comprovante.ValorBruto;
            }

            // TipoDeConciliacao follows the lancamento code (0 gives Vendas, anything else gives
            // Pagamentos), while StatusTransacao keeps the raw code.
            var transacao = new TransacaoDeCartao
                                {
                                    TipoDeConciliacao = ObterTipoDeConciliacao(comprovante.TipoDeLancamento),
                                    TipoDeOperacao = tipoDeOperacao,
                                    Operadora = ConciliacaoDeCartao.Operadora,
                                    NumeroFilial = comprovante.NumeroDoPv,
                                    Bandeira = comprovante.Bandeira,
                                    NumeroRvRo = comprovante.SequenciaRegistro.To<int>(),
                                    DataRvRo = dataDoTAjuste == DateTime.MinValue ? comprovante.DataLancamento : dataDoTAjuste,
                                    NumeroDocNsu = comprovante.NumeroNsu,
                                    BancoCredito = comprovante.Banco,
                                    AgenciaCredito = comprovante.Agencia,
                                    ContaCredito = comprovante.Conta,
                                    DataVencimento = comprovante.DataLancamento,
                                    DataDebitoCredito = comprovante.DataLancamento,
                                    DataProcessamento = dataDoTAjuste == DateTime.MinValue ? comprovante.DataLancamento : dataDoTAjuste,
                                    DataTransacaoCv = dataDoTipoDeCaptura == DateTime.MinValue ? comprovante.DataLancamento : dataDoTipoDeCaptura,
                                    ValorVenda = comprovante.ValorBruto,
                                    ValorTaxaDeDesconto = comprovante.ValorDoDesconto,
                                    PercentualTaxaDeDesconto = percentualDaTaxaDeDesconto,
                                    NumeroDeParcelas = 0.To<int>(),
                                    ValorLiquido = valorLiquido,
                                    StatusTransacao = comprovante.TipoDeLancamento,
                                    MotivoAjuste = string.Empty,
                                    TipoDeAjuste = comprovante.TipoDeAjuste,
                                    ValorAjuste = valorLiquido,
                                    Produto = comprovante.Produto,
                                    ResumoId = string.Empty,
                                    NumeroDoPvAjustado = comprovante.NumeroDoPv,
                                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NaoApurado,
                                    NumeroCv = comprovante.NumeroNsu,
                                    ValorTaxaDeAntecipacao = comprovante.ValorTaxaAntecipacao,
                                    NumeroDaParacelaRv = comprovante.NumeroDaParcela
                                };
            return transacao;
        }

        private void ObterTransacoesDeVendasEPagamentos(List<LinxPayCvComprovanteVendaV17E> comprovantes)
        {
            foreach (var comprovante in comprovantes)
            {
                var transacao = ObterTransacao(comprovante);

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        private TransacaoDeCartao ObterTransacao(LinxPayCvComprovanteVendaV17E comprovante)
        {
            // Installment number 0 becomes 1, so "00" gives 1 and "03" gives 3; the value is later
            // written back as two digits.
            var numeroDaParcelaAjustada = (Convert.ToDecimal(comprovante.NumeroDaParcela.To<int>()) == 0 ? 1 : comprovante.NumeroDaParcela.To<int>()).To<int>();
            // Sales with zero or one installment use the whole net and gross values. With more
            // than one installment, ValorLiquidoParcela and ValorBrutoParcela are used instead.
            var valorDaVendaLiquidoAjustada = (Convert.ToInt32(comprovante.NumeroParcelas) <= 1 ? comprovante.ValorLiquido : comprovante.ValorLiquidoParcela);
            var valorDaVendaBrutoAjustada = (Convert.ToInt32(comprovante.NumeroParcelas) <= 1 ? comprovante.ValorBruto : comprovante.ValorBrutoParcela);
            // Zero installments count as one, so the divisions in the fallbacks below never divide
            // by zero.
            var numeroDeParecelas = Convert.ToInt32(comprovante.NumeroParcelas) == 0 ? 1 : Convert.ToInt32(comprovante.NumeroParcelas);

            // Percent and discount value come from the first source that yields a positive
            // percent. The order is per-installment discount over per-installment gross, then
            // administration fee over total gross, then total discount over total gross. The last
            // two split the value across installments: fee 6.00 on gross 200.00 with 3
            // installments gives 3.00 percent and 2.00 per installment. If no source gives a
            // positive percent, it stays 0.
            decimal taxaDeDesconto = 0;
            decimal percentualDaTaxaDeDesconto = 0;

            if (percentualDaTaxaDeDesconto <= 0)
            {
                if (comprovante.ValorBrutoParcela > 0)
                {
                    percentualDaTaxaDeDesconto = Math.Abs(Math.Round(comprovante.ValorDoDescontoParcela / comprovante.ValorBrutoParcela * 100, 2));

                    taxaDeDesconto = comprovante.ValorDoDescontoParcela;
                }
            }

            if (percentualDaTaxaDeDesconto <= 0)
            {
                if (comprovante.ValorBruto > 0)
                {
                    percentualDaTaxaDeDesconto = Math.Abs(Math.Round(comprovante.ValorTaxaAdministracao / comprovante.ValorBruto * 100, 2));

                    taxaDeDesconto = comprovante.ValorTaxaAdministracao / numeroDeParecelas;
                }
            }

            if (percentualDaTaxaDeDesconto <= 0)
            {
                if (comprovante.ValorBruto > 0)
                {
                    percentualDaTaxaDeDesconto = Math.Abs(Math.Round(comprovante.ValorDoDesconto / comprovante.ValorBruto * 100, 2));

                    taxaDeDesconto = comprovante.ValorDoDesconto / numeroDeParecelas;
                }
            }

            // TipoDeTransacao is fixed at "01". ResumoId keeps the raw sequence text, while
            // NumeroRvRo holds it as an int. The net value goes to ValorLiquidoParcela1 for
            // installment 1 and to ValorLiquidoDemaisParcelas otherwise, with the other set to 0.
            var transacao = new TransacaoDeCartao
                                {
                                    TipoDeConciliacao = ObterTipoDeConciliacao(comprovante.TipoDeLancamento),
                                    TipoDeOperacao =  ObterTipoDeOperacao(comprovante),
                                    Operadora = ConciliacaoDeCartao.Operadora,
                                    NumeroFilial = comprovante.NumeroDoPv,
                                    Bandeira = comprovante.Bandeira,
                                    NumeroRvRo = comprovante.SequenciaRegistro.To<int>(),
                                    DataRvRo = comprovante.DataDoLancamento,
                                    BancoCredito = comprovante.Banco,
                                    AgenciaCredito = comprovante.Agencia,
                                    ContaCredito = comprovante.Conta,
                                    DataDebitoCredito = comprovante.DataDoLancamento,
                                    DataTransacaoCv = comprovante.DataDaTransacao,
                                    NumeroCv = comprovante.NumeroNsu,
                                    NumeroDocNsu = comprovante.NumeroNsu,
                                    DataProcessamento = comprovante.DataDoLancamento,
                                    ValorVenda = valorDaVendaBrutoAjustada,
                                    ValorTaxaDeDesconto = taxaDeDesconto,
                                    ValorLiquido = valorDaVendaLiquidoAjustada,
                                    PercentualTaxaDeDesconto = percentualDaTaxaDeDesconto,
                                    DataVencimento = comprovante.DataDoLancamento,
                                    StatusTransacao = comprovante.TipoDeLancamento,
                                    NumeroAutorizacao = string.Empty,
                                    NumeroDoCartao = string.Empty,
                                    Produto = comprovante.Produto,
                                    TipoDeCaptura = comprovante.MeioDeCaptura,
                                    TipoDeTransacao = (1).ToString("00"),
                                    NumeroDaParacelaRv = numeroDaParcelaAjustada.ToString("00"),
                                    HoraDaTransacaoCv = comprovante.HoraDaTransacao,
                                    NumeroDoTerminalCv = comprovante.NumeroTerminal,
                                    NumeroDoBilhete1 = string.Empty,
                                    NumeroDeParcelas = numeroDeParecelas,
                                    ResumoId = comprovante.SequenciaRegistro,
                                    TransacaoId = comprovante.NumeroNsu,
                                    ValorLiquidoParcela1 = numeroDaParcelaAjustada == 1 ? valorDaVendaLiquidoAjustada : 0,
                                    ValorLiquidoDemaisParcelas = numeroDaParcelaAjustada > 1 ? valorDaVendaLiquidoAjustada : 0,
                                    NumeroPedido = string.Empty,
                                    Tid = string.Empty,
                                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.CodigoAutorizacao,
                                };

            // Runs after the initializer because it reads NumeroDaParacelaRv and the two
            // installment values set there.
            FormatarParcelasDaTransacao(transacao);

            return transacao;
        }

        private static void FormatarParcelasDaTransacao(TransacaoDeCartao transacao)
        {
            // Reads back the two-digit installment number. For example, "03" gives 3 and picks
            // ValorLiquidoDemaisParcelas, while installment 1 picks ValorLiquidoParcela1.
            var numeroDaParcela = transacao.NumeroDaParacelaRv.To<int>();

            var valorDaParcela = (numeroDaParcela == 1 ? transacao.ValorLiquidoParcela1 : transacao.ValorLiquidoDemaisParcelas);

            var parcela = new List<TransacaoDeCartaoParcela>();

            // Replaces Parcelas with a new list holding exactly one entry, for this record's
            // installment.
            transacao.Parcelas = parcela;

            parcela.Add(new TransacaoDeCartaoParcela
            {
                NumeroParcela = (numeroDaParcela == 0 ? 1 : numeroDaParcela).ToString("00"),
                NumeroCartao = transacao.NumeroDoCartao,
                DataVencimento = transacao.DataVencimento,
                NumeroAutorizacao = transacao.NumeroAutorizacao,
                StatusCredito = transacao.StatusTransacao,
                ValorParcela = valorDaParcela
            });
        }

        /// <summary>
        /// Forecast entries (Vendas) become CartaoV for credit sales with more than one
        /// installment, and CartaoCv otherwise. For other entries, lancamento code "2" gives
        /// CartaoAntecipacao. Otherwise debit, voucher and QR code give CartaoRv, while credit and
        /// any unknown transaction type give CartaoRo.
        /// </summary>
        private static TipoDeOperacao ObterTipoDeOperacao(LinxPayCvComprovanteVendaV17E comprovante)
        {
            var tipoDeConsiliacao = ObterTipoDeConciliacao(comprovante.TipoDeLancamento);

            if (tipoDeConsiliacao == TipoDeConciliacao.Vendas)
            {
                if (comprovante.TipoDeTransacao.Equals(TipoDeVendaLinxPayV17E.TipoVendaCredito) && comprovante.NumeroParcelas > 1)
                {
                    return TipoDeOperacao.CartaoV;
                }

                return TipoDeOperacao.CartaoCv;
            }

            if (comprovante.TipoDeLancamento.Equals(TipoDeLancamentoLinxPayV17E.TipoLancamentoLiquidacaoAntecipaca))
            {
                return TipoDeOperacao.CartaoAntecipacao;
            }

            switch (comprovante.TipoDeTransacao)
            {
                case TipoDeVendaLinxPayV17E.TipoVendaDebito:
                    return TipoDeOperacao.CartaoRv;
                case TipoDeVendaLinxPayV17E.TipoVendaCredito:
                    return TipoDeOperacao.CartaoRo;
                case TipoDeVendaLinxPayV17E.TipoVendaVoucher:
                    return TipoDeOperacao.CartaoRv;
                case TipoDeVendaLinxPayV17E.TipoVendaQrCode:
                    return TipoDeOperacao.CartaoRv;
            }

            return TipoDeOperacao.CartaoRo;
        }

        /// <summary>
        /// Only the forecast code "0" maps to Vendas; "1", "2", empty, null or any unknown code
        /// maps to Pagamentos.
        /// </summary>
        private static TipoDeConciliacao ObterTipoDeConciliacao(string tipoDeLancamento)
        {
            var tipoDeLancamentos = new[]
                                        {
                                            TipoDeLancamentoLinxPayV17E.TipoLancamentoPrevisao,
                                        };
            return tipoDeLancamentos.Contains(tipoDeLancamento) ? TipoDeConciliacao.Vendas : TipoDeConciliacao.Pagamentos;
        }

        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            // Layout code, operator, file name and conciliation type come from the layout and the
            // base reader, whatever the file contains.
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;

            // Takes the first A0 record and uses only its date. Without an A0 record,
            // DataEHoraDoArquivo is not set here.
            var headerDoArquivo = (LinxPayA0HeaderArquivoV17E)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(LinxPayA0HeaderArquivoV17E));

            if (headerDoArquivo != null) ConciliacaoDeCartao.DataEHoraDoArquivo = headerDoArquivo.DataDoArquivo;

            // The status is set to success unconditionally once conversion reaches this point.
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.OperacaoSucedida;
        }
    }
}
