/*
 * Reads a RedeCard EEFI return file and turns its records into card-reconciliation transactions. A
 * FileHelpers MultiRecordEngine splits the file into lines and calls CustomRecordSelector for each
 * one, which picks the record class from the line's leading three-character code. A line with an
 * unknown code aborts reading with an exception. The parsed records then reach
 * ConvertaListaDeRegistrosEmTransacaoCartao, which clears the shared ConciliacaoDeCartao result
 * and fills its header from the 030 record. It then appends one TransacaoDeCartao per 034, 035,
 * 036, 038, 043, 044, 045, 046, 047 and 049 record, while records 053 to 057 only lend Tid and
 * NumeroPedido to a matching 035, 038, 044, 045 or 049 transaction.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using EefiRedeCard = MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEFI;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEFI
{
    /// <summary>
    /// Supplies the two pieces the inherited reader needs: the record engine and the conversion of
    /// parsed records. Every conversion method writes into the inherited ConciliacaoDeCartao
    /// object, so the class holds one result at a time.
    /// </summary>
    public class RetornoRedeCardEefi : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// The layout must be set before any reading, because its CodigoDoLayout and
        /// DescricaoDoLayout go into the selector's error message. Its TipoDeConciliacao and
        /// OperadoraCodigo are also copied into the reconciliation header.
        /// </summary>
        public RetornoRedeCardEefi()
        {
            // Replacing this layout changes the operator code stamped on every transaction, since
            // each transaction copies ConciliacaoDeCartao.Operadora, which is taken from this
            // layout.
            LayoutDeConciliacaoDeCartao = new LayoutRedeCardEefi();
        }

        /// <summary>
        /// Builds the engine that splits the file into typed records. The selector decides the type
        /// of each line, and the listed classes are the set of types the engine will accept from
        /// it.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Any type that CustomRecordSelector can return has to appear in this list as well.
            // Adding a new record code therefore needs three changes: a prefix check, a branch in
            // one of the Valida methods, and an entry here. The order of the list has no effect on
            // which class a line gets, because the selector alone chooses.
            return new MultiRecordEngine(new RecordTypeSelector(CustomRecordSelector)
                                                , typeof(Eefi030HeaderDoArquivo)
                                                , typeof(EefiRedeCard.Eefi032HeaderDaMatriz)
                                                , typeof(Eefi034Creditos)
                                                , typeof(Eefi035AjusteNetEDesagendamento)
                                                , typeof(Eefi036Antecipacoes)
                                                , typeof(Eefi037TotalizadorDeCreditos)
                                                , typeof(Eefi038AjusteADebitoViaBanco)
                                                , typeof(Eefi040Serasa)
                                                , typeof(Eefi041Avs)
                                                , typeof(Eefi042SecureCode)
                                                , typeof(Eefi043AjusteACredito)
                                                , typeof(Eefi044DebitosPendentes)
                                                , typeof(Eefi045DebitosLiquidados)
                                                , typeof(Eefi046TransacaoNegociadaLiquidada)
                                                , typeof(Eefi047TransacaoEmNegociacao)
                                                , typeof(Eefi049DesagendamentoDeParcelas)
                                                , typeof(Eefi050TotalizadorMatriz)
                                                , typeof(EefiRedeCard.Eefi052TrailerDoArquivo)
                                                //Extra para estabelecimento
                                                , typeof(Eefi053AjusteNetEDesagendamentoEc)
                                                , typeof(Eefi054AjusteADebitoViaBancoEc)
                                                , typeof(Eefi055DebitosPendentesEc)
                                                , typeof(Eefi056DebitosLiquidadosEc)
                                                , typeof(Eefi057DesagendamentoDeParcelasEc));
        }

        /// <summary>
        /// Called once per line by the engine. It tries the header codes, then the detail codes,
        /// then the trailer codes, and returns the first class whose prefix matches. Every code is
        /// a distinct three-digit prefix, so the order only affects how many checks run, never
        /// which class is returned.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;

            // Each Valida method reports success through its bool result and hands back the class
            // through the out parameter. The out value is null whenever the result is false, so
            // the null is never returned to the engine.
            if (ValidaHeaders(recordString, out type)) { return type; }

            Type type1;
            if (ValidaDetalhes(recordString, out type1)) { return type1; }

            Type typef;
            if (ValidaTrailer(recordString, out typef)) { return typef; }

            // Unknown codes are not skipped. A single unrecognised line, or a line shorter than
            // three characters, raises an exception that stops the whole file. The message carries
            // the layout code, the layout description and the full offending line.
            throw new Exception("Arquivo incompatível com o Layout [" + LayoutDeConciliacaoDeCartao.CodigoDoLayout +
                                " - " + LayoutDeConciliacaoDeCartao.DescricaoDoLayout + "] Conteudo da Linha ["
                                + recordString + "]");
        }

        /// <summary>
        /// Recognises the file header (030) and the header record 032. Only 030 is later used for
        /// the reconciliation header; 032 is parsed but not converted.
        /// </summary>
        private bool ValidaHeaders(string recordString, out Type type)
        {
            // For example, a line beginning "030..." maps to Eefi030HeaderDoArquivo, which
            // ObtemHeaderDaConciliacao later searches for.
            if (SeFor030HeaderDoArquivo(recordString)) { type = typeof(Eefi030HeaderDoArquivo); return true; }

            if (SeFor032HeaderDaMatriz(recordString)) { type = typeof(EefiRedeCard.Eefi032HeaderDaMatriz); return true; }
            type = null;
            return false;
        }

        /// <summary>
        /// Recognises every detail code. Codes 037, 040, 041 and 042 are accepted here so they
        /// parse without error, but ObtemTransacoesDaConciliacao creates no transactions from them.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeFor034Creditos(recordString)) { type1 = typeof(Eefi034Creditos); return true; }

            if (SeFor035AjusteNetEDesagendamento(recordString)) { type1 = typeof(Eefi035AjusteNetEDesagendamento); return true; }

            if (SeFor036Antecipacoes(recordString)) { type1 = typeof(Eefi036Antecipacoes); return true; }

            if (SeFor037TotalizadorDeCreditos(recordString)) { type1 = typeof(Eefi037TotalizadorDeCreditos); return true; }

            if (SeFor038AjusteADebitoViaBanco(recordString)) { type1 = typeof(Eefi038AjusteADebitoViaBanco); return true; }

            if (SeFor040Serasa(recordString)) { type1 = typeof(Eefi040Serasa); return true; }

            if (SeFor041Avs(recordString)) { type1 = typeof(Eefi041Avs); return true; }

            if (SeFor042SecureCode(recordString)) { type1 = typeof(Eefi042SecureCode); return true; }

            if (SeFor043AjusteACredito(recordString)) { type1 = typeof(Eefi043AjusteACredito); return true; }

            if (SeFor044DebitosPendentes(recordString)) { type1 = typeof(Eefi044DebitosPendentes); return true; }

            if (SeFor045DebitosLiquidados(recordString)) { type1 = typeof(Eefi045DebitosLiquidados); return true; }

            if (SeFor046TransacaoNegociadaLiquidada(recordString)) { type1 = typeof(Eefi046TransacaoNegociadaLiquidada); return true; }

            if (SeFor047TransacaoEmNegociacao(recordString)) { type1 = typeof(Eefi047TransacaoEmNegociacao); return true; }

            // Code 049 is the last main detail code checked; 048 and 051 have no branch, so lines
            // with those codes fall through to the exception.
            if (SeFor049DesagendamentoDeParcelas(recordString)) { type1 = typeof(Eefi049DesagendamentoDeParcelas); return true; }

            //detalhe estabelecimento
            if (SeFor053AjusteNetEDesagendamentoEc(recordString)) { type1 = typeof(Eefi053AjusteNetEDesagendamentoEc); return true; }

            // The 053 to 057 records checked from here on never become transactions themselves.
            // They are looked up later to enrich the 035, 038, 044, 045 and 049 transactions.
            if (SeFor054AjusteADebitoViaBancoEc(recordString)) { type1 = typeof(Eefi054AjusteADebitoViaBancoEc); return true; }

            if (SeFor055DebitosPendentesEc(recordString)) { type1 = typeof(Eefi055DebitosPendentesEc); return true; }

            if (SeFor056DebitosLiquidadosEc(recordString)) { type1 = typeof(Eefi056DebitosLiquidadosEc); return true; }

            if (SeFor057DesagendamentoDeParcelasEc(recordString)) { type1 = typeof(Eefi057DesagendamentoDeParcelasEc); return true; }

            // Reached only when no detail prefix matched. The caller then goes on to try the
            // trailer codes.
            type1 = null;
            return false;
        }

        /// <summary>
        /// Recognises the 050 and 052 totals and trailer records. Both are parsed but not used by
        /// the conversion below.
        /// </summary>
        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeFor050TotalizadorMatriz(recordString)) { typef = typeof(Eefi050TotalizadorMatriz); return true; }

            if (SeFor052TrailerDoArquivo(recordString)) { typef = typeof(EefiRedeCard.Eefi052TrailerDoArquivo); return true; }
            typef = null;
            return false;
        }

        /// <summary>
        /// Each SeFor check tests only the leading code with StartsWith. The rest of the line is
        /// not examined here; field positions are left to the record class that is chosen.
        /// </summary>
        private static bool SeFor030HeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("030");
        }

        private static bool SeFor18TransacaoNegociadaLiquidadaDebito(string recordString)
        {
            return recordString.StartsWith("18");
        }

        private static bool SeFor032HeaderDaMatriz(string recordString)
        {
            return recordString.StartsWith("032");
        }

        private static bool SeFor034Creditos(string recordString)
        {
            return recordString.StartsWith("034");
        }

        private static bool SeFor035AjusteNetEDesagendamento(string recordString)
        {
            return recordString.StartsWith("035");
        }

        private static bool SeFor036Antecipacoes(string recordString)
        {
            return recordString.StartsWith("036");
        }

        private static bool SeFor037TotalizadorDeCreditos(string recordString)
        {
            return recordString.StartsWith("037");
        }

        private static bool SeFor038AjusteADebitoViaBanco(string recordString)
        {
            return recordString.StartsWith("038");
        }

        private static bool SeFor040Serasa(string recordString)
        {
            return recordString.StartsWith("040");
        }

        private static bool SeFor041Avs(string recordString)
        {
            return recordString.StartsWith("041");
        }

        private static bool SeFor042SecureCode(string recordString)
        {
            return recordString.StartsWith("042");
        }

        private static bool SeFor043AjusteACredito(string recordString)
        {
            return recordString.StartsWith("043");
        }

        private static bool SeFor044DebitosPendentes(string recordString)
        {
            return recordString.StartsWith("044");
        }

        private static bool SeFor045DebitosLiquidados(string recordString)
        {
            return recordString.StartsWith("045");
        }

        private static bool SeFor046TransacaoNegociadaLiquidada(string recordString)
        {
            return recordString.StartsWith("046");
        }

        private static bool SeFor047TransacaoEmNegociacao(string recordString)
        {
            return recordString.StartsWith("047");
        }

        private static bool SeFor049DesagendamentoDeParcelas(string recordString)
        {
            return recordString.StartsWith("049");
        }

        private static bool SeFor050TotalizadorMatriz(string recordString)
        {
            return recordString.StartsWith("050");
        }

        private static bool SeFor052TrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("052");
        }

        private static bool SeFor053AjusteNetEDesagendamentoEc(string recordString)
        {
            return recordString.StartsWith("053");
        }

        private static bool SeFor054AjusteADebitoViaBancoEc(string recordString)
        {
            return recordString.StartsWith("054");
        }

        private static bool SeFor055DebitosPendentesEc(string recordString)
        {
            return recordString.StartsWith("055");
        }

        private static bool SeFor056DebitosLiquidadosEc(string recordString)
        {
            return recordString.StartsWith("056");
        }

        private static bool SeFor057DesagendamentoDeParcelasEc(string recordString)
        {
            return recordString.StartsWith("057");
        }

        /// <summary>
        /// Override called with the engine's parsed records. It rebuilds the inherited
        /// ConciliacaoDeCartao and returns that same instance rather than a new object.
        /// </summary>
        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // The transaction list lives on a shared object, so it is emptied first; otherwise
            // reading a second file would append to the first file's transactions. Header fields
            // are not reset here, so a file without a 030 record keeps the date and processing
            // type of the previous file.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();
            // The header must be filled before the transactions, because every transaction copies
            // ConciliacaoDeCartao.Operadora, which is set here. Running the steps in the other
            // order would stamp transactions with a stale or empty operator.
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            return ConciliacaoDeCartao;
        }

        /// <summary>
        /// The order of these calls fixes the order of the result list: all 034 credits come first,
        /// then 035, 036, 038, 043, 044, 045, 046, 047 and finally 049. Within each group, records
        /// keep their file order.
        /// </summary>
        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ObterTransacao034Creditos(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacao035AjusteNetOuDesagendamento(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacao036Antecipacao(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacao038AjusteADebitoViaBanco(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacao043AjusteACredito(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacao044AjusteADebito(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacao045DebitosLiquidados(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacao046LiquidadoNegociado(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacao047Negociado(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacao049DesagendamentoDeParcela(listaDeRegistrosDoArquivoDeRetorno);
        }

        /// <summary>
        /// Sets file-level data: the file name, plus the reconciliation type and operator code
        /// taken from the layout. When a 030 record is present, it also sets the issue date and the
        /// processing type.
        /// </summary>
        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            // Matches on the exact runtime type, so a subclass of Eefi030HeaderDoArquivo would not
            // be found. When a file has several 030 records, only the first is used.
            Eefi030HeaderDoArquivo header = (Eefi030HeaderDoArquivo) listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(Eefi030HeaderDoArquivo));
            // Without a header record, DataEHoraDoArquivo and TipoDeProcessamentoEnum are left as
            // they were, not cleared.
            if (header != null)
            {
                ConciliacaoDeCartao.DataEHoraDoArquivo = header.DataDeEmissao;
                // Contains is an ordinal, case-sensitive search. Only the lowercase text
                // "reprocessamento" anywhere in TipoDeMovimento selects Reprocessamento; any other
                // value, including a capitalised one, gives Normal.
                ConciliacaoDeCartao.TipoDeProcessamentoEnum = header.TipoDeMovimento.Contains("reprocessamento") == true ? TipoDeProcessamentoEnum.Reprocessamento : TipoDeProcessamentoEnum.Normal;
            }
        }

        /// <summary>
        /// Turns each 034 credit record into a Credito transaction grouped by RvRo. When the
        /// movement date cannot be converted, the record becomes a CreditoInformativo with no
        /// grouping instead.
        /// </summary>
        private void ObterTransacao034Creditos(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var transacoes = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Eefi034Creditos)).Cast<Eefi034Creditos>().ToList();

            foreach (var transacao in transacoes)
            {
                // NumeroDaParcela holds "current/total". For "03/04", pe is ["03","04"]. Split
                // always returns at least one element, so pe[0] is always present; text without a
                // slash gives a one-element array.
                var pe = transacao.NumeroDaParcela.Split('/');
                var numeroParcela = pe.Any() ? pe[0] : "";
                var dataProcessamentoString = transacao.DataDoMovimento.ConverteStringParaData();
                var tipoDeOperacao = TipoDeOperacao.Credito;
                var tipoAgrupador = TipoAgrupadorNaBaixaEnum.RvRo;
                // A movement date that converts to DateTime.MinValue marks the credit as
                // informative, with IdentificadoNaBaixaPor set to Nenhum. Further down,
                // DataProcessamento falls back to DataDoLancamento in the same case.
                if (dataProcessamentoString == DateTime.MinValue)
                {
                    tipoDeOperacao = TipoDeOperacao.CreditoInformativo;
                    tipoAgrupador = TipoAgrupadorNaBaixaEnum.Nenhum;
                }
                // The total after the slash divides the discount across instalments; without a
                // slash the divisor is 1. A non-numeric total such as "03/xx" makes
                // Convert.ToInt32 throw, which stops the conversion.
                var denominador = pe.Length > 1 ? Convert.ToInt32(pe[1]) : 1;
                // Worked example: with ValorTaxaDesconto 12.00 and parcel "03/04", the
                // per-instalment fee is 12.00 / 4 = 3.00.
                var taxaParcela = ((transacao.ValorTaxaDesconto / denominador));

                // PercentualTaxaDeDesconto uses the whole discount rather than the per-instalment
                // share. For example, 12.00 over a gross RV of 400.00 gives 3 percent. ResumoId is
                // the RV number as text, so it can be compared with the string identifiers used by
                // the 046 and 047 records.
                var transacaoCredito = new TransacaoDeCartao
                                           {
                                               TipoDeConciliacao = TipoDeConciliacao.Cartao,
                                               TipoDeOperacao = tipoDeOperacao,
                                               Operadora = ConciliacaoDeCartao.Operadora,
                                               Bandeira = transacao.Bandeira,
                                               NumeroRvRo = transacao.NumeroDoRvRo,
                                               ResumoId = transacao.NumeroDoRvRo.ToString(),
                                               DataRvRo = transacao.DataDoRv,
                                               AgenciaCredito = transacao.Agencia,
                                               BancoCredito = transacao.Banco,
                                               ContaCredito = transacao.ContaCorrente,
                                               DataDebitoCredito = transacao.DataDoLancamento,
                                               DataProcessamento = dataProcessamentoString == DateTime.MinValue ? transacao.DataDoLancamento : dataProcessamentoString,
                                               ValorVenda = transacao.ValorBrutoRv,
                                               ValorTaxaDeDesconto = taxaParcela,
                                               PercentualTaxaDeDesconto = (transacao.ValorTaxaDesconto / transacao.ValorBrutoRv) * 100,
                                               ValorLiquido = transacao.ValorDoLancamento,
                                               StatusTransacao = transacao.StatusDoCredito,
                                               Produto = transacao.Bandeira,
                                               NumeroFilial = transacao.NumeroDoPv,
                                               NumeroDaParacelaRv = numeroParcela,
                                               NumeroOrdemDebitoCredito = transacao.NumeroDoDocumento,
                                               NaturezaDoMovimento = transacao.NaturezaDoLancamento,
                                               TipoDeTransacao = transacao.TipoDeTransacao,
                                               IdentificadoNaBaixaPor = tipoAgrupador
                                           };
                // One transaction is appended per 034 record; identical lines are not merged, so
                // duplicates produce duplicate transactions.
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoCredito);
            }
        }

        /// <summary>
        /// Turns each 036 record into an Antecipacao transaction. The instalment split works as in
        /// the 034 credits, but there is no check on the movement date here.
        /// </summary>
        private void ObterTransacao036Antecipacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var transacoes = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Eefi036Antecipacoes)).Cast<Eefi036Antecipacoes>().ToList();
            foreach (var transacao in transacoes)
            {
                // Same "current/total" split as for credits. For example, "02/05" gives instalment
                // "02" and divisor 5, and a non-numeric total throws.
                var pe = transacao.NrParcelaDeTotal.Split('/');
                var numeroParcela = pe.Any() ? pe[0] : "";
                var denominador = pe.Length > 1 ? Convert.ToInt32(pe[1]) : 1;
                var taxaParcela = ((transacao.TaxaDeDesconto / denominador));

                // ValorTaxaDeDesconto receives the per-instalment share, while
                // ValorTaxaDeAntecipacao keeps the full TaxaDeDesconto. For example, with a fee of
                // 10.00 over 5 instalments, these hold 2.00 and 10.00. NumeroFilial is the
                // original PV and NumeroDoPvAjustado is the PV of this record. DataDoRv feeds both
                // DataTransacaoCv and DataRvRo.
                var transacaoAntecipacao = new TransacaoDeCartao
                {
                    TipoDeConciliacao = TipoDeConciliacao.Cartao,
                    TipoDeOperacao = TipoDeOperacao.Antecipacao,
                    NumeroFilial = transacao.NumeroDoPvOriginal,
                    NumeroDoPvAjustado = transacao.NumeroDoPv,
                    Operadora = ConciliacaoDeCartao.Operadora,
                    Bandeira = transacao.Bandeira,
                    NumeroRvRo = transacao.NumeroDoRv,
                    ResumoId = transacao.NumeroDoRv.ToString(),
                    DataTransacaoCv = transacao.DataDoRv,
                    DataRvRo = transacao.DataDoRv,
                    AgenciaCredito = transacao.Agencia,
                    BancoCredito = transacao.Banco,
                    ContaCredito = transacao.ContaCorrente,
                    DataDebitoCredito = transacao.DataDoLancamento,
                    NumeroOrdemDebitoCredito = transacao.NumeroDoDocumento,
                    NumeroDaParacelaRv = numeroParcela,
                    ValorTaxaDeDesconto = taxaParcela,
                    PercentualTaxaDeDesconto = (transacao.TaxaDeDesconto / transacao.ValorBruto) * 100,
                    ValorVenda = transacao.ValorBruto,
                    ValorAjuste = transacao.ValorDoCreditoOriginal,
                    TipoDeAjuste = transacao.NaturezaDoLancamento,
                    ValorLiquido = transacao.ValorDoLancamento,
                    NaturezaDoMovimento = transacao.NaturezaDoLancamento,
                    DataProcessamento = transacao.DataDoLancamento,
                    DataVencimento = transacao.DataDoVencimentoOriginal,
                    ValorTaxaDeAntecipacao = transacao.TaxaDeDesconto,
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.RvRo
                };
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoAntecipacao);
            }
        }

        /// <summary>
        /// Converts each 035 record and then looks for a matching 053 record to copy Tid and
        /// NumeroPedido from. Each lookup scans the whole record array again, so the cost grows
        /// with the number of 035 records times the array size.
        /// </summary>
        private void ObterTransacao035AjusteNetOuDesagendamento(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var transacoes = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Eefi035AjusteNetEDesagendamento)).Cast<Eefi035AjusteNetEDesagendamento>().ToList();
            foreach (var transacao in transacoes)
            {
                var ajuste = ObterDetalheDoAjusteOuDesagendamento(transacao);

                // A match needs all five keys to be equal: original PV, original RV, NSU, card
                // number and authorization. When several 053 records match, only the first in file
                // order is used.
                var transacaoEc = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Eefi053AjusteNetEDesagendamentoEc)).Cast<Eefi053AjusteNetEDesagendamentoEc>()
                    .FirstOrDefault(x =>
                        x.NumeroDoPvOriginal == transacao.NumeroDoPvOriginal &&
                        x.NumeroDoRvOriginal == transacao.NumeroDoRvOriginal &&
                        x.NumeroDoNsu == transacao.NumeroDoNsu &&
                        x.NumeroDoCartao == transacao.NumeroDoCartao &&
                        x.NrAutorizacao == transacao.NumeroAutorizacao);
                // With no matching 053 record, Tid and NumeroPedido keep whatever default
                // TransacaoDeCartao gives them.
                if (transacaoEc != null)
                {
                    ajuste.Tid = transacaoEc.Tid;
                    ajuste.NumeroPedido = transacaoEc.NumeroDoPedido;
                }

                // Every 035 record is added whether or not a 053 match was found.
                ConciliacaoDeCartao.TransacaoDeCartao.Add(ajuste);
            }
        }

        /// <summary>
        /// Maps a 035 record to a transaction identified at settlement by TransacaoId, which here
        /// is the NSU. Its four text dates are read with the explicit "ddMMyyyy" pattern, unlike
        /// the other methods, which rely on the default conversion.
        /// </summary>
        private TransacaoDeCartao ObterDetalheDoAjusteOuDesagendamento(Eefi035AjusteNetEDesagendamento transacao)
        {
            // The date text is expected as day, month and four-digit year with no separators, for
            // example "25122023".
            DateTime dataCarta = transacao.DataDaCarta.ConverteStringParaData("ddMMyyyy");
            DateTime dataRvOriginal = transacao.DataDoRvOriginal.ConverteStringParaData("ddMMyyyy");
            DateTime dataDebitoCredito = transacao.DataDoCredito.ConverteStringParaData("ddMMyyyy");
            DateTime dataTransacao = transacao.DataDaTransacaoCv.ConverteStringParaData("ddMMyyyy");

            // Only the exact value "D" in TipoDeMovimento gives Desagendamento; any other value,
            // including "d" or an empty string, gives DebitoOneOff. NumeroDoNsu feeds TransacaoId,
            // NumeroCv and NumeroDocNsu, and MovitoDoAjuste feeds both MotivoAjuste and
            // MotivoCancelamento. DataCarta is always formatted with no MinValue check. The "/" in
            // "dd/MM/yyyy" is the current culture's date separator.
            var transacaoAjuste = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.Cartao,
                TipoDeOperacao = transacao.TipoDeMovimento == "D" ? TipoDeOperacao.Desagendamento : TipoDeOperacao.DebitoOneOff,
                NumeroFilial = transacao.NumeroDoPvOriginal,
                NumeroRvRo = transacao.NumeroDoRvOriginal,
                ResumoId = transacao.NumeroDoRvOriginal.ToString(),
                TransacaoId = transacao.NumeroDoNsu,
                DataRvRo = dataRvOriginal,
                Operadora = ConciliacaoDeCartao.Operadora,
                Bandeira = transacao.BandeiraRvOrigem,
                NumeroDoPvAjustado = transacao.NumeroDoPvAjustado,
                NumeroRvAjustado = transacao.NumeroDoRvAjustado,
                DataProcessamento = transacao.DataDoAjuste,
                ValorAjuste = transacao.ValorDoAjuste,
                DataDebitoCredito = dataDebitoCredito,
                NaturezaDoMovimento = transacao.NaturezaDoAjuste,
                MotivoAjuste = transacao.MovitoDoAjuste,
                DataTransacaoCv = dataTransacao,
                NumeroDoCartao = transacao.NumeroDoCartao,
                NumeroCv = transacao.NumeroDoNsu,
                NumeroAutorizacao = transacao.NumeroAutorizacao,
                NumeroCarta = transacao.NumeroDaCarta,
                DataCarta = dataCarta.ToString("dd/MM/yyyy"),
                ValorVenda = transacao.ValorDaTransacao,
                MotivoCancelamento = transacao.MovitoDoAjuste,
                ValorCancelamento = transacao.ValorDoCancelamentoSolicitado,
                ValorBrutoRvOriginal = transacao.ValorBrutoRvOriginal,
                NumeroDocNsu = transacao.NumeroDoNsu,
                TipoDeAjuste = transacao.TipoDeDebito,
                NumeroOrdemDebitoCredito = transacao.NumeroDaOrdemDeDebito,
                ValorPedente = transacao.ValorPendente,
                ValorLiquido = transacao.ValorTotalDoDebito,
                NumeroDeParcelas = 0,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.TransacaoId
            };
            return transacaoAjuste;
        }
        /// <summary>
        /// Converts each 038 record and enriches it from the first 054 record that matches on
        /// original PV, original RV, NSU, card number and authorization. It follows the same steps
        /// and has the same cost as the 035 conversion.
        /// </summary>
        private void ObterTransacao038AjusteADebitoViaBanco(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var transacoes = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Eefi038AjusteADebitoViaBanco)).Cast<Eefi038AjusteADebitoViaBanco>().ToList();
            foreach (var transacao in transacoes)
            {
                var ajuste = ObterDetalheDoAjusteADebitoViabanco(transacao);

                // Each pass rescans the whole array for 054 records. The card field on the 054
                // side is named NumneroDoCartao and is compared as it stands.
                var transacaoEc = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Eefi054AjusteADebitoViaBancoEc)).Cast<Eefi054AjusteADebitoViaBancoEc>()
                    .FirstOrDefault(x =>
                        x.NumeroDoPvOriginal == transacao.NumeroDoPvOriginal &&
                        x.NumeroDoRvOriginal == transacao.NumeroDoRvOriginal &&
                        x.NumeroDoNsu == transacao.NumeroDoNsu &&
                        x.NumneroDoCartao == transacao.NumeroDoCartao &&
                        x.NrAutorizacao == transacao.NumeroAutorizacao);
                // When no 054 record matches, the 038 transaction is still added, just without Tid
                // and NumeroPedido.
                if (transacaoEc != null)
                {
                    ajuste.Tid = transacaoEc.Tid;
                    ajuste.NumeroPedido = transacaoEc.NumeroDoPedido;
                }

                ConciliacaoDeCartao.TransacaoDeCartao.Add(ajuste);
            }
        }

        /// <summary>
        /// Maps a 038 record to an AjusteDebito transaction with TransacaoId set to the NSU. Its
        /// dates use ConverteStringParaData without a pattern.
        /// </summary>
        private TransacaoDeCartao ObterDetalheDoAjusteADebitoViabanco(Eefi038AjusteADebitoViaBanco transacao)
        {
            // DataCarta starts as an empty string and is only replaced when the conversion gives a
            // real date. A letter date converting to DateTime.MinValue therefore leaves DataCarta
            // empty instead of formatting the minimum date. The conversion runs twice: once for
            // the test and once for the formatting.
            string dataCarta = string.Empty;
            if (transacao.DataDaCarta.ConverteStringParaData() != DateTime.MinValue)
            {
                dataCarta = transacao.DataDaCarta.ConverteStringParaData().ToString("dd/MM/yyyy");
            }
            DateTime dataRvOriginal = transacao.DataDoRvOriginal.ConverteStringParaData();
            DateTime dataEmissao = transacao.DataDeEmissao.ConverteStringParaData();
            DateTime dataTransacao = transacao.DataDaTransacaoCv.ConverteStringParaData();

            // The emission date becomes DataProcessamento, while the record's own DataDoDebito is
            // used as the debit date. NumeroRvAjustado takes NumeroDoResunoDoDebito, and the bank,
            // branch and account fields go into the credit fields.
            var transacaoAjuste = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.Cartao,
                TipoDeOperacao = TipoDeOperacao.AjusteDebito,
                NumeroFilial = transacao.NumeroDoPvOriginal,
                NumeroRvRo = transacao.NumeroDoRvOriginal,
                ResumoId = transacao.NumeroDoRvOriginal.ToString(),
                TransacaoId = transacao.NumeroDoNsu,
                DataRvRo = dataRvOriginal,
                Operadora = ConciliacaoDeCartao.Operadora,
                Bandeira = transacao.BandeiraRvOrigem,
                BancoCredito = transacao.Banco,
                AgenciaCredito = transacao.Agencia,
                ContaCredito = transacao.ContaCorrente,
                NumeroDoPvAjustado = transacao.NumeroDoPv,
                NumeroRvAjustado = transacao.NumeroDoResunoDoDebito,
                DataProcessamento = dataEmissao,
                DataDebitoCredito = transacao.DataDoDebito,
                NaturezaDoMovimento = transacao.NaturezaDoDebito,
                MotivoAjuste = transacao.MotivoDoDebito,
                DataTransacaoCv = dataTransacao,
                NumeroDoCartao = transacao.NumeroDoCartao,
                NumeroCv = transacao.NumeroDoNsu,
                NumeroAutorizacao = transacao.NumeroAutorizacao,
                NumeroCarta = transacao.NumeroDaCarta,
                DataCarta = dataCarta,
                ValorBrutoRvOriginal = transacao.ValorDoCreditoOriginal,
                ValorCancelamento = transacao.ValorDoCancelamentoSolicitado,
                ValorAjuste = transacao.ValorDoDebito,
                ValorVenda = transacao.ValorDaTransacaoOriginal,
                ValorPedente = transacao.ValorPendente,
                NumeroDocNsu = transacao.NumeroDoNsu,
                TipoDeAjuste = transacao.TipoDeDebito,
                NumeroOrdemDebitoCredito = transacao.NumeroDoDocumento,
                NumeroDoProcesso = transacao.NumeroDoProcesso,
                NumeroDeParcelas = 0,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.TransacaoId
            };
            return transacaoAjuste;
        }

        /// <summary>
        /// Converts each 043 credit adjustment without any enrichment record. The resulting
        /// transactions have no TransacaoId, and IdentificadoNaBaixaPor is Nenhum.
        /// </summary>
        private void ObterTransacao043AjusteACredito(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var transacoes = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Eefi043AjusteACredito)).Cast<Eefi043AjusteACredito>().ToList();
            foreach (var transacao in transacoes)
            {
                // NumeroDoDocumento fills both NumeroOrdemDebitoCredito and NumeroDocNsu, and
                // ValorDoCredito fills both ValorLiquido and ValorAjuste. NaturezaDoCredito serves
                // as both the movement nature and the adjustment type, and the PV is used for both
                // the branch and the adjusted PV.
                var transacaoAjusteCredito = new TransacaoDeCartao
                {
                    TipoDeConciliacao = TipoDeConciliacao.Cartao,
                    TipoDeOperacao = TipoDeOperacao.AjusteCredito,
                    Operadora = ConciliacaoDeCartao.Operadora,
                    NumeroDoPvAjustado = transacao.NumeroDoPv,
                    NumeroFilial = transacao.NumeroDoPv,
                    NumeroOrdemDebitoCredito = transacao.NumeroDoDocumento,
                    NumeroRvRo = transacao.NumeroDoResumoDoCredito,
                    ResumoId = transacao.NumeroDoResumoDoCredito.ToString(),
                    NumeroDocNsu = transacao.NumeroDoDocumento,
                    NaturezaDoMovimento = transacao.NaturezaDoCredito,
                    DataProcessamento = transacao.DataDeEmissao,
                    DataDebitoCredito = transacao.DataDoCredito,
                    ValorLiquido = transacao.ValorDoCredito,
                    ValorAjuste = transacao.ValorDoCredito,
                    Bandeira = transacao.Bandeira,
                    BancoCredito = transacao.Banco,
                    AgenciaCredito = transacao.Agencia,
                    ContaCredito = transacao.ContaCorrente,
                    MotivoAjuste = transacao.MotivoDoCredito,
                    TipoDeAjuste = transacao.NaturezaDoCredito,
                    NumeroDeParcelas = 0,
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Nenhum
                };
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoAjusteCredito);
            }
        }

        /// <summary>
        /// Converts each 044 pending debit and enriches it from the first 055 record that matches
        /// on five keys. Here the authorization field is named NumeroAutorizacao on both sides.
        /// </summary>
        private void ObterTransacao044AjusteADebito(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var transacoes = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Eefi044DebitosPendentes)).Cast<Eefi044DebitosPendentes>().ToList();
            foreach (var transacao in transacoes)
            {
                var ajuste = ObterDetalheDoAjusteADebito(transacao);

                // As with the other lookups, the whole record array is filtered again for every
                // 044 record.
                var transacaoEc = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Eefi055DebitosPendentesEc)).Cast<Eefi055DebitosPendentesEc>()
                    .FirstOrDefault(x =>
                        x.NumeroDoPvOriginal == transacao.NumeroDoPvOriginal &&
                        x.NumeroDoRvOriginal == transacao.NumeroDoRvOriginal &&
                        x.NumeroDoNsu == transacao.NumeroDoNsu &&
                        x.NumeroDoCartao == transacao.NumeroDoCartao &&
                        x.NumeroAutorizacao == transacao.NumeroAutorizacao);
                // Enrichment is optional; an unmatched 044 record still produces its transaction.
                if (transacaoEc != null)
                {
                    ajuste.Tid = transacaoEc.Tid;
                    ajuste.NumeroPedido = transacaoEc.NumeroDoPedido;
                }

                ConciliacaoDeCartao.TransacaoDeCartao.Add(ajuste);
            }
        }

        /// <summary>
        /// Maps a 044 record to a DebitoOneOff with the debit nature constant. Every text date here
        /// goes through the default conversion, except DataCarta, which is copied as raw text.
        /// </summary>
        private TransacaoDeCartao ObterDetalheDoAjusteADebito(Eefi044DebitosPendentes transacao)
        {
            // The debit order number serves as both NumeroRvAjustado and NumeroOrdemDebitoCredito.
            // ValorDaOd goes into ValorCancelamento and ValorPago into ValorLiquido.
            // MeioDeComprensacao joins two fields with " - "; for example, codes "X" and "Y" give
            // "X - Y". A null part becomes empty text in C# concatenation.
            var transacaoAjusteDebito = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.Cartao,
                TipoDeOperacao = TipoDeOperacao.DebitoOneOff,
                NumeroFilial = transacao.NumeroDoPvOriginal,
                NumeroRvRo = transacao.NumeroDoRvOriginal,
                ResumoId = transacao.NumeroDoRvOriginal.ToString(),
                TransacaoId = transacao.NumeroDoNsu,
                DataRvRo = transacao.DataDoRvOriginal.ConverteStringParaData(),
                Operadora = ConciliacaoDeCartao.Operadora,
                Bandeira = transacao.Bandeira,
                NumeroDoPvAjustado = transacao.NumeroDoPv,
                NumeroRvAjustado = transacao.NumeroDaOrdemDeDebito,
                DataProcessamento = transacao.DataDaOrdemDeDebito.ConverteStringParaData(),
                DataDebitoCredito = transacao.DataDoPagamento.ConverteStringParaData(),
                NaturezaDoMovimento = TipoDeNaturezaDeMovimento.NATUREZA_DEBITO,
                MotivoAjuste = transacao.MovitoDoAjuste,
                DataTransacaoCv = transacao.DataDaTransacaoCv.ConverteStringParaData(),
                NumeroDoCartao = transacao.NumeroDoCartao,
                NumeroCv = transacao.NumeroDoNsu,
                NumeroAutorizacao = transacao.NumeroAutorizacao,
                NumeroCarta = transacao.NumeroDaCarta,
                DataCarta = transacao.DataDaCarta,
                ValorVenda = transacao.ValorDaTransacaoOriginal,
                ValorCancelamento = transacao.ValorDaOd,
                ValorLiquido = transacao.ValorPago,
                NumeroDocNsu = transacao.NumeroDoNsu,
                NumeroOrdemDebitoCredito = transacao.NumeroDaOrdemDeDebito,
                ValorPedente = transacao.ValorPendente,
                NumeroDoProcesso = transacao.NrProcessoChargeback,
                NumeroDoProcessoRetencao = transacao.NrProcessoRentencao,
                MeioDeComprensacao = transacao.CodigoMeioDeRentencao + " - " + transacao.MeioDeCompensacao,
                NumeroDeParcelas = 0,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.TransacaoId
            };
            return transacaoAjusteDebito;
        }

        /// <summary>
        /// Converts each 045 settled debit and enriches it from the first 056 record that matches
        /// on five keys, using the same pattern as the 044 conversion.
        /// </summary>
        private void ObterTransacao045DebitosLiquidados(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var transacoes = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Eefi045DebitosLiquidados)).Cast<Eefi045DebitosLiquidados>().ToList();
            foreach (var transacao in transacoes)
            {
                var ajuste = ObterDetalheDoDebitosLiquidados(transacao);

                // The match compares original PV, original RV, NSU, card number and authorization.
                // Each pass re-reads the whole array.
                var transacaoEc = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Eefi056DebitosLiquidadosEc)).Cast<Eefi056DebitosLiquidadosEc>()
                    .FirstOrDefault(x =>
                        x.NumeroDoPvOriginal == transacao.NumeroDoPvOriginal &&
                        x.NumeroDoRvOriginal == transacao.NumeroDoRvOriginal &&
                        x.NumeroDoNsu == transacao.NumeroDoNsu &&
                        x.NumeroDoCartao == transacao.NumeroDoCartao &&
                        x.NumeroAutorizacao == transacao.NumeroAutorizacao);
                if (transacaoEc != null)
                {
                    ajuste.Tid = transacaoEc.Tid;
                    ajuste.NumeroPedido = transacaoEc.NumeroDoPedido;
                }

                ConciliacaoDeCartao.TransacaoDeCartao.Add(ajuste);
            }
        }

        /// <summary>
        /// Maps a 045 record to a DebitoLiquidado with the debit nature constant, TransacaoId set
        /// to the NSU, and the liquidation date as the debit date.
        /// </summary>
        private TransacaoDeCartao ObterDetalheDoDebitosLiquidados(Eefi045DebitosLiquidados transacao)
        {
            // DataRvRo falls back to the debit order date when the original RV date converts to
            // DateTime.MinValue. For example, an empty RV date with a debit order date of the 10th
            // gives the 10th. Unlike the 044 conversion, DataCarta is converted and formatted as
            // "dd/MM/yyyy", using the culture's separator.
            var transacaoLiquidadoDebito = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.Cartao,
                TipoDeOperacao = TipoDeOperacao.DebitoLiquidado,
                NumeroFilial = transacao.NumeroDoPvOriginal,
                NumeroRvRo = transacao.NumeroDoRvOriginal,
                ResumoId = transacao.NumeroDoRvOriginal.ToString(),
                TransacaoId = transacao.NumeroDoNsu,
                DataRvRo = transacao.DataDoRvOriginal.ConverteStringParaData().Equals(DateTime.MinValue) ? transacao.DataDaOrdemDeDebito.ConverteStringParaData() : transacao.DataDoRvOriginal.ConverteStringParaData(),
                Operadora = ConciliacaoDeCartao.Operadora,
                Bandeira = transacao.Bandeira,
                NumeroDoPvAjustado = transacao.NumeroDoPv,
                NumeroRvAjustado = transacao.NumeroDaOrDemDeDebito,
                DataProcessamento = transacao.DataDaOrdemDeDebito.ConverteStringParaData(),
                DataDebitoCredito = transacao.DataDaLiquidacao.ConverteStringParaData(),
                NaturezaDoMovimento = TipoDeNaturezaDeMovimento.NATUREZA_DEBITO,
                MotivoAjuste = transacao.MovitoDoAjuste,
                DataTransacaoCv = transacao.DataDaTransacaoCv.ConverteStringParaData(),
                NumeroDoCartao = transacao.NumeroDoCartao,
                NumeroCv = transacao.NumeroDoNsu,
                NumeroAutorizacao = transacao.NumeroAutorizacao,
                NumeroCarta = transacao.NumeroDaCarta,
                DataCarta = transacao.DataDaCarta.ConverteStringParaData().ToString("dd/MM/yyyy"),
                ValorVenda = transacao.ValorDaTransacaoOriginal,
                ValorCancelamento = transacao.ValorDaOd,
                ValorLiquido = transacao.ValorLiquidado,
                NumeroDocNsu = transacao.NumeroDoNsu,
                NumeroOrdemDebitoCredito = transacao.NumeroDaOrDemDeDebito,
                NumeroDoProcesso = transacao.NrProcessoChargeback,
                NumeroDoProcessoRetencao = transacao.NrProcessoRentencao,
                MeioDeComprensacao = transacao.CodigoMeioDeRentencao + " - " + transacao.MeioDeCompensacao,
                NumeroDeParcelas = 0,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.TransacaoId
            };
            return transacaoLiquidadoDebito;
        }

        /// <summary>
        /// Converts each 046 record one to one, with no enrichment record.
        /// </summary>
        private void ObterTransacao046LiquidadoNegociado(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var transacoes = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Eefi046TransacaoNegociadaLiquidada)).Cast<Eefi046TransacaoNegociadaLiquidada>().ToList();

            foreach (var transacao in transacoes)
            {
                var transacaoNegociadoLiquidado = ObterDetalheLiquidadosNegociado(transacao);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoNegociadoLiquidado);
            }
        }

        /// <summary>
        /// Maps a 046 record to LiquidadoNegociado. The mapping is identical to the 047 mapping
        /// apart from TipoDeOperacao, so a field change usually needs to be made in both.
        /// </summary>
        private TransacaoDeCartao ObterDetalheLiquidadosNegociado(Eefi046TransacaoNegociadaLiquidada transacao)
        {
            // ResumoId keeps NumeroRvOriginal as read, while NumeroRvRo passes it through
            // To<int>(). DocReferencia fills TransacaoId, NumeroCv and NumeroDocNsu, but
            // IdentificadoNaBaixaPor is still RvRo. DataLiquidacao serves as both the processing
            // date and the credit date, and Bandeira fills both Bandeira and Produto.
            var transacaoNegociadoLiquidado = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.Cartao,
                TipoDeOperacao = TipoDeOperacao.LiquidadoNegociado,
                NumeroFilial = transacao.NumeroDoPvOriginal,
                NumeroRvRo = transacao.NumeroRvOriginal.To<int>(),
                ResumoId = transacao.NumeroRvOriginal,
                TransacaoId = transacao.DocReferencia,
                DataRvRo = transacao.DataRvOriginal.ConverteStringParaData(),
                Operadora = ConciliacaoDeCartao.Operadora,
                Bandeira = transacao.Bandeira,
                Produto = transacao.Bandeira,
                NumeroDoPvAjustado = transacao.NumeroDoPv,
                NumeroRvAjustado = transacao.DocumentoNegociacao,
                DataProcessamento = transacao.DataLiquidacao.ConverteStringParaData(),
                DataDebitoCredito = transacao.DataLiquidacao.ConverteStringParaData(),
                NaturezaDoMovimento = TipoDeNaturezaDeMovimento.NATUREZA_CREDITO,
                DataTransacaoCv = transacao.DataOrigemC.ConverteStringParaData(),
                NumeroCv = transacao.DocReferencia,
                NumeroCarta = transacao.ContratoNegociacao,
                DataCarta = transacao.DataNegociacao.ConverteStringParaData().ToString("dd/MM/yyyy"),
                ValorVenda = transacao.ValorOrigemC,
                ValorLiquido = transacao.ValorNegociacao,
                NumeroDocNsu = transacao.DocReferencia,
                NumeroOrdemDebitoCredito = transacao.DocumentoNegociacao,
                NumeroDeParcelas = 0,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.RvRo,
                BancoCredito = transacao.Banco,
                AgenciaCredito = transacao.Agencia,
                ContaCredito = transacao.Conta
            };

            return transacaoNegociadoLiquidado;
        }

        /// <summary>
        /// Converts each 047 record one to one, with no enrichment record.
        /// </summary>
        private void ObterTransacao047Negociado(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var transacoes = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Eefi047TransacaoEmNegociacao)).Cast<Eefi047TransacaoEmNegociacao>().ToList();

            foreach (var transacao in transacoes)
            {
                var transacaoNegociado = ObterDetalheNegociado(transacao);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoNegociado);
            }
        }

        /// <summary>
        /// Maps a 047 record to Negociado using the same field mapping as the 046 records. It also
        /// sets the credit nature and RvRo grouping, even though the record describes a negotiation
        /// still in progress.
        /// </summary>
        private TransacaoDeCartao ObterDetalheNegociado(Eefi047TransacaoEmNegociacao transacao)
        {
            // The RV number is kept as text in ResumoId and converted with To<int>() for
            // NumeroRvRo. DataNegociacao is formatted as "dd/MM/yyyy" into DataCarta.
            var transacaoNegociado = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.Cartao,
                TipoDeOperacao = TipoDeOperacao.Negociado,
                NumeroFilial = transacao.NumeroDoPvOriginal,
                NumeroRvRo = transacao.NumeroRvOriginal.To<int>(),
                ResumoId = transacao.NumeroRvOriginal,
                TransacaoId = transacao.DocReferencia,
                DataRvRo = transacao.DataRvOriginal.ConverteStringParaData(),
                Operadora = ConciliacaoDeCartao.Operadora,
                Bandeira = transacao.Bandeira,
                Produto = transacao.Bandeira,
                NumeroDoPvAjustado = transacao.NumeroDoPv,
                NumeroRvAjustado = transacao.DocumentoNegociacao,
                DataProcessamento = transacao.DataLiquidacao.ConverteStringParaData(),
                DataDebitoCredito = transacao.DataLiquidacao.ConverteStringParaData(),
                NaturezaDoMovimento = TipoDeNaturezaDeMovimento.NATUREZA_CREDITO,
                DataTransacaoCv = transacao.DataOrigemC.ConverteStringParaData(),
                NumeroCv = transacao.DocReferencia,
                NumeroCarta = transacao.ContratoNegociacao,
                DataCarta = transacao.DataNegociacao.ConverteStringParaData().ToString("dd/MM/yyyy"),
                ValorVenda = transacao.ValorOrigemC,
                ValorLiquido = transacao.ValorNegociacao,
                NumeroDocNsu = transacao.DocReferencia,
                NumeroOrdemDebitoCredito = transacao.DocumentoNegociacao,
                NumeroDeParcelas = 0,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.RvRo,
                BancoCredito = transacao.Banco,
                AgenciaCredito = transacao.Agencia,
                ContaCredito = transacao.Conta
            };

            return transacaoNegociado;
        }

        /// <summary>
        /// Converts each 049 record and enriches it from the first 057 record that matches on PV,
        /// RV, NSU and card number. Authorization is not part of this match.
        /// </summary>
        private void ObterTransacao049DesagendamentoDeParcela(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var transacoes = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Eefi049DesagendamentoDeParcelas)).Cast<Eefi049DesagendamentoDeParcelas>().ToList();
            foreach (var transacao in transacoes)
            {
                var transacaoDesagendamento = ObterDetalheDoDesagendamentoDeParcela(transacao);

                // This lookup uses the record's own NumeroDoPv and NumeroDoRv rather than original
                // ones. As a result, two 057 records that differ only in authorization both match,
                // and the first one wins.
                var transacaoEc = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Eefi057DesagendamentoDeParcelasEc)).Cast<Eefi057DesagendamentoDeParcelasEc>()
                    .FirstOrDefault(x =>
                        x.NumeroDoPv == transacao.NumeroDoPv &&
                        x.NumeroDoRv == transacao.NumeroDoRv &&
                        x.NumeroDoNsu == transacao.NumeroDoNsu &&
                        x.NumeroDoCartao == transacao.NumeroDoCartao);
                // Without a 057 match, the transaction is added without Tid and NumeroPedido.
                if (transacaoEc != null)
                {
                    transacaoDesagendamento.Tid = transacaoEc.Tid;
                    transacaoDesagendamento.NumeroPedido = transacaoEc.NumeroDoPedido;
                }

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDesagendamento);
            }
        }

        /// <summary>
        /// Maps a 049 record to DesagendamentoDeParcela, settled by TransacaoId, which is the NSU.
        /// </summary>
        private TransacaoDeCartao ObterDetalheDoDesagendamentoDeParcela(Eefi049DesagendamentoDeParcelas transacao)
        {
            // For example, "03/10" gives NumeroDaParacelaRv "03". The total after the slash is
            // ignored here, so no value is divided per instalment.
            var pe = transacao.NumeroDaParcela.Split('/');
            var numeroParcela = pe.Any() ? pe[0] : "";

            // DataDoCancelamento fills both DataRvRo and DataProcessamento, and the emission date
            // of the credit order becomes the debit/credit date. NumeroDoNsu fills TransacaoId,
            // NumeroCv, NumeroDocNsu and NumeroAutorizacao. ValorDoAjuste fills both ValorLiquido
            // and ValorAjuste, and NumeroDeReferencia goes into NumeroCarta.
            var transacaoAjuste = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.Cartao,
                TipoDeOperacao = TipoDeOperacao.DesagendamentoDeParcela,
                NumeroFilial = transacao.NumeroDoPv,
                NumeroRvRo = transacao.NumeroDoRv,
                DataRvRo = transacao.DataDoCancelamento,
                ResumoId = transacao.NumeroDoRv.ToString(),
                TransacaoId = transacao.NumeroDoNsu,
                DataProcessamento = transacao.DataDoCancelamento,
                Operadora = ConciliacaoDeCartao.Operadora,
                Bandeira = transacao.Bandeira,
                DataDebitoCredito = transacao.DataEmissaoOrdemCredito,
                DataTransacaoCv = transacao.DataDaTransacao,
                NumeroDoCartao = transacao.NumeroDoCartao,
                NumeroCv = transacao.NumeroDoNsu,
                ValorVenda = transacao.ValorOriginalDaParcela,
                ValorCancelamento = transacao.ValorDoCancelamento,
                NumeroDocNsu = transacao.NumeroDoNsu,
                TipoDeAjuste = transacao.TipoDeDebito,
                NumeroCarta = transacao.NumeroDeReferencia,
                ValorLiquido = transacao.ValorDoAjuste,
                ValorAjuste = transacao.ValorDoAjuste,
                ValorBrutoRvOriginal = transacao.ValorDoRvOriginal,
                NumeroAutorizacao = transacao.NumeroDoNsu,
                NumeroDeParcelas = 0,
                NumeroDaParacelaRv = numeroParcela,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.TransacaoId
            };
            return transacaoAjuste;
        }
    }
}
