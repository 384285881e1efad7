/*
 * Reads a fixed-width payment return file of layout 003 and turns it into a card reconciliation.
 * FileHelpers' MultiRecordEngine parses each line with a selector that picks the record class from
 * the line's first characters and throws on any line it cannot place. The parsed record array then
 * goes to the conversion override, which clears the transaction list of the shared
 * ConciliacaoDeCartao object and fills its header data. It then appends one transaction per type
 * 11 record, followed by one per type 12 record.
 */
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Accesstage
{
    public class Retorno003AccesstagePagamento : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// The layout set here supplies the code and description used in the selector's error
        /// message, and the operator and reconciliation type copied into the header.
        /// </summary>
        public Retorno003AccesstagePagamento()
        {
            LayoutDeConciliacaoDeCartao = new LayoutAccesstage003Pagamento();
        }

        /// <summary>
        /// Every type the selector can return must be registered here, since the engine only builds
        /// the record classes it was given.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(CustomRecordSelector,
                typeof(AccRegistro00HeaderDoArquivoPagamento),
                typeof(AccRegistro11DetalheDoPagamento),
                typeof(AccRegistro12DetalheCancelamentoEAjuste),
                typeof(AccRegistro99TrailerDoArquivo)
            );
        }

        /// <summary>
        /// Checks run in a fixed order: header, then detail, then trailer, and the first match
        /// wins. For example, a line starting with "11" becomes AccRegistro11DetalheDoPagamento. A
        /// line starting with "00" but without "003" at index 61 fails the header test, matches
        /// neither detail prefix nor "99", and reaches the exception below.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type? type;
            if (ValidaHeaders(recordString, out type)) return type!;

            Type? type1;
            if (ValidaDetalhes(recordString, out type1)) return type1!;

            Type? typef;
            if (ValidaTrailer(recordString, out typef)) return typef!;

            // Rejecting an unknown line aborts the whole parse, so one foreign record type makes
            // the file unreadable under this layout.
            throw new Exception($"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]!");
        }

        private bool ValidaHeaders(string recordString, out Type? type)
        {
            if (SeFor00HeaderDoArquivo(recordString))
            {
                type = typeof(AccRegistro00HeaderDoArquivoPagamento);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type? type1)
        {
            if (SeFor11DetalhePagamento(recordString))
            {
                type1 = typeof(AccRegistro11DetalheDoPagamento);
                return true;
            }

            if (SeFor12DetalheCancelamentoEAjuste(recordString))
            {
                type1 = typeof(AccRegistro12DetalheCancelamentoEAjuste);
                return true;
            }
            type1 = null;
            return false;
        }

        private bool ValidaTrailer(string recordString, out Type? typef)
        {
            if (SeFor99TrailerDoArquivo(recordString))
            {
                typef = typeof(AccRegistro99TrailerDoArquivo);
                return true;
            }

            typef = null;
            return false;
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so Substring runs only on lines starting with "00". It
        /// reads indexes 61 to 63, which means a "00" line shorter than 64 characters throws
        /// ArgumentOutOfRangeException instead of the layout message.
        /// </summary>
        private static bool SeFor00HeaderDoArquivo(string recordString) => recordString.StartsWith("00") && recordString.Substring(61, 3).Equals("003");
        /// <summary>
        /// Detail and trailer records are recognised by their two-character prefix alone.
        /// </summary>
        private static bool SeFor11DetalhePagamento(string recordString) => recordString.StartsWith("11");
        private static bool SeFor12DetalheCancelamentoEAjuste(string recordString) => recordString.StartsWith("12");
        private static bool SeFor99TrailerDoArquivo(string recordString) => recordString.StartsWith("99");

        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // The same ConciliacaoDeCartao object is filled and returned on every call, so
            // clearing it keeps transactions from an earlier file out of this result.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();

            // The header must be read first, because the transaction builders copy
            // ConciliacaoDeCartao.Operadora, which is set there.
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            return ConciliacaoDeCartao;
        }

        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Because of this order, all payment transactions precede all cancellation and
            // adjustment transactions in the list, whatever their order in the file.
            ObterTransacao11DetalheDePagamento(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacao12CancelamentoEAjuste(listaDeRegistrosDoArquivoDeRetorno);
        }

        private void ObterTransacao12CancelamentoEAjuste(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Exact GetType equality selects only this record class, and the filter keeps the
            // records in file order.
            var transacoesDebitoAluguel =
                listaDeRegistrosDoArquivoDeRetorno
                    .Where(x => x.GetType() == typeof(AccRegistro12DetalheCancelamentoEAjuste))
                    .Cast<AccRegistro12DetalheCancelamentoEAjuste>()
                    .ToList();

            foreach (var transacaoDebitoAluguel in transacoesDebitoAluguel)
            {
                // Convert.ToInt32 throws if NumeroDoLote is not numeric. The percentage guards
                // against a zero gross value, giving 0; otherwise, for example, a fee of 2.50 on a
                // gross of 100.00 gives 2.5. StatusDaTransacao fills both StatusTransacao and
                // TipoDeTransacao.
                var transacao = new TransacaoDeCartao
                {
                    TipoDeConciliacao = TipoDeConciliacao.AMBOS,
                    TipoDeOperacao = ObterTipoDeOperacao(transacaoDebitoAluguel),
                    Operadora = ConciliacaoDeCartao.Operadora,
                    Bandeira = transacaoDebitoAluguel.Produto,
                    NumeroRvRo = Convert.ToInt32(transacaoDebitoAluguel.NumeroDoLote),
                    DataRvRo = transacaoDebitoAluguel.DataDaVenda,
                    AgenciaCredito = transacaoDebitoAluguel.AgenciaCredito,
                    BancoCredito = transacaoDebitoAluguel.BancoCredito,
                    ContaCredito = transacaoDebitoAluguel.ContaCorrenteCredito,
                    DataVencimento = transacaoDebitoAluguel.DataDoCredito,
                    DataDebitoCredito = transacaoDebitoAluguel.DataDoCredito,
                    DataProcessamento = transacaoDebitoAluguel.DataDoCredito,
                    ValorVenda = transacaoDebitoAluguel.ValorBruto,
                    ValorTaxaDeDesconto = transacaoDebitoAluguel.ValorTaxaAdministracao,
                    PercentualTaxaDeDesconto = transacaoDebitoAluguel.ValorBruto == 0 ? 0 :
                                               (transacaoDebitoAluguel.ValorTaxaAdministracao /
                                                transacaoDebitoAluguel.ValorBruto) * 100,
                    ValorLiquido = transacaoDebitoAluguel.ValorLiquido,
                    StatusTransacao = transacaoDebitoAluguel.StatusDaTransacao,
                    MotivoAjuste = transacaoDebitoAluguel.MovitoDoAjuste,
                    Produto = transacaoDebitoAluguel.Produto,
                    NumeroFilial = transacaoDebitoAluguel.NumeroDoEstabelecimento,
                    TipoDeCaptura = string.Empty,
                    TipoDeTransacao = transacaoDebitoAluguel.StatusDaTransacao,
                    NumeroDoTerminalCv = string.Empty,
                    ResumoId = transacaoDebitoAluguel.NumeroDoLote,
                };

                // Sets how the settlement step groups the transaction and which amounts carry the
                // net value. Cases not listed, and ajuste_de_recebiveis, keep the defaults of
                // TransacaoDeCartao.
                switch (transacao.TipoDeOperacao)
                {
                    case TipoDeOperacao.ajuste_a_debito:
                    case TipoDeOperacao.taxa_de_ajuste_mensal:
                        transacao.IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Identificador;
                        transacao.ValorAjuste = transacao.ValorLiquido;
                        break;
                    case TipoDeOperacao.Cancelamento:
                        transacao.IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NumeroDaTransacaoCV;
                        transacao.ValorAjuste = transacao.ValorLiquido;
                        break;
                    // A reversed sale records its net value as both the adjustment and the
                    // cancellation amount.
                    case TipoDeOperacao.cnb_estornada:
                        transacao.IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NumeroDaTransacaoCV;
                        transacao.ValorAjuste = transacao.ValorLiquido;
                        transacao.ValorCancelamento = transacao.ValorLiquido;
                        break;
                    // For this type only the grouping key is set, and ValorAjuste stays at its
                    // default.
                    case TipoDeOperacao.cnb_excluida:
                        transacao.IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NumeroDaTransacaoCV;
                        break;
                    case TipoDeOperacao.ajuste_de_recebiveis:
                        break;
                }

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        /// <summary>
        /// Maps the two-character status of a type 12 record to an operation type. For example,
        /// "04" becomes ajuste_a_debito, which the switch above then groups by Identificador. Any
        /// code other than 01 to 05 falls back to Cancelamento, just as "03" does.
        /// </summary>
        private static TipoDeOperacao ObterTipoDeOperacao(AccRegistro12DetalheCancelamentoEAjuste transacaoDebitoAluguel)
        {
            switch (transacaoDebitoAluguel.StatusDaTransacao)
            {
                case "01":  // Ajuste por cancelamento(-)
                    return TipoDeOperacao.cnb_estornada;
                case "02":  // Ajuste CETELEM
                    return TipoDeOperacao.cnb_excluida;
                case "03":  // Ajuste Administrativo - Cancelamento administrativo
                    return TipoDeOperacao.Cancelamento;
                case "04":  // Ajuste Administrativo - Ajuste (-)
                    return TipoDeOperacao.ajuste_a_debito;
                case "05":  // Ajuste Administrativo - Ajuste (+)
                    return TipoDeOperacao.taxa_de_ajuste_mensal;
                default:
                    return TipoDeOperacao.Cancelamento;
            }
        }

        private void ObterTransacao11DetalheDePagamento(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var transacoesCredito =
                listaDeRegistrosDoArquivoDeRetorno
                    .Where(x => x.GetType() == typeof(AccRegistro11DetalheDoPagamento))
                    .Cast<AccRegistro11DetalheDoPagamento>()
                    .ToList();

            foreach (var transacaoCredito in transacoesCredito)
            {
                // Each type 11 record produces one transaction carrying a single installment.
                var transacao = ObterDetalheDaTransacaoDePagamento(transacaoCredito);
                transacao.Parcelas = ObterParcelaPagamento(transacaoCredito);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        /// <summary>
        /// Status "03" marks a refund credit, and every other status is treated as a payment. The
        /// lot number fills NumeroRvRo, ResumoId and TransacaoId, and Convert.ToInt32 throws on a
        /// non-numeric lot or installment plan. Both installment net values equal the record's own
        /// net value. TipoDeTransacao is always "01", because 1 formatted with "00" pads to two
        /// digits.
        /// </summary>
        private TransacaoDeCartao ObterDetalheDaTransacaoDePagamento(AccRegistro11DetalheDoPagamento transacao)
        {
            var transacaoDDeCartao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.AMBOS,
                TipoDeOperacao = transacao.StatusDaTransacao == "03" ? TipoDeOperacao.Credito_de_Devolucao : TipoDeOperacao.Pagamentos,
                Operadora = ConciliacaoDeCartao.Operadora,
                Bandeira = transacao.Produto,
                NumeroRvRo = Convert.ToInt32(transacao.NumeroDoLote),
                DataRvRo = transacao.DataDaVenda,
                AgenciaCredito = transacao.AgenciaCredito,
                BancoCredito = transacao.BancoCredito,
                ContaCredito = transacao.ContaCorrenteCredito,
                DataDebitoCredito = transacao.DataDoCredito,
                DataTransacaoCv = transacao.DataDaVenda,
                NumeroCv = transacao.NumeroDaAutorizacao,
                NumeroDocNsu = transacao.NumeroNsu,
                DataProcessamento = transacao.DataDoCredito,
                ValorVenda = transacao.ValorBruto,
                ValorTaxaDeDesconto = transacao.ValorTaxaAdministracao,
                ValorLiquido = transacao.ValorLiquido,
                PercentualTaxaDeDesconto = (transacao.ValorTaxaAdministracao / transacao.ValorBruto) * 100,
                DataVencimento = transacao.DataDoCredito,
                StatusTransacao = transacao.StatusDaTransacao,
                NumeroAutorizacao = transacao.NumeroDaAutorizacao,
                NumeroDoCartao = transacao.NumeroDoCartao,
                Produto = transacao.Produto,
                NumeroFilial = transacao.NumeroDoEstabelecimento,
                TipoDeCaptura = string.Empty,
                TipoDeTransacao = 1.ToString("00"),
                NumeroDaParacelaRv = transacao.NumeroDaParcela,
                HoraDaTransacaoCv = string.Empty,
                NumeroDoTerminalCv = string.Empty,
                NumeroDeParcelas = Convert.ToInt32(transacao.PlanoParcela),
                ResumoId = transacao.NumeroDoLote,
                TransacaoId = transacao.NumeroDoLote,
                ValorLiquidoParcela1 = transacao.ValorLiquido,
                ValorLiquidoDemaisParcelas = transacao.ValorLiquido,
                NumeroPedido = string.Empty,
                Tid = string.Empty,
            };

            return transacaoDDeCartao;
        }

        /// <summary>
        /// Builds a one-element list from the record's own installment number, net value and credit
        /// date. The file holds one line per installment, so no further installments are derived
        /// here.
        /// </summary>
        private List<TransacaoDeCartaoParcela> ObterParcelaPagamento(AccRegistro11DetalheDoPagamento transacao)
        {
            var listaDeParcelas = new List<TransacaoDeCartaoParcela>();
            var parcela = new TransacaoDeCartaoParcela
            {
                ValorParcela = transacao.ValorLiquido,
                DataVencimento = transacao.DataDoCredito,
                NumeroAutorizacao = transacao.NumeroDaAutorizacao,
                NumeroCartao = transacao.NumeroDoCartao,
                NumeroParcela = transacao.NumeroDaParcela,
                StatusCredito = transacao.StatusDaTransacao,
            };
            listaDeParcelas.Add(parcela);
            return listaDeParcelas;
        }

        /// <summary>
        /// Layout code, operator, file name and reconciliation type come from the reader's
        /// configuration rather than the file. Only the file date comes from the file.
        /// </summary>
        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;

            // FirstOrDefault takes the first header if several exist. When none is present, the
            // cast of null succeeds and DataEHoraDoArquivo keeps its previous value.
            var headerDoArquivo =
                (AccRegistro00HeaderDoArquivoPagamento)listaDeRegistrosDoArquivoDeRetorno
                    .FirstOrDefault(x => x.GetType() == typeof(AccRegistro00HeaderDoArquivoPagamento));

            if (headerDoArquivo != null)
                ConciliacaoDeCartao.DataEHoraDoArquivo = headerDoArquivo.DataDoArquivo;

            // Every file of this layout is processed as reconciliation by date.
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.ConciliacaoPorData;
        }
    }
}
