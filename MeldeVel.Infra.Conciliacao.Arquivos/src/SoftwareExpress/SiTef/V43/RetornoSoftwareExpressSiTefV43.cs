/*
 * Parses a semicolon-delimited card settlement return file with a FileHelpers multi-record engine
 * and maps its records onto the shared ConciliacaoDeCartao result. The engine calls
 * CustomRecordSelector for each line, and the numeric prefix before the first semicolon decides
 * which record class is built. ConvertaListaDeRegistrosEmTransacaoCartao then fills the
 * conciliation metadata and caches the first header record in _headerDoArquivo. After that, one
 * converter per record kind appends TransacaoDeCartao objects to the same list. Each converter
 * removes double quotes from its record in place before reading any field.
 */
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Linq;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.SiTef.V43
{
    /// <summary>
    /// Reads the semicolon-delimited return file and turns its sale, credit, adjustment and advance
    /// records into card transactions; rejection and trailer records are recognised so the engine
    /// accepts them, but none of them is converted.
    /// </summary>
    public class RetornoSoftwareExpressSiTefV43 : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// Operator code stamped on every TransacaoDeCartao built here. It is separate from
        /// LayoutDeConciliacaoDeCartao.OperadoraCodigo, which ObtemHeaderDaConciliacao writes onto
        /// the conciliation itself.
        /// </summary>
        private const string CodigoOperadoraSiTef = "006";
        /// <summary>
        /// Holds state between ObtemHeaderDaConciliacao and the converters. It is reassigned on
        /// every conversion call, and it becomes null when the file has no header record.
        /// </summary>
        private SoftwareExpressSiTefHeaderV43 _headerDoArquivo;

        public RetornoSoftwareExpressSiTefV43()
        {
            // The layout supplies the code and description used in the selector's error message,
            // plus the layout code, operator and conciliation type that ObtemHeaderDaConciliacao
            // copies onto the result.
            LayoutDeConciliacaoDeCartao = new LayoutSoftwareExpressSiTefV43();
        }

        /// <summary>
        /// Every record class a selector can return must be listed here, or FileHelpers cannot
        /// build that record type.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The order of the types in this list does not decide how a line is parsed;
            // CustomRecordSelector returns the type for each line.
            var engine = new MultiRecordEngine(new RecordTypeSelector(CustomRecordSelector),
                typeof(SoftwareExpressSiTefHeaderV43),
                typeof(SoftwareExpressSiTefDetalhesCreditoV43),
                typeof(SoftwareExpressSiTefDetalhesVendaV43),
                typeof(SoftwareExpressSiTefDetalhesRejeitadoV43),
                typeof(SoftwareExpressSiTefAjustesV43),
                typeof(SoftwareExpressSiTefLoteAntecipacaoV43),
                typeof(SoftwareExpressSiTefTransacoesAntecipadasV43),
                typeof(SoftwareExpressSiTefTrailerV43));
            return engine;
        }

        /// <summary>
        /// Quotes are stripped only from this local copy used to pick the type; the parsed fields
        /// still carry them, which is why each converter calls RemoverAspasDuplas.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            recordString = recordString.Replace("\"", "");
            Type type;
            // Each Valida method sets its out type and returns true only on a match, and otherwise
            // sets null and returns false. The first match is returned, in the order header,
            // detail, trailer.
            if (ValidaHeaders(recordString, out type))
                return type;

            Type type1;
            if (ValidaDetalhes(recordString, out type1))
                return type1;

            Type typef;
            if (ValidaTrailer(recordString, out typef))
                return typef;

            // Any line whose prefix matches no known record fails the whole file instead of being
            // skipped.
            throw new Exception($"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]!");
        }

        private bool ValidaHeaders(string recordString, out Type type)
        {
            // Header lines begin with "0;".
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(SoftwareExpressSiTefHeaderV43);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// Prefixes end with the semicolon, so "1;" does not match "10;" or "100;"; the order of
        /// the checks therefore does not change the result.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalheDeVenda(recordString))
            {
                type1 = typeof(SoftwareExpressSiTefDetalhesVendaV43);
                return true;
            }

            if (SeForDetalheDeCredito(recordString))
            {
                type1 = typeof(SoftwareExpressSiTefDetalhesCreditoV43);
                return true;
            }

            if (SeForDetalheDeRejeicao(recordString))
            {
                type1 = typeof(SoftwareExpressSiTefDetalhesRejeitadoV43);

                return true;
            }

            // Lines beginning with "100;" get their own record type so they parse.
            // ObtemTransacoesDaConciliacao has no step for this type, so they produce no
            // transaction.
            if (SeForLoteAntecipacao(recordString))
            {
                type1 = typeof(SoftwareExpressSiTefLoteAntecipacaoV43);
                return true;
            }

            if (SeForAjuste(recordString))
            {
                type1 = typeof(SoftwareExpressSiTefAjustesV43);
                return true;
            }

            if (SeForTransacaoAntecipada(recordString))
            {
                type1 = typeof(SoftwareExpressSiTefTransacoesAntecipadasV43);
                return true;
            }

            type1 = null;
            return false;
        }

        private bool ValidaTrailer(string recordString, out Type typef)
        {
            // Trailer lines begin with "9;".
            if (SeForTrailer(recordString))
            {
                typef = typeof(SoftwareExpressSiTefTrailerV43);
                return true;
            }

            typef = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("0;");
        }

        private static bool SeForDetalheDeVenda(string recordString)
        {
            return recordString.StartsWith("1;");
        }

        private static bool SeForDetalheDeCredito(string recordString)
        {
            return recordString.StartsWith("10;");
        }

        private static bool SeForDetalheDeRejeicao(string recordString)
        {
            return recordString.StartsWith("8;");
        }

        private static bool SeForLoteAntecipacao(string recordString)
        {
            return recordString.StartsWith("100;");
        }

        private static bool SeForAjuste(string recordString)
        {
            return recordString.StartsWith("2;");
        }

        private static bool SeForTransacaoAntecipada(string recordString)
        {
            return recordString.StartsWith("200;");
        }

        private static bool SeForTrailer(string recordString)
        {
            return recordString.StartsWith("9;");
        }

        /// <summary>
        /// The transaction list is cleared first so a reused reader does not carry transactions
        /// over from an earlier file.
        /// </summary>
        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();
            // The header must be read before the transactions because every converter reads
            // _headerDoArquivo for its processing date; a file with no header record leaves it
            // null and the first converted record then throws.
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            // Runs only after ObtemHeaderDaConciliacao has assigned _headerDoArquivo for this
            // file.
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            return ConciliacaoDeCartao;
        }

        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // The list ends up grouped by kind in this order (sales, adjustments, credits,
            // advances), not in the order the lines appear in the file. Within each group, file
            // order is kept.
            ObterTransacaoDetalheDaVenda(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacoesAjuste(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacoesDetalheDeCredito(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacoesAntecipada(listaDeRegistrosDoArquivoDeRetorno);
        }

        private void ObterTransacoesAntecipada(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // The filter uses exact type equality, so only records the selector built as this
            // class are picked up.
            var comprovantesDeAntecipacoes = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(SoftwareExpressSiTefTransacoesAntecipadasV43)).Cast<SoftwareExpressSiTefTransacoesAntecipadasV43>().ToList();

            foreach (var comprovante in comprovantesDeAntecipacoes)
            {
                var transacaoCartao = ObterTransacaoAntecipada(comprovante);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoCartao);
            }
        }

        /// <summary>
        /// Only public fields of type string are handled, which covers every field of the record
        /// classes; a null string field would throw on Replace.
        /// </summary>
        private static void RemoverAspasDuplas(object objeto)
        {
            // Values are changed in place on the parsed record, and removing quotes twice gives
            // the same result. For example, a field holding "\"000123\"" becomes "000123".
            var listaDePropriedades = objeto.GetType().GetFields();

            foreach (var propriedade in listaDePropriedades)
            {
                if (propriedade.FieldType == typeof(string))
                {
                    var valorAtual = (string)propriedade.GetValue(objeto);
                    var valorSemAspas = valorAtual.Replace("\"", "");

                    propriedade.SetValue(objeto, valorSemAspas);
                }
            }
        }

        /// <summary>
        /// Leading zeros are trimmed before the int parse and reused for the text identifiers, so
        /// "000123" becomes 123 and "123".
        /// </summary>
        private TransacaoDeCartao ObterTransacaoAntecipada(SoftwareExpressSiTefTransacoesAntecipadasV43 comprovante)
        {
            // This must run before the field reads below. With the quote still in front,
            // "\"000123\"" would not lose its zeros to TrimStart('0').
            RemoverAspasDuplas(comprovante);

            // Advances are marked as discard, so they are carried along but not matched as sales.
            var transacaoCartao = new TransacaoDeCartao
            {
                Operadora = CodigoOperadoraSiTef,
                TipoDeConciliacao = TipoDeConciliacao.Descarte,
                NumeroFilial = comprovante.CodigoLojaSiTef,
                TipoDeOperacao = TipoDeOperacao.Antecipacao,
                NumeroRvRo = comprovante.NsuSiTef.TrimStart('0').To<int>(),
                NumeroCv = comprovante.NsuSiTef.TrimStart('0'),
                NumeroDocNsu = comprovante.NsuSiTef.TrimStart('0'),
                DataProcessamento = _headerDoArquivo.DataDaCriacao.ConverteStringParaData("yyyyMMdd"),
                ValorVenda = comprovante.ValorBruto.ToDecimal(2),
                StatusTransacao = comprovante.SubtipoDaTransacao,
                NumeroAutorizacao = comprovante.CodigoAutorizacao,
                NumeroDoCartao = comprovante.NumeroCartao,
                Produto = comprovante.TipoProduto,
                TipoDeCaptura = comprovante.MeioCaptura,
                TipoDeTransacao = comprovante.SubtipoDaTransacao,
                HoraDaTransacaoCv = comprovante.HoraVenda,
                NumeroDoTerminalCv = string.Empty,
                NumeroDoBilhete1 = string.Empty,
                ResumoId = comprovante.NsuSiTef.TrimStart('0'),
                TransacaoId = comprovante.NsuSiTef.TrimStart('0'),
                NumeroPedido = string.Empty,
                Tid = string.Empty,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NumeroRvRo
            };
            return transacaoCartao;
        }

        private void ObterTransacoesDetalheDeCredito(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Selects only the records the selector built from "10;" lines.
            var comprovantesDeCredito = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(SoftwareExpressSiTefDetalhesCreditoV43)).Cast<SoftwareExpressSiTefDetalhesCreditoV43>().ToList();

            foreach (var comprovante in comprovantesDeCredito)
            {
                var transacaoCartao = ObterTransacaoDetalheDeCredito(comprovante);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoCartao);
            }
        }

        /// <summary>
        /// A credit record's gross value can be negative; the absolute value is stored as the sale
        /// value, while the net value keeps its sign.
        /// </summary>
        private TransacaoDeCartao ObterTransacaoDetalheDeCredito(SoftwareExpressSiTefDetalhesCreditoV43 comprovante)
        {
            // Quotes must be gone before the TipoLancamento and TipoProduto comparisons. Otherwise
            // a value of "\"0\"" would not equal "0" and would fall through to ChargeBack and
            // Descarte.
            RemoverAspasDuplas(comprovante);

            var transacaoPeraDebito = new TransacaoDeCartao
            {
                Operadora = CodigoOperadoraSiTef,
                TipoDeConciliacao = ObterTipoDeConciliacaoCredito(comprovante),
                TipoDeOperacao = ObterTipoDeOperacao(comprovante),
                NumeroFilial = comprovante.CodLojaSiTef.Trim(),
                Bandeira = "CS",
                NumeroRvRo = comprovante.NsuSiTef.To<int>(),
                DataRvRo = _headerDoArquivo.DataDaCriacao.ConverteStringParaData("yyyyMMdd"),
                PercentualTaxaDeDesconto = comprovante.ValorTaxaServico.ToDecimal(2),
                ValorTaxaDeDesconto = comprovante.ValorComissao?.ToDecimal(2) ?? 0
            };

            // Bank, branch and account are copied as text, without conversion.
            transacaoPeraDebito.BancoCredito = comprovante.Banco;
            transacaoPeraDebito.AgenciaCredito = comprovante.Agencia;
            transacaoPeraDebito.ContaCredito = comprovante.ContaCorrente;
            transacaoPeraDebito.DataProcessamento = _headerDoArquivo.DataDaCriacao.ConverteStringParaData("yyyyMMdd");
            // DataDebitoCredito and DataVencimento both come from the record's DataCredito.
            transacaoPeraDebito.DataDebitoCredito = comprovante.DataCredito.ConverteStringParaData("yyyyMMdd");
            transacaoPeraDebito.DataVencimento = comprovante.DataCredito.ConverteStringParaData("yyyyMMdd");
            transacaoPeraDebito.ValorVenda = Math.Abs(comprovante.ValorBruto.ToDecimal(2));
            // Credit records always carry zero installments, whatever NumeroDaParcela holds.
            transacaoPeraDebito.NumeroDeParcelas = 0m.To<int>();
            transacaoPeraDebito.ValorLiquido = comprovante.ValorLiquido.ToDecimal(2);
            // StatusTransacao and TipoDeTransacao both keep the raw TipoLancamento code, such as
            // "0", "1" or "2".
            transacaoPeraDebito.StatusTransacao = comprovante.TipoLancamento;
            transacaoPeraDebito.Produto = string.Empty;
            transacaoPeraDebito.TipoDeTransacao = comprovante.TipoLancamento;
            transacaoPeraDebito.ResumoId = string.Empty;
            // The record's Pdv goes into NumeroDoPvAjustado.
            transacaoPeraDebito.NumeroDoPvAjustado = comprovante.Pdv;
            // Both NumeroDocNsu and NumeroCv keep the NSU exactly as read. For example, "000123"
            // stays "000123", whereas the advance converter stores "123".
            transacaoPeraDebito.NumeroDocNsu = comprovante.NsuSiTef;
            transacaoPeraDebito.NumeroCv = comprovante.NsuSiTef;

            return transacaoPeraDebito;
        }

        /// <summary>
        /// TipoLancamento "0" is a payment: credit products become installment when NumeroDaParcela
        /// &gt; 0, else cash, and other products are debit. "1" is chargeback for credit and an
        /// extra fee otherwise. "2" is advance, and any other value falls back to chargeback.
        /// </summary>
        private static TipoDeOperacao ObterTipoDeOperacao(SoftwareExpressSiTefDetalhesCreditoV43 comprovante)
        {
            // String.Equals here is ordinal and case-sensitive. For example, "0" with "C" and
            // NumeroDaParcela "03" gives ParceladoLojista, "0" with "C" and "00" gives AVista, and
            // "0" with "c" or "D" gives Debito.
            if (comprovante.TipoLancamento.Equals("0"))
            {
                return comprovante.TipoProduto.Equals("C")
                    ? (comprovante.NumeroDaParcela.To<int>() > 0
                        ? TipoDeOperacao.ParceladoLojista
                        : TipoDeOperacao.AVista)
                    : TipoDeOperacao.Debito;
            }
            if (comprovante.TipoLancamento.Equals("1"))
            {
                return comprovante.TipoProduto.Equals("C")
                    ? TipoDeOperacao.ChargeBack
                    : TipoDeOperacao.TaxaAdicional;
            }
            // For example, TipoLancamento "3" or an empty value gives ChargeBack.
            return comprovante.TipoLancamento.Equals("2")
                ? TipoDeOperacao.Antecipacao
                : TipoDeOperacao.ChargeBack;
        }

        /// <summary>
        /// Only payment entries (TipoLancamento "0") are matched as sales; every other kind is
        /// discarded.
        /// </summary>
        private static TipoDeConciliacao ObterTipoDeConciliacaoCredito(SoftwareExpressSiTefDetalhesCreditoV43 comprovante)
        {
            // This reads the same TipoLancamento field as ObterTipoDeOperacao. As a result, only
            // the payment operations AVista, ParceladoLojista and Debito are ever paired with
            // Venda.
            return comprovante.TipoLancamento == "0" 
                ? TipoDeConciliacao.Venda 
                : TipoDeConciliacao.Descarte;
        }

        private void ObterTransacoesAjuste(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Selects only the records the selector built from "2;" lines.
            var comprovantesDeAjuste = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(SoftwareExpressSiTefAjustesV43)).Cast<SoftwareExpressSiTefAjustesV43>().ToList();

            foreach (var comprovante in comprovantesDeAjuste)
            {
                var transacaoCartao = ObterTransacaoAjuste(comprovante);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoCartao);
            }
        }

        /// <summary>
        /// The net adjustment value is stored twice: signed as ValorLiquido and as an absolute
        /// value as ValorAjuste.
        /// </summary>
        private TransacaoDeCartao ObterTransacaoAjuste(SoftwareExpressSiTefAjustesV43 comprovante)
        {
            // The comparison CodigoMotivoAjuste == "1" in ObterTipoDeOperacaoAjuste depends on the
            // quotes being removed first.
            RemoverAspasDuplas(comprovante);

            var valorLiquido = comprovante.ValorLiquidoAjuste;
            // This initializer sets no TipoDeConciliacao, so adjustments keep whatever value
            // TransacaoDeCartao starts with. IdentificadoNaBaixaPor uses the operator's
            // debit/credit date, which here comes from DataVenda.
            var transacaoCartao = new TransacaoDeCartao
            {
                Operadora = CodigoOperadoraSiTef,
                TipoDeOperacao = ObterTipoDeOperacaoAjuste(comprovante),
                NumeroFilial = comprovante.CodLojaSiTef,
                DataRvRo = _headerDoArquivo.DataDaCriacao.ConverteStringParaData("yyyyMMdd"),
                BancoCredito = comprovante.Banco,
                AgenciaCredito = comprovante.Agencia,
                ContaCredito = comprovante.ContaCorrente,
                DataDebitoCredito = comprovante.DataVenda.ConverteStringParaData("yyyyMMdd"),
                DataProcessamento = _headerDoArquivo.DataDaCriacao.ConverteStringParaData("yyyyMMdd"),
                ValorVenda = Math.Abs(comprovante.ValorAjuste.ToDecimal(2)),
                ValorTaxaDeDesconto = comprovante.ValorComissao.ToDecimal(2),
                PercentualTaxaDeDesconto = comprovante.ValorTaxaServico.ToDecimal(2),
                NumeroDeParcelas = 0m.To<int>(),
                ValorLiquido = valorLiquido.ToDecimal(2),
                MotivoAjuste = comprovante.CodigoMotivoAjuste,
                TipoDeAjuste = comprovante.CodigoMotivoAjuste,
                ValorAjuste = Math.Abs(comprovante.ValorLiquidoAjuste.ToDecimal(2)),
                Produto = string.Empty,
                ResumoId = string.Empty,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.DataDeDebitoCreditoDaOperadora
            };
            return transacaoCartao;
        }

        /// <summary>
        /// Reason code "1" maps to an extra-fee adjustment; every other code, including empty, maps
        /// to debit-sale substitution.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacaoAjuste(SoftwareExpressSiTefAjustesV43 comprovante)
        {
            return comprovante.CodigoMotivoAjuste == "1" 
                ? TipoDeOperacao.PagamentoAjusteTaxaAdicional 
                : TipoDeOperacao.PagamentoAjusteSubstituicaoVendaDebito;
        }

        private void ObterTransacaoDetalheDaVenda(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Selects only the records the selector built from "1;" lines.
            var comprovantesDeVendas = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(SoftwareExpressSiTefDetalhesVendaV43))
                                        .Cast<SoftwareExpressSiTefDetalhesVendaV43>().ToList();

            foreach (var comprovante in comprovantesDeVendas)
            {
                var transacaoCartao = ObterTransacao(comprovante);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoCartao);
            }
        }

        /// <summary>
        /// TotalParcelas "0" is treated as one installment; e.g. TotalParcelas "00" with
        /// NumeroDaParcela "03" gives installment "01" of 1, and "06" with "03" gives "03" of 6.
        /// </summary>
        private TransacaoDeCartao ObterTransacao(SoftwareExpressSiTefDetalhesVendaV43 comprovante)
        {
            // Quotes must be removed before the installment parsing below. For example,
            // Convert.ToInt32("\"06\"") throws a FormatException.
            RemoverAspasDuplas(comprovante);

            // The debit check compares the raw TotalParcelas string with "00". For example, "00"
            // gives Debito, while "0" or "01" gives one installment and AVista, and "06" gives
            // ParceladoLojista.
            const string codigoDebito = "00";
            // Despite its name, tipoLancamento holds the installment number, and it later fills
            // NumeroDaParacelaRv.
            var tipoLancamento = comprovante.TotalParcelas.To<int>() == 0
                ? 1m.To<int>()
                : comprovante.NumeroDaParcela.To<int>();

            // Convert.ToInt32 throws on empty or non-numeric TotalParcelas, unlike the To<int>
            // path used just above.
            var numeroDeParcelas = Convert.ToInt32(comprovante.TotalParcelas) == 0
                ? 1m.To<int>()
                : Convert.ToInt32(comprovante.TotalParcelas);


            var transacaoCartao = new TransacaoDeCartao
            {
                Operadora = CodigoOperadoraSiTef,
                TipoDeConciliacao = TipoDeConciliacao.Venda,
                TipoDeOperacao = comprovante.TotalParcelas == codigoDebito ? TipoDeOperacao.Debito : (numeroDeParcelas > 1 ? TipoDeOperacao.ParceladoLojista : TipoDeOperacao.AVista),
                NumeroRvRo = comprovante.NsuSiTef.Trim().To<int>(),
                DataRvRo = _headerDoArquivo.DataDaCriacao.ConverteStringParaData("yyyyMMdd"),
                DataVencimento = comprovante.DataCredito.ConverteStringParaData("yyyyMMdd"),
                NumeroFilial = comprovante.CodLojaSiTef,
                BancoCredito = comprovante.Banco,
                AgenciaCredito = comprovante.Agencia,
                ContaCredito = comprovante.ContaCorrente,
                DataTransacaoCv = comprovante.DataVenda.ConverteStringParaData("yyyyMMdd"),
                NumeroCv = comprovante.NsuSiTef.Trim(),
                NumeroDocNsu = comprovante.NsuSiTef.Trim(),
                DataProcessamento = _headerDoArquivo.DataDaCriacao.ConverteStringParaData("yyyyMMdd"),
                ValorVenda = comprovante.ValorBruto.ToDecimal(2),
                ValorLiquido = comprovante.ValorLiquido.ToDecimal(2),
                PercentualTaxaDeDesconto = comprovante.ValorTaxaServico.ToDecimal(2),
                ValorTaxaDeDesconto = comprovante.ValorComissao.ToDecimal(2),
                StatusTransacao = comprovante.IdentificadorTransacao,
                NumeroAutorizacao = comprovante.CodigoAutorizacao,
                NumeroDoCartao = comprovante.NumeroCartao,
                Produto = comprovante.TipoProduto,
                TipoDeCaptura = comprovante.MeioCaptura,
                TipoDeTransacao = comprovante.SubtipoDaTransacao,
                NumeroDaParacelaRv = tipoLancamento.ToString("00"),
                NumeroDoTerminalCv = string.Empty,
                NumeroDoBilhete1 = string.Empty,
                NumeroDeParcelas = numeroDeParcelas,
                ResumoId = comprovante.NsuSiTef,
                TransacaoId = comprovante.NsuSiTef,
                NumeroPedido = string.Empty,
                Tid = string.Empty,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NumeroRvRo
            };
            return transacaoCartao;
        }

        private void ObtemHeaderDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // These four values come from the layout and the base reader, not from the file. They
            // are set before the header lookup, so a file without a header still has them.
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;

            // Only the first header record is used; any later header lines are ignored.
            _headerDoArquivo = listaDeRegistrosDoArquivoDeRetorno
                                .FirstOrDefault(x => x.GetType()
                                .Equals(typeof(SoftwareExpressSiTefHeaderV43))) as SoftwareExpressSiTefHeaderV43;

            // Without a header, DataEHoraDoArquivo and TipoDeProcessamentoEnum are left unset and
            // _headerDoArquivo stays null.
            if (_headerDoArquivo == null)
                return;

            // This cleans DataDaCriacao as well, which the converters later parse with yyyyMMdd.
            // The header is cleaned once here and never again.
            RemoverAspasDuplas(_headerDoArquivo);
            // The file's date and time are taken from IdentificacaoArquivo in yyyyMMddHHmmss, e.g.
            // "20240131235959".
            ConciliacaoDeCartao.DataEHoraDoArquivo = _headerDoArquivo.IdentificacaoArquivo.ConverteStringParaData("yyyyMMddHHmmss");
            // Every file that has a header is marked as normal processing.
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Normal;
        }
    }
}
