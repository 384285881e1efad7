/*
 * Reads a line-based payment return file with FileHelpers and turns its records into card
 * conciliation transactions. The engine built in CrieEngineDeGeracaoDoArquivo passes each line to
 * CustomRecordSelector, which picks a record class from the first character, and for the header
 * also from the file type and the version. ConvertaListaDeRegistrosEmTransacaoCartao then clears
 * the shared ConciliacaoDeCartao list and fills its file-level fields. It appends transactions
 * from UR schedule records of entry type "04", from sale details joined to their UR record, and
 * from instant-payment records. Sale details are either mapped one to one or grouped per
 * establishment and transaction prefix, depending on AgruparParcelaLiquidada.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V15._04PagamentoV15
{
    /// <summary>
    /// Overrides two hooks of BaseLeitorDeArquivosConciliacaoDeCartao: one builds the reading
    /// engine, the other maps the parsed records. All results are written into the inherited
    /// ConciliacaoDeCartao object.
    /// </summary>
    public class Retorno04RalnodexPagamentosV15 : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// The only header version SeFor0HeaderDoArquivo accepts; a header with any other version
        /// matches no record type.
        /// </summary>
        private const string Versao015 = "015";

        /// <summary>
        /// The layout set here supplies the code and description in the incompatible-layout error,
        /// and the layout, carrier and conciliation-type values copied in ObtemHeaderDaConciliacao.
        /// It must therefore be in place before any line is read.
        /// </summary>
        public Retorno04RalnodexPagamentosV15()
        {
            LayoutDeConciliacaoDeCartao = new LayoutRalnodex04PagamentoV15();
        }

        /// <summary>
        /// FileHelpers asks CustomRecordSelector for a type on each line and parses the line into
        /// that class; the selector returns only these five types.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                CustomRecordSelector,
                typeof(Registro0HeaderDoArquivoV15),
                typeof(Registro1DetalheUrAgendaV15),
                typeof(Registro2DetalheUrAnaliticaV15),
                typeof(Registro8DetalhePixV15),
                typeof(Registro9TrailerDoArquivoV15)
            );
        }

        /// <summary>
        /// Every line must be a header, detail or trailer; any other first character stops the
        /// whole file with an incompatible-layout error.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            // The prefixes checked ("0", "D", "E", "8", "9") never overlap, so the order of the
            // three checks does not change which type wins. A line starting with "0" but with the
            // wrong file type or version falls through all three and reaches the throw.
            if (ValidaHeaders(recordString, out var type))
                return type;
            if (ValidaDetalhes(recordString, out var type1))
                return type1;
            if (ValidaTrailer(recordString, out var typef))
                return typef;
            // Thrown rather than returning null so that a file of another layout or version is
            // rejected instead of partly read.
            throw new Exception($"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]!");
        }

        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeFor0HeaderDoArquivo(recordString))
            {
                type = typeof(Registro0HeaderDoArquivoV15);
                return true;
            }

            type = null;

            return false;
        }

        /// <summary>
        /// The prefix checks use exact characters, so a line starting with a lowercase "d" or "e"
        /// matches no detail type.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeFor1DetalheResumoDeVenda(recordString))
            {
                type1 = typeof(Registro1DetalheUrAgendaV15);
                return true;
            }

            if (SeFor2DetalheComprovanteDeVenda(recordString))
            {
                type1 = typeof(Registro2DetalheUrAnaliticaV15);
                return true;
            }

            if (SeFor8RegistroPix(recordString))
            {
                type1 = typeof(Registro8DetalhePixV15);
                return true;
            }

            type1 = null;

            return false;
        }

        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeFor9TrailerDoArquivo(recordString))
            {
                typef = typeof(Registro9TrailerDoArquivoV15);
                return true;
            }

            typef = null;

            return false;
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so only lines starting with "0" reach Substring; other
        /// lines of any length are never cut.
        /// </summary>
        private static bool SeFor0HeaderDoArquivo(string recordString)
        {
            // A header needs record type "0", file type "04" at offset 47 and layout version "015"
            // at offset 70; any other header matches nothing and the selector throws. Lines
            // shorter than 73 characters make Substring throw.
            return recordString.StartsWith("0") && recordString.Substring(47, 2).Equals("04") &&
                   recordString.Substring(70, 3).Equals(Versao015);
        }

        /// <summary>
        /// Any line starting with "D" is a UR schedule record; its entry type later decides whether
        /// it also becomes a transaction by itself.
        /// </summary>
        private static bool SeFor1DetalheResumoDeVenda(string recordString)
        {
            return recordString.StartsWith("D");
        }

        /// <summary>
        /// Any line starting with "E" is an analytic sale detail, later joined to a "D" record by
        /// UR key, entry type and establishment.
        /// </summary>
        private static bool SeFor2DetalheComprovanteDeVenda(string recordString)
        {
            return recordString.StartsWith("E");
        }

        /// <summary>
        /// Lines starting with "8" are instant-payment records, mapped later without any join to
        /// other records.
        /// </summary>
        private static bool SeFor8RegistroPix(string recordString)
        {
            return recordString.StartsWith("8");
        }

        /// <summary>
        /// Only the first character is checked, so any line starting with "9" is read as a trailer,
        /// whatever its length.
        /// </summary>
        private static bool SeFor9TrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("9");
        }

        /// <summary>
        /// Returns the inherited object itself rather than a new one, so a caller holding it sees
        /// the list emptied by the next run's Clear.
        /// </summary>
        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // The list is cleared first because the conciliation object is reused across files,
            // and a second run would otherwise repeat earlier transactions.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();

            // The header runs before the transactions because every transaction copies
            // ConciliacaoDeCartao.Operadora, which is set there.
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            return ConciliacaoDeCartao;
        }

        /// <summary>
        /// Transactions are appended in a fixed order: rental adjustments, then sale details, then
        /// instant-payment entries.
        /// </summary>
        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Each step filters the full record array on its own and reads no other step's output;
            // the steps share only the header fields and the transaction list.
            ObterTransacao1AjusteADebitoAluguelEquipamento(listaDeRegistrosDoArquivoDeRetorno);

            ObterTransacao2DetalheDaVenda(listaDeRegistrosDoArquivoDeRetorno);

            ObterTransacao8RegistroPix(listaDeRegistrosDoArquivoDeRetorno);
        }

        /// <summary>
        /// Produces one transaction per UR schedule record of entry type "04". These records carry
        /// no sale detail, so card number, NSU, authorization and parcel fields are not assigned
        /// here.
        /// </summary>
        private void ObterTransacao1AjusteADebitoAluguelEquipamento(
            object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // GetType equality matches only the exact class, so an instance of a subclass of the
            // record type would be left out.
            var todosOsUr = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Registro1DetalheUrAgendaV15)).Cast<Registro1DetalheUrAgendaV15>().ToList();

            // Entry type "04" marks a rental debit adjustment; only these URs become transactions
            // on their own, the rest only back sale details.
            var ajustesADebitoAluguelEquipamento = todosOsUr.Where(x => x.TipoLancamento == "04").ToList();

            foreach (var transacao in ajustesADebitoAluguelEquipamento)
            {
                // Rate as a percentage of gross: fee 2.50 on gross 100.00 gives 2.5. A positive
                // fee with zero gross throws a DivideByZeroException on decimal values.
                var percentualTaxaDeDesconto = transacao.ValorDaTaxaAdministrativa > 0
                    ? (transacao.ValorDaTaxaAdministrativa / transacao.ValorBruto) * 100
                    : 0;

                // ObterTipoDeLancamento always returns Ajuste here, because only entry type "04"
                // reaches this loop, so the placeholder detail's plan is never read. All four
                // posting dates come from DataPagamento parsed as ddMMyyyy. NumeroFilial uses the
                // paying establishment, not the submitting one that sale details use.
                var transacaoDeCartao = new TransacaoDeCartao
                {
                    TipoDeConciliacao = TipoDeConciliacao.BaixaReceber,

                    TipoDeOperacao = ObterTipoDeLancamento(transacao, new Registro2DetalheUrAnaliticaV15{PlanoVenda = "00"}),

                    Operadora = ConciliacaoDeCartao.Operadora,

                    Bandeira = transacao.Bandeira,

                    AgenciaCredito = transacao.Agencia,

                    BancoCredito = transacao.Banco,

                    ContaCredito = transacao.Conta.TrimStart('0'),

                    DataRvRo = transacao.DataPagamento.ConverteStringParaData("ddMMyyyy"),

                    DataTransacaoCv = transacao.DataPagamento.ConverteStringParaData("ddMMyyyy"),

                    DataDebitoCredito = transacao.DataPagamento.ConverteStringParaData("ddMMyyyy"),

                    DataProcessamento = transacao.DataPagamento.ConverteStringParaData("ddMMyyyy"),

                    DataVencimento = transacao.DataVencimentoOriginal.ConverteStringParaData("ddMMyyyy"),

                    StatusTransacao = transacao.StatusDePagamento,

                    NumeroFilial = transacao.NumeroEstabelecimentoPagamento,

                    TipoDeTransacao = transacao.TipoLancamento,
                
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NumeroLoteTransacao,

                    ValorVenda = transacao.ValorBruto,

                    ValorLiquido = transacao.ValorLiquido,

                    ValorTaxaDeDesconto = transacao.ValorDaTaxaAdministrativa,

                    PercentualTaxaDeDesconto = percentualTaxaDeDesconto,
                };

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
            }
        }

        /// <summary>
        /// Reads each analytic sale detail ("E" line), which needs a UR schedule record to supply
        /// bank, brand, payment date and status.
        /// </summary>
        private void ObterTransacao2DetalheDaVenda(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Holds the most recently matched UR across loop iterations and feeds the fallback
            // below.
            Registro1DetalheUrAgendaV15 transacao = null;

            var listaDeDetalhesDeVenda = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Registro2DetalheUrAnaliticaV15)).Cast<Registro2DetalheUrAnaliticaV15>().ToList();
           
            // With AgruparParcelaLiquidada set, parcels are grouped per sale; otherwise each
            // detail becomes its own transaction.
            if (ConciliacaoDeCartao.AgruparParcelaLiquidada)
            {
                // The grouped path does its own UR lookup, falling back to any UR of the
                // establishment, instead of reusing the previous detail's UR.
                PreencherTransacoesLiquidacaoAgrupadas(listaDeDetalhesDeVenda, listaDeRegistrosDoArquivoDeRetorno);
            }
            else
            {
                foreach (var registroResumoDeVenda in listaDeDetalhesDeVenda)
                {
                    // The UR list is rebuilt for every detail, so the cost grows with details
                    // times records.
                    var registros = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Registro1DetalheUrAgendaV15)).Cast<Registro1DetalheUrAgendaV15>().ToList();

                    // The match needs the same UR key, entry type and submitting establishment; a
                    // detail with no match reuses the last UR found, so detail order in the file
                    // matters.
                    var getUr = registros.FirstOrDefault(x => x.ChaveUR == registroResumoDeVenda.ChaveUR && x.TipoLancamento == registroResumoDeVenda.TipoLancamento && x.EstabelecimentoSubmissor == registroResumoDeVenda.EstabelecimentoSubmissor);

                    if (getUr != null)
                    {
                        transacao = getUr;
                    }else
                    {
                        // If the very first detail has no matching UR, transacao is still null
                        // here and the detail is skipped, as in the grouped path.
                        getUr = transacao;

                        if (getUr == null) continue;
                    }

                    // The detail supplies the sale values and identifiers, and the UR supplies
                    // account, brand, dates and status.
                    var transacaoDeVenda = ObterDetalheDaVendaDaTransacaoDeVenda(registroResumoDeVenda, getUr);

                    ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeVenda);                    
                }
            }                       
        }

        /// <summary>
        /// Builds one transaction per group of details that share an establishment and the first 22
        /// characters of NumeroTransacao. Fields and amounts come from the first detail of each
        /// group only, so other details in a group add nothing to ValorVenda or ValorLiquido.
        /// </summary>
        private void PreencherTransacoesLiquidacaoAgrupadas(List<Registro2DetalheUrAnaliticaV15> listaDeDetalhesDeVenda, object[] listaDeRegistrosDoArquivoDeRetorno)
        {
           
            // A NumeroTransacao shorter than 22 characters makes Substring throw
            // ArgumentOutOfRangeException. A null one gives a null prefix, so all such details of
            // one establishment fall into one group. Groups are sorted by prefix, so transactions
            // are appended in prefix order, not file order.
            var detalhes = listaDeDetalhesDeVenda
                .GroupBy(x => new { x.EstabelecimentoSubmissor, IdTransacao = x.NumeroTransacao?.Substring(0, 22) })
                .OrderBy(x=>x.Key.IdTransacao)
                .ToList();           

            // Fetched once for all groups, unlike the per-detail rebuild in the ungrouped path.
            var listaLiquidacao = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Registro1DetalheUrAgendaV15)).Cast<Registro1DetalheUrAgendaV15>().ToList();

            foreach (var detalheVenda in detalhes)
            {
                // GroupBy keeps source order inside each group, so this is the group's earliest
                // detail in the file.
                var primerioDetalhe = detalheVenda.FirstOrDefault() ?? new Registro2DetalheUrAnaliticaV15();

                // The UR is matched by UR key, entry type and establishment; when none matches,
                // the first UR of that establishment is used.
                var transacao = listaLiquidacao.FirstOrDefault(x => x.ChaveUR == primerioDetalhe.ChaveUR && x.TipoLancamento == primerioDetalhe.TipoLancamento && x.EstabelecimentoSubmissor == primerioDetalhe.EstabelecimentoSubmissor)
                                ?? listaLiquidacao.FirstOrDefault(x => x.EstabelecimentoSubmissor == primerioDetalhe.EstabelecimentoSubmissor);

                // Groups with no UR for their establishment yield no transaction at all.
                if(transacao == null) continue;

                // A parcel number of zero is treated as parcel 1, so NumeroDaParacelaRv is never
                // "00"; for example Parcela "00" gives "01" and "03" gives "03".
                var numeroRvParcela = primerioDetalhe.Parcela.To<int>() == 0 ? 1.To<int>() : primerioDetalhe.Parcela.To<int>();

                // PlanoVenda zero is a single-payment sale, counted as one parcel. Convert.ToInt32
                // throws on text that isn't a number and returns 0 on null.
                var numeroDeParcelas = Convert.ToInt32(primerioDetalhe.PlanoVenda) == 0
                    ? 1.To<int>()
                    : Convert.ToInt32(primerioDetalhe.PlanoVenda);                
                
                // Unlike the ungrouped mapping, ResumoId is the first 15 characters of
                // NumeroTransacao and TipoDeTransacao is the UR's entry type rather than the
                // detail's transaction type. A null NumeroTransacao leaves ResumoId null through
                // the ?. operator.
                var transacaoDeCartao = new TransacaoDeCartao
                {
                    TipoDeConciliacao = TipoDeConciliacao.BaixaReceber,

                    TipoDeOperacao = ObterTipoDeLancamento(transacao, primerioDetalhe),

                    Operadora = ConciliacaoDeCartao.Operadora,

                    Bandeira = transacao.Bandeira,

                    NumeroRvRo = primerioDetalhe.NumeroLote,

                    AgenciaCredito = transacao.Agencia,

                    BancoCredito = transacao.Banco,

                    ContaCredito = transacao.Conta.TrimStart('0'),

                    DataRvRo = transacao.DataPagamento.ConverteStringParaData("ddMMyyyy"),

                    DataDebitoCredito = transacao.DataPagamento.ConverteStringParaData("ddMMyyyy"),

                    DataVencimento = transacao.DataVencimentoOriginal.ConverteStringParaData("ddMMyyyy"),

                    DataTransacaoCv = primerioDetalhe.DataMovimentoOriginalVenda.ConverteStringParaData("ddMMyyyy"),

                    DataProcessamento = transacao.DataPagamento.ConverteStringParaData("ddMMyyyy"),

                    NumeroCv = primerioDetalhe.NsuDoc,

                    NumeroDocNsu = primerioDetalhe.NsuDoc,

                    StatusTransacao = transacao.StatusDePagamento,

                    MotivoRejeicao = primerioDetalhe.MotivoRejeicao,

                    NumeroAutorizacao = primerioDetalhe.CodigoAutorizacao,

                    NumeroDoCartao = primerioDetalhe.CartaoBin + "*********" + primerioDetalhe.NumeroDoCartao,

                    NumeroFilial = primerioDetalhe.EstabelecimentoSubmissor,

                    TipoDeCaptura = primerioDetalhe.MeioCaptura,

                    TipoDeTransacao = transacao.TipoLancamento,

                    HoraDaTransacaoCv = primerioDetalhe.HoraTransacao,

                    NumeroDoTerminalCv = primerioDetalhe.NumeroTerminal,

                    ResumoId = primerioDetalhe.NumeroTransacao?.Substring(0, 15),

                    TransacaoId = primerioDetalhe.NumeroTransacao,

                    NumeroPedido = primerioDetalhe.CodigoPedidoReferencia,

                    Tid = primerioDetalhe.Tid,

                    NumeroRvAjustado = transacao.NumeroAntecipacao,

                    PercentualTaxaDeDesconto = ObterPercentualTaxaDeDesconto(primerioDetalhe),
                    
                    ValorVenda = primerioDetalhe.ValorBrutoVendaOuParcela,

                    ValorLiquido = primerioDetalhe.ValorLiquidoVendaOuParcela,

                    ValorTaxaDeDesconto = primerioDetalhe.ValorComissao,

                    NumeroDaParacelaRv = numeroRvParcela.ToString("00"),

                    NumeroDeParcelas = numeroDeParcelas,

                    ValorLiquidoParcela1 = numeroRvParcela <= 1 ? primerioDetalhe.ValorLiquidoVendaOuParcela : 0,

                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NumeroPedidoLogistico
                };

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);

            }

        }

        /// <summary>
        /// Maps one detail and its UR into a transaction. The UR gives brand, bank account, payment
        /// and due dates, status and NumeroAntecipacao. The detail gives the NSU, used for both
        /// NumeroCv and NumeroDocNsu, along with authorization, capture, terminal, identifiers and
        /// amounts. ContaCredito drops leading zeros, so "000123" becomes "123".
        /// </summary>
        private TransacaoDeCartao ObterDetalheDaVendaDaTransacaoDeVenda(Registro2DetalheUrAnaliticaV15 registroResumoDeVenda, Registro1DetalheUrAgendaV15 transacao)
        {
            // Same parcel rules as the grouped path: parcel zero counts as parcel 1 and plan zero
            // as one parcel.
            var numeroRvParcela = registroResumoDeVenda.Parcela.To<int>() == 0 ? 1.To<int>() : registroResumoDeVenda.Parcela.To<int>();

            var numeroDeParcelas = Convert.ToInt32(registroResumoDeVenda.PlanoVenda) == 0
                ? 1.To<int>()
                : Convert.ToInt32(registroResumoDeVenda.PlanoVenda);

            // ValorLiquidoParcela1 gets the net value only when the parcel counts as 1; later
            // parcels store 0. For example, Parcela "02" gives NumeroDaParacelaRv "02" and
            // ValorLiquidoParcela1 0. NumeroDoCartao joins the BIN, nine asterisks and the stored
            // card-end field.
            var transacaoDeCartao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.BaixaReceber,

                TipoDeOperacao = ObterTipoDeLancamento(transacao, registroResumoDeVenda),

                Operadora = ConciliacaoDeCartao.Operadora,

                Bandeira = transacao.Bandeira,

                NumeroRvRo = registroResumoDeVenda.NumeroLote,

                AgenciaCredito = transacao.Agencia,

                BancoCredito = transacao.Banco,

                ContaCredito = transacao.Conta.TrimStart('0'),

                DataRvRo = transacao.DataPagamento.ConverteStringParaData("ddMMyyyy"),

                DataDebitoCredito = transacao.DataPagamento.ConverteStringParaData("ddMMyyyy"),

                DataVencimento = transacao.DataVencimentoOriginal.ConverteStringParaData("ddMMyyyy"),

                DataTransacaoCv = registroResumoDeVenda.DataMovimentoOriginalVenda.ConverteStringParaData("ddMMyyyy"),

                DataProcessamento = transacao.DataPagamento.ConverteStringParaData("ddMMyyyy"),

                NumeroCv = registroResumoDeVenda.NsuDoc,

                NumeroDocNsu = registroResumoDeVenda.NsuDoc,

                StatusTransacao = transacao.StatusDePagamento,

                MotivoRejeicao = registroResumoDeVenda.MotivoRejeicao,

                NumeroAutorizacao = registroResumoDeVenda.CodigoAutorizacao,

                NumeroFilial = registroResumoDeVenda.EstabelecimentoSubmissor,

                TipoDeCaptura = registroResumoDeVenda.MeioCaptura,

                TipoDeTransacao = registroResumoDeVenda.TipoTransacao,

                HoraDaTransacaoCv = registroResumoDeVenda.HoraTransacao,

                NumeroDoTerminalCv = registroResumoDeVenda.NumeroTerminal,

                ResumoId = registroResumoDeVenda.CodigoUnicoVenda,

                TransacaoId = registroResumoDeVenda.NumeroTransacao,

                NumeroPedido = registroResumoDeVenda.CodigoPedidoReferencia,

                Tid = registroResumoDeVenda.Tid,

                NumeroRvAjustado = transacao.NumeroAntecipacao,

                NumeroDaParacelaRv = numeroRvParcela.ToString("00"),

                NumeroDeParcelas = numeroDeParcelas,

                NumeroDoCartao = registroResumoDeVenda.CartaoBin + "*********" + registroResumoDeVenda.NumeroDoCartao,

                ValorLiquidoParcela1 = numeroRvParcela <= 1 ? registroResumoDeVenda.ValorLiquidoVendaOuParcela : 0,

                ValorVenda = registroResumoDeVenda.ValorBrutoVendaOuParcela,

                ValorLiquido = registroResumoDeVenda.ValorLiquidoVendaOuParcela,

                PercentualTaxaDeDesconto = ObterPercentualTaxaDeDesconto(registroResumoDeVenda),

                ValorTaxaDeDesconto = registroResumoDeVenda.ValorComissao,

                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NumeroPedidoLogistico
            };
            return transacaoDeCartao;
        }

        /// <summary>
        /// Each "8" record becomes one transaction on its own, with no UR lookup. Its dates are
        /// parsed as yyMMdd, unlike the ddMMyyyy dates of UR records. The rate percentage is copied
        /// from the file rather than computed from fee and gross.
        /// </summary>
        private void ObterTransacao8RegistroPix(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var todosOsRegistrosPix = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Registro8DetalhePixV15)).Cast<Registro8DetalhePixV15>().ToList();

            foreach (var registroPix in todosOsRegistrosPix)
            {
                // DataVencimento repeats DataPagamento, while DataDebitoCredito comes from a
                // separate account-payment date field and DataProcessamento from the capture date.
                var transacaoDeCartao = new TransacaoDeCartao
                {
                    TipoDeConciliacao = TipoDeConciliacao.BaixaReceber,

                    TipoDeOperacao = ObterTipoDeLancamentoRegistroPix(registroPix),

                    Operadora = ConciliacaoDeCartao.Operadora,

                    DataRvRo = registroPix.DataPagamento.ConverteStringParaData("yyMMdd"),

                    DataTransacaoCv = registroPix.DataTransacao.ConverteStringParaData("yyMMdd"),

                    DataDebitoCredito = registroPix.DataPagamentoContaRalnodex.ConverteStringParaData("yyMMdd"),

                    DataProcessamento = registroPix.DataCapturaTransacao.ConverteStringParaData("yyMMdd"),

                    DataVencimento = registroPix.DataPagamento.ConverteStringParaData("yyMMdd"),

                    AgenciaCredito = registroPix.Agencia,

                    BancoCredito = registroPix.Banco,

                    ContaCredito = registroPix.Conta.TrimStart('0'),

                    StatusTransacao = registroPix.StatusTransferenciaContaPagamento,
                
                    NumeroFilial = registroPix.EstabelecimentoSubmissor,

                    TipoDeTransacao = registroPix.TipoTransacao,
                
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NumeroLoteTransacao,

                    PercentualTaxaDeDesconto = registroPix.PercentualTaxaAdministrativa,

                    ValorVenda = registroPix.ValorBruto,

                    ValorLiquido = registroPix.ValorLiquido,

                    ValorTaxaDeDesconto = registroPix.ValorTaxaAdministrativa
                };

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
            }
        }

        /// <summary>
        /// Used by both sale-detail mappings and gives the commission as a percentage of the gross
        /// value. For example, commission 3.00 on gross 150.00 gives 2.
        /// </summary>
        private decimal ObterPercentualTaxaDeDesconto(Registro2DetalheUrAnaliticaV15 registroResumoDeVenda)
        {
            // A zero or negative commission gives 0; a positive commission on a zero gross value
            // throws DivideByZeroException.
            var percentualTaxaDeDesconto = registroResumoDeVenda.ValorComissao > 0
                ? (registroResumoDeVenda.ValorComissao / registroResumoDeVenda.ValorBrutoVendaOuParcela) * 100
                : 0;

            return percentualTaxaDeDesconto;
        }

        /// <summary>
        /// Card records call this with their UR and a detail; the adjustment path passes a
        /// placeholder detail that is never read for entry type "04".
        /// </summary>
        private TipoDeOperacao ObterTipoDeLancamento(Registro1DetalheUrAgendaV15 transacao, Registro2DetalheUrAnaliticaV15 registroDeVenda)
        {
            // The UR entry type takes precedence; the sale plan is read only for entry types not
            // listed here.
            switch (transacao.TipoLancamento)
            {
                // Entry types "06" and "08" give Antecipacao and RetencaoAntecipacao regardless of
                // the sale plan.
                case "06":
                    return TipoDeOperacao.Antecipacao;
                case "08":
                    return TipoDeOperacao.RetencaoAntecipacao;
                case "04":
                    return TipoDeOperacao.Ajuste;
                case "05":
                    return TipoDeOperacao.Cancelamento;
                default:
                    // Plan 0 is a debit sale; any other plan, including 1, counts as a credit
                    // sale.
                    switch (registroDeVenda.PlanoVenda.To<int>())
                    {
                        // For example, a plan that converts to 0 gives Debito, and one that
                        // converts to 3 gives Venda.
                        case 0:
                            return TipoDeOperacao.Debito;
                        case 1:
                        default:
                            return TipoDeOperacao.Venda;
                    }
            }
        }

        /// <summary>
        /// Used only for "8" records. It reads the record's own TipoTransacao, while card records
        /// are classified by the UR's TipoLancamento.
        /// </summary>
        private TipoDeOperacao ObterTipoDeLancamentoRegistroPix(Registro8DetalhePixV15 registroResumoDeVenda)
        {
            // Instant-payment entry types other than "01", "02" and "03" are treated as sales.
            switch (registroResumoDeVenda.TipoTransacao)
            {
                case "01":
                    return TipoDeOperacao.Debito;
                case "02":
                    return TipoDeOperacao.Cancelamento;
                case "03":
                    return TipoDeOperacao.Ajuste;
                default:
                    return TipoDeOperacao.Venda;
            }
        }

        /// <summary>
        /// Sets the file-level fields on the shared object before any transaction is built.
        /// Operadora, which every transaction copies, comes from the layout, not from the file.
        /// </summary>
        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            
            ConciliacaoDeCartao.Operadora             = LayoutDeConciliacaoDeCartao.OperadoraCodigo;

            ConciliacaoDeCartao.NomeDoArquivo         = NomeDoArquivo;

            ConciliacaoDeCartao.TipoDeConciliacao     = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;

            // A file without a header keeps whatever DataEHoraDoArquivo was set before.
            var registroDoHeader = (Registro0HeaderDoArquivoV15)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(Registro0HeaderDoArquivoV15));

            // Only the first header record found is used if the file holds several.
            if (registroDoHeader != null) ConciliacaoDeCartao.DataEHoraDoArquivo = registroDoHeader.DataDoProcessamento;

            // Marks the result as an import regardless of the file's content.
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Importacao;
        }
    }

}
