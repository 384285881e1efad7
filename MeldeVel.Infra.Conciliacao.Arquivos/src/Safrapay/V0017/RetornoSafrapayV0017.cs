/*
 * Parses a fixed-width card reconciliation return file of layout version 001.7 and turns its
 * records into TransacaoDeCartao entries on the inherited ConciliacaoDeCartao object. A
 * FileHelpers MultiRecordEngine calls CustomRecordSelector for each line, which picks the record
 * class from the two-character prefix plus a few fixed-position checks and throws when no rule
 * matches. ConvertaListaDeRegistrosEmTransacaoCartao takes the parsed record array, clears the
 * shared transaction list, fills the header metadata and then appends sale, adjustment and
 * cancellation transactions in that order. LayoutDeConciliacaoDeCartao, set in the constructor,
 * supplies the layout code, operator code and product list used along the way.
 */
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Linq;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay.V0017
{
    public class RetornoSafrapayV0017 : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// Compared with the trimmed 30-character operator field at positions 28 to 57 of an A0
        /// line; an A0 line carrying any other name is not taken as a file header.
        /// </summary>
        private const string NomeDaOperadoraDoHeaderDoArquivo = "SAFRA CREDENCIADORA";
        /// <summary>
        /// Trailer lines are recognised only when a fixed two-character slot holds exactly these
        /// two spaces, as checked in SeForL9TrailerDoLote and SeForA9TrailerDoArquivo.
        /// </summary>
        private const string DoisEspacosEmBranco = "  ";

        /// <summary>
        /// The layout is set first because the selector's error message, the operator code copied
        /// in ObtemHeaderDaConciliacao and the product lookup in ObterTransacao all read it.
        /// </summary>
        public RetornoSafrapayV0017()
        {
            LayoutDeConciliacaoDeCartao = new LayoutSafrapayV0017();
        }

        /// <summary>
        /// Lists every record class the engine may build; CustomRecordSelector has to return one of
        /// these seven types for each line.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(CustomRecordSelector,
                typeof(SafrapayA0HeaderArquivoV0017),
                typeof(SafrapayL0HeaderLoteV0017),
                typeof(SafrapayCvComprovanteVendaV0017),
                typeof(SafrapayAjAjusteV0017),
                typeof(SafrapayCcCancelamentoV0017),
                typeof(SafrapayL9TrailerLoteV0017),
                typeof(SafrapayA9TrailerArquivoV0017));
        }

        /// <summary>
        /// Tries the header rules, then the detail rules, then the trailer rules, and returns the
        /// first match. A line matching none of them raises an exception naming the layout code and
        /// description. For example, an A0 line whose version reads 001.6 fails the header rule and
        /// matches no other prefix.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out Type type)) return type;
            if (ValidaDetalhes(recordString, out Type type1)) return type1;
            if (ValidaTrailer(recordString, out Type typef)) return typef;

            throw new Exception(
                $"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]!");
        }

        /// <summary>
        /// Only an A0 line carrying both the expected version and operator name becomes a file
        /// header, while L0 needs just its prefix. On no match the out type is null and the
        /// selector moves on to the detail rules.
        /// </summary>
        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForA0HeaderDoArquivo(recordString))
            {
                type = typeof(SafrapayA0HeaderArquivoV0017);
                return true;
            }
            if (SeForL0HeaderDoLote(recordString))
            {
                type = typeof(SafrapayL0HeaderLoteV0017);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// Detail lines are classified by prefix alone: CV for sales and payments, AJ for
        /// adjustments, CC for cancellations.
        /// </summary>
        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForCvComprovanteVenda(recordString))
            {
                type1 = typeof(SafrapayCvComprovanteVendaV0017);
                return true;
            }

            if (SeForAjAjuste(recordString))
            {
                type1 = typeof(SafrapayAjAjusteV0017);
                return true;
            }

            if (SeForCcCancelamento(recordString))
            {
                type1 = typeof(SafrapayCcCancelamentoV0017);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// Trailer prefixes also need the blank check, so an L9 or A9 line with data in the checked
        /// slot matches nothing and ends in the selector's exception.
        /// </summary>
        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeForL9TrailerDoLote(recordString))
            {
                typef = typeof(SafrapayL9TrailerLoteV0017);
                return true;
            }
            if (SeForA9TrailerDoArquivo(recordString))
            {
                typef = typeof(SafrapayA9TrailerArquivoV0017);
                return true;
            }

            typef = null;
            return false;
        }

        /// <summary>
        /// Substring(2, 5) reads the first five of the six version characters, and Substring(28,
        /// 30) reads the whole operator-name field of SafrapayA0HeaderArquivoV0017. Because
        /// &amp;&amp; short-circuits, only lines starting with A0 must be at least 58 characters
        /// long. A shorter A0 line makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        private static bool SeForA0HeaderDoArquivo(string recordString)
        {
            return
                recordString.StartsWith("A0")
                && recordString.Substring(2, 5).Trim().Equals("001.7")
                && recordString.Substring(28, 30).Trim().Equals(NomeDaOperadoraDoHeaderDoArquivo);
        }

        private static bool SeForL0HeaderDoLote(string recordString)
        {
            return recordString.StartsWith("L0");
        }

        private bool SeForCvComprovanteVenda(string recordString)
        {
            return recordString.StartsWith("CV");
        }

        private bool SeForAjAjuste(string recordString)
        {
            return recordString.StartsWith("AJ");
        }

        private bool SeForCcCancelamento(string recordString)
        {
            return recordString.StartsWith("CC");
        }

        private static bool SeForL9TrailerDoLote(string recordString)
        {
            // Characters 32 and 33 must both be spaces, so once the L9 prefix matches, the line
            // needs at least 34 characters for Substring to succeed.
            return recordString.StartsWith("L9") && recordString.Substring(32, 2).Equals(DoisEspacosEmBranco);
        }

        private static bool SeForA9TrailerDoArquivo(string recordString)
        {
            // Positions 18 and 19 are the first two characters of the Brancos field, right after
            // the two eight-character counters.
            return recordString.StartsWith("A9") && recordString.Substring(18, 2).Equals(DoisEspacosEmBranco);
        }
        
        /// <summary>
        /// The list is cleared first so that transactions from an earlier conversion on this
        /// instance are not kept. The header step then runs before the transaction steps because
        /// every transaction copies ConciliacaoDeCartao.Operadora, which that step sets.
        /// </summary>
        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            return ConciliacaoDeCartao;
        }

        /// <summary>
        /// Transactions are grouped by kind, with sales first, then adjustments, then
        /// cancellations, so the resulting list does not follow the line order of the file.
        /// </summary>
        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ObterTransacoesDeVendasEPagamentos(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacoesDeAjustes(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacoesDeCancelamento(listaDeRegistrosDoArquivoDeRetorno);
        }

        private void ObterTransacoesDeCancelamento(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Exact type comparison is used, so only objects of precisely these record classes are
            // picked.
            var listaDeCancelamento = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(SafrapayCcCancelamentoV0017))
                .Cast<SafrapayCcCancelamentoV0017>().ToList();
            // The first A0 header supplies the dates for every cancellation.
            // ObterTransacaoCancelamento reads its DataDoArquivo directly, so a file with CC lines
            // needs an A0 record.
            var headerArquivo =
                (from object x in listaDeRegistrosDoArquivoDeRetorno
                    where x.GetType() == typeof(SafrapayA0HeaderArquivoV0017)
                    select x).Cast<SafrapayA0HeaderArquivoV0017>().FirstOrDefault();
            foreach (var comprovante in listaDeCancelamento)
            {
                var transacaoSafrapay = ObterTransacaoCancelamento(comprovante, headerArquivo);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoSafrapay);
            }
        }

        private TransacaoDeCartao ObterTransacaoCancelamento(SafrapayCcCancelamentoV0017 comprovante, SafrapayA0HeaderArquivoV0017 headerArquivo)
        {
            // Cancellations carry no amounts or bank data, and every value is zero. The RV and
            // processing dates come from the file header, and DataCancelamento serves as both the
            // due date and the settlement date. The NSU fills both the document and CV numbers,
            // and IdentificadoNaBaixaPor is NsuCancelamento rather than the Resumo used for sales.
            var t = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.Venda,
                TipoDeOperacao = TipoDeOperacao.Cancelamento,
                Operadora = ConciliacaoDeCartao.Operadora,
                NumeroFilial = comprovante.CnpjCliente,
                Bandeira = string.Empty,
                NumeroRvRo = comprovante.NumeroSequencialRegistro.To<int>(),
                DataRvRo = headerArquivo.DataDoArquivo,
                BancoCredito = string.Empty,
                AgenciaCredito = string.Empty,
                ContaCredito = string.Empty,
                DataVencimento = comprovante.DataCancelamento,
                DataDebitoCredito = comprovante.DataCancelamento,
                DataProcessamento = headerArquivo.DataDoArquivo,
                DataTransacaoCv = comprovante.DataTransacao,
                ValorVenda = 0,
                ValorTaxaDeDesconto = 0,
                PercentualTaxaDeDesconto = 0,
                NumeroDaParacelaRv = comprovante.NumeroDaParcela,
                ValorLiquido = 0,
                StatusTransacao = 0.ToString(),
                MotivoAjuste = string.Empty,
                TipoDeAjuste = string.Empty,
                ValorAjuste = 0,
                Produto = string.Empty,
                TipoDeTransacao = string.Empty,
                ResumoId = comprovante.NumeroSequencialRegistro,
                NumeroDoPvAjustado = comprovante.CnpjCliente,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NsuCancelamento,
                NumeroDocNsu = comprovante.NumeroNsu,
                NumeroCv = comprovante.NumeroNsu,
                ValorTaxaDeAntecipacao = 0
            };
            return t;
        }

        private void ObterTransacoesDeAjustes(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var listaDeAjustes = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(SafrapayAjAjusteV0017))
                .Cast<SafrapayAjAjusteV0017>().ToList();

            foreach (var comprovante in listaDeAjustes)
            {
                var transacaoSafrapay = ObterTransacaoAjustes(comprovante);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoSafrapay);
            }
        }

        private TransacaoDeCartao ObterTransacaoAjustes(SafrapayAjAjusteV0017 comprovante)
        {
            // The fee percentage is the discount over the gross amount, rounded to two places and
            // made positive. For example, a discount of -3.50 on a gross of 100.00 gives -3.5,
            // stored as 3.50. A zero ValorBruto makes the decimal division throw
            // DivideByZeroException.
            var descontoProporcional = Math.Abs(decimal.Round((comprovante.ValorDesconto / comprovante.ValorBruto) * 100, 2));

            // Adjustment type 1 becomes Estorno, and every other value, including 0, becomes
            // Ajuste.
            var operacao = comprovante.TipoAjuste == 1 ? TipoDeOperacao.Estorno : TipoDeOperacao.Ajuste;

            // ObterTipoDeConciliacao maps record type AJ to Pagamento. The rounded net amount
            // fills both ValorLiquido and ValorAjuste. The adjustment date is used as both the RV
            // date and the processing date, while DataLancamento gives the due and settlement
            // dates.
            var t = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(comprovante.TipoDeRegistro, comprovante.TipoLancamento),
                TipoDeOperacao = operacao,
                Operadora = ConciliacaoDeCartao.Operadora,
                NumeroFilial = comprovante.CnpjCliente,
                Bandeira = comprovante.Bandeira?.Trim(),
                NumeroRvRo = comprovante.NumeroSequencialRegistro.To<int>(),
                DataRvRo = comprovante.DataAjuste,
                BancoCredito = comprovante.Banco,
                AgenciaCredito = comprovante.Agencia,
                ContaCredito = comprovante.Conta,
                DataVencimento = comprovante.DataLancamento,
                DataDebitoCredito = comprovante.DataLancamento,
                DataProcessamento = comprovante.DataAjuste,
                DataTransacaoCv = comprovante.DataTransacao,
                ValorVenda = Math.Round(comprovante.ValorBruto, 2),
                ValorTaxaDeDesconto = Math.Round(comprovante.ValorDesconto, 2),
                PercentualTaxaDeDesconto = descontoProporcional,
                NumeroDeParcelas = 0M.To<int>(),
                ValorLiquido = Math.Round(comprovante.ValorLiquido, 2),
                StatusTransacao = comprovante.TipoLancamento.ToString(),
                MotivoAjuste = comprovante.MotivoAjuste,
                TipoDeAjuste = comprovante.TipoAjuste.ToString(),
                ValorAjuste = Math.Round(comprovante.ValorLiquido, 2),
                Produto = comprovante.Produto?.Trim(),
                TipoDeTransacao = string.Empty,
                ResumoId = comprovante.NumeroSequencialRegistro,
                NumeroDoPvAjustado = comprovante.CnpjCliente,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NaoSeAplica,
                NumeroDocNsu = comprovante.NumeroNsu,
                NumeroCv = comprovante.NumeroNsu,
                ValorTaxaDeAntecipacao = 0,
                NumeroDaParacelaRv = comprovante.NumeroDaParcela
            };
            return t;
        }

        private void ObterTransacoesDeVendasEPagamentos(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var vendas = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(SafrapayCvComprovanteVendaV0017))
                .Cast<SafrapayCvComprovanteVendaV0017>().ToList();
            // As with cancellations, ObterTransacao reads the header date unconditionally, so CV
            // lines need an A0 record.
            var headerArquivo =
                (from object x in listaDeRegistrosDoArquivoDeRetorno
                 where x.GetType() == typeof(SafrapayA0HeaderArquivoV0017)
                 select x).Cast<SafrapayA0HeaderArquivoV0017>().FirstOrDefault();
            foreach (var comprovante in vendas)
            {
                var transacaoSafrapay = ObterTransacao(comprovante, headerArquivo);
                // ObterTransacao returns null for lines classed as payments, and those are skipped
                // here.
                if (transacaoSafrapay != null) ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoSafrapay);
            }
        }

        private TransacaoDeCartao ObterTransacao(SafrapayCvComprovanteVendaV0017 comprovante, SafrapayA0HeaderArquivoV0017 headerArquivo)
        {
            // A CV line with TipoLancamento 2 is classed as Pagamento and dropped before any
            // percentage is computed.
            var tipoDeOperacao = ObterTipoDeOperacao(comprovante.TipoDeRegistro, comprovante.TipoLancamento, comprovante.ModalidadeVenda);
            if (tipoDeOperacao.Equals(TipoDeOperacao.Pagamento)) return null;
            
            // A zero installment count is treated as one. A count of 1 selects the whole-sale
            // values below, and any larger count selects the per-installment values.
            var numeroDeParcelas = Convert.ToInt32(comprovante.NumeroParcelas) == 0
                ? 1M.To<int>()
                : Convert.ToInt32(comprovante.NumeroParcelas);
            // With three installments, for example, a ValorDescontoParcela of -1.20 over a
            // ValorBrutoParcela of 40.00 gives -3.00, stored as 3.00. A zero denominator on the
            // chosen branch throws DivideByZeroException.
            var descontoProporcional = (numeroDeParcelas == 1) ? 
                Math.Abs(decimal.Round((comprovante.ValorDesconto / comprovante.ValorVenda) * 100, 2)) :
                Math.Abs(decimal.Round((comprovante.ValorDescontoParcela / comprovante.ValorBrutoParcela) * 100, 2));
            // An installment number of 0 becomes 1. This number decides which net-per-installment
            // field is filled, and it is written zero-padded, so 1 is stored as "01".
            var numeroDaParcela = comprovante.NumeroDaParcela.To<int>() == 0 ? 1M.To<int>() : comprovante.NumeroDaParcela.To<int>();
            var valorLiquidoProporcional = Math.Round(numeroDeParcelas == 1 ? comprovante.ValorLiquido : comprovante.ValorLiquidoParcela, 2);
            var valorTaxaDeDescontoProporcional = Math.Round(numeroDeParcelas == 1 ? comprovante.ValorDesconto : comprovante.ValorDescontoParcela, 2);
            var listaProdutos = LayoutDeConciliacaoDeCartao.ObterProdutos();
            // ValorVenda keeps the full sale amount even when the fee and net come from a single
            // installment. Produto keeps the file's code when anything remains after stripping
            // leading zeros, so "0012" is kept. A code of "000", or a null code, falls back to the
            // layout product whose Descricao equals the trimmed ModalidadeVenda, or to null when
            // none matches. Parcel 1 puts the net in ValorLiquidoParcela1 and later parcels put it
            // in ValorLiquidoDemaisParcelas, with the other field getting the converted zero.
            var t = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(comprovante.TipoDeRegistro, comprovante.TipoLancamento),
                TipoDeOperacao = tipoDeOperacao,
                Operadora = ConciliacaoDeCartao.Operadora,
                NumeroFilial = comprovante.CnpjCliente,
                Bandeira = comprovante.Bandeira?.Trim(),
                NumeroRvRo = comprovante.NumeroSequencialRegistro.To<int>(),
                DataRvRo = headerArquivo.DataDoArquivo,
                BancoCredito = comprovante.Banco,
                AgenciaCredito = comprovante.Agencia,
                ContaCredito = comprovante.Conta,
                DataDebitoCredito = comprovante.DataLancamento,
                DataTransacaoCv = comprovante.DataTransacao,
                NumeroCv = comprovante.NumeroNsu,
                NumeroDocNsu = comprovante.NumeroNsu,
                DataProcessamento = headerArquivo.DataDoArquivo,
                ValorVenda = comprovante.ValorVenda,
                ValorTaxaDeDesconto = Math.Round(valorTaxaDeDescontoProporcional, 2),
                ValorLiquido = Math.Round(valorLiquidoProporcional, 2),
                PercentualTaxaDeDesconto = descontoProporcional,
                DataVencimento = comprovante.DataLancamento,
                StatusTransacao = comprovante.TipoLancamento.ToString(),
                NumeroAutorizacao = comprovante.NumeroAutorizacao,
                NumeroDoCartao = comprovante.NumeroCartao,
                Produto = !string.IsNullOrEmpty(comprovante.Produto?.TrimStart('0')) ? 
                    comprovante.Produto?.Trim() :
                    listaProdutos.FirstOrDefault(c => c.Descricao == comprovante.ModalidadeVenda?.Trim())?.Codigo ,
                TipoDeCaptura = comprovante.MeioCaptura,
                TipoDeTransacao = comprovante.ModalidadeVenda,
                NumeroDaParacelaRv = numeroDaParcela.ToString("00"),
                HoraDaTransacaoCv = comprovante.HoraTransacao,
                NumeroDoTerminalCv = comprovante.CnpjCliente,
                NumeroDoBilhete1 = string.Empty,
                NumeroDeParcelas = numeroDeParcelas,
                ResumoId = comprovante.NumeroSequencialRegistro,
                TransacaoId = comprovante.NumeroNsu,
                ValorLiquidoParcela1 = numeroDaParcela == 1 ? valorLiquidoProporcional : 0.To<decimal>(),
                ValorLiquidoDemaisParcelas = numeroDaParcela > 1 ? valorLiquidoProporcional : 0.To<decimal>(),
                NumeroPedido = string.Empty,
                Tid = string.Empty,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Resumo
            };
            return t;
        }

        /// <summary>
        /// Builds on ObterTipoDeConciliacao. For the sale side, CC gives Cancelamento, modality
        /// CRAV gives Venda, and any other modality gives ParceladoLojista. Otherwise
        /// TipoLancamento 2 gives Pagamento, the four listed debit modalities give DebitoAVista,
        /// and anything else gives Debito. For example, a CV line with TipoLancamento 1 and
        /// modality DEBT yields DebitoAVista.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacao(string tipoDeRegistro, int tipoLancamento, string modalidadeVenda)
        {
            var tipoDeConciliacao = ObterTipoDeConciliacao(tipoDeRegistro, tipoLancamento);
            if (tipoDeConciliacao.Equals(TipoDeConciliacao.Venda))
            {
                var vendaCancelamento = tipoDeRegistro.Equals("CC");

                if (vendaCancelamento) return TipoDeOperacao.Cancelamento;

                return modalidadeVenda.Equals("CRAV") ? TipoDeOperacao.Venda : TipoDeOperacao.ParceladoLojista;
            }

            if (tipoLancamento == 2) return TipoDeOperacao.Pagamento;
            var listaModalidadeDebito = new System.Collections.Generic.List<string> { "DBAV", "DEBT", "DBPF", "DBIN" };
            return listaModalidadeDebito.Contains(modalidadeVenda) ? TipoDeOperacao.DebitoAVista : TipoDeOperacao.Debito;
        }

        /// <summary>
        /// The guarded CV label has to come before the plain CV label, which catches every other
        /// launch type. Record types other than CV, AJ and CC, such as L0 or A9, map to Rejeitado.
        /// </summary>
        private TipoDeConciliacao ObterTipoDeConciliacao(string tipoDeRegistro, int tipoDeLancamento)
        {
            switch (tipoDeRegistro)
            {
                case "CV" when tipoDeLancamento == 0: //Venda
                    return TipoDeConciliacao.Venda;
                case "CV": //Pagamento
                case "AJ": 
                    return TipoDeConciliacao.Pagamento;
                case "CC":
                    return TipoDeConciliacao.Venda;
                default:
                    return TipoDeConciliacao.Rejeitado;
            }
        }

        /// <summary>
        /// Copies the layout code, operator code, file name and reconciliation type from the
        /// layout, and always marks processing as Ajustado. The file date comes from the first A0
        /// header when there is one; without it, DataEHoraDoArquivo keeps whatever value the object
        /// already held.
        /// </summary>
        private void ObtemHeaderDaConciliacao(System.Collections.Generic.IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;
            var headerArquivo = (from object x in listaDeRegistrosDoArquivoDeRetorno where x.GetType() == typeof(SafrapayA0HeaderArquivoV0017) select x).Cast<SafrapayA0HeaderArquivoV0017>().FirstOrDefault();
            if (headerArquivo != null)
                ConciliacaoDeCartao.DataEHoraDoArquivo = headerArquivo.DataDoArquivo;
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Ajustado;
        }
    }
}
