/*
 * Reads a LinxPay card-reconciliation return file with a FileHelpers MultiRecordEngine and turns
 * the parsed records into TransacaoDeCartao entries on the inherited ConciliacaoDeCartao object.
 * For every line, the record selector tries header, detail and trailer prefixes in turn and throws
 * when none fits, so an unknown or wrongly versioned line stops the read. After parsing,
 * conversion clears the shared transaction list and copies layout and file metadata into the
 * reconciliation. It then appends sales (CV), adjustments (AJ) and cancellations (CC) in that
 * order; batch headers and trailers are parsed but not converted. Each transaction copies
 * ConciliacaoDeCartao.Operadora, so the header data must be filled first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V16e
{
    public class RetornoLinxPayV16E : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// Sets the layout whose code and description appear in the selector's error message and
        /// whose operator, layout code and reconciliation type are copied into the header.
        /// </summary>
        public RetornoLinxPayV16E()
        {
            LayoutDeConciliacaoDeCartao = new LayoutLinxPayV16E();
        }

        /// <summary>
        /// Registers the record classes the engine may build; every type CustomRecordSelector
        /// returns is one of these.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(CustomRecordSelector,
            typeof(LinxPayA0HeaderArquivoV16E),
            typeof(LinxPayL0HeadeLoteV16E),
            typeof(LinxPayCvComprovanteVendaV16E),
            typeof(LinxPayAjAjustesV16E),
            typeof(LinxPayCcCancelamentoV16E),
            typeof(LinxPayL9TrailerDoLoteV16E),
            typeof(LinxPayA9TrailerDoArquivoV16E));

        #region Seleção e validação do tipo de registro do arquivo

        /// <summary>
        /// The engine calls this once for each line, passing its raw text, and parses the line into
        /// the returned record class. All the prefixes checked are distinct, so the order of the
        /// three groups does not change the result.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out var registroHeader))
                return registroHeader;

            if (ValidaDetalhes(recordString, out var registroDetalhe))
                return registroDetalhe;

            if (ValidaTrailer(recordString, out var registroTrailer))
                return registroTrailer;

            // No prefix matched, so the file does not fit this layout; the message names the
            // layout code and description.
            throw new Exception(
                $"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]!");
        }

        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForA0HeaderDoArquivo(recordString))
            {
                type = typeof(LinxPayA0HeaderArquivoV16E);
                return true;
            }

            if (SeForLoHeaderDoLote(recordString))
            {
                type = typeof(LinxPayL0HeadeLoteV16E);
                return true;
            }

            type = null;
            return false;
        }

        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForCvTransacao(recordString))
            {
                type1 = typeof(LinxPayCvComprovanteVendaV16E);
                return true;
            }

            if (SeForAjAjuste(recordString))
            {
                type1 = typeof(LinxPayAjAjustesV16E);
                return true;
            }

            if (SeForCcCancelamento(recordString))
            {
                type1 = typeof(LinxPayCcCancelamentoV16E);
                return true;
            }

            type1 = null;
            return false;
        }

        private static bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeForL9TrailerDoLote(recordString))
            {
                typef = typeof(LinxPayL9TrailerDoLoteV16E);
                return true;
            }

            if (SeForA9TrailerDoArquivo(recordString))
            {
                typef = typeof(LinxPayA9TrailerDoArquivoV16E);
                return true;
            }

            typef = null;
            return false;
        }

        /// <summary>
        /// An A0 line is accepted only when the six characters after the prefix, trimmed, read
        /// 001.6e. For example "A0001.6e..." passes, while an A0 line carrying any other version
        /// matches none of the checks.
        /// </summary>
        private static bool SeForA0HeaderDoArquivo(string recordString) =>
            recordString.StartsWith(TipoDeRegistroLinxPay.TipoDeRegistroHeader) &&
            recordString.Substring(2, 6).Trim().Equals("001.6e");

        /// <summary>
        /// The remaining checks look only at the two-character prefix.
        /// </summary>
        private static bool SeForLoHeaderDoLote(string recordString) =>
            recordString.StartsWith(TipoDeRegistroLinxPay.TipoDeRegistroLoteDeTransacao);

        private static bool SeForCvTransacao(string recordString) =>
            recordString.StartsWith(TipoDeRegistroLinxPay.TipoDeRegistroTransacao);

        private static bool SeForAjAjuste(string recordString) =>
            recordString.StartsWith(TipoDeRegistroLinxPay.TipoDeRegistroAjuste);

        private static bool SeForCcCancelamento(string recordString) =>
            recordString.StartsWith(TipoDeRegistroLinxPay.TipoDeRegistroCancelamento);

        private static bool SeForL9TrailerDoLote(string recordString) =>
            recordString.StartsWith(TipoDeRegistroLinxPay.TipoDeRegistroTrailerDoLote);

        private static bool SeForA9TrailerDoArquivo(string recordString) =>
            recordString.StartsWith(TipoDeRegistroLinxPay.TipoDeRegistroTrailer);

        #endregion

        #region Seleção e validação das transações presentes no arquivo

        /// <summary>
        /// Clearing first means a reader reused for another file starts from an empty list; the
        /// object returned is the same inherited one, filled in place.
        /// </summary>
        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(
            object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            return ConciliacaoDeCartao;
        }


        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // The exact GetType comparisons select records by their concrete class, so a subclass
            // of these record types would not be picked up.
            var comprovantes = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(LinxPayCvComprovanteVendaV16E))
                .Cast<LinxPayCvComprovanteVendaV16E>().ToList();

            var comprovantesAjustados = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(LinxPayAjAjustesV16E))
                .Cast<LinxPayAjAjustesV16E>().ToList();

            var registroDeCancelamento = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(LinxPayCcCancelamentoV16E))
                .Cast<LinxPayCcCancelamentoV16E>().ToList();

            ObterTransacoesDeVendasEPagamentos(comprovantes);
            ObterTransacoesDeAjustes(comprovantesAjustados);
            ObterTransacoesDeCancelamento(registroDeCancelamento);
        }

        #region Cancelamentos

        private void ObterTransacoesDeCancelamento(List<LinxPayCcCancelamentoV16E> registroDeCancelamento)
        {
            foreach (var comprovante in registroDeCancelamento)
            {
                var transacao = ObterTransacaoCancelamento(comprovante);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        /// <summary>
        /// Builds a cancellation entry with a fixed FuturaPresente reconciliation and no brand or
        /// bank data. The cancellation date fills every date except DataTransacaoCv,
        /// SequenciaRegistro is converted with To&lt;int&gt; for NumeroRvRo, and no amounts are
        /// assigned here.
        /// </summary>
        private TransacaoDeCartao ObterTransacaoCancelamento(LinxPayCcCancelamentoV16E comprovante)
        {
            var transacao = new TransacaoDeCartao()

            {
                TipoDeConciliacao = TipoDeConciliacao.FuturaPresente,
                TipoDeOperacao = TipoDeOperacao.CancelamentoDeVenda,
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
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NaoInformado,
                NumeroCv = comprovante.NumeroNsu,
                NumeroDaParacelaRv = comprovante.NumeroDaParcela,
                TipoDeCaptura = comprovante.MeioDeCaptura
            };

            return transacao;
        }

        #endregion

        #region Ajustes 

        private void ObterTransacoesDeAjustes(List<LinxPayAjAjustesV16E> comprovantesAjustados)
        {
            foreach (var comprovante in comprovantesAjustados)
            {
                var transacao = ObterTransacaoAjustes(comprovante);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        private TransacaoDeCartao ObterTransacaoAjustes(LinxPayAjAjustesV16E comprovante)
        {
            // The percentage is discount over gross times 100, rounded to two places and made
            // positive; e.g. ValorDoDesconto -3.456 on ValorBruto 100 gives 3.46. A gross of zero
            // or less leaves it at zero and avoids dividing by zero.
            decimal percentualTaxaDesconto = default;
            if (comprovante.ValorBruto > 0)
                percentualTaxaDesconto =
                    Math.Abs(
                        Math.Round(comprovante.ValorDoDesconto / comprovante.ValorBruto * 100, 2));

            // Only adjustment type "1" becomes VendaDeCredito; "2" or any other value is a plain
            // Ajuste.
            var tipoOperacao = comprovante.TipoDeAjuste == TipoDeAjusteLinxPayV16E.TipoDeAjusteCredito
                ? TipoDeOperacao.VendaDeCredito
                : TipoDeOperacao.Ajuste;

            // Both dates arrive as yyyyMMdd strings. Wherever parsing gives DateTime.MinValue,
            // DataLancamento is used instead for DataRvRo, DataProcessamento and DataTransacaoCv.
            var dataTransacao  = comprovante.DataDaTransacao.ConverteStringParaData("yyyyMMdd");
            var dataDoAjuste = comprovante.DataDoAjuste.ConverteStringParaData("yyyyMMdd");

            // The due and debit/credit dates always come from DataLancamento; ValorAjuste repeats
            // ValorLiquido and StatusTransacao keeps the raw TipoDeLancamento code.
            var transacao = new TransacaoDeCartao()

            {
                TipoDeConciliacao = ObterTipoDeConciliacao(comprovante.TipoDeLancamento),
                TipoDeOperacao = tipoOperacao,
                Operadora = ConciliacaoDeCartao.Operadora,
                NumeroFilial = comprovante.NumeroDoPv,
                Bandeira = comprovante.Bandeira,
                NumeroRvRo = comprovante.SequenciaRegistro.To<int>(),
                DataRvRo = dataDoAjuste == DateTime.MinValue ? comprovante.DataLancamento : dataDoAjuste,
                NumeroDocNsu = comprovante.NumeroNsu,
                BancoCredito = comprovante.Banco,
                AgenciaCredito = comprovante.Agencia,
                ContaCredito = comprovante.Conta,
                DataVencimento = comprovante.DataLancamento,
                DataDebitoCredito = comprovante.DataLancamento,
                DataProcessamento = dataDoAjuste == DateTime.MinValue ? comprovante.DataLancamento : dataDoAjuste,
                DataTransacaoCv = dataTransacao == DateTime.MinValue ? comprovante.DataLancamento : dataTransacao,
                ValorVenda = comprovante.ValorBruto,
                ValorTaxaDeDesconto = comprovante.ValorDoDesconto,
                PercentualTaxaDeDesconto = percentualTaxaDesconto,
                NumeroDeParcelas = 0.To<int>(),
                ValorLiquido = comprovante.ValorLiquido,
                StatusTransacao = comprovante.TipoDeLancamento,
                MotivoAjuste = string.Empty,
                TipoDeAjuste = comprovante.TipoDeAjuste,
                ValorAjuste = comprovante.ValorLiquido,
                Produto = comprovante.Produto,
                ResumoId = string.Empty,
                NumeroDoPvAjustado = comprovante.NumeroDoPv,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NaoInformado,
                NumeroCv = comprovante.NumeroNsu,
                ValorTaxaDeAntecipacao = comprovante.ValorTaxaAntecipacao,
                NumeroDaParacelaRv = comprovante.NumeroDaParcela
            };

            return transacao;
        }


        #endregion


        #region Vendas

        private void ObterTransacoesDeVendasEPagamentos(List<LinxPayCvComprovanteVendaV16E> comprovantes)
        {
            foreach (var comprovante in comprovantes)
            {
                var transacao = ObterTransacao(comprovante);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        private TransacaoDeCartao ObterTransacao(LinxPayCvComprovanteVendaV16E comprovante)
        {
            // A parcel number of zero is treated as the first parcel: 0 becomes 1, while 3 stays
            // 3.
            var numeroDaParcela = comprovante.NumeroDaParcela.To<int>() == 0.To<int>().To<int>()
                ? 1.To<int>()
                : comprovante.NumeroDaParcela.To<int>();

            // Sales with zero or one instalment use the whole-sale amounts, and instalment sales
            // use the per-instalment amounts, so each record carries one instalment's values.
            var valorLiquido = Convert.ToInt32(comprovante.NumeroParcelas) <= 1
                ? comprovante.ValorLiquido
                : comprovante.ValorLiquidoParcela;

            var valorBruto = Convert.ToInt32(comprovante.NumeroParcelas) <= 1
                ? comprovante.ValorBruto
                : comprovante.ValorBrutoParcela;

            // Zero instalments count as one, which also keeps the later divisions by
            // numeroDeParcelas away from zero.
            var numeroDeParcelas = Convert.ToInt32(comprovante.NumeroParcelas) == 0
                ? 1.To<int>()
                : Convert.ToInt32(comprovante.NumeroParcelas);

            // The discount comes from the first of three sources that yields a nonzero rounded
            // percentage: per-instalment discount over per-instalment gross, then administration
            // fee over total gross, then discount over total gross. The percentage starts at zero,
            // so the first source is always tried, and a source whose percentage rounds to 0.00
            // falls through to the next.
            decimal valorTaxaDeDesconto = default;
            decimal percentualTaxaDeDesconto = default;

            if (percentualTaxaDeDesconto <= 0)
            {
                if (comprovante.ValorBrutoParcela > 0)
                {
                    percentualTaxaDeDesconto =
                        Math.Abs(
                            Math.Round(
                                comprovante.ValorDoDescontoParcela / comprovante.ValorBrutoParcela * 100,
                                2));
                    valorTaxaDeDesconto = comprovante.ValorDoDescontoParcela;
                }
            }


            if (percentualTaxaDeDesconto <= 0)
            {
                if (comprovante.ValorBruto > 0)
                {
                    percentualTaxaDeDesconto = Math.Abs(Math.Round(
                        comprovante.ValorTaxaAdministracao / comprovante.ValorBruto * 100, 2));

                    // The total fee is spread evenly across the instalments; e.g.
                    // ValorTaxaAdministracao 6 on ValorBruto 200 with 3 instalments gives 3.00
                    // percent and 2 per instalment.
                    valorTaxaDeDesconto = comprovante.ValorTaxaAdministracao / numeroDeParcelas;
                }
            }

            if (percentualTaxaDeDesconto <= 0)
            {
                if (comprovante.ValorBruto > 0)
                {
                    percentualTaxaDeDesconto =
                        Math.Abs(Math.Round(comprovante.ValorDoDesconto / comprovante.ValorBruto * 100,
                            2));

                    // Same per-instalment split as above, using ValorDoDesconto.
                    valorTaxaDeDesconto = comprovante.ValorDoDesconto / numeroDeParcelas;
                }
            }

            // TipoDeTransacao is always "01", and NumeroDaParacelaRv is the normalized parcel
            // number padded to two digits (3 becomes "03"); FormatarParcelasDaTransacao parses
            // that string back.
            var transacao = new TransacaoDeCartao()
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(comprovante.TipoDeLancamento),
                TipoDeOperacao = ObterTipoDeOperacao(comprovante),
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
                ValorVenda = valorBruto,
                ValorTaxaDeDesconto = valorTaxaDeDesconto,
                ValorLiquido = valorLiquido,
                PercentualTaxaDeDesconto = percentualTaxaDeDesconto,
                DataVencimento = comprovante.DataDoLancamento,
                StatusTransacao = comprovante.TipoDeLancamento,
                NumeroAutorizacao = string.Empty,
                NumeroDoCartao = string.Empty,
                Produto = comprovante.Produto,
                TipoDeCaptura = comprovante.MeioDeCaptura,
                TipoDeTransacao = 1.To<int>().ToString("00"),
                NumeroDaParacelaRv = numeroDaParcela.ToString("00"),
                HoraDaTransacaoCv = comprovante.HoraDaTransacao,
                NumeroDoTerminalCv = comprovante.NumeroTerminal,
                NumeroDoBilhete1 = string.Empty,
                NumeroDeParcelas = numeroDeParcelas,
                ResumoId = comprovante.SequenciaRegistro,
                TransacaoId = comprovante.NumeroNsu,
                ValorLiquidoParcela1 = numeroDaParcela == 1.To<int>() ? valorLiquido : 0.To<decimal>(),
                ValorLiquidoDemaisParcelas = numeroDaParcela > 1.To<int>() ? valorLiquido : 0.To<decimal>(),
                NumeroPedido = string.Empty,
                Tid = string.Empty,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NumeroCvComTipoDeTransacao
            };

            // The net value lands in ValorLiquidoParcela1 for parcel 1 and in
            // ValorLiquidoDemaisParcelas for later parcels, with the other set to zero; the call
            // below reads these back to build the parcel entry.
            FormatarParcelasDaTransacao(transacao);

            return transacao;
        }

        /// <summary>
        /// Replaces Parcelas with a one-item list describing this record's parcel. That entry holds
        /// the number padded to two digits (0 shown as "01") and the card, due date, authorization
        /// and status copied from the transaction. Its net value is ValorLiquidoParcela1 when the
        /// number is 1 and ValorLiquidoDemaisParcelas otherwise.
        /// </summary>
        private static void FormatarParcelasDaTransacao(TransacaoDeCartao transacao)
        {
            var numeroDaParcelaDentroDoMesmoPv = transacao.NumeroDaParacelaRv.To<int>();

            var valorLiquidoParcela = numeroDaParcelaDentroDoMesmoPv switch
            {
                1 => transacao.ValorLiquidoParcela1,
                _ => transacao.ValorLiquidoDemaisParcelas
            };

            var parcelas = new List<TransacaoDeCartaoParcela>
            {
                new TransacaoDeCartaoParcela
                {
                    NumeroParcela = numeroDaParcelaDentroDoMesmoPv == 0.To<int>()
                        ? 1.To<int>().ToString("00")
                        : numeroDaParcelaDentroDoMesmoPv.ToString("00"),
                    NumeroCartao = transacao.NumeroDoCartao,
                    DataVencimento = transacao.DataVencimento,
                    NumeroAutorizacao = transacao.NumeroAutorizacao,
                    StatusCredito = transacao.StatusTransacao,
                    ValorParcela = valorLiquidoParcela
                }
            };

            transacao.Parcelas = parcelas;
        }

        /// <summary>
        /// Forecast entries (code "0") become Venda or VendaParcelada, and code "2" entries become
        /// VendaAguardandoLiquidacao whatever the sale type. The rest map by sale type: D and V go
        /// to VendaDebito, while C and any unlisted letter go to VendaCredito. Codes are compared
        /// exactly, so a lowercase letter takes the default branch.
        /// </summary>
        private static TipoDeOperacao ObterTipoDeOperacao(LinxPayCvComprovanteVendaV16E comprovante)
        {
            var tipoConciliacao = ObterTipoDeConciliacao(comprovante.TipoDeLancamento);

            if (tipoConciliacao == TipoDeConciliacao.FuturaPresente)
            {
                // A credit sale with more than one instalment is an instalment sale.
                if (comprovante.TipoDeTransacao.Equals(TipoDeVendaLinxPayV16E.TipoVendaCredito) &&
                    comprovante.NumeroParcelas > 1)
                    return TipoDeOperacao.VendaParcelada;

                return TipoDeOperacao.Venda;
            }
            else if (comprovante.TipoDeLancamento.Equals(TipoDeLancamentoLinxPayV16E.TipoLancamentoLiquidacaoAntecipaca))
                return TipoDeOperacao.VendaAguardandoLiquidacao;

            switch (comprovante.TipoDeTransacao)
            {
                case TipoDeVendaLinxPayV16E.TipoVendaDebito:
                    return TipoDeOperacao.VendaDebito;
                case TipoDeVendaLinxPayV16E.TipoVendaCredito:
                    return TipoDeOperacao.VendaCredito;
                case TipoDeVendaLinxPayV16E.TipoVendaVoucher:
                    return TipoDeOperacao.VendaDebito;
                default:
                    return TipoDeOperacao.VendaCredito;
            }
        }

        /// <summary>
        /// Only TipoLancamentoPrevisao ("0") gives FuturaPresente; settlement, anticipated
        /// settlement, unknown codes and null all give Presente. Adding a code to the array makes
        /// it map to FuturaPresente as well.
        /// </summary>
        private static TipoDeConciliacao ObterTipoDeConciliacao(string tipoDeLancamento)
        {
            var tiposDeLancamentosParaCalculoViaRelatorioDeAgenda = new[]
            {
                TipoDeLancamentoLinxPayV16E.TipoLancamentoPrevisao
            };

            return tiposDeLancamentosParaCalculoViaRelatorioDeAgenda.Contains(tipoDeLancamento)
                ? TipoDeConciliacao.FuturaPresente
                : TipoDeConciliacao.Presente;
        }

        #endregion

        #endregion

        #region Tratamento dos Dados de Header

        /// <summary>
        /// Fills file-level fields from the layout and the reader's NomeDoArquivo.
        /// DataEHoraDoArquivo is set only when an A0 record is present and otherwise keeps the
        /// value the object already had. The processing type is always Total.
        /// </summary>
        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;
            var header = (LinxPayA0HeaderArquivoV16E) listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x =>
                x.GetType() == typeof(LinxPayA0HeaderArquivoV16E));

            if (header != null)
                ConciliacaoDeCartao.DataEHoraDoArquivo = header.DataDoArquivo;

            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Total;
        }

        #endregion
    }
}
