/*
 * Reads a fixed-width payment return file into a card reconciliation result. FileHelpers'
 * MultiRecordEngine calls CustomRecordSelector on each line, which chooses a record type from the
 * first character and, for the header, from the file-type and version fields. A line that matches
 * none of them stops the read with an exception. The conversion override then clears the shared
 * ConciliacaoDeCartao transaction list and fills its header. It adds one transaction per sale
 * detail, or one per branch-and-NSU group when AgruparParcelaLiquidada is set, followed by one per
 * summary of type "04". Fee and net values are recomputed from each summary's percentage.
 */
using System;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V13._04PagamentoV13
{
    /// <summary>
    /// Keeps no conversion state of its own: it writes into the inherited ConciliacaoDeCartao
    /// object and reads the inherited LayoutDeConciliacaoDeCartao and NomeDoArquivo.
    /// </summary>
    public class Retorno04RalnodexPagamentosV13 : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        private const int NumeroUm = 1;
        /// <summary>
        /// The header must carry this version text at zero-based positions 70 to 72 for the file to
        /// be accepted.
        /// </summary>
        private static readonly string _versao013 = "013";

        public Retorno04RalnodexPagamentosV13()
        {
            // The layout's code and description are used in the incompatible-file message and
            // copied into the result header.
            LayoutDeConciliacaoDeCartao = new LayoutRalnodex04PagamentoV13();
        }

        #region FileHelper

        /// <summary>
        /// The selector must return one of these four registered record types, because the engine
        /// can only instantiate the types it was given.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() =>
            new MultiRecordEngine(new RecordTypeSelector(CustomRecordSelector),
                                  typeof(Registro0HeaderDoArquivoV13),
                                  typeof(Registro1DetalheRoV13),
                                  typeof(Registro2DetalheCvV13),
                                  typeof(Registro9TrailerDoArquivoV13));

        /// <summary>
        /// Checks run in the order header, details, trailer. A line starting with any other
        /// character, or a "0" line whose type field is not "04" or whose version is not "013",
        /// reaches the throw, so one unmatched line rejects the whole file.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out var typeh))
                return typeh;

            if (ValidaDetalhes(recordString, out Type type1))
                return type1;

            if (ValidaTrailer(recordString, out Type typef))
                return typef;

            throw new Exception($"Arquivo incompatível com o Layout [{this.LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {this.LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]!");
        }

        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeFor0HeaderDoArquivo(recordString))
            {
                type = typeof(Registro0HeaderDoArquivoV13);
                return true;
            }
            type = null;
            return false;

        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeFor1DetalheResumoDeVenda(recordString))
            {
                type1 = typeof(Registro1DetalheRoV13);
                return true;
            }

            if (SeFor2DetalheComprovanteDeVenda(recordString))
            {
                type1 = typeof(Registro2DetalheCvV13);
                return true;
            }
            type1 = null;
            return false;
        }

        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeFor9TrailerDoArquivo(recordString))
            {
                typef = typeof(Registro9TrailerDoArquivoV13);
                return true;
            }
            typef = null;
            return false;
        }

        /// <summary>
        /// Thanks to short-circuiting, a "0" line shorter than 49 characters throws
        /// ArgumentOutOfRangeException at the first Substring, and one shorter than 73 throws at
        /// the second, so the layout message is not raised in either case.
        /// </summary>
        private static bool SeFor0HeaderDoArquivo(string recordString) => recordString.StartsWith("0") && recordString.Substring(47, 2).Equals("04") && recordString.Substring(70, 3).Equals(_versao013);
        /// <summary>
        /// Detail and trailer lines are recognised by their first character alone, with no length
        /// or version check.
        /// </summary>
        private static bool SeFor1DetalheResumoDeVenda(string recordString) => recordString.StartsWith("1");
        private static bool SeFor2DetalheComprovanteDeVenda(string recordString) => recordString.StartsWith("2");
        private static bool SeFor9TrailerDoArquivo(string recordString) => recordString.StartsWith("9");

        #endregion

        #region TransformarLista

        /// <summary>
        /// Clearing first keeps transactions from an earlier conversion on the same instance out of
        /// this result. The header is filled before the transactions because the builders read
        /// ConciliacaoDeCartao.Operadora, which is set there.
        /// </summary>
        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            return this.ConciliacaoDeCartao;
        }

        /// <summary>
        /// Detail-based transactions are added before the summary-based "04" transactions, so the
        /// list keeps that order.
        /// </summary>
        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ObterTransacao2DetalheDaVenda(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacao1AjusteADebitoAluguelEquipamento(listaDeRegistrosDoArquivoDeRetorno);
        }

        private void ObterTransacao1AjusteADebitoAluguelEquipamento(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Only summaries with transaction type "04" become transactions here; the other
            // summaries appear only through the details that point at them.
            var listaDeResumoDeVenda = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Registro1DetalheRoV13)).Cast<Registro1DetalheRoV13>().ToList();
            var listaDeResumoDeVendaDeAjuste = listaDeResumoDeVenda.Where(x => x.TipoDeTransacao == "04").ToList();
            foreach (var registroResumoDeVenda in listaDeResumoDeVendaDeAjuste)
            {
                // ValorAjuste repeats the summary's net value. DataDebitoCredito is the bank-send
                // date converted with format yyMMdd, while DataVencimento is the forecast payment
                // date. No CV-level fields are set because no detail record is involved. ResumoId
                // needs NumeroIdRo to have at least 15 characters.
                var transacao = new TransacaoDeCartao
                {
                    TipoDeConciliacao = TipoDeConciliacao.Conciliacao,
                    TipoDeOperacao = ObterTipoDeOperacao(registroResumoDeVenda),
                    Operadora = this.ConciliacaoDeCartao.Operadora,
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
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Nenhum
                };
                this.ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        private void ObterTransacao2DetalheDaVenda(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var listaDeDetalhesDeVenda = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Registro2DetalheCvV13)).Cast<Registro2DetalheCvV13>().ToList();

            // The flag chooses between one transaction per detail line and one transaction per
            // group of details.
            if (ConciliacaoDeCartao.AgruparParcelaLiquidada)
                PreencherTransacoesLiquidacaoAgrupadas(listaDeDetalhesDeVenda, listaDeRegistrosDoArquivoDeRetorno);
            else
            {
                foreach (var transacao in listaDeDetalhesDeVenda)
                {
                    var listaDeResumoDeVenda = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Registro1DetalheRoV13)).Cast<Registro1DetalheRoV13>().ToList();
                    // A detail is tied to its summary by the first 15 characters of the id and by
                    // the branch number. If nothing matches, an empty summary record is used
                    // instead of a null.
                    var registroResumoDeVenda = listaDeResumoDeVenda.FirstOrDefault(x => x.NumeroIdRo.Substring(0, 15) == transacao.IdTransacao.Substring(0, 15) && x.NumeroDaFilial == transacao.NumeroDaFilial) ?? new Registro1DetalheRoV13();

                    // When the empty fallback summary is used, every summary-derived field,
                    // including the fee percentage, takes whatever a new Registro1DetalheRoV13
                    // holds.
                    var transacaoDeCartao = ObterDetalheDaVendaDaTransacaoDeVenda(transacao, registroResumoDeVenda);
                    this.ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
                }
            }
        }

        private void PreencherTransacoesLiquidacaoAgrupadas(System.Collections.Generic.List<Registro2DetalheCvV13> listaDeDetalhesDeVenda, object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Details with the same branch and document/NSU number form one group and are treated
            // as the parcels of one sale; the anonymous-type key compares both fields by value.
            var agrupamentoDeLiquidacoes = listaDeDetalhesDeVenda.GroupBy(x => new { x.NumeroDaFilial, x.NumeroDoDocNsu }).ToList();
            var listaDeResumoDeVenda = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Registro1DetalheRoV13)).Cast<Registro1DetalheRoV13>().ToList();
            foreach (var agruparDeLiquidacao in agrupamentoDeLiquidacoes)
            {
                // The first detail in file order supplies every CV-level field of the grouped
                // transaction, and its id is used to find the summary.
                var primerioDetalhe = agruparDeLiquidacao.FirstOrDefault() ?? new Registro2DetalheCvV13();
                // Like the non-grouped path, this needs IdTransacao and every NumeroIdRo to have
                // at least 15 characters, and it falls back to an empty summary when nothing
                // matches.
                var primeiroResumoDeVenda = listaDeResumoDeVenda.FirstOrDefault(x => x.NumeroIdRo.Substring(0, 15) == primerioDetalhe.IdTransacao.Substring(0, 15) && x.NumeroDaFilial == primerioDetalhe.NumeroDaFilial) ?? new Registro1DetalheRoV13();
                // Example: parcels of 50.00 and 50.00 with PercentualTaxaAdmin 2.5 give
                // valorTotalRo 100.00, a fee of 2.50 and a net of 97.50. Fee and net are each
                // rounded to two places with Math.Round's default midpoint-to-even rule.
                var valorTotalRo = agruparDeLiquidacao.Sum(x => x.ValorVendaOuParcela);
                var valorLiquido = valorTotalRo - (decimal)(primeiroResumoDeVenda.PercentualTaxaAdmin * valorTotalRo / 100);
                valorLiquido = Math.Round(valorLiquido, 2);
                var valorTaxa = Math.Round((decimal)(primeiroResumoDeVenda.PercentualTaxaAdmin * valorTotalRo / 100), 2);

                // Both DataDebitoCredito and DataVencimento take the summary's forecast payment
                // date. The parcel number is always "01", NumeroDeParcelas is the group size, and
                // ValorLiquidoParcela1 repeats the whole group's net value.
                var transacao = new TransacaoDeCartao
                {
                    TipoDeConciliacao = TipoDeConciliacao.ConciliacaoPorAgrupamento,
                    TipoDeOperacao = ObterTipoDeOperacao(primeiroResumoDeVenda),
                    Operadora = this.ConciliacaoDeCartao.Operadora,
                    Bandeira = primeiroResumoDeVenda.Bandeira,
                    NumeroRvRo = primerioDetalhe.NumeroRo,
                    DataRvRo = primeiroResumoDeVenda.DataEmissaoRo,
                    AgenciaCredito = primeiroResumoDeVenda.AgenciaCredito,
                    BancoCredito = primeiroResumoDeVenda.BancoCredito,
                    ContaCredito = primeiroResumoDeVenda.ContaCorrenteCredito,
                    DataDebitoCredito = primeiroResumoDeVenda.DataPrevisaoDePagamento,
                    DataVencimento = primeiroResumoDeVenda.DataPrevisaoDePagamento,
                    DataTransacaoCv = primerioDetalhe.DataVendaAjuste,
                    NumeroCv = primerioDetalhe.NumeroDoDocNsu,
                    NumeroDocNsu = primerioDetalhe.NumeroDoDocNsu,
                    DataProcessamento = primeiroResumoDeVenda.DataEmissaoRo,
                    ValorVenda = valorTotalRo,
                    ValorTaxaDeDesconto = valorTaxa,
                    PercentualTaxaDeDesconto = primeiroResumoDeVenda.PercentualTaxaAdmin,
                    ValorLiquido = valorLiquido,
                    StatusTransacao = primeiroResumoDeVenda.StatusDoPagamento,
                    MotivoRejeicao = primerioDetalhe.MotivoRejeicao,
                    MotivoAjuste = primeiroResumoDeVenda.MotivoAjuste,
                    NumeroAutorizacao = primerioDetalhe.NumeroAutorizacao,
                    NumeroDoCartao = primerioDetalhe.NumeroDoCartao,
                    Produto = primeiroResumoDeVenda.Produto,
                    NumeroFilial = primerioDetalhe.NumeroDaFilial,
                    TipoDeCaptura = primeiroResumoDeVenda.MeiodeCaptura,
                    TipoDeTransacao = primeiroResumoDeVenda.TipoDeTransacao,
                    NumeroDaParacelaRv = 1.ToString("00"),
                    HoraDaTransacaoCv = primerioDetalhe.HoraDaTransacao,
                    NumeroDoTerminalCv = primerioDetalhe.NumeroDoTerminal,
                    ResumoId = primerioDetalhe.IdTransacao.Substring(0, 15),
                    TransacaoId = ObterTransacaoId(primerioDetalhe.IdTransacao),
                    NumeroPedido = primerioDetalhe.NumeroReferenciaOuPedido,
                    Tid = primerioDetalhe.Tid,
                    NumeroRvAjustado = primeiroResumoDeVenda.NumeroOrdemAntecipacao,
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.PorTidEhDataVendaAjuste,
                    NumeroDeParcelas = agruparDeLiquidacao.Count(),
                    ValorLiquidoParcela1 = valorLiquido
                };
                this.ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        /// <summary>
        /// Builds one non-grouped transaction. Amounts and CV fields come from the detail, while
        /// bank, dates, status, product and operation type come from the matched summary. A blank
        /// parcel number becomes "01", and the Trim call requires NumeroDaParcela to be non-null.
        /// </summary>
        private TransacaoDeCartao ObterDetalheDaVendaDaTransacaoDeVenda(Registro2DetalheCvV13 transacao, Registro1DetalheRoV13 registroResumoDeVenda)
        {
            var transacaoDeCartao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.ConciliacaoPorAgrupamento,
                TipoDeOperacao = ObterTipoDeOperacao(registroResumoDeVenda),
                Operadora = this.ConciliacaoDeCartao.Operadora,
                Bandeira = registroResumoDeVenda.Bandeira,
                NumeroRvRo = transacao.NumeroRo,
                DataRvRo = registroResumoDeVenda.DataEmissaoRo,
                AgenciaCredito = registroResumoDeVenda.AgenciaCredito,
                BancoCredito = registroResumoDeVenda.BancoCredito,
                ContaCredito = registroResumoDeVenda.ContaCorrenteCredito,
                DataDebitoCredito = registroResumoDeVenda.DataPrevisaoDePagamento,
                DataVencimento = registroResumoDeVenda.DataPrevisaoDePagamento,
                DataTransacaoCv = transacao.DataVendaAjuste,
                NumeroCv = transacao.NumeroDoDocNsu,
                NumeroDocNsu = transacao.NumeroDoDocNsu,
                DataProcessamento = registroResumoDeVenda.DataEmissaoRo,
                ValorVenda = transacao.ValorVendaOuParcela,
                ValorTaxaDeDesconto = ObterValorTaxaDeDesconto(transacao, registroResumoDeVenda),
                PercentualTaxaDeDesconto = registroResumoDeVenda.PercentualTaxaAdmin,
                ValorLiquido = ObterValorValorLiquidoDaVenda(transacao, registroResumoDeVenda),
                StatusTransacao = registroResumoDeVenda.StatusDoPagamento,
                MotivoRejeicao = transacao.MotivoRejeicao,
                MotivoAjuste = registroResumoDeVenda.MotivoAjuste,
                NumeroAutorizacao = transacao.NumeroAutorizacao,
                NumeroDoCartao = transacao.NumeroDoCartao,
                Produto = registroResumoDeVenda.Produto,
                NumeroFilial = transacao.NumeroDaFilial,
                TipoDeCaptura = registroResumoDeVenda.MeiodeCaptura,
                TipoDeTransacao = registroResumoDeVenda.TipoDeTransacao,
                NumeroDaParacelaRv = transacao.NumeroDaParcela.Trim() == "" ? 1.ToString("00") : transacao.NumeroDaParcela,
                HoraDaTransacaoCv = transacao.HoraDaTransacao,
                NumeroDoTerminalCv = transacao.NumeroDoTerminal,
                ResumoId = transacao.IdTransacao.Substring(0, 15),
                TransacaoId = ObterTransacaoId(transacao.IdTransacao),
                NumeroPedido = transacao.NumeroReferenciaOuPedido,
                Tid = transacao.Tid,
                NumeroRvAjustado = registroResumoDeVenda.NumeroOrdemAntecipacao,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.PorTidEhDataVendaAjuste
            };
            return transacaoDeCartao;
        }

        /// <summary>
        /// Joins characters 0 to 14 and 22 to 25 of the id into a 19-character value, so the id
        /// must have at least 26 characters.
        /// </summary>
        private string ObterTransacaoId(string transacaoIdTransacao)
        {
            return transacaoIdTransacao.Substring(0, 15) + transacaoIdTransacao.Substring(22, 4);
        }

        /// <summary>
        /// Example: ValorVendaOuParcela 200.00 at 3 percent gives 200.00 − 6.00 = 194.00. The fee
        /// is subtracted unrounded, and only the net result is rounded.
        /// </summary>
        private static decimal ObterValorValorLiquidoDaVenda(Registro2DetalheCvV13 transacao, Registro1DetalheRoV13 registroResumoDeVenda)
        {
            var valorLiquido = transacao.ValorVendaOuParcela - (decimal)(registroResumoDeVenda.PercentualTaxaAdmin * transacao.ValorVendaOuParcela / 100);
            return Math.Round(valorLiquido, 2);
        }

        /// <summary>
        /// The fee is rounded separately from the net value, so fee plus net may differ from the
        /// gross amount by a cent at midpoints.
        /// </summary>
        private static decimal ObterValorTaxaDeDesconto(Registro2DetalheCvV13 transacao, Registro1DetalheRoV13 registroResumoDeVenda)
        {
            return Math.Round((decimal)(registroResumoDeVenda.PercentualTaxaAdmin * transacao.ValorVendaOuParcela / 100), 2);
        }

        /// <summary>
        /// Checks run in this priority: the acceleration flag, then the anticipation type, then the
        /// transaction-type code. For example, a type "01" summary with IdentificaAceleracao "A"
        /// becomes AceleracaoDeParcela, not Venda. Within "01", an RO number whose text starts with
        /// "5" wins over status "01". An unknown type falls back to Venda.
        /// </summary>
        private static TipoDeOperacao ObterTipoDeOperacao(Registro1DetalheRoV13 registroResumoDeVenda)
        {
            var aceleracaoDeParcela = ObterAceleracaoDeParcela(registroResumoDeVenda);
            if (aceleracaoDeParcela != TipoDeOperacao.Nenhum) return aceleracaoDeParcela;

            var antecipacaoDeParcela = ObterAntecipacaoDeParcela(registroResumoDeVenda);
            if (antecipacaoDeParcela != TipoDeOperacao.Nenhum) return antecipacaoDeParcela;

            return registroResumoDeVenda.TipoDeTransacao switch
            {
                "01" => (registroResumoDeVenda.NumeroRo.ToString().Substring(0, 1) == "5") ? TipoDeOperacao.VendaParceladaComJurosLoja : (registroResumoDeVenda.StatusDoPagamento == "01") ? TipoDeOperacao.Venda : TipoDeOperacao.ParcelamentoLoja,
                "02" => TipoDeOperacao.Rejeicao,
                "03" => TipoDeOperacao.Ajuste,
                "04" => TipoDeOperacao.DebitoEquipamentoAluguel,
                "05" => TipoDeOperacao.DesagendamentoDeParceladoEmLojaDeTerceiros,
                _ => TipoDeOperacao.Venda,
            };
        }

        /// <summary>
        /// "A" and "C" map to the same operation. Any other value, including null, yields Nenhum,
        /// so the caller goes on to the next check.
        /// </summary>
        private static TipoDeOperacao ObterAntecipacaoDeParcela(Registro1DetalheRoV13 registroResumoDeVenda)
        {
            return registroResumoDeVenda.TipoAntecipacao switch
            {
                "A" => TipoDeOperacao.AntecipacaoDeParcela,
                "C" => TipoDeOperacao.AntecipacaoDeParcela,
                _ => TipoDeOperacao.Nenhum,
            };
        }

        /// <summary>
        /// "A" and "R" both mean acceleration. Any other value, including null, yields Nenhum and
        /// lets the anticipation check run.
        /// </summary>
        private static TipoDeOperacao ObterAceleracaoDeParcela(Registro1DetalheRoV13 registroResumoDeVenda)
        {
            return registroResumoDeVenda.IdentificaAceleracao switch
            {
                "A" => TipoDeOperacao.AceleracaoDeParcela,
                "R" => TipoDeOperacao.AceleracaoDeParcela,
                _ => TipoDeOperacao.Nenhum,
            };
        }

        /// <summary>
        /// Layout code, operator, file name and reconciliation type are copied before any
        /// transaction is built. The file date is set only when a header record was parsed;
        /// otherwise DataEHoraDoArquivo keeps its earlier value. The processing type is always
        /// PagamentoAutomatico for this reader.
        /// </summary>
        private void ObtemHeaderDaConciliacao(System.Collections.Generic.IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            this.ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = this.LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            this.ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            this.ConciliacaoDeCartao.NomeDoArquivo = this.NomeDoArquivo;
            this.ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;
            var headerDoArquivo = (Registro0HeaderDoArquivoV13)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(Registro0HeaderDoArquivoV13));
            if (headerDoArquivo != null) this.ConciliacaoDeCartao.DataEHoraDoArquivo = headerDoArquivo.DataDoProcessamento;
            this.ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.PagamentoAutomatico;
        }

        #endregion
    }
}
