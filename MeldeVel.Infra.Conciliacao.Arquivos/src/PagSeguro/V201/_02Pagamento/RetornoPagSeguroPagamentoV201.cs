/*
 * Reads a payment return file with a FileHelpers MultiRecordEngine and turns it into one
 * reconciliation object. CustomRecordSelector maps each raw line to a header, detail, balance or
 * trailer type by its first character and some fixed columns, and aborts on any other line.
 * ConvertaListaDeRegistrosEmTransacaoCartao then clears the shared ConciliacaoDeCartao list and
 * fills its file-level data from the layout and header. After that it adds one TransacaoDeCartao,
 * carrying a single installment, per detail record. Balance and trailer records are recognized but
 * never converted.
 */
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V201._02Pagamento
{
    public class RetornoPagSeguroPagamentoV201 : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// The layout supplies the code, description, operator and reconciliation type that the
        /// selector's error message and ObtemHeaderDaConciliacao read.
        /// </summary>
        public RetornoPagSeguroPagamentoV201() => LayoutDeConciliacaoDeCartao = new LayoutPagSeguroV201Pagamento();

        /// <summary>
        /// The engine calls CustomRecordSelector for every line, and every type the selector can
        /// return must be listed here.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(CustomRecordSelector, typeof(PagSeguro0HeaderPagamentoV201), typeof(PagSeguro1DetalhePagamentoV201), typeof(PagSeguro2SaldoPagamentoV201), typeof(PagSeguro9TrailerV201));

        /// <summary>
        /// The checks run in the order header, detail or balance, then trailer. A line starting
        /// with "0" that fails the header test falls through every check and ends in the exception.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out Type type))
                return type;
            else if (ValidaDetalhes(recordString, out Type type1))
                return type1;
            else if (ValidaTrailer(recordString, out Type typef))
                return typef;

            // Returning null would make MultiRecordEngine skip the line; throwing instead makes
            // one unrecognized line reject the whole file.
            throw new Exception($"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]!");
        }

        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeFor0HeaderDoArquivo(recordString)) { type = typeof(PagSeguro0HeaderPagamentoV201); return true; }

            type = null;
            return false;
        }

        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeFor1ComprovanteVenda(recordString)) { type1 = typeof(PagSeguro1DetalhePagamentoV201); return true; }
            else if (SeFor2Saldo(recordString)) { type1 = typeof(PagSeguro2SaldoPagamentoV201); return true; }

            type1 = null;
            return false;
        }

        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeFor9TrailerDoArquivo(recordString)) { typef = typeof(PagSeguro9TrailerV201); return true; }

            typef = null;
            return false;
        }

        /// <summary>
        /// This is the expected text in header columns 42–48, compared after trimming.
        /// </summary>
        private const string NomeDaOperadoraECodLayoutDoHeaderDoArquivo = "PAGSG02";
        /// <summary>
        /// A line starting with "9" counts as a trailer only when columns 18–19 hold these two
        /// spaces.
        /// </summary>
        private const string DoisEspacosEmBranco = "  ";
        /// <summary>
        /// This must appear somewhere within header columns 70–75.
        /// </summary>
        private const string VersaoLayout = "002.01";

        /// <summary>
        /// Because &amp;&amp; short-circuits, only lines starting with "0" are cut, and such a line
        /// must be at least 76 characters long or Substring throws.
        /// </summary>
        private static bool SeFor0HeaderDoArquivo(string recordString) => recordString.StartsWith("0") && recordString.Substring(42, 7).Trim().Equals(NomeDaOperadoraECodLayoutDoHeaderDoArquivo) && recordString.Substring(70, 6).Contains(VersaoLayout);

        /// <summary>
        /// Only the first character is tested, so a detail line of any length is accepted.
        /// </summary>
        private bool SeFor1ComprovanteVenda(string recordString) => recordString.StartsWith("1");
        private bool SeFor2Saldo(string recordString) => recordString.StartsWith("2");

        /// <summary>
        /// A line starting with "9" must be at least 20 characters long, or Substring throws.
        /// </summary>
        private static bool SeFor9TrailerDoArquivo(string recordString) => recordString.StartsWith("9") && recordString.Substring(18, 2).Equals(DoisEspacosEmBranco);

        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Clearing first keeps transactions from an earlier read out of the returned object
            // when the same reader instance is reused.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();

            // This must come before the transactions, because ObterTransacao copies
            // ConciliacaoDeCartao.Operadora, which this step sets.
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            return ConciliacaoDeCartao;
        }

        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno) => ObterTransacoesDePagamentos(listaDeRegistrosDoArquivoDeRetorno);

        private void ObterTransacoesDePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // The filter matches the exact type, so balance and trailer records never become
            // transactions; file order is kept.
            List<PagSeguro1DetalhePagamentoV201> comprovantes = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(PagSeguro1DetalhePagamentoV201)).Cast<PagSeguro1DetalhePagamentoV201>().ToList();
            // When detail records exist, a missing header makes ObterTransacao throw as it reads
            // DataProcessamento.
            PagSeguro0HeaderPagamentoV201 headerArquivo = (PagSeguro0HeaderPagamentoV201)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(PagSeguro0HeaderPagamentoV201));

            foreach (PagSeguro1DetalhePagamentoV201 comprovante in comprovantes)
            {
                TransacaoDeCartao transacao = ObterTransacao(comprovante, headerArquivo);

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        /// <summary>
        /// A blank NSU falls back to the order number passed through NoSimbols; otherwise the
        /// trimmed NSU is cut to 20 characters.
        /// </summary>
        private static string ObterComprovanteNumeroNsu(PagSeguro1DetalhePagamentoV201 comprovante)
        {
            if (string.IsNullOrEmpty(comprovante.NumeroNsu.Trim()))
                return comprovante.NrPedido?.Trim().NoSimbols();

            return comprovante.NumeroNsu?.Trim().Length > 20 ? comprovante.NumeroNsu?.Trim().Substring(0, 20) : comprovante.NumeroNsu?.Trim();
        }


        private TransacaoDeCartao ObterTransacao(PagSeguro1DetalhePagamentoV201 comprovante, PagSeguro0HeaderPagamentoV201 headerArquivo)
        {
            // Installment "00" counts as 1, while "03" stays 3.
            var numeroDaParcelaRv = comprovante.NumeroParcela.To<int>() == 0 ? 1.To<int>() : comprovante.NumeroParcela.To<int>();
            // With more than one installment the installment amount is used; otherwise, as with
            // Parcelas "01", the net transaction amount is used.
            var valorParcela = Convert.ToInt32(comprovante.Parcelas) > 1 ? comprovante.ValorDaParcela : comprovante.ValorLiquisoTransacao;
            // Zero becomes 1, so NumeroDeParcelas and the fee split below never see zero.
            var totalDeParcelas = Convert.ToInt32(comprovante.Parcelas) == 0 ? 1.To<int>() : Convert.ToInt32(comprovante.Parcelas);
            // The fee is taken as a percentage of the gross sale, rounded to two places with
            // banker's rounding and made positive. For example, a fee of 2.50 on a sale of 80.00
            // gives 3.125, stored as 3.12.
            var percentualTaxaDeDesconto = comprovante.VendaBruta <= 0 ? 0 : Math.Abs(decimal.Round(comprovante.TaxaIntermediacao / (comprovante.VendaBruta) * 100, 2, MidpointRounding.ToEven));
            // The fee is split evenly over the installments, so 6.00 over 3 gives 2.00.
            var valorTaxaDeDesconto = totalDeParcelas <= 0 ? 0 : comprovante.TaxaIntermediacao / (decimal)totalDeParcelas;

            var transacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.MovimentoDeCartao,
                TipoDeOperacao = ObterTipoDeOperacao(comprovante),
                Operadora = ConciliacaoDeCartao.Operadora,
                Bandeira = 0.ToString("0"),
                NumeroFilial = comprovante.Estabelecimento,
                NumeroRvRo = ObterNumeroRvRo(comprovante),
                DataRvRo = headerArquivo.DataProcessamento,
                BancoCredito = comprovante.Banco?.Trim().Substring(3),
                AgenciaCredito = comprovante.Agencia?.Trim(),
                ContaCredito = comprovante.ContaBancaria?.Trim(),
                DataTransacaoCv = comprovante.DataTransacao,
                NumeroCv = ObterComprovanteNumeroNsu(comprovante)?.Trim(),
                NumeroDocNsu = ObterComprovanteNumeroNsu(comprovante)?.Trim(),
                DataProcessamento = headerArquivo.DataProcessamento,
                DataDebitoCredito = comprovante.DataPagamento,
                ValorVenda = comprovante.VendaBruta,
                ValorTaxaDeDesconto = valorTaxaDeDesconto,
                ValorLiquido = comprovante.ValorDaParcela,
                PercentualTaxaDeDesconto = percentualTaxaDeDesconto,
                DataVencimento = comprovante.DataPagamento,
                StatusTransacao = comprovante.StatusPagamento,
                NumeroAutorizacao = ObterNumeroAutorizacao(comprovante),
                NumeroDoCartao = $"{comprovante.CartaoBin}**********{comprovante.CartaoHolder}",
                Produto = comprovante.MeioDePagamento,
                TipoDeCaptura = comprovante.MeioCaptura,
                TipoDeTransacao = comprovante.TipoTransacao,
                NumeroDaParacelaRv = numeroDaParcelaRv.ToString("00"),
                HoraDaTransacaoCv = comprovante.HoraVendaAjuste,
                NumeroDoTerminalCv = comprovante.NumeroSerieLeitor?.Trim().MaxLength(30),
                NumeroDoBilhete1 = string.Empty,
                NumeroDeParcelas = totalDeParcelas,
                ResumoId = ObterComprovanteNumeroNsu(comprovante)?.Trim(),
                TransacaoId = ObterComprovanteNumeroNsu(comprovante)?.Trim(),
                ValorLiquidoParcela1 = numeroDaParcelaRv == 1 ? valorParcela : 0m,
                ValorLiquidoDemaisParcelas = numeroDaParcelaRv > 1 ? valorParcela : 0m,
                NumeroPedido = comprovante.NrPedido,
                Tid = comprovante.IdTransacao,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NumeroCv
            };

            // This must run after the initializer, because it reads the transaction's finished
            // fields.
            FormatarParcelasDaTransacao(transacao);

            return transacao;
        }

        /// <summary>
        /// A blank or all-zero authorization, such as "000000" whose TrimStart('0') is empty, falls
        /// back to the order number. Otherwise the value is returned untrimmed.
        /// </summary>
        private static string ObterNumeroAutorizacao(PagSeguro1DetalhePagamentoV201 comprovante)
        {
            return string.IsNullOrEmpty(comprovante.NumeroAutorizacao?.Trim()) || string.IsNullOrEmpty(comprovante.NumeroAutorizacao?.TrimStart('0'))
                ? comprovante.NrPedido?.NoSimbols()?.Trim()
                : comprovante.NumeroAutorizacao;
        }

        /// <summary>
        /// Keeps the last nine characters so the number fits in an int. For example, the NSU
        /// "12345678901234" starts at 14−9=5 and gives 678901234.
        /// </summary>
        private static int ObterNumeroRvRo(PagSeguro1DetalhePagamentoV201 comprovante)
        {
            const int tamanhoDaPosicaoDoCampo = 9;

            if (string.IsNullOrEmpty(comprovante.NumeroNsu?.Trim()))
            {
                var valorRvRoString = comprovante.NrPedido?.NoSimbols()?.NoSpaces()?.Trim() ?? string.Empty;
                var inicioDaString = valorRvRoString.Length - tamanhoDaPosicaoDoCampo;
                // The order number is used only when EhSomenteNumeros accepts it, and otherwise
                // the result is 0. The start index comes from the cleaned string's length.
                return comprovante.NrPedido.EhSomenteNumeros()
                    ? (comprovante.NrPedido?.Trim().Length > tamanhoDaPosicaoDoCampo ? comprovante.NrPedido.Substring(inicioDaString, tamanhoDaPosicaoDoCampo).Trim() : comprovante.NrPedido?.RetornaSomenteNumeros()?.Trim()).To<int>()
                    : 0.To<int>();
            }

            var inicioDaStringDoNSU = comprovante.NumeroNsu.Length - tamanhoDaPosicaoDoCampo;
            return (comprovante.NumeroNsu.Length > tamanhoDaPosicaoDoCampo ? comprovante.NumeroNsu.Substring(inicioDaStringDoNSU, tamanhoDaPosicaoDoCampo).Trim() : comprovante.NumeroNsu.Trim()).To<int>();
        }

        /// <summary>
        /// Builds a one-element installment list from the finished transaction. The value is chosen
        /// with the same first-versus-later split as ValorLiquidoParcela1 and
        /// ValorLiquidoDemaisParcelas, so the installment receives valorParcela.
        /// </summary>
        private static void FormatarParcelasDaTransacao(TransacaoDeCartao transacao)
        {
            int numeroParcela = transacao.NumeroDaParacelaRv.To<int>();

            decimal valorParcela;
            switch (numeroParcela)
            {
                case 1:
                    valorParcela = transacao.ValorLiquidoParcela1;
                    break;
                default:
                    valorParcela = transacao.ValorLiquidoDemaisParcelas;
                    break;
            }

            var parcelas = new List<TransacaoDeCartaoParcela>
            {
                new TransacaoDeCartaoParcela
                {
                    NumeroParcela = (numeroParcela == 0 ? 1 : numeroParcela).ToString("00"),
                    NumeroCartao = transacao.NumeroDoCartao,
                    DataVencimento = transacao.DataVencimento,
                    NumeroAutorizacao = transacao.NumeroAutorizacao,
                    StatusCredito = transacao.StatusTransacao,
                    ValorParcela = valorParcela
                }
            };

            transacao.Parcelas = parcelas;
        }

        /// <summary>
        /// Event codes are checked before the installment count, and "03" and "04" both give
        /// DebitoAutomatico. For any other event, "00" gives VendaDebito and every other count
        /// gives VendaAvista.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacao(PagSeguro1DetalhePagamentoV201 comprovante)
        {
            if (comprovante.TipoEvento.Equals("06")) return TipoDeOperacao.CarnetQuebrado;
            if (comprovante.TipoEvento.Equals("05")) return TipoDeOperacao.Antecipacao;
            if (comprovante.TipoEvento.Equals("03")) return TipoDeOperacao.DebitoAutomatico;
            if (comprovante.TipoEvento.Equals("02")) return TipoDeOperacao.Estonro;
            if (comprovante.TipoEvento.Equals("04")) return TipoDeOperacao.DebitoAutomatico;
            if (
                comprovante.Parcelas.Equals("00")) return TipoDeOperacao.VendaDebito;
            if (comprovante.Parcelas.Equals("01")) return TipoDeOperacao.VendaAvista;
            return TipoDeOperacao.VendaAvista;
        }

        /// <summary>
        /// Copies file-level data from the layout and the base file name. The header date is set
        /// only when a header exists, so otherwise the object keeps whatever value it held.
        /// </summary>
        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;
            PagSeguro0HeaderPagamentoV201 headerConciliacao = (PagSeguro0HeaderPagamentoV201)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(PagSeguro0HeaderPagamentoV201));
            if (headerConciliacao != null)
                ConciliacaoDeCartao.DataEHoraDoArquivo = headerConciliacao.DataProcessamento;
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Programado;
        }
    }
}
