/*
 * Reads a fixed-width Pago V107 return file through a FileHelpers MultiRecordEngine and turns it
 * into the shared ConciliacaoDeCartao result. For each line, CustomRecordSelector checks the first
 * character and fixed positions and picks the header, detail or trailer class, or throws on a line
 * that matches none. Conversion then clears the transaction list, copies header and layout data,
 * and maps the detail records in two passes: types 1, 2 and 4 become sales, cancellations and
 * payments with one installment each, and type 3 becomes adjustments. Sales and payments are
 * therefore always added before adjustments.
 */
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using Enums = MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Pago.V107
{
    public class RetornoPagoV107 : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// Record types "1" to "4" all parse into Pago1TransacaoV107; the type is told apart later
        /// through TipoDeTransacao.
        /// </summary>
        private readonly string[] _tiposDeRegistroTransacao;
        /// <summary>
        /// Compared with the trimmed text at positions 1 to 30 of a line that starts with "0".
        /// </summary>
        private const string NomeDaOperadoraDoHeaderDoArquivo = "PAGO SA";
        /// <summary>
        /// Blank marker expected at a fixed position in detail and trailer lines.
        /// </summary>
        private const string DoisEspacosEmBranco = "  ";

        #region Construtores

        /// <summary>
        /// The layout supplies the code and description used in the selector's error message and
        /// the metadata copied in ObtemHeaderDaConciliacao.
        /// </summary>
        public RetornoPagoV107()
        {
            LayoutDeConciliacaoDeCartao = new LayoutPagoV107();
            _tiposDeRegistroTransacao = new[] { TipoDeRegistroPago107.TipoDeRegistroTransacao, TipoDeRegistroPago107.TipoDeRegistroCancelamento, TipoDeRegistroPago107.TipoDeRegistroAjuste, TipoDeRegistroPago107.TipoDeRegistroPagamento };
        }

        #endregion      

        #region Engines

        /// <summary>
        /// The engine only knows these three classes; CustomRecordSelector chooses one of them for
        /// each line.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new(new RecordTypeSelector(CustomRecordSelector), typeof(Pago0HeaderArquivoV107), typeof(Pago1TransacaoV107), typeof(Pago9TrailerV107));

        /// <summary>
        /// Header, detail and trailer checks run in that order and the first match wins. A line
        /// that matches none stops the read with an exception naming the layout code and
        /// description.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out Type typeHeader))
                return typeHeader;

            if (ValidaDetalhes(recordString, out Type typeDetalhes))
                return typeDetalhes;

            if (ValidaTrailer(recordString, out Type typeTrailer))
                return typeTrailer;

            throw new Exception($"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]!");
        }

        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeFor0HeaderDoArquivo(recordString))
            {
                type = typeof(Pago0HeaderArquivoV107);
                return true;
            }

            type = null;
            return false;
        }

        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeFor1234Transacao(recordString))
            {
                type1 = typeof(Pago1TransacaoV107);
                return true;
            }

            type1 = null;
            return false;
        }

        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeFor9TrailerDoArquivo(recordString))
            {
                typef = typeof(Pago9TrailerV107);
                return true;
            }

            typef = null;
            return false;
        }
        
        /// <summary>
        /// The &amp;&amp; short-circuits, so Substring(1, 30) only runs on lines starting with "0";
        /// such a line shorter than 31 characters makes Substring throw instead of returning false.
        /// </summary>
        private static bool SeFor0HeaderDoArquivo(string recordString) => recordString.StartsWith(TipoDeRegistroPago107.TipoDeRegistroHeader) && recordString.Substring(1, 30).Trim().Equals(NomeDaOperadoraDoHeaderDoArquivo);
        
        /// <summary>
        /// Accepts first characters "1" to "4" with blanks at positions 311 and 312, so a detail
        /// line must be at least 313 characters long, or Substring throws.
        /// </summary>
        private bool SeFor1234Transacao(string recordString) => _tiposDeRegistroTransacao.Contains(recordString.Substring(0, 1)) && recordString.Substring(311, 2).Equals(DoisEspacosEmBranco);

        /// <summary>
        /// A trailer starts with "9" and has blanks at positions 17 and 18; a shorter "9" line
        /// makes Substring throw.
        /// </summary>
        private static bool SeFor9TrailerDoArquivo(string recordString) => recordString.StartsWith(TipoDeRegistroPago107.TipoDeRegistroTrailer) && recordString.Substring(17, 2).Equals(DoisEspacosEmBranco);

        #endregion

        #region Conversor

        /// <summary>
        /// Clearing first keeps transactions from an earlier file out of this result when the same
        /// reader is reused. The header step must run before the transaction step, because every
        /// mapped transaction copies ConciliacaoDeCartao.Operadora, which the header step sets.
        /// </summary>
        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();

            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            return ConciliacaoDeCartao;
        }

        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Uses the first header record; if the file has none this is null, and mapping any
            // detail then throws when it reads the header fields.
            var headerArquivo = (Pago0HeaderArquivoV107)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(Pago0HeaderArquivoV107));

            var comprovantes = listaDeRegistrosDoArquivoDeRetorno
                                                    .Where(x => x.GetType() == typeof(Pago1TransacaoV107))
                                                    .Cast<Pago1TransacaoV107>()
                                                    .ToList();

            // Sales, cancellations and payments go into the list first, then the adjustments, each
            // group in file order.
            ObterTransacoesDeVendasEPagamentos(comprovantes, headerArquivo);

            ObterTransacoesDeAjustes(comprovantes, headerArquivo);
        }

        private void ObterTransacoesDeAjustes(List<Pago1TransacaoV107> comprovantesAjustados, Pago0HeaderArquivoV107 headerArquivo)
        {
            // Only records of type "3" pass this filter.
            var listaDeTransacaoDeVendaEPagamento = new List<string>() { TipoDeRegistroPago107.TipoDeRegistroAjuste };

            foreach (var comprovante in comprovantesAjustados.Where(x => listaDeTransacaoDeVendaEPagamento.Contains(x.TipoDeTransacao)))
            {
                var transacao = ObterTransacaoAjustes(comprovante, headerArquivo);
                
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        private TransacaoDeCartao ObterTransacaoAjustes(Pago1TransacaoV107 comprovante, Pago0HeaderArquivoV107 headerArquivo)
        {
            // Fee percentage as fee over sale value, times 100, rounded to two places and made
            // positive. Example: fee -2.50 on 100.00 gives -0.025 × 100 = -2.50, stored as 2.50. A
            // sale value of zero or below leaves it at 0 and avoids dividing by zero.
            decimal taxa = default;
            if (comprovante.ValorTransacao > 0)
                taxa = Math.Abs(decimal.Round((comprovante.ValorTaxaAdmin / comprovante.ValorTransacao) * 100, 2));

            // Only TipoAjuste 1 counts as in favour; 2 and any other value give AjusteContra.
            var tipoDeOperacao = comprovante.TipoAjuste == TipoDeAjustePago107.TipoDeAjusteCredito ? Enums.TipoDeOperacao.AjusteAFavor : Enums.TipoDeOperacao.AjusteContra;

            // Unlike sales, adjustments take DataRvRo from the file date in the header, set
            // ValorAjuste to the net value, and record zero installments with no Parcelas list.
            var transacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(comprovante),
                TipoDeOperacao = tipoDeOperacao,
                Operadora = ConciliacaoDeCartao.Operadora,
                NumeroFilial = headerArquivo.ProjetoParceiro,
                Bandeira = comprovante.Bandeira,
                NumeroRvRo = comprovante.SequencialRegistro.To<int>(),
                DataRvRo = headerArquivo.DataDoArquivo,
                BancoCredito = string.Empty,
                AgenciaCredito = string.Empty,
                ContaCredito = string.Empty,
                DataVencimento = comprovante.DataDoPagamento,
                DataDebitoCredito = comprovante.DataDoPagamento,
                DataProcessamento = headerArquivo.DataDoArquivo,
                DataTransacaoCv = comprovante.DataTransacao,
                ValorVenda = comprovante.ValorTransacao,
                ValorTaxaDeDesconto = comprovante.ValorTaxaAdmin,
                PercentualTaxaDeDesconto = taxa,
                NumeroDeParcelas = decimal.Zero.To<int>(),
                ValorLiquido = comprovante.ValorLiquido,
                StatusTransacao = comprovante.TipoDeLancamento,
                MotivoAjuste = string.Empty,
                TipoDeAjuste = comprovante.TipoAjuste.ToString(),
                ValorAjuste = comprovante.ValorLiquido,
                Produto = comprovante.Bandeira,
                TipoDeTransacao = comprovante.TipoVenda.To<string>(),
                ResumoId = string.Empty,
                NumeroDoPvAjustado = headerArquivo.ProjetoParceiro,
                IdentificadoNaBaixaPor = Enums.TipoAgrupadorNaBaixaEnum.IndefinidoNoArquivo,
                NumeroDocNsu = comprovante.NumeroNsu,
                NumeroCv = comprovante.NumeroNsu,
                ValorTaxaDeAntecipacao = comprovante.ValorTaxaAntecipacao,
                NumeroDaParacelaRv = comprovante.NumeroDaParcela,
            };

            return transacao;
        }

        private void ObterTransacoesDeVendasEPagamentos(List<Pago1TransacaoV107> comprovantes, Pago0HeaderArquivoV107 headerArquivo)
        {
            // Types "1", "2" and "4"; type "3" is handled by ObterTransacoesDeAjustes.
            var listaDeTransacaoDeVendaEPagamento = new List<string> { TipoDeRegistroPago107.TipoDeRegistroTransacao, TipoDeRegistroPago107.TipoDeRegistroCancelamento, TipoDeRegistroPago107.TipoDeRegistroPagamento };

            foreach (var comprovante in comprovantes.Where(x => listaDeTransacaoDeVendaEPagamento.Contains(x.TipoDeTransacao)))
            {
                var transacao = ObterTransacao(comprovante, headerArquivo);
                
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        private TransacaoDeCartao ObterTransacao(Pago1TransacaoV107 comprovante, Pago0HeaderArquivoV107 headerArquivo)
        {
            // Installment number 0 becomes 1, so "00" maps to 1 and "03" stays 3.
            var numeroDaParcelaRV = comprovante.NumeroDaParcela.To<int>() == decimal.Zero
                                    ? decimal.One.To<int>() : comprovante.NumeroDaParcela.To<int>();

            // With one installment or none, the whole net value is used; otherwise the
            // per-installment net value is used, for example ValorLiquidoParcela for installment 2
            // of 3.
            var valoDaParcela = System.Convert.ToInt32(comprovante.NumeroParcelas) <= decimal.One
                                ? comprovante.ValorLiquido : comprovante.ValorLiquidoParcela;

            // A count of zero installments is recorded as one.
            int numeroDeParcelas = System.Convert.ToInt32(comprovante.NumeroParcelas) == decimal.Zero
                                    ? decimal.One.To<int>() : System.Convert.ToInt32(comprovante.NumeroParcelas);

            decimal taxa = default;
            if (comprovante.ValorTransacao > 0)
                taxa = Math.Abs(decimal.Round((comprovante.ValorTaxaAdmin / comprovante.ValorTransacao) * 100, 2));

            // TipoDeTransacao is always "01" and the installment number is written with two
            // digits. Only one of ValorLiquidoParcela1 and ValorLiquidoDemaisParcelas gets the
            // value: installment 1 fills the first, and installment 2 of 3 leaves it 0 and fills
            // the second.
            var transacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(comprovante),
                TipoDeOperacao = ObterTipoDeOperacao(comprovante),
                Operadora = ConciliacaoDeCartao.Operadora,
                NumeroFilial = headerArquivo.ProjetoParceiro,
                Bandeira = comprovante.Bandeira,
                NumeroRvRo = comprovante.SequencialRegistro.To<int>(),
                DataRvRo = comprovante.DataTransacao,
                BancoCredito = string.Empty,
                AgenciaCredito = string.Empty,
                ContaCredito = string.Empty,
                DataDebitoCredito = comprovante.DataDoPagamento,
                DataTransacaoCv = comprovante.DataTransacao,
                NumeroCv = comprovante.NumeroNsu,
                NumeroDocNsu = comprovante.NumeroNsu,
                DataProcessamento = headerArquivo.DataDoArquivo,
                ValorVenda = comprovante.ValorTransacao,
                ValorTaxaDeDesconto = comprovante.ValorTaxaAdmin,
                ValorLiquido = comprovante.ValorLiquido,
                PercentualTaxaDeDesconto = taxa,
                DataVencimento = comprovante.DataDoPagamento,
                StatusTransacao = comprovante.TipoDeLancamento,
                NumeroAutorizacao = string.Empty,
                NumeroDoCartao = string.Empty,
                Produto = comprovante.Bandeira,
                TipoDeCaptura = comprovante.MeioDeCaptura,
                TipoDeTransacao = 1.ToString("00"),
                NumeroDaParacelaRv = numeroDaParcelaRV.ToString("00"),
                HoraDaTransacaoCv = comprovante.HoraTransacao,
                NumeroDoTerminalCv = comprovante.NumeroTerminal,
                NumeroDoBilhete1 = string.Empty,
                NumeroDeParcelas = numeroDeParcelas,
                ResumoId = comprovante.SequencialRegistro,
                TransacaoId = comprovante.NumeroNsu,
                ValorLiquidoParcela1 = (numeroDaParcelaRV == decimal.One) ? valoDaParcela : decimal.Zero,
                ValorLiquidoDemaisParcelas = (numeroDaParcelaRV > decimal.One) ? valoDaParcela : decimal.Zero,
                NumeroPedido = string.Empty,
                Tid = string.Empty,
                IdentificadoNaBaixaPor = Enums.TipoAgrupadorNaBaixaEnum.DataHoraNsuEDataHora
            };

            // Runs after the object is built, because it reads the installment number, value,
            // dates and status from the transaction itself.
            FormatarParcelasDaTransacao(transacao);

            return transacao;
        }

        /// <summary>
        /// Builds a single-entry Parcelas list for the installment this record covers. Its value
        /// comes from ValorLiquidoParcela1 for installment 1 and from ValorLiquidoDemaisParcelas
        /// otherwise, which is the same amount ObterTransacao placed in the matching field.
        /// </summary>
        private static void FormatarParcelasDaTransacao(TransacaoDeCartao transacao)
        {
            var numeroDeParcelaDaTransacao = transacao.NumeroDaParacelaRv.To<int>();

            var valorLiquidoDaParcela = numeroDeParcelaDaTransacao switch
            {
                1 => transacao.ValorLiquidoParcela1,
                _ => transacao.ValorLiquidoDemaisParcelas,
            };

            var parcelas = new List<TransacaoDeCartaoParcela>
            {
                new()
                {
                    NumeroParcela = numeroDeParcelaDaTransacao == 0 ? decimal.One.ToString("00") : numeroDeParcelaDaTransacao.ToString("00"),
                    NumeroCartao = transacao.NumeroDoCartao,
                    DataVencimento = transacao.DataVencimento,
                    NumeroAutorizacao = transacao.NumeroAutorizacao,
                    StatusCredito = transacao.StatusTransacao,
                    ValorParcela = valorLiquidoDaParcela
                }
            };

            transacao.Parcelas = parcelas;
        }

        /// <summary>
        /// Entry type "1" (Normal) gives Venda, or VendaCreditoParcelado when TipoVenda is 3 with
        /// more than one installment. Otherwise a type "2" record is a cancellation, and a type "4"
        /// record with entry type "3" is an early-settlement credit. All other records fall back on
        /// TipoVenda: 1 gives AjusteADebito and anything else gives AjusteParceladoACredito.
        /// Example: type "4", entry type "2", TipoVenda 1 gives AjusteADebito. A type "2" record
        /// with entry type "1" takes the first branch and becomes Venda.
        /// </summary>
        private static Enums.TipoDeOperacao ObterTipoDeOperacao(Pago1TransacaoV107 comprovante)
        {
            var tipoDeConciliacao = ObterTipoDeConciliacao(comprovante);
            if (tipoDeConciliacao == Enums.TipoDeConciliacao.Normal)
            {
                if (comprovante.TipoVenda.Equals(3) && comprovante.NumeroParcelas > decimal.One)
                    return Enums.TipoDeOperacao.VendaCreditoParcelado;

                return Enums.TipoDeOperacao.Venda;
            }
            else if (comprovante.TipoDeTransacao.Equals(TipoDeRegistroPago107.TipoDeRegistroCancelamento))
                return Enums.TipoDeOperacao.Cancelamento;
            else if (comprovante.TipoDeTransacao.Equals(TipoDeRegistroPago107.TipoDeRegistroPagamento) 
                                          && comprovante.TipoDeLancamento == TipoDeLancamentoPago107.TipoLancamentoLiquidacaoAntecipaca)
                return Enums.TipoDeOperacao.AjusteAntecipadoACredito;

            return comprovante.TipoVenda switch
            {
                1 => Enums.TipoDeOperacao.AjusteADebito,
                3 => Enums.TipoDeOperacao.AjusteParceladoACredito,
                _ => Enums.TipoDeOperacao.AjusteParceladoACredito,
            };
        }

        /// <summary>
        /// The entry type is trimmed before the check, so "1 " also counts as Normal; every other
        /// value, blank included, gives Prevista.
        /// </summary>
        private static Enums.TipoDeConciliacao ObterTipoDeConciliacao(Pago1TransacaoV107 comprovante)
        {
            var listaDeLancamentosPago = new[] { TipoDeLancamentoPago107.TipoLancamentoPrevisao };

            return listaDeLancamentosPago.Contains(comprovante.TipoDeLancamento.Trim()) ? Enums.TipoDeConciliacao.Normal : Enums.TipoDeConciliacao.Prevista;
        }

        /// <summary>
        /// Layout code, operator, file name and conciliation type come from the reader and its
        /// layout, not from the file.
        /// </summary>
        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;

            // DataEHoraDoArquivo is only set when a header record exists; otherwise it keeps
            // whatever value the shared object already held.
            if (listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(Pago0HeaderArquivoV107)) is Pago0HeaderArquivoV107 headerOriginal)
                ConciliacaoDeCartao.DataEHoraDoArquivo = headerOriginal.DataDoArquivo;

            ConciliacaoDeCartao.TipoDeProcessamentoEnum = Enums.TipoDeProcessamentoEnum.Normal;
        }

        #endregion
    }
}
