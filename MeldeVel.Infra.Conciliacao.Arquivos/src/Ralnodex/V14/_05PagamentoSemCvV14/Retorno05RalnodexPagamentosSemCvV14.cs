/*
 * Parses a fixed-width Ralnodex return file with a FileHelpers MultiRecordEngine, picking a record
 * class for each line from its first character. A header line must also carry record type "05" and
 * version "014", and any line that matches no rule throws, so the file is rejected. The conversion
 * then clears the inherited ConciliacaoDeCartao transaction list and fills its header fields. Only
 * after that does it build transactions from the type-1 records, because each transaction copies
 * the Operadora that the header step sets. Each type-1 record gives one sale-detail transaction,
 * and type-1 records with transaction type "04" add a second, payment transaction.
 */
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V14._05PagamentoSemCvV14
{
    public class Retorno05RalnodexPagamentosSemCvV14 : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// Compared with the header's version field at offset 70, three characters long.
        /// </summary>
        private static readonly string _versao014 = "014";
        /// <summary>
        /// Compared with the header's record-type field at offset 47, two characters long.
        /// </summary>
        private static readonly string _tipoRegistro05 = "05";
        /// <summary>
        /// Formatted with "00" to give "01", the parcel number used when the record's parcel field
        /// is blank.
        /// </summary>
        private const int NumeroUm = 1;

        public Retorno05RalnodexPagamentosSemCvV14()
        {
            // Its code and description appear in the incompatible-file error message and are
            // copied into the conciliation header.
            LayoutDeConciliacaoDeCartao = new LayoutRalnodex05PagamentoSemCvV14();
        }

        #region Reader

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine must list every class the selector can return; the selector returns one
            // of these five types for each line.
            return
                new MultiRecordEngine(new RecordTypeSelector(CustomRecordSelector), typeof(Registro0HeaderDoArquivoV14),
                    typeof(Registro1DetalheRoV14),
                    typeof(Registro2DetalheCvV14),
                    typeof(Registro3DetalheRcV14),
                    typeof(Registro9TrailerDoArquivoV14));
        }

        /// <summary>
        /// Checks run as header, then detail, then trailer. A line that starts with "0" but carries
        /// another record type or version fails all three checks and reaches the throw, so the
        /// whole read fails.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out Type headerToModel))
                return headerToModel;

            if (ValidaDetalhes(recordString, out Type bodyToModel))
                return bodyToModel;

            if (ValidaTrailer(recordString, out Type trailerToModel))
                return trailerToModel;

            // Any unrecognised line aborts parsing and names the expected layout in the message.
            throw new Exception(
                $"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]!");
        }

        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeFor0HeaderDoArquivo(recordString))
            {
                type = typeof(Registro0HeaderDoArquivoV14);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeFor1DetalheResumoDeVenda(recordString))
            {
                type1 = typeof(Registro1DetalheRoV14);
                return true;
            }

            if (SeFor2DetalheComprovanteDeVenda(recordString))
            {
                type1 = typeof(Registro2DetalheCvV14);
                return true;
            }

            if (SeFor3OperacaoRecebiveis(recordString))
            {
                type1 = typeof(Registro3DetalheRcV14);
                return true;
            }

            type1 = null;
            return false;
        }

        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeFor9TrailerDoArquivo(recordString))
            {
                typef = typeof(Registro9TrailerDoArquivoV14);
                return true;
            }

            typef = null;
            return false;
        }

        /// <summary>
        /// The checks short-circuit, so the substrings are read only for lines starting with "0".
        /// Such a line shorter than 73 characters throws ArgumentOutOfRangeException instead of the
        /// layout error.
        /// </summary>
        private static bool SeFor0HeaderDoArquivo(string recordString)
            => recordString.StartsWith("0") && recordString.Substring(47, 2).Equals(_tipoRegistro05) && recordString.Substring(70, 3).Equals(_versao014);

        /// <summary>
        /// Only the first character is tested for detail and trailer lines, so their length and
        /// content are not checked here.
        /// </summary>
        private static bool SeFor1DetalheResumoDeVenda(string recordString)
            => recordString.StartsWith("1");

        private static bool SeFor2DetalheComprovanteDeVenda(string recordString)
            => recordString.StartsWith("2");

        private static bool SeFor3OperacaoRecebiveis(string recordString)
            => recordString.StartsWith("3");

        private static bool SeFor9TrailerDoArquivo(string recordString)
            => recordString.StartsWith("9");

        #endregion Reader

        #region Convertendo

        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Clearing first makes the result hold only this file's transactions, even when the
            // inherited conciliation object already held earlier ones.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();
            // Must run before the transactions are built, because each transaction copies
            // ConciliacaoDeCartao.Operadora, which is set here.
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            return ConciliacaoDeCartao;
        }

        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Sale-detail transactions are appended first and payment transactions after them. A
            // type-1 record with transaction type "04" therefore appears twice, once for each
            // kind.
            ObterTransacao2DetalheDaVenda(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacao1AjusteADebitoAluguelEquipamento(listaDeRegistrosDoArquivoDeRetorno);
        }

        private void ObterTransacao1AjusteADebitoAluguelEquipamento(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Matches the exact runtime type, so only objects parsed as Registro1DetalheRoV14 are
            // kept.
            var todosRegistros1 = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(Registro1DetalheRoV14))
                .Cast<Registro1DetalheRoV14>().ToList();

            var todosRegistros1Pagamento = todosRegistros1
                .Where(x => x.TipoDeTransacao == "04").ToList();

            foreach (var registroResumoDeVenda in todosRegistros1Pagamento)
            {
                // Unlike the sale-detail version, this transaction is grouped by sales summary,
                // sets ValorAjuste to the net value and takes its debit/credit date from
                // DataEnvioAoBanco. It also fills NumeroDoPvAjustado rather than NumeroRvAjustado.
                var transacao = new TransacaoDeCartao
                {
                    TipoDeConciliacao = TipoDeConciliacao.Financeira,
                    TipoDeOperacao = ObterTipoDeOperacao(registroResumoDeVenda),
                    Operadora = ConciliacaoDeCartao.Operadora,
                    Bandeira = registroResumoDeVenda.Bandeira,
                    NumeroRvRo = registroResumoDeVenda.NumeroRo,
                    DataRvRo = registroResumoDeVenda.DataEmissaoRo,
                    AgenciaCredito = registroResumoDeVenda.AgenciaCredito,
                    BancoCredito = registroResumoDeVenda.BancoCredito,
                    ContaCredito = registroResumoDeVenda.ContaCorrenteCredito,
                    DataVencimento = registroResumoDeVenda.DataPrevisaoDePagamento,
                    DataDebitoCredito = registroResumoDeVenda.DataEnvioAoBanco.ConverteStringParaData("yyMMdd"),
                    DataProcessamento = registroResumoDeVenda.DataEmissaoRo,
                    ValorVenda = registroResumoDeVenda.ValorBruto,
                    ValorTaxaDeDesconto = registroResumoDeVenda.ValorTaxaAdministracao,
                    PercentualTaxaDeDesconto = registroResumoDeVenda.PercentualTaxaAdmin,
                    ValorLiquido = registroResumoDeVenda.ValorLiquido,
                    ValorAjuste = registroResumoDeVenda.ValorLiquido,
                    StatusTransacao = registroResumoDeVenda.StatusDoPagamento,
                    MotivoAjuste = registroResumoDeVenda.MotivoAjuste,
                    Produto = registroResumoDeVenda.Produto,
                    NumeroFilial = registroResumoDeVenda.NumeroDaFilial,
                    TipoDeCaptura = registroResumoDeVenda.MeiodeCaptura,
                    TipoDeTransacao = registroResumoDeVenda.TipoDeTransacao,
                    NumeroDoTerminalCv = registroResumoDeVenda.NumeroDoTerminal,
                    ResumoId = registroResumoDeVenda.NumeroIdRo.Substring(0, 15),
                    NumeroDoPvAjustado = registroResumoDeVenda.NumeroOrdemAntecipacao,
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.ResumoDeVenda
                };
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        /// <summary>
        /// Unlike the payment pass, this takes every type-1 record, whatever its transaction type.
        /// </summary>
        private void ObterTransacao2DetalheDaVenda(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var todosRegistros1 = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(Registro1DetalheRoV14))
                .Cast<Registro1DetalheRoV14>().ToList();

            foreach (var registroResumoDeVenda in todosRegistros1)
            {
                var transacao = ObterDetalheDaVendaDaTransacaoDeVenda(registroResumoDeVenda);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        private TransacaoDeCartao ObterDetalheDaVendaDaTransacaoDeVenda(Registro1DetalheRoV14 registroResumoDeVenda)
        {
            try
            {
                // The summary number stands in for the voucher, NSU and authorization numbers, and
                // card number, time, order and Tid are left empty. The full NumeroIdRo becomes
                // TransacaoId and its first 15 characters become ResumoId.
                var transacao = new TransacaoDeCartao
                {
                    TipoDeConciliacao = TipoDeConciliacao.Financeira,
                    TipoDeOperacao = ObterTipoDeOperacao(registroResumoDeVenda),
                    Operadora = ConciliacaoDeCartao.Operadora,
                    Bandeira = registroResumoDeVenda.Bandeira,
                    NumeroRvRo = registroResumoDeVenda.NumeroRo,
                    DataRvRo = registroResumoDeVenda.DataEmissaoRo,
                    AgenciaCredito = registroResumoDeVenda.AgenciaCredito,
                    BancoCredito = registroResumoDeVenda.BancoCredito,
                    ContaCredito = registroResumoDeVenda.ContaCorrenteCredito,
                    DataDebitoCredito = registroResumoDeVenda.DataPrevisaoDePagamento,
                    DataVencimento = registroResumoDeVenda.DataPrevisaoDePagamento,
                    DataTransacaoCv = registroResumoDeVenda.DataDeCapturaTransacao,
                    NumeroCv = registroResumoDeVenda.NumeroRo.ToString(),
                    NumeroDocNsu = registroResumoDeVenda.NumeroRo.ToString(),
                    DataProcessamento = registroResumoDeVenda.DataEmissaoRo,
                    ValorVenda = registroResumoDeVenda.ValorBruto,
                    ValorTaxaDeDesconto = ObterValorTaxaDeDesconto(registroResumoDeVenda),
                    PercentualTaxaDeDesconto = registroResumoDeVenda.PercentualTaxaAdmin,
                    ValorLiquido = registroResumoDeVenda.ValorLiquido,
                    StatusTransacao = registroResumoDeVenda.StatusDoPagamento,
                    MotivoRejeicao = registroResumoDeVenda.MotivoAjuste,
                    MotivoAjuste = registroResumoDeVenda.MotivoAjuste,
                    NumeroAutorizacao = registroResumoDeVenda.NumeroRo.ToString(),
                    NumeroDoCartao = string.Empty,
                    Produto = registroResumoDeVenda.Produto,
                    NumeroFilial = registroResumoDeVenda.NumeroDaFilial,
                    TipoDeCaptura = registroResumoDeVenda.MeiodeCaptura,
                    TipoDeTransacao = registroResumoDeVenda.TipoDeTransacao,
                    NumeroDaParacelaRv = registroResumoDeVenda.NumeroDaParcela.Trim() == "" ? NumeroUm.ToString("00") : registroResumoDeVenda.NumeroDaParcela,
                    HoraDaTransacaoCv = string.Empty,
                    NumeroDoTerminalCv = registroResumoDeVenda.NumeroDoTerminal,
                    ResumoId = registroResumoDeVenda.NumeroIdRo.Substring(0, 15),
                    TransacaoId = registroResumoDeVenda.NumeroIdRo,
                    NumeroPedido = string.Empty,
                    Tid = string.Empty,
                    NumeroRvAjustado = registroResumoDeVenda.NumeroOrdemAntecipacao,
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.DetalheDaVenda
                };
                return transacao;
            }
            catch (Exception ex)
            {
                // The exception is logged to the console, and the bare throw passes it on with its
                // original stack trace.
                Console.WriteLine(ex);
                throw;
            }
        }

        private static decimal ObterValorTaxaDeDesconto(Registro1DetalheRoV14 transacao)
        {
            // Divides by 100 because the percentage is stored as a whole number; for example 2.5
            // on a gross value of 200 gives 5.00. Math.Round to two places uses banker's rounding
            // by default, so 2.345 becomes 2.34.
            return Math.Round((transacao.PercentualTaxaAdmin * transacao.ValorBruto) / 100, 2);
        }

        /// <summary>
        /// Precedence is acceleration flag, then anticipation flag, then transaction type. A record
        /// with IdentificaAceleracao "R" and TipoAntecipacao "A" is therefore an acceleration
        /// voucher.
        /// </summary>
        private static TipoDeOperacao ObterTipoDeOperacao(Registro1DetalheRoV14 registroResumoDeVenda)
        {
            var tipoDeOperacao = ObterAceleracaoDeParcela(registroResumoDeVenda);
            if (tipoDeOperacao != TipoDeOperacao.Invalid) return tipoDeOperacao;

            tipoDeOperacao = ObterAntecipacaoDeParcela(registroResumoDeVenda);
            if (tipoDeOperacao != TipoDeOperacao.Invalid) return tipoDeOperacao;

            switch (registroResumoDeVenda.TipoDeTransacao)
            {
                case "01":
                    // For type "01", a summary number whose first digit is 5 means machine rent.
                    // Otherwise status "01" means a sale and any other status means an
                    // administration fee.
                    return registroResumoDeVenda.NumeroRo.ToString().Substring(0, 1) == "5"
                        ? TipoDeOperacao.AluguelMaquina
                        : registroResumoDeVenda.StatusDoPagamento == "01"
                            ? TipoDeOperacao.Venda
                            : TipoDeOperacao.TarifaDeAdministracao;

                case "02":
                    return TipoDeOperacao.Cancelamento;

                case "03":
                    return TipoDeOperacao.AjusteADebitoAluguel;

                case "04":
                    return TipoDeOperacao.TarifaSazonal;

                case "05":
                    return TipoDeOperacao.AjusteADebitoAluguelEquipamento;

                default:
                    // Unknown transaction type codes fall back to a sale.
                    return TipoDeOperacao.Venda;
            }
        }

        /// <summary>
        /// Invalid is a sentinel meaning "no anticipation"; only "A" and "C" are recognised, and
        /// both give the same operation.
        /// </summary>
        private static TipoDeOperacao ObterAntecipacaoDeParcela(Registro1DetalheRoV14 registroResumoDeVenda)
        {
            switch (registroResumoDeVenda.TipoAntecipacao)
            {
                case "A": return TipoDeOperacao.AntecipacaoDeParcela;
                case "C": return TipoDeOperacao.AntecipacaoDeParcela;
                default: return TipoDeOperacao.Invalid;
            }
        }

        /// <summary>
        /// Invalid signals "not an acceleration" so that ObterTipoDeOperacao moves on to the next
        /// check; "A" and "R" both map to the same operation.
        /// </summary>
        private static TipoDeOperacao ObterAceleracaoDeParcela(Registro1DetalheRoV14 registroResumoDeVenda)
        {
            switch (registroResumoDeVenda.IdentificaAceleracao)
            {
                case "A":
                    return TipoDeOperacao.ComprovanteDeAceleracao;

                case "R":
                    return TipoDeOperacao.ComprovanteDeAceleracao;

                default:
                    return TipoDeOperacao.Invalid;
            }
        }

        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            // Layout code, operator, file name and reconciliation type come from the layout and
            // the reader rather than from the file.
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;
            var header = (Registro0HeaderDoArquivoV14)listaDeRegistrosDoArquivoDeRetorno
                .FirstOrDefault(x => x.GetType() == typeof(Registro0HeaderDoArquivoV14));
            // The header record is optional here. Without one, DataEHoraDoArquivo keeps its
            // previous value instead of failing, and only the first header is used.
            if (header != null)
                ConciliacaoDeCartao.DataEHoraDoArquivo = header.DataDoProcessamento;
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Financeira;
        }

        #endregion Convertendo
    }
}
