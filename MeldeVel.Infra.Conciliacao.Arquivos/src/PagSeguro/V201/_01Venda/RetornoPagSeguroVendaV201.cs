/*
 * Reads a PagSeguro sales reconciliation file in layout 002.01 and turns it into the shared
 * card-reconciliation result. FileHelpers' MultiRecordEngine parses each line, and
 * CustomRecordSelector picks header, detail or trailer from the leading character and fixed
 * positions, failing the whole read on any other line. ConvertaListaDeRegistrosEmTransacaoCartao
 * then clears the inherited ConciliacaoDeCartao, fills its file-level fields from the layout and
 * header, and maps each detail record to one TransacaoDeCartao with a single installment. The
 * conversion does not read trailer records.
 */
using FileHelpers;
using MeldeVel.Infra.Conciliacao.Arquivos;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V201._01Venda
{
    public class RetornoPagSeguroVendaV201 : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// Header markers: the trimmed text at positions 42 to 48 must equal this value, and
        /// positions 70 to 75 must contain VersaoLayout.
        /// </summary>
        private const string NomeDaOperadoraECodLayoutDoHeaderDoArquivo = "PAGSG01";
        private const string DoisEspacosEmBranco = "  ";
        private const string VersaoLayout = "002.01";

        public RetornoPagSeguroVendaV201()
        {
            // The layout supplies the code and description used in the mismatch exception, and the
            // operator and layout codes copied into the result.
            LayoutDeConciliacaoDeCartao = new LayoutPagSeguroV201Venda();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(new RecordTypeSelector(CustomRecordSelector), typeof(PagSeguro0HeaderVendaV201), typeof(PagSeguro1DetalheVendaV201), typeof(PagSeguro9TrailerV201));
        }

        /// <summary>
        /// Checks header, then detail, then trailer. A line that none of them accepts aborts the
        /// read with an exception naming the layout, so one foreign line rejects the whole file.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out var type))
                return type;

            if (ValidaDetalhes(recordString, out var type1))
                return type1;

            if (ValidaTrailer(recordString, out var typef))
                return typef;

            throw new Exception($"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]!");
        }

        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeFor0HeaderDoArquivo(recordString))
            {
                type = typeof(PagSeguro0HeaderVendaV201);
                return true;
            }

            type = null;
            return false;
        }

        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeFor1ComprovanteVenda(recordString))
            {
                type1 = typeof(PagSeguro1DetalheVendaV201);
                return true;
            }

            type1 = null;
            return false;
        }

        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeFor9TrailerDoArquivo(recordString))
            {
                typef = typeof(PagSeguro9TrailerV201);
                return true;
            }

            typef = null;
            return false;
        }

        /// <summary>
        /// Positions are zero-based. A line starting with "0" but shorter than 49 characters makes
        /// Substring throw ArgumentOutOfRangeException before the layout message is reached.
        /// </summary>
        private static bool SeFor0HeaderDoArquivo(string recordString) =>
            recordString.StartsWith("0")
            && recordString.Substring(42, 7).Trim().Equals(NomeDaOperadoraECodLayoutDoHeaderDoArquivo)
            && recordString.Substring(70, 6).Contains(VersaoLayout);

        /// <summary>
        /// Any line beginning with "1" is taken as a sale detail, with no further position check.
        /// </summary>
        private bool SeFor1ComprovanteVenda(string recordString) => recordString.StartsWith("1");

        /// <summary>
        /// A trailer is a line beginning with "9" whose characters 18 and 19 are both spaces.
        /// </summary>
        private static bool SeFor9TrailerDoArquivo(string recordString) =>
            recordString.StartsWith("9")
            && recordString.Substring(18, 2).Equals(DoisEspacosEmBranco);

        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Clearing first keeps transactions from an earlier read by this same instance out of
            // the result; the header fields are then overwritten rather than appended.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();

            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            return ConciliacaoDeCartao;
        }

        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ObterTransacoesDeVendas(listaDeRegistrosDoArquivoDeRetorno);
        }

        private void ObterTransacoesDeVendas(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            var comprovantes = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(PagSeguro1DetalheVendaV201))
                .Cast<PagSeguro1DetalheVendaV201>().ToList();

            // Only the first header is used. A file with detail lines must contain one, because
            // ObterTransacao reads its DataProcessamento; with none, headerArquivo is null and
            // that read throws.
            var headerArquivo = (PagSeguro0HeaderVendaV201)listaDeRegistrosDoArquivoDeRetorno
                .FirstOrDefault(x => x.GetType() == typeof(PagSeguro0HeaderVendaV201));

            foreach (var comprovante in comprovantes)
            {
                var transacao = ObterTransacao(comprovante, headerArquivo);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        private TransacaoDeCartao ObterTransacao(PagSeguro1DetalheVendaV201 comprovante, PagSeguro0HeaderVendaV201 headerArquivo)
        {
            // Installment number 0 counts as 1, so a single-payment sale becomes installment "01".
            var numeroDaParacelaRv = comprovante.NumeroParcela.To<int>() == 0M ? 1.To<int>() : comprovante.NumeroParcela.To<int>();
            // With at most one installment the whole net amount is used, otherwise the
            // per-installment amount; for Parcelas "03" this is ValorDaParcela.
            var valorLiquidoRv = Convert.ToInt32(comprovante.Parcelas) <= 1M ? comprovante.ValorLiquisoTransacao : comprovante.ValorDaParcela;
            var numeroDeParcelas = Convert.ToInt32(comprovante.Parcelas) == 0M ? 1.To<int>() : Convert.ToInt32(comprovante.Parcelas);
            // Fee as a percentage of the gross sale, rounded to two places and made positive: a
            // fee of -2.99 on a 100.00 sale gives 2.99. A zero gross sale gives 0 instead of
            // dividing by zero.
            var percentualTaxaDeDesconto = comprovante.VendaBruta > 0M ? Math.Abs(decimal.Round(comprovante.TaxaIntermediacao / comprovante.VendaBruta * 100, 2)) : 0M;
            // The fee is spread evenly over the installments: a 6.00 fee across 3 installments
            // gives 2.00.
            var taxaDeDesconto = numeroDeParcelas > 0M ? (comprovante.TaxaIntermediacao / numeroDeParcelas) : 0M;
            var tipoDeConciliacao = ObterTipoDeConciliacao(comprovante);
            var tipoDeOperacao = ObterTipoDeOperacao(comprovante);

            // Adjustments are classified as Parcelado, overriding the choice made from Parcelas.
            if (tipoDeOperacao == TipoDeOperacao.Ajuste)
            {
                tipoDeConciliacao = TipoDeConciliacao.Parcelado;
            }

            // NumeroCv, NumeroDocNsu, ResumoId and TransacaoId all receive the same NSU or order
            // number. ValorLiquido takes ValorDaParcela, while the net value chosen above goes to
            // ValorLiquidoParcela1 for installment 1 or to ValorLiquidoDemaisParcelas for later
            // installments. The card number is the BIN and CartaoHolder with nine asterisks
            // between them.
            var transacaoDeCartao = new TransacaoDeCartao
            {
                TipoDeConciliacao = tipoDeConciliacao,
                TipoDeOperacao = tipoDeOperacao,
                Operadora = ConciliacaoDeCartao.Operadora,
                NumeroFilial = comprovante.Estabelecimento,
                Bandeira = 0M.ToString("0"),
                NumeroRvRo = ObterNumeroRvRo(comprovante),
                DataRvRo = headerArquivo.DataProcessamento,
                DataTransacaoCv = comprovante.DataTransacao,
                NumeroCv = ObterComprovanteNumeroNsu(comprovante),
                NumeroDocNsu = ObterComprovanteNumeroNsu(comprovante),
                DataProcessamento = headerArquivo.DataProcessamento,
                ValorVenda = comprovante.VendaBruta,
                ValorTaxaDeDesconto = taxaDeDesconto,
                ValorLiquido = comprovante.ValorDaParcela,
                PercentualTaxaDeDesconto = percentualTaxaDeDesconto,
                DataVencimento = comprovante.PrevisaoPagamento,
                StatusTransacao = comprovante.StatusPagamento,
                NumeroAutorizacao = ObterNumeroAutorizacao(comprovante),
                NumeroDoCartao = $"{comprovante.CartaoBin}*********{comprovante.CartaoHolder}",
                Produto = comprovante.MeioDePagamento,
                TipoDeCaptura = comprovante.MeioCaptura,
                TipoDeTransacao = comprovante.TipoTransacao,
                NumeroDaParacelaRv = numeroDaParacelaRv.ToString("00"),
                HoraDaTransacaoCv = comprovante.HoraVendaAjuste,
                NumeroDoTerminalCv = comprovante.NumeroSerieLeitor.Trim().MaxLength(30),
                NumeroDoBilhete1 = string.Empty,
                NumeroDeParcelas = numeroDeParcelas,
                ResumoId = ObterComprovanteNumeroNsu(comprovante),
                TransacaoId = ObterComprovanteNumeroNsu(comprovante),
                ValorLiquidoParcela1 = numeroDaParacelaRv == 1M
                    ? valorLiquidoRv
                    : 0M,
                ValorLiquidoDemaisParcelas = numeroDaParacelaRv > 1M
                    ? valorLiquidoRv
                    : 0M,
                NumeroPedido = comprovante.NrPedido?.Trim(),
                Tid = comprovante.IdTransacao?.Trim(),
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.CodigoEstabelecimento
            };

            // Anticipated lots take the file's processing date as their debit or credit date.
            if (transacaoDeCartao.TipoDeOperacao == TipoDeOperacao.AntecipacaoLote)
            {
                transacaoDeCartao.DataDebitoCredito = transacaoDeCartao.DataProcessamento;
            }

            // Runs last because it reads the installment number, values, card, due date,
            // authorization and status already set on the transaction.
            FormatarParcelasDaTransacao(transacaoDeCartao);

            return transacaoDeCartao;
        }

        /// <summary>
        /// Falls back to the trimmed order number when the authorization is blank or all zeros; for
        /// example, "000000" trims to empty. A usable authorization is returned untrimmed.
        /// </summary>
        private static string ObterNumeroAutorizacao(PagSeguro1DetalheVendaV201 comprovante)
        {
            return string.IsNullOrEmpty(comprovante.NumeroAutorizacao?.Trim())
                   || string.IsNullOrEmpty(comprovante.NumeroAutorizacao?.TrimStart('0'))
                ? comprovante.NrPedido?.Trim()
                : comprovante.NumeroAutorizacao;
        }

        /// <summary>
        /// Builds a number of at most nine digits from the NSU or, when the NSU is blank, from the
        /// order number; nine digits fit in an int. Longer values keep their last nine characters:
        /// NSU "123456789012" has length 12, so Substring(3, 9) gives "456789012". An order number
        /// that is not purely numeric yields 0.
        /// </summary>
        private static int ObterNumeroRvRo(PagSeguro1DetalheVendaV201 comprovante)
        {
            int maximo = 9;

            if (string.IsNullOrEmpty(comprovante.NumeroNsu?.Trim()))
            {
                int tamanhoTexto = (comprovante.NrPedido?
                    .NoSimbols()?
                    .NoSpaces()?
                    .Trim() ?? "").Length - maximo;

                return !comprovante.NrPedido.EhSomenteNumeros()
                    ? 0M.To<int>()
                    : !(comprovante.NrPedido?.Trim().Length > maximo)
                        ? (comprovante.NrPedido?.RetornaSomenteNumeros()?.Trim()).To<int>()
                        : comprovante.NrPedido.Substring(tamanhoTexto, maximo).Trim().To<int>();
            }
            else
            {
                int tamanhoTexto = comprovante.NumeroNsu.Length - maximo;

                return comprovante.NumeroNsu.Length > maximo
                    ? comprovante.NumeroNsu.Substring(tamanhoTexto, maximo).Trim().To<int>()
                    : comprovante.NumeroNsu.Trim().To<int>();
            }
        }

        /// <summary>
        /// Returns the trimmed NSU cut to its first 20 characters, or the trimmed order number when
        /// the NSU is blank; this string fills several identifier fields of the transaction.
        /// </summary>
        private static string ObterComprovanteNumeroNsu(PagSeguro1DetalheVendaV201 comprovante)
        {
            if (string.IsNullOrEmpty(comprovante.NumeroNsu.Trim()))
                return comprovante.NrPedido?.Trim();

            return comprovante.NumeroNsu.Trim().Length > 20
                ? comprovante.NumeroNsu.Trim().Substring(0, 20)
                : comprovante.NumeroNsu.Trim();
        }

        /// <summary>
        /// Each transaction gets exactly one installment row. It is numbered as on the transaction,
        /// with 0 becoming "01", and valued from ValorLiquidoParcela1 for installment 1 or from
        /// ValorLiquidoDemaisParcelas otherwise.
        /// </summary>
        private static void FormatarParcelasDaTransacao(TransacaoDeCartao transacao)
        {
            var numeroParcelaRv = transacao.NumeroDaParacelaRv.To<int>();

            var valorLiquidoParcela = numeroParcelaRv == 1M ? transacao.ValorLiquidoParcela1
                                                            : transacao.ValorLiquidoDemaisParcelas;

            transacao.Parcelas = new List<TransacaoDeCartaoParcela>
            {
                new TransacaoDeCartaoParcela
                {
                    NumeroParcela = (numeroParcelaRv == 0M) ? 1M.ToString("00") : numeroParcelaRv.ToString("00"),
                    NumeroCartao = transacao.NumeroDoCartao,
                    DataVencimento = transacao.DataVencimento,
                    NumeroAutorizacao = transacao.NumeroAutorizacao,
                    StatusCredito = transacao.StatusTransacao,
                    ValorParcela = valorLiquidoParcela
                }
            };
        }

        /// <summary>
        /// Event codes take precedence over the installment count and are compared as exact
        /// two-character strings, so "6" would not match "06". With no listed event, Parcelas "00"
        /// means an anticipated lot, "01" means a payment, and any other value, such as "03",
        /// becomes TarifaCarencia.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacao(PagSeguro1DetalheVendaV201 comprovante)
        {
            if (comprovante.TipoEvento.Equals("06"))
                return TipoDeOperacao.Ajuste;
            if (comprovante.TipoEvento.Equals("05"))
                return TipoDeOperacao.CancelamentoVenda;
            if (comprovante.TipoEvento.Equals("03"))
                return TipoDeOperacao.Chargeback;
            if (comprovante.TipoEvento.Equals("02"))
                return TipoDeOperacao.Devolucao;

            switch (comprovante.Parcelas)
            {
                case "00":
                    return TipoDeOperacao.AntecipacaoLote;
                case "01":
                    return TipoDeOperacao.Pagamento;
            }

            return TipoDeOperacao.TarifaCarencia;
        }

        private TipoDeConciliacao ObterTipoDeConciliacao(PagSeguro1DetalheVendaV201 comprovante)
        {
            // Only Parcelas "00" is Parcelado; every other value, including "01", is
            // PagamentoADebito.
            return comprovante.Parcelas.Equals("00") ? TipoDeConciliacao.Parcelado : TipoDeConciliacao.PagamentoADebito;
        }

        /// <summary>
        /// File-level fields come from the layout and the reader's file name. The file date is set
        /// only when a header exists; otherwise it keeps whatever value it already had.
        /// </summary>
        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;

            var headerArquivo = (PagSeguro0HeaderVendaV201)listaDeRegistrosDoArquivoDeRetorno
                .FirstOrDefault(x => x.GetType() == typeof(PagSeguro0HeaderVendaV201));

            if (headerArquivo != null)
                ConciliacaoDeCartao.DataEHoraDoArquivo = headerArquivo.DataProcessamento;

            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Online;
        }
    }
}
