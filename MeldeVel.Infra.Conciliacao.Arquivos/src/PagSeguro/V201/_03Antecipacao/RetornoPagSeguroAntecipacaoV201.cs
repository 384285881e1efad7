/*
 * Reads a PagSeguro V2.01 advance-payment return file and turns it into a card reconciliation. A
 * FileHelpers MultiRecordEngine parses each line, and a selector picks the header, detail, balance
 * or trailer class by the first character and fixed-position markers. Any other line stops the
 * read with an exception. The ConvertaListaDeRegistrosEmTransacaoCartao override then fills the
 * shared ConciliacaoDeCartao header. It adds one TransacaoDeCartao, holding one parcel, for each
 * detail record with a known event code. Balance and trailer records are parsed but yield no
 * transactions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V201._03Antecipacao
{
    public class RetornoPagSeguroAntecipacaoV201 : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// These are the selector's markers: a header holds PAGSG03 in its seven characters at
        /// offset 42 and contains 002.01 within the six at offset 70, and a trailer has two spaces
        /// at offset 18.
        /// </summary>
        private const string NomeDaOperadoraECodLayoutDoHeaderDoArquivo = "PAGSG03";
        private const string DoisEspacosEmBranco = "  ";
        private const string VersaoLayout = "002.01";

        /// <summary>
        /// The layout supplies the code and description used in the error message and the codes
        /// copied into the reconciliation header.
        /// </summary>
        public RetornoPagSeguroAntecipacaoV201() => LayoutDeConciliacaoDeCartao = new LayoutPagSeguroV201Antecipacao();

        protected override FileHelpers.MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            var engine = //
                new FileHelpers.MultiRecordEngine(
                    new FileHelpers.RecordTypeSelector(CustomRecordSelector),
                    typeof(PagSeguro0HeaderAntecipacaoV201),
                    typeof(PagSeguro1DetalheAntecipacaoV201),
                    typeof(PagSeguro2SaldoAntecipacaoV201),
                    typeof(PagSeguro9TrailerV201));
            return engine;
        }

        /// <summary>
        /// Checks run in the order header, detail, trailer, and the first match wins. A line
        /// matching none throws with the layout code and description, so a file of another layout
        /// fails at its first unknown line.
        /// </summary>
        private Type CustomRecordSelector(FileHelpers.MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out var type))
                return type;
            if (ValidaDetalhes(recordString, out var type1))
                return type1;
            return ValidaTrailer(recordString, out var typef) ?
                typef :
                throw new Exception($"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]!");
        }

        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeFor0HeaderDoArquivo(recordString))
            {
                type = typeof(PagSeguro0HeaderAntecipacaoV201);
                return true;
            }

            type = null;
            return false;
        }

        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeFor1ComprovanteVenda(recordString))
            {
                type1 = typeof(PagSeguro1DetalheAntecipacaoV201);
                return true;
            }

            if (SeFor2Saldo(recordString))
            {
                type1 = typeof(PagSeguro2SaldoAntecipacaoV201);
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
        /// For example, a 0-line from another layout or version fails here, also fails the detail
        /// and trailer checks because it starts with 0, and so throws.
        /// </summary>
        private static bool SeFor0HeaderDoArquivo(string recordString) =>
            recordString.StartsWith("0")
            && recordString.Substring(42, 7).Trim().Equals(NomeDaOperadoraECodLayoutDoHeaderDoArquivo)
            && recordString.Substring(70, 6).Contains(VersaoLayout);

        /// <summary>
        /// Detail and balance lines are recognised by their first character alone, with no check on
        /// length or content.
        /// </summary>
        private bool SeFor1ComprovanteVenda(string recordString) => recordString.StartsWith("1");

        private bool SeFor2Saldo(string recordString) => recordString.StartsWith("2");

        private static bool SeFor9TrailerDoArquivo(string recordString) =>
            recordString.StartsWith("9") && recordString.Substring(18, 2).Equals(DoisEspacosEmBranco);

        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(
            object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // ConciliacaoDeCartao is shared state, so clearing it keeps transactions from an
            // earlier file out of this result.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();
            // The header must be filled first, because ObterTransacao copies the
            // ConciliacaoDeCartao.Operadora value that is set here.
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            return ConciliacaoDeCartao;
        }

        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ObterTransacoesDePagamentos(listaDeRegistrosDoArquivoDeRetorno);
        }

        //Obtem transacoes de Pagamentos
        private void ObterTransacoesDePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Only type-1 detail records become transactions.
            var transacaoData1 =
                listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(PagSeguro1DetalheAntecipacaoV201)).Cast<PagSeguro1DetalheAntecipacaoV201>().ToList();

            // The first header record supplies the processing date for every transaction.
            var header1 =
                (PagSeguro0HeaderAntecipacaoV201)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(PagSeguro0HeaderAntecipacaoV201));

            foreach (var comprovante in transacaoData1)
            {
                //NÃO GERAR INFORMAÇÃO DE TIPO DE TRANSAÇÃO INVÁLIDO
                var tipoDeOperacao = ObterTipoDeOperacao(comprovante);
                // Records with an event code outside 01, 02, 03, 05 and 06 are dropped, and
                // ObterTransacao works out the same operation again.
                if (tipoDeOperacao == TipoDeOperacao.Invalido)
                    continue;

                var transacaoDeCartao = ObterTransacao(comprovante, header1);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
            }
        }

        /// <summary>
        /// An empty NSU falls back to the order number, or to empty text without one. A filled NSU
        /// is trimmed and cut to its first 20 characters.
        /// </summary>
        private static string ObterComprovanteNumeroNsu(PagSeguro1DetalheAntecipacaoV201 comprovante)
        {
            if (string.IsNullOrEmpty(comprovante.NumeroNsu.Trim()))
                return comprovante.NrPedido?.Trim() ?? string.Empty;

            // For example, a 22-character trimmed NSU 1234567890123456789012 is cut to
            // 12345678901234567890.
            return comprovante.NumeroNsu.Trim().Length > 20 ?
                comprovante.NumeroNsu.Trim().Substring(0, 20) :
                comprovante.NumeroNsu.Trim();
        }

        private TransacaoDeCartao ObterTransacao(PagSeguro1DetalheAntecipacaoV201 comprovante, PagSeguro0HeaderAntecipacaoV201 headerArquivo)
        {
            // A parcel number of 0 counts as parcel 1, and a parcel count of 0 counts as a single
            // payment.
            var parcela = comprovante.NumeroParcela.To<int>() == 0 ? 1.To<int>() : comprovante.NumeroParcela.To<int>();

            // With at most one parcel the net advance value is used, otherwise the parcel value.
            // That amount goes to ValorLiquidoParcela1 for parcel 1 and to
            // ValorLiquidoDemaisParcelas for later parcels, and the other field stays 0.
            var valorDemaisParcelas = Convert.ToInt32(comprovante.Parcelas) <= 1 ? // pega o valor liquido
                comprovante.ValorLiquidoAntecipacao :
                comprovante.ValorDaParcela;

            var numeroDeParcelas = Convert.ToInt32(comprovante.Parcelas) == 0 ? 1.To<int>() : Convert.ToInt32(comprovante.Parcelas);

            // This is the fee as a positive two-decimal percentage of the gross sale: a fee of
            // 3.50 on a sale of 100.00 gives 3.50, and with no positive gross sale it is 0.
            var percentual = comprovante.VendaBruta > 0 ? Math.Abs(decimal.Round(comprovante.TaxaAntecipacao / comprovante.VendaBruta * 100, 2)) : 0;

            // Spreads the advance fee evenly over the parcels, so 6.00 over 3 parcels gives 2.00,
            // and a negative parcel count gives 0.
            var valorTaxa = numeroDeParcelas > 0 ? comprovante.TaxaAntecipacao / numeroDeParcelas : 0;

            // The brand is fixed to "0" and product and capture type are empty. The NSU-or-order
            // value fills NumeroCv, NumeroDocNsu, ResumoId and TransacaoId, and the card number is
            // CartaoBin, ten asterisks, then CartaoHolder.
            var transacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.ContasAReceber,
                TipoDeOperacao = ObterTipoDeOperacao(comprovante),
                Operadora = ConciliacaoDeCartao.Operadora,
                NumeroFilial = comprovante.Estabelecimento,
                Bandeira = 0.ToString("0"),

                NumeroRvRo = ObterNumeroRvRo(comprovante),
                DataRvRo = headerArquivo.DataProcessamento,
                DataTransacaoCv = comprovante.DataTransacao,
                NumeroCv = ObterComprovanteNumeroNsu(comprovante).Trim(),
                NumeroDocNsu = ObterComprovanteNumeroNsu(comprovante).Trim(),
                DataProcessamento = headerArquivo.DataProcessamento,
                DataDebitoCredito = comprovante.DataPagamento,
                ValorVenda = comprovante.VendaBruta,
                ValorTaxaDeDesconto = valorTaxa,
                ValorLiquido = comprovante.ValorDaParcela,
                PercentualTaxaDeDesconto = percentual,
                DataVencimento = comprovante.DataPagamento,
                StatusTransacao = comprovante.StatusPagamento,
                NumeroAutorizacao = ObterNumeroAutorizacao(comprovante),
                NumeroDoCartao = comprovante.CartaoBin + "**********" + comprovante.CartaoHolder,
                Produto = string.Empty,
                TipoDeCaptura = string.Empty,
                TipoDeTransacao = comprovante.TipoTransacao,
                NumeroDaParacelaRv = parcela.ToString("00"),
                HoraDaTransacaoCv = comprovante.HoraVendaAjuste,
                NumeroDoTerminalCv = comprovante.NumeroLogico.Trim().MaxLength(30),
                NumeroDoBilhete1 = string.Empty,
                NumeroDeParcelas = numeroDeParcelas,
                ResumoId = ObterComprovanteNumeroNsu(comprovante).Trim(),
                TransacaoId = ObterComprovanteNumeroNsu(comprovante).Trim(),
                ValorLiquidoParcela1 = parcela == 1 ? valorDemaisParcelas : 0,
                ValorLiquidoDemaisParcelas = parcela > 1 ? valorDemaisParcelas : 0,
                NumeroPedido = string.Empty,
                Tid = string.Empty,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NaoUtilizado
            };
            // Builds the parcel list from fields already set on the transaction, so it must run
            // after the initializer.
            FormatarParcelasDaTransacao(transacao);
            return transacao;
        }

        /// <summary>
        /// A blank or all-zero authorization falls back to the trimmed order number: 000000 trims
        /// to nothing and yields NrPedido. A real code is returned untrimmed.
        /// </summary>
        private static string ObterNumeroAutorizacao(PagSeguro1DetalheAntecipacaoV201 comprovante) =>
            string.IsNullOrEmpty(comprovante.NumeroAutorizacao?.Trim()) || string.IsNullOrEmpty(comprovante.NumeroAutorizacao?.TrimStart('0')) ?
                comprovante.NrPedido?.Trim() :
                comprovante.NumeroAutorizacao;

        /// <summary>
        /// Builds the number from at most nine characters at the end of the NSU, or of the order
        /// number when the NSU is blank; nine digits always fit in an int.
        /// </summary>
        private static int ObterNumeroRvRo(PagSeguro1DetalheAntecipacaoV201 comprovante)
        {
            const int nove = 9;
            if (string.IsNullOrEmpty(comprovante.NumeroNsu?.Trim()))
            {
                // Without an NSU, an order number that is not only digits gives 0, and one of up
                // to nine characters is converted whole. A longer one starts at length − 9, so
                // 1234567890123 starts at 4 and keeps 567890123.
                var posicaoRemovida = (comprovante.NrPedido?.NoSimbols()?.NoSpaces()?.Trim() ?? "").Length - nove;
                return !comprovante.NrPedido.EhSomenteNumeros() ?
                    0.To<int>() :
                    !(comprovante.NrPedido?.Trim().Length > nove) ?
                        (comprovante.NrPedido?.RetornaSomenteNumeros()?.Trim()).To<int>() :
                        comprovante.NrPedido.Substring(posicaoRemovida, nove).Trim().To<int>();
            }

            // The NSU branch uses the untrimmed length, so a 14-character NSU starts at 14 − 9 =
            // 5.
            var remove = comprovante.NumeroNsu.Length - nove;
            return comprovante.NumeroNsu.Length > nove ?
                comprovante.NumeroNsu.Substring(remove, nove).Trim().To<int>() :
                comprovante.NumeroNsu.Trim().To<int>();
        }

        /// <summary>
        /// Produces exactly one parcel entry, taking its value from ValorLiquidoParcela1 for parcel
        /// 1 and from ValorLiquidoDemaisParcelas otherwise, and copying date, authorization, card
        /// and status from the transaction.
        /// </summary>
        private static void FormatarParcelasDaTransacao(TransacaoDeCartao transacao)
        {
            var parcela = transacao.NumeroDaParacelaRv.To<int>();
            var valorLiquido = parcela switch
            {
                { } when parcela == 1 => transacao.ValorLiquidoParcela1,
                _ => transacao.ValorLiquidoDemaisParcelas
            };

            var parcelas = new List<TransacaoDeCartaoParcela>
            {
                new TransacaoDeCartaoParcela
                {
                    // A parcel of 0 is written as 01.
                    NumeroParcela = parcela == 0 ? 1.To<decimal>().ToString("00") : parcela.ToString("00"),
                    NumeroCartao = transacao.NumeroDoCartao,
                    DataVencimento = transacao.DataVencimento,
                    NumeroAutorizacao = transacao.NumeroAutorizacao,
                    StatusCredito = transacao.StatusTransacao,
                    ValorParcela = valorLiquido
                }
            };

            transacao.Parcelas = parcelas;
        }

        /// <summary>
        /// Matches the event code as an exact string: 01 CreditoDocumentoReapresentado, 02 Credito,
        /// 03 Cancelamento, 05 DebitoDocumentoReapresentado, 06 Debito. Anything else, such as 04
        /// or an unpadded 2, is Invalido and the record is skipped.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacao(PagSeguro1DetalheAntecipacaoV201 comprovante)
        {
            if (comprovante.TipoEvento.Equals("06"))
                return TipoDeOperacao.Debito;
            if (comprovante.TipoEvento.Equals("05"))
                return TipoDeOperacao.DebitoDocumentoReapresentado;
            if (comprovante.TipoEvento.Equals("03"))
                return TipoDeOperacao.Cancelamento;
            if (comprovante.TipoEvento.Equals("02"))
                return TipoDeOperacao.Credito;
            return comprovante.TipoEvento.Equals("01") ?
                TipoDeOperacao.CreditoDocumentoReapresentado :
                TipoDeOperacao.Invalido;
        }

        //Monta o header da conciliacao
        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            // Layout code, operator code, file name and reconciliation type come from the reader,
            // not from the file contents.
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;
            var header =
                (PagSeguro0HeaderAntecipacaoV201)
                listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() ==
                                                                       typeof(PagSeguro0HeaderAntecipacaoV201));
            // Without a header record, the file date keeps whatever value it had.
            if (header != null)
                ConciliacaoDeCartao.DataEHoraDoArquivo = header.DataProcessamento;

            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.IR;
        }
    }
}
