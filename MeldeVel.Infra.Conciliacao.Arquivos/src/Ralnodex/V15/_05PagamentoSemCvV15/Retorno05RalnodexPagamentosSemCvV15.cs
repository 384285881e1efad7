/*
 * Reads a version 15 return file and turns its records into one card reconciliation result. A
 * FileHelpers multi-record engine classifies each line through CustomRecordSelector, mainly by its
 * first character, and throws on any line it cannot classify. The parsed records then go to
 * ConvertaListaDeRegistrosEmTransacaoCartao. It empties the shared ConciliacaoDeCartao list, fills
 * the result header from the layout and the header record, and appends transactions in three
 * passes: adjustment schedule lines, the remaining schedule lines, then Pix lines. The header must
 * be filled first, because each transaction copies the operator code that step sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V15._05PagamentoSemCvV15
{
    public class Retorno05RalnodexPagamentosSemCvV15 : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// Compared with the three characters at zero-based positions 70 to 72 of a header line.
        /// </summary>
        private const string Versao015 = "015";

        /// <summary>
        /// Only schedule lines with these launch types become adjustment transactions; any other
        /// type is left to the per-line step.
        /// </summary>
        private static readonly List<string> TiposDeTransacaoDeAjuste = new List<string> { "04", "05", "06", "11", "13", "40"};
        
        /// <summary>
        /// The layout supplies the code and description used in the selector's error message, and
        /// the layout code, operator code and reconciliation kind copied into the result header.
        /// </summary>
        public Retorno05RalnodexPagamentosSemCvV15()
        {
            LayoutDeConciliacaoDeCartao = new LayoutRalnodex05PagamentoSemCvV15();
        }

        #region Overrides of BaseLeitorDeArquivosConciliacaoDeCartao

        /// <summary>
        /// The selector can only return types listed here, so a new record kind must be added both
        /// to this list and to the selector.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(
                   new RecordTypeSelector(CustomRecordSelector),
                   typeof(Registro0HeaderDoArquivoV15),
                   typeof(Registro1DetalheUrAgendaV15),
                   typeof(Registro2DetalheUrAnaliticaV15),
                   typeof(Registro8DetalhePixV15),
                   typeof(Registro9TrailerDoArquivoV15));

        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Headers are tested first because their check is the strictest. A line starting with
            // "0" that fails it matches no detail or trailer prefix and ends in the exception
            // below.
            if (ValidaHeaders(recordString, out Type type1)) return type1;
            if (ValidaDetalhes(recordString, out Type type2)) return type2;
            if (ValidaTrailer(recordString, out Type type3)) return type3;

            // The selector throws instead of returning null, so a single unrecognized line stops
            // the read of the whole file.
            throw new Exception($@"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]!");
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

        #region Validações

        /// <summary>
        /// The line must start with "0", hold "04" at zero-based positions 47-48 and the version at
        /// 70-72. A line that starts with "0" but is shorter than 73 characters makes Substring
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        private static bool SeFor0HeaderDoArquivo(string recordString) => recordString.StartsWith("0") && 
                                                                          recordString.Substring(47, 2).Equals("04") && 
                                                                          recordString.Substring(70, 3).Equals(Versao015);
        /// <summary>
        /// Detail prefixes are single characters: "D" is read as a schedule line, "E" as an
        /// analytic line, "8" as a Pix line and "9" as the trailer.
        /// </summary>
        private static bool SeFor1DetalheResumoDeVenda(string recordString) => recordString.StartsWith("D");

        private static bool SeFor2DetalheComprovanteDeVenda(string recordString) => recordString.StartsWith("E");

        private static bool SeFor8RegistroPix(string recordString) => recordString.StartsWith("8");

        private static bool SeFor9TrailerDoArquivo(string recordString) => recordString.StartsWith("9");

        #endregion


        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // The result object lives on the reader, so clearing it keeps transactions from an
            // earlier conversion out of this file's result.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();

            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            return ConciliacaoDeCartao;
        }

        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // These three steps run in this order and append to one list, so schedule adjustments
            // come first, then one entry per remaining schedule line, then instant payments. A
            // schedule line whose type is in the adjustment list appears only once, from the first
            // step.
            ObterTransacao1AjusteADebitoAluguelEquipamento(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacao2DetalheDaVenda(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacao8RegistroPix(listaDeRegistrosDoArquivoDeRetorno);
        }

        /// <summary>
        /// Takes only schedule lines whose launch type is in TiposDeTransacaoDeAjuste. The type
        /// test uses exact GetType equality, so a subclass of the schedule record would not be
        /// picked up.
        /// </summary>
        private void ObterTransacao1AjusteADebitoAluguelEquipamento(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var todasAsTransacoesAgenda =
                listaDeRegistrosDoArquivoDeRetorno
                    .Where(x => x.GetType() == typeof(Registro1DetalheUrAgendaV15))
                    .Cast<Registro1DetalheUrAgendaV15>().ToList();
            
            var transacoesAgendaACSerConsiderada =
                todasAsTransacoesAgenda
                    .Where(x => TiposDeTransacaoDeAjuste.Contains(x.TipoLancamento)).ToList();

            foreach (var transacao in transacoesAgendaACSerConsiderada)
            {
                // Unlike the per-line step, this maps the bank-send date to the RV/RO and
                // debit/credit dates and the payment date to processing. It is matched at
                // settlement by debit/credit date rather than by RV number.
                var transacaoDeVendaCartao = new TransacaoDeCartao
                                             {
                                                 TipoDeConciliacao = TipoDeConciliacao.RalnodexV15,
                                                 TipoDeOperacao = ObterTipoDeLancamento(transacao, new Registro2DetalheUrAnaliticaV15(){PlanoVenda="00"}),
                                                 Operadora = ConciliacaoDeCartao.Operadora,
                                                 Bandeira = transacao.Bandeira,
                                                 DataRvRo = transacao.DataEnvioBanco.ConverteStringParaData("ddMMyyyy"),
                                                 AgenciaCredito = transacao.Agencia,
                                                 BancoCredito = transacao.Banco,
                                                 ContaCredito = transacao.Conta.TrimStart('0'),
                                                 DataVencimento = transacao.DataVencimentoOriginal.ConverteStringParaData("ddMMyyyy"),
                                                 DataDebitoCredito = transacao.DataEnvioBanco.ConverteStringParaData("ddMMyyyy"),
                                                 DataProcessamento = transacao.DataPagamento.ConverteStringParaData("ddMMyyyy"),
                                                 ValorVenda = transacao.ValorBruto,
                                                 ValorTaxaDeDesconto = transacao.ValorDaTaxaAdministrativa,
                                                 PercentualTaxaDeDesconto = ObterPercentualTaxaDeDesconto(transacao),
                                                 ValorLiquido = transacao.ValorLiquido,
                                                 StatusTransacao = transacao.StatusDePagamento,
                                                 NumeroFilial = transacao.EstabelecimentoSubmissor,
                                                 TipoDeTransacao = transacao.TipoLancamento,
                                                 IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.PodeBaixarPelaDataDebitoCredito
                                           };

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeVendaCartao);
            }
        }
        
        /// <summary>
        /// Every schedule line whose launch type is not in the adjustment list is taken here.
        /// </summary>
        private void ObterTransacao2DetalheDaVenda(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // This is the complement of the adjustment filter, so each schedule line is converted
            // by exactly one of the two steps.
            var todasAsTransacoesAgenda =
                listaDeRegistrosDoArquivoDeRetorno
                    .Where(x => x.GetType() == typeof(Registro1DetalheUrAgendaV15))
                    .Cast<Registro1DetalheUrAgendaV15>()
                    .Where(x => !TiposDeTransacaoDeAjuste.Contains(x.TipoLancamento))
                    .ToList();

            foreach (var transacao in todasAsTransacoesAgenda)
            {
                var detalheDaVenda = ObterDetalheDaVendaDaTransacaoDeVenda(transacao);

                ConciliacaoDeCartao.TransacaoDeCartao.Add(detalheDaVenda);
            }
        }

        private TransacaoDeCartao ObterDetalheDaVendaDaTransacaoDeVenda(Registro1DetalheUrAgendaV15 transacao)
        {
            // Here the payment date feeds the RV/RO, debit/credit and sale dates, and the
            // bank-send date feeds processing. NumeroAntecipacao serves as both transaction id and
            // adjusted RV number, which is what settlement by RV/RO number relies on.
            var transacaoDeVendaCartao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.RalnodexV15,
                TipoDeOperacao = ObterTipoDeLancamento(transacao, new Registro2DetalheUrAnaliticaV15(){PlanoVenda="00"}),
                Operadora = ConciliacaoDeCartao.Operadora,
                Bandeira = transacao.Bandeira,
                DataRvRo = transacao.DataPagamento.ConverteStringParaData("ddMMyyyy"),
                AgenciaCredito = transacao.Agencia,
                BancoCredito = transacao.Banco,
                ContaCredito = transacao.Conta.TrimStart('0'),
                DataDebitoCredito = transacao.DataPagamento.ConverteStringParaData("ddMMyyyy"),
                DataVencimento = transacao.DataVencimentoOriginal.ConverteStringParaData("ddMMyyyy"),
                DataTransacaoCv = transacao.DataPagamento.ConverteStringParaData("ddMMyyyy"),
                DataProcessamento = transacao.DataEnvioBanco.ConverteStringParaData("ddMMyyyy"),
                ValorVenda = transacao.ValorBruto,
                ValorTaxaDeDesconto = transacao.ValorDaTaxaAdministrativa,
                PercentualTaxaDeDesconto = ObterPercentualTaxaDeDesconto(transacao),
                ValorLiquido = transacao.ValorLiquido,
                StatusTransacao = transacao.StatusDePagamento,
                NumeroDoCartao = string.Empty,
                NumeroFilial = transacao.EstabelecimentoSubmissor,
                TipoDeTransacao = transacao.TipoLancamento,
                HoraDaTransacaoCv = string.Empty,
                TransacaoId = transacao.NumeroAntecipacao,
                NumeroPedido = string.Empty,
                Tid = string.Empty,
                NumeroRvAjustado = transacao.NumeroAntecipacao,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.PodeBaixarPorNumeroRvRo
            };

            return transacaoDeVendaCartao;
        }

        /// <summary>
        /// Pix lines are converted independently of schedule lines and are appended after them,
        /// with dates read as "yyMMdd" instead of the schedule's "ddMMyyyy".
        /// </summary>
        private void ObterTransacao8RegistroPix(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var todasAsTransacoesPix =
                listaDeRegistrosDoArquivoDeRetorno
                    .Where(x => x.GetType() == typeof(Registro8DetalhePixV15))
                    .Cast<Registro8DetalhePixV15>().ToList();

            foreach (var transacao in todasAsTransacoesPix)
            {
                // The rate is the tax over the gross amount in percent, for example a tax of 2.50
                // on a gross of 100.00 gives 2.5. A zero or negative tax yields 0 without
                // dividing.
                var percentualTaxaDeDesconto = transacao.ValorTaxaAdministrativa > 0 ? transacao.ValorTaxaAdministrativa / transacao.ValorBruto * 100 : 0;

                var transacaoPix = new TransacaoDeCartao
                {
                    TipoDeConciliacao = TipoDeConciliacao.RalnodexV15,
                    TipoDeOperacao = ObterTipoDeLancamentoRegistroPix(transacao),
                    Operadora = ConciliacaoDeCartao.Operadora,
                    DataRvRo = transacao.DataPagamento.ConverteStringParaData("yyMMdd"),
                    AgenciaCredito = transacao.Agencia,
                    BancoCredito = transacao.Banco,
                    ContaCredito = transacao.Conta.TrimStart('0'),
                    DataDebitoCredito = transacao.DataCapturaTransacao.ConverteStringParaData("yyMMdd"),
                    DataProcessamento = transacao.DataPagamento.ConverteStringParaData("yyMMdd"),
                    ValorVenda = transacao.ValorBruto,
                    ValorTaxaDeDesconto = transacao.ValorTaxaAdministrativa,
                    ValorLiquido = transacao.ValorLiquido,
                    ValorAjuste = transacao.ValorLiquido,
                    StatusTransacao = transacao.StatusTransferenciaContaPagamento,
                    NumeroFilial = transacao.EstabelecimentoSubmissor,
                    TipoDeTransacao = transacao.TipoTransacao,
                    PercentualTaxaDeDesconto = percentualTaxaDeDesconto,
                    ValorLiquidoParcela1 = transacao.ValorBruto,
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.PodeBaixarPelaDataDebitoCredito,
                    ValorBrutoRvOriginal = transacao.ValorBruto,
                    ValorLiquidoDemaisParcelas = transacao.ValorBruto
                };

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoPix);
            }
        }
        
        private decimal ObterPercentualTaxaDeDesconto(Registro1DetalheUrAgendaV15 registroResumoDeVenda)
        {
            // Same formula as the Pix rate: a tax of 1.20 on a gross of 60.00 gives 2; a tax of
            // zero or less returns 0 directly.
            var cv003ComercialPlanVenda = registroResumoDeVenda.ValorDaTaxaAdministrativa > 0 ? registroResumoDeVenda.ValorDaTaxaAdministrativa / registroResumoDeVenda.ValorBruto * 100 : 0;
            return cv003ComercialPlanVenda;
        }

        /// <summary>
        /// The launch type decides first: "06" Multa, "08" Ajuste, "04" Debito, "05" Cancelamento.
        /// Any other type falls to the sale plan's integer value, where 0 gives ARegul and every
        /// other value Venda. Both callers pass a new analytic record with plan "00". So "08"
        /// arrives only from the per-line step, since it is not in the adjustment list, while "11",
        /// "13" and "40" arrive from the adjustment step and reach the plan switch.
        /// </summary>
        private TipoDeOperacao ObterTipoDeLancamento(Registro1DetalheUrAgendaV15 transacao, Registro2DetalheUrAnaliticaV15 registroDeVenda)
        {
            switch (transacao.TipoLancamento)
            {
                case "06": return TipoDeOperacao.Multa;
                case "08": return TipoDeOperacao.Ajuste;
                case "04": return TipoDeOperacao.Debito;
                case "05": return TipoDeOperacao.Cancelamento;
            }

            switch (registroDeVenda.PlanoVenda.To<int>())
            {
                case 0: return TipoDeOperacao.ARegul;
                case 1: return TipoDeOperacao.Venda;
                default: return TipoDeOperacao.Venda;
            }
        }
        
        /// <summary>
        /// "01" gives ARegul, "02" Cancelamento and "03" Debito; any other Pix transaction type is
        /// treated as Venda.
        /// </summary>
        private TipoDeOperacao ObterTipoDeLancamentoRegistroPix(Registro8DetalhePixV15 registroResumoDeVenda)
        {
            switch (registroResumoDeVenda.TipoTransacao)
            {
                case "01": return TipoDeOperacao.ARegul;
                case "02": return TipoDeOperacao.Cancelamento;
                case "03": return TipoDeOperacao.Debito;
            }

            return TipoDeOperacao.Venda;
        }
        
        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;

            // Only the first header record is read. If none is present, DataEHoraDoArquivo keeps
            // whatever value the result object already held.
            var header = (Registro0HeaderDoArquivoV15)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(Registro0HeaderDoArquivoV15));
            if (header != null)
                ConciliacaoDeCartao.DataEHoraDoArquivo = header.DataDoProcessamento;

            // The processing kind is always set to credit, whatever the record types found in the
            // file.
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Credito;
        }
        #endregion
    }
}
