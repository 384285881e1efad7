/*
 * Parses a Zoop card-reconciliation return file and turns it into card transactions on the shared
 * ConciliacaoDeCartao object. A FileHelpers multi-record engine picks each line's record type from
 * its first character. The parsed records are then numbered in file order. Each establishment
 * record owns the transaction and adjustment records that follow it until the next establishment,
 * and each transaction record owns the receivable records that follow it. Every receivable under a
 * transaction becomes one TransacaoDeCartao, and every adjustment under an establishment becomes
 * one more; header data is copied onto the reconciliation before any of them.
 */
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Zoop.Registros;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Zoop
{
    /// <summary>
    /// Reader for version 1 of the Zoop layout; the base class drives parsing through the engine
    /// factory and the record-conversion override below.
    /// </summary>
    public class RetornoZoopV1 : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        private const int Zero = 0;
        /// <summary>
        /// Transfer-direction value that, together with adjustment reason 1, marks an adjustment as
        /// a cancellation.
        /// </summary>
        private const string SinalAcrescimoConta = "+";

        public RetornoZoopV1()
        {
            // The layout supplies the code, description, operator code and reconciliation type
            // used in error messages and in the header copy.
            LayoutDeConciliacaoDeCartao = new LayoutZoopV1();
        }

        /// <summary>
        /// The record type list must include every type the selector can return, or FileHelpers
        /// cannot build a record for that line.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            var engine = new MultiRecordEngine(new RecordTypeSelector(CustomRecordSelector),
                typeof(ZoopDetalhesTransacaoV1),
                typeof(ZoopDetalheRecebivelV1),
                typeof(ZoopDetalheEstabelecimentoV1),
                typeof(ZoopRodapeV1),
                typeof(ZoopHeaderArquivoV1),
                typeof(ZoopAjustesFinanceirosV1));

            return engine;
        }

        /// <summary>
        /// Checks run in a fixed order: header, detail, trailer, then blank line. Any line that
        /// matches none of them aborts the whole file with an exception naming the layout.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out var headersType))
                return headersType;

            if (ValidaDetalhes(recordString, out var detalhesType))
                return detalhesType;

            if (ValidaTrailer(recordString, out var trailerType))
                return trailerType;

            if (ValidaQuebraDeLinha(recordString, out var quebraType))
                return quebraType;

            throw new Exception($"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]!");
        }

        /// <summary>
        /// Blank or whitespace-only lines are parsed as ZoopRodapeV1 records, so they never reach
        /// the exception; they are also skipped by the numbering and grouping below.
        /// </summary>
        private bool ValidaQuebraDeLinha(string recordString, out Type type3)
        {
            if (SeForQuebraDeLinhas(recordString))
            {
                type3 = typeof(ZoopRodapeV1);
                return true;
            }

            type3 = null;
            return false;
        }

        /// <summary>
        /// Trims first, so a line of only spaces or tabs also counts as a line break.
        /// </summary>
        private bool SeForQuebraDeLinhas(string recordString) => recordString.Trim() == string.Empty;

        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(ZoopHeaderArquivoV1);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// The prefixes tested here ("1", "3", "2", "4") do not overlap, so the test order does not
        /// change the result.
        /// </summary>
        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalheEstabelecimento(recordString))
            {
                type1 = typeof(ZoopDetalheEstabelecimentoV1);
                return true;
            }
            if (SeForDetalheRecebivel(recordString))
            {
                type1 = typeof(ZoopDetalheRecebivelV1);
                return true;
            }
            if (SeForDetalhesTransacao(recordString))
            {
                type1 = typeof(ZoopDetalhesTransacaoV1);
                return true;
            }
            if (SeForAjuste(recordString))
            {
                type1 = typeof(ZoopAjustesFinanceirosV1);
                return true;
            }

            type1 = null;
            return false;
        }

        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeForRodape(recordString))
            {
                typef = typeof(ZoopRodapeV1);
                return true;
            }

            typef = null;
            return false;
        }

        /// <summary>
        /// Record kind is decided only by the first character: 0 header, 1 establishment, 2
        /// transaction, 3 receivable, 4 adjustment, 9 trailer. A line with leading spaces before
        /// its digit matches none of these.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("0");
        private bool SeForDetalheEstabelecimento(string recordString) => recordString.StartsWith("1");
        private bool SeForDetalhesTransacao(string recordString) => recordString.StartsWith("2");
        private bool SeForDetalheRecebivel(string recordString) => recordString.StartsWith("3");
        private static bool SeForAjuste(string recordString) => recordString.StartsWith("4");
        private static bool SeForRodape(string recordString) => recordString.StartsWith("9");

        /// <summary>
        /// The order matters: the header step sets Operadora, which both transaction builders copy,
        /// so it has to run before the transactions are built.
        /// </summary>
        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Clearing first stops a second file read with the same reader from adding to the
            // transactions of the previous one.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            return ConciliacaoDeCartao;
        }

        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            PreencherSequenciaSeNecessario(listaDeRegistrosDoArquivoDeRetorno);
            PreencherTransacoesDeRecebivel(listaDeRegistrosDoArquivoDeRetorno);
        }

        private void PreencherSequenciaSeNecessario(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Starting at 1 keeps 0 free, so the grouping code can use 0 to mean "no next record".
            var sequencia = 1;

            foreach (var linha in listaDeRegistrosDoArquivoDeRetorno)
            {
                switch (linha)
                {
                    case ZoopDetalheEstabelecimentoV1 zoopDetalheEstabelecimento:
                        zoopDetalheEstabelecimento.Sequencia = sequencia;
                        sequencia++;
                        break;
                    case ZoopDetalhesTransacaoV1 zoopDetalheTransacao:
                        zoopDetalheTransacao.Sequencia = sequencia;
                        sequencia++;
                        break;
                    case ZoopDetalheRecebivelV1 zoopDetalheRecebivel:
                        zoopDetalheRecebivel.Sequencia = sequencia;
                        sequencia++;
                        break;
                    case ZoopAjustesFinanceirosV1 zoopAjusteFinanceiro:
                        zoopAjusteFinanceiro.Sequencia = sequencia;
                        sequencia++;
                        break;
                }
            }
        }

        /// <summary>
        /// Groups records by their sequence ranges instead of by keys in the data. With the
        /// numbering example above, establishment 1 (next 8) gets transactions 2 and 5 and
        /// adjustment 7. Transaction 2 (next 5) gets receivables 3 and 4, and transaction 5 (no
        /// next transaction, so it falls back to 8) gets receivable 6.
        /// </summary>
        private void PreencherTransacoesDeRecebivel(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Only the first header found is used; it may be null, and PreencherTransacao handles
            // that.
            var header = (ZoopHeaderArquivoV1)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(ZoopHeaderArquivoV1));
            var estabelecimentos = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(ZoopDetalheEstabelecimentoV1)).Cast<ZoopDetalheEstabelecimentoV1>().ToList();
            var listagemTransacoes = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(ZoopDetalhesTransacaoV1)).Cast<ZoopDetalhesTransacaoV1>().ToList();
            var listagemRecebiveis = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(ZoopDetalheRecebivelV1)).Cast<ZoopDetalheRecebivelV1>().ToList();
            var listagemAjustes = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(ZoopAjustesFinanceirosV1)).Cast<ZoopAjustesFinanceirosV1>().ToList();

            // Each list keeps file order, so the first record with a higher sequence is always the
            // next one of that kind.
            foreach (var estabelecimento in estabelecimentos)
            {
                var estabelecimentoProximo = estabelecimentos.FirstOrDefault(l => l.Sequencia > estabelecimento.Sequencia);
                // A result of 0 marks the last establishment, whose range then runs to the end of
                // the file.
                var sequenciaProximoEstabelecimento = estabelecimentoProximo?.Sequencia ?? 0;

                // Transactions strictly between this establishment and the next one; a transaction
                // before the first establishment is never picked.
                var comprovantes = listagemTransacoes.Where(x => x.Sequencia > estabelecimento.Sequencia && (x.Sequencia < sequenciaProximoEstabelecimento || sequenciaProximoEstabelecimento == 0)).ToList();

                foreach (var comprovante in comprovantes)
                {
                    var comprovanteProximo = comprovantes.FirstOrDefault(l => l.Sequencia > comprovante.Sequencia);
                    // For the last transaction of an establishment, the receivable range ends at
                    // the next establishment, or at end of file when that is 0 too.
                    var sequenciaProximoComprovante = comprovanteProximo?.Sequencia ?? sequenciaProximoEstabelecimento;

                    // A transaction with no receivables in its range produces no transaction entry
                    // at all.
                    var recebiveis = listagemRecebiveis.Where(x => x.Sequencia > comprovante.Sequencia && (x.Sequencia < sequenciaProximoComprovante || sequenciaProximoComprovante == 0)).ToList();

                    foreach (var recebivel in recebiveis)
                        PreencherTransacao(comprovante, recebivel, header);
                }

                // Adjustments are grouped directly under the establishment and do not depend on
                // where they sit relative to transaction records.
                var ajustes = listagemAjustes.Where(x => x.Sequencia > estabelecimento.Sequencia && (x.Sequencia < sequenciaProximoEstabelecimento || sequenciaProximoEstabelecimento == 0));

                foreach (var ajuste in ajustes)
                    PreencherTransacoesAjuste(ajuste, estabelecimento);
            }
        }

        /// <summary>
        /// Builds one single-installment entry from an adjustment record. Reason 3 always becomes
        /// Cancelamento, reason 1 becomes Cancelamento only when the direction is "+", and every
        /// other reason becomes AjusteFinanceiro. For example, reason 1 with "-" gives
        /// AjusteFinanceiro.
        /// </summary>
        private void PreencherTransacoesAjuste(ZoopAjustesFinanceirosV1 ajuste, ZoopDetalheEstabelecimentoV1 estabelecimento)
        {
            var listaAjustesDebito = new List<int>
            {
                3
            };

            if (ajuste.MotivoAjuste == 1 && ajuste.SentidoTransferencia == SinalAcrescimoConta)
                listaAjustesDebito.Add(1);

            var tipoDeOperacao = listaAjustesDebito.Contains(ajuste.MotivoAjuste) ? TipoDeOperacao.Cancelamento : TipoDeOperacao.AjusteFinanceiro;

            // Every date comes from the posting date and every identifier from the NSU. The net
            // parcel value fills both ValorLiquido and ValorAjuste. Unlike receivable entries, the
            // reconciliation type is always OperadoraCartao and settlement matching is individual.
            var transacaoPreenchida = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.OperadoraCartao,
                TipoDeOperacao = tipoDeOperacao,
                Operadora = ConciliacaoDeCartao.Operadora,
                NumeroFilial = estabelecimento.IdentificacaoEstabelecimento,
                NumeroRvRo = ajuste.Nsu.To<int>(),
                DataRvRo = ajuste.DataLancamento.ConverteStringParaData("yyyyMMdd"),
                DataTransacaoCv = ajuste.DataLancamento.ConverteStringParaData("yyyyMMdd"),
                NumeroCv = ajuste.Nsu,
                NumeroDocNsu = ajuste.Nsu,
                DataProcessamento = ajuste.DataLancamento.ConverteStringParaData("yyyyMMdd"),
                DataDebitoCredito = ajuste.DataLancamento.ConverteStringParaData("yyyyMMdd"),
                ValorTaxaDeDesconto = ajuste.ValorTaxas.RemovaSimbolos().ToDecimal(),
                ValorLiquido = ajuste.ValorLiquidoParcela.RemovaSimbolos().ToDecimal(),
                DataVencimento = ajuste.DataLancamento.ConverteStringParaData("yyyyMMdd"),
                TipoDeTransacao = ajuste.MotivoAjuste.ToString(),
                NumeroDaParacelaRv = decimal.One.ToString(CultureInfo.InvariantCulture),
                NumeroDeParcelas = decimal.One.To<int>(),
                ResumoId = ajuste.Nsu,
                MotivoAjuste = ajuste.MotivoAjuste.ToString(),
                ValorAjuste = ajuste.ValorLiquidoParcela.RemovaSimbolos().ToDecimal(),
                NumeroDoPvAjustado = estabelecimento.IdentificacaoEstabelecimento,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.BaixaIndividual,
                BancoCredito = ajuste.CodigoBanco,
                AgenciaCredito = ajuste.Agencia,
                ContaCredito = ajuste.Conta,
                DescricaoMotivoAjuste = ajuste.DescricaoLancamento
            };

            ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoPreenchida);
        }

        /// <summary>
        /// Builds one entry per receivable of a transaction: amounts come from the receivable, and
        /// identity, card brand and capture data come from the transaction. Brand and NSU are
        /// trimmed because the fields are fixed-width.
        /// </summary>
        private void PreencherTransacao(ZoopDetalhesTransacaoV1 comprovante, ZoopDetalheRecebivelV1 recebivel, ZoopHeaderArquivoV1 headerArquivo)
        {
            var valorLiquido = recebivel.ValorLiquido.RemovaSimbolos().ToDecimal();
            var valorBruto = recebivel.ValorBruto.RemovaSimbolos().ToDecimal();
            var valorTaxaDesconto = recebivel.ValorTaxa.RemovaSimbolos().ToDecimal();
            decimal valorPercentual;

            // For a split receivable of a single-installment sale, the fee absorbs whatever part
            // of the sale's gross value this receivable's net does not cover. Example: sale gross
            // 100.00, net 45.00, fee 2.00 gives a difference of 53.00, so the fee becomes 55.00.
            if (recebivel.IdentificadorSplit == "1" && comprovante.QuantidadeParcela <= 1)
            {
                var valorBrutoComprovante = comprovante.ValorBruto.RemovaSimbolos().ToDecimal();
                var diferencaValores = valorBrutoComprovante - (valorLiquido + valorTaxaDesconto);
                valorTaxaDesconto += diferencaValores;
            }

            // The rate is the fee over the receivable's gross, as an absolute value rounded to two
            // places, e.g. 2.50 over 100.00 gives 2.50; a zero or negative gross gives 0 and
            // avoids dividing by zero.
            if (valorBruto > decimal.Zero)
                valorPercentual = Math.Abs(Math.Round((valorTaxaDesconto / valorBruto) * 100, 2));
            else
                valorPercentual = decimal.Zero;

            // Without a file header the summary and processing dates stay empty.
            var dataDoArquivo = headerArquivo == null ? default : headerArquivo.DataArquivo.ConverteStringParaData("yyyyMMdd");

            var transacaoPreenchida = new TransacaoDeCartao
            {
                TipoDeOperacao = ObterTipoDeOperacao(comprovante, recebivel),
                Operadora = ConciliacaoDeCartao.Operadora,
                NumeroFilial = recebivel.IdentificacaoDestinatario,
                Bandeira = comprovante.Bandeira?.Trim(),
                NumeroRvRo = comprovante.NsuAutorizacao.Trim().To<int>(),
                DataRvRo = dataDoArquivo,
                DataTransacaoCv = comprovante.DataTransacao.ConverteStringParaData("yyyyMMdd"),
                NumeroCv = comprovante.NsuAutorizacao.Trim(),
                NumeroDocNsu = comprovante.NsuAutorizacao.Trim(),
                DataProcessamento = dataDoArquivo,
                DataDebitoCredito = recebivel.DataLancamento.ConverteStringParaData("yyyyMMdd"),
                ValorVenda = valorBruto,
                ValorTaxaDeDesconto = valorTaxaDesconto,
                ValorLiquido = valorLiquido,
                PercentualTaxaDeDesconto = valorPercentual,
                DataVencimento = recebivel.DataLancamento.ConverteStringParaData("yyyyMMdd"),
                StatusTransacao = recebivel.TipoLancamento,
                NumeroAutorizacao = comprovante.NumeroAutorizacao.Trim(),
                NumeroDoCartao = string.Empty,
                Produto = comprovante.Bandeira?.Trim(),
                TipoDeCaptura = comprovante.MeioCaptura,
                TipoDeTransacao = comprovante.TipoTransacao,
                NumeroDaParacelaRv = recebivel.Parcela,
                HoraDaTransacaoCv = comprovante.HoraTransacao,
                NumeroDoTerminalCv = comprovante.NumeroTerminal,
                NumeroDoBilhete1 = string.Empty,
                NumeroDeParcelas = comprovante.QuantidadeParcela,
                ResumoId = comprovante.NsuAutorizacao,
                TransacaoId = comprovante.IdentificadorTransacao,
                ValorLiquidoParcela1 = comprovante.QuantidadeParcela == decimal.One ? valorLiquido : decimal.Zero,
                ValorLiquidoDemaisParcelas = comprovante.QuantidadeParcela > decimal.One ? valorLiquido : decimal.Zero,
                NumeroPedido = string.Empty,
                Tid = comprovante.IdentificadorTransacao,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.BaixaPorTid
            };

            // Set after construction because it reads the TipoDeOperacao just assigned on the new
            // object.
            transacaoPreenchida.TipoDeConciliacao = ObterTipoDeConciliacao(transacaoPreenchida);

            ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoPreenchida);
        }

        /// <summary>
        /// Maps the receivable's two-digit posting type, refined by the transaction type, to an
        /// operation. Example: posting "01", transaction type "1" and 3 installments gives
        /// VendaParcelada, while 1 installment gives Venda.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacao(ZoopDetalhesTransacaoV1 comprovante, ZoopDetalheRecebivelV1 recebivel)
        {
            switch (recebivel.TipoLancamento)
            {
                case "08":
                case "09":
                case "10":
                    return TipoDeOperacao.DescontoAntecipacao;
                case "06":
                    return TipoDeOperacao.CancelamentoPorChargeback;
                case "11":
                    return TipoDeOperacao.CancelamentoPorFraude;
                case "01":
                case "02":
                case "03":
                    // For sale postings, any transaction type other than "1" is treated as
                    // VendaSaquePopular no matter how many installments it has.
                    switch (comprovante.TipoTransacao)
                    {
                        case "1":
                            return comprovante.QuantidadeParcela > 1 ? TipoDeOperacao.VendaParcelada : TipoDeOperacao.Venda;
                        default:
                            return TipoDeOperacao.VendaSaquePopular;
                    }
                case "04":
                case "05":
                case "12":
                    switch (comprovante.TipoTransacao)
                    {
                        case "1":
                            return TipoDeOperacao.VendaSaqueEmEspecie;
                        default:
                            return TipoDeOperacao.VendaSaqueParceladoEmDolar;
                    }
                case "14":
                case "15":
                    switch (comprovante.TipoTransacao)
                    {
                        case "1":
                            return TipoDeOperacao.VendaSaqueEspecieEmEspanhol;
                        default:
                            return TipoDeOperacao.VendaSaqueParceladoEmEspanhol;
                    }
                case "07":
                case "13":
                    switch (comprovante.TipoTransacao)
                    {
                        case "1":
                            return TipoDeOperacao.Cancelamento;
                        default:
                            return TipoDeOperacao.AjusteFinanceiro;
                    }
            }

            // Posting types not listed above, including empty or padded values, fall back to
            // DescontoAntecipacao.
            return TipoDeOperacao.DescontoAntecipacao;
        }

        /// <summary>
        /// Cancellations, financial adjustments, anticipation debits and the four withdrawal
        /// variants are reconciled against the card operator; all other operations, such as Venda,
        /// VendaParcelada, DescontoAntecipacao or the chargeback and fraud cancellations, are
        /// reconciled per sales slip (TransacaoCV).
        /// </summary>
        private TipoDeConciliacao ObterTipoDeConciliacao(TransacaoDeCartao transacao)
        {
            switch (transacao.TipoDeOperacao)
            {
                case TipoDeOperacao.AjusteFinanceiro:
                case TipoDeOperacao.Cancelamento:
                case TipoDeOperacao.DebitoPorAntecipacao:
                case TipoDeOperacao.VendaSaqueEmEspecie:
                case TipoDeOperacao.VendaSaqueParceladoEmDolar:
                case TipoDeOperacao.VendaSaqueParceladoEmEspanhol:
                case TipoDeOperacao.VendaSaqueEspecieEmEspanhol:
                    return TipoDeConciliacao.OperadoraCartao;
                default:
                    return TipoDeConciliacao.TransacaoCV;
            }
        }

        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            // Layout identity, operator and file name are copied even when the file has no header
            // record.
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;

            // Only the file date depends on the header; if none was parsed, DataEHoraDoArquivo
            // keeps whatever value it already had.
            var Header = (ZoopHeaderArquivoV1)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(ZoopHeaderArquivoV1));
            if (Header != null)
                ConciliacaoDeCartao.DataEHoraDoArquivo = Header.DataArquivo.ConverteStringParaData("yyyyMMdd");

            // Marks the result as stream-based processing.
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.StreamBase;
        }
    }
}
