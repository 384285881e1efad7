/*
 * Turns a Sorocred return file into a card reconciliation. FileHelpers reads it with a
 * MultiRecordEngine that calls CustomRecordSelector on every line. The selector maps each line by
 * its two-letter prefix to a record class: HD header, DT sale, DD debit adjustment, DA credit
 * adjustment or TR trailer. ConvertaListaDeRegistrosEmTransacaoCartao then clears the shared
 * ConciliacaoDeCartao transaction list and reads the header into _headerDoArquivo, whose
 * DataArquivo every mapper reads. It then appends one TransacaoDeCartao per DT, DD and DA record,
 * in that order, so the header step must come first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;


namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sorocred.V2C
{
    public class RetornoSorocredV2C : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// Set by ObtemHeaderDaConciliacao and read by all three transaction mappers for DataRvRo
        /// and DataProcessamento, so it has to be filled before any record is mapped.
        /// </summary>
        private SorocredHdHeaderV2C _headerDoArquivo;
        /// <summary>
        /// Searched for anywhere in the HD line, not at a fixed position.
        /// </summary>
        private const string NomeDaOperadoraECodLayoutDoHeaderDoArquivo = "SOROCRED";
        /// <summary>
        /// Written to Operadora on every transaction built here; the reconciliation-level Operadora
        /// comes from the layout's OperadoraCodigo instead.
        /// </summary>
        private const string CodigoOperadoraSorocred = "014";
        /// <summary>
        /// Compared with the two characters at index 14 and 15 of the HD line.
        /// </summary>
        private static readonly string _versaoDoArquivo = "02";


        public RetornoSorocredV2C()
        {
            // The layout supplies the code and description shown in the selector's error message
            // and the header values copied in ObtemHeaderDaConciliacao.
            LayoutDeConciliacaoDeCartao = new LayoutSorocredV2C();
        }

        //cria uma o objeto que será utilizado para ler o arquivo (multirecord, delimitado, fixo...) e passa as classes correspondentes de cada tipo de registro.
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
            => new MultiRecordEngine(CustomRecordSelector, typeof(SorocredHdHeaderV2C), typeof(SorocredDtComprovanteVendaV2C), typeof(SorocredDdAjustesDebitoV2C), typeof(SorocredDaAjustesCreditoV2C), typeof(SorocredTrTrailerV2C));


        //Devolve a classe correspondente ao tipo de registro passado no recordString.
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Checks run header, details, trailer; a line matching none of them ends in the
            // exception below.
            if (ValidaHeaders(recordString, out var type))
                return type;

            if (ValidaDetalhes(recordString, out var type1))
                return type1;

            if (ValidaTrailer(recordString, out var typef))
                return typef;

            // Throwing instead of returning a type means one line with an unknown prefix stops the
            // whole read, and the message names the layout's code and description.
            throw new Exception($"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]!");
        }

        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHdHeaderDoArquivo(recordString))
            {
                type = typeof(SorocredHdHeaderV2C);
                return true;
            }

            type = null;
            return false;
        }

        private bool ValidaDetalhes(string recordString, out Type type1)
        {


            if (SeForDtComprovanteVenda(recordString))
            {
                type1 = typeof(SorocredDtComprovanteVendaV2C);
                return true;
            }


            if (SeForDdAjustesDebito(recordString))
            {
                type1 = typeof(SorocredDdAjustesDebitoV2C);
                return true;
            }

            if (SeForDaAjusteCredito(recordString))
            {
                type1 = typeof(SorocredDaAjustesCreditoV2C);
                return true;
            }

            type1 = null;
            return false;
        }

        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeForTrTrailerDoArquivo(recordString))
            {
                typef = typeof(SorocredTrTrailerV2C);
                return true;
            }

            typef = null;
            return false;
        }

        /// <summary>
        /// All three tests must pass. For example, an HD line whose characters at index 14–15 are
        /// "01" is rejected here and, since no other prefix matches "HD", the selector throws.
        /// </summary>
        private static bool SeForHdHeaderDoArquivo(string recordString)
            => recordString.StartsWith("HD") && recordString.Contains(NomeDaOperadoraECodLayoutDoHeaderDoArquivo) && recordString.Substring(14, 2).Equals(_versaoDoArquivo);

        private bool SeForDtComprovanteVenda(string recordString)
            => recordString.StartsWith("DT");

        private bool SeForDdAjustesDebito(string recordString)
            => recordString.StartsWith("DD");

        private bool SeForDaAjusteCredito(string recordString)
            => recordString.StartsWith("DA");

        private static bool SeForTrTrailerDoArquivo(string recordString)
            => recordString.StartsWith("TR");

        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Emptied first so that transactions from an earlier call on the same instance do not
            // stay in the returned reconciliation.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();

            // Must run before the transactions, since every mapper reads
            // _headerDoArquivo.DataArquivo.
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            return ConciliacaoDeCartao;
        }

        /// <summary>
        /// The output order is all sales, then debit adjustments, then credit adjustments, whatever
        /// order the lines had in the file.
        /// </summary>
        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ObterTransacoesDeVendas(listaDeRegistrosDoArquivoDeRetorno);

            ObterTransacoesDeAjustesDebito(listaDeRegistrosDoArquivoDeRetorno);

            ObterTransacoesDeAjustesCredito(listaDeRegistrosDoArquivoDeRetorno);
        }

        private void ObterTransacoesDeVendas(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Exact type comparison keeps only DT records, so header and trailer records are left
            // out.
            var listComVendas = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(SorocredDtComprovanteVendaV2C)).Cast<SorocredDtComprovanteVendaV2C>().ToList();

            foreach (var comprovante in listComVendas)
            {
                var transacaoDeCartao = ObterTransacao(comprovante);

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
            }
        }

        private void ObterTransacoesDeAjustesDebito(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var listComVendas = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(SorocredDdAjustesDebitoV2C)).Cast<SorocredDdAjustesDebitoV2C>().ToList();

            foreach (var comprovante in listComVendas)
            {
                var transacaoDeCartao = ObterTransacaoAjusteDebito(comprovante);

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
            }
        }

        private void ObterTransacoesDeAjustesCredito(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var listComVendas = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(SorocredDaAjustesCreditoV2C)).Cast<SorocredDaAjustesCreditoV2C>().ToList();

            foreach (var comprovante in listComVendas)
            {
                var transacaoDeCartao = ObterTransacaoAjusteCredito(comprovante);

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
            }
        }

        /// <summary>
        /// Debit adjustments become Baixa transactions whose gross, net and adjustment amounts are
        /// all the absolute value of ValorDoAjuste, with no fee and no installments. Due and credit
        /// dates come from DataAjuste, and the RV/RO and processing dates come from the file
        /// header.
        /// </summary>
        private TransacaoDeCartao ObterTransacaoAjusteDebito(SorocredDdAjustesDebitoV2C comprovante)
        {
            // NumeroNsu "000123" gives 123 > 0, so the transaction is grouped by Nsu; "000000"
            // gives SemAgrupador. The same integer becomes NumeroRvRo.
            var identificacaoPorNsu = (comprovante.NumeroNsu.To<int>() > 0 ? TipoAgrupadorNaBaixaEnum.Nsu : TipoAgrupadorNaBaixaEnum.SemAgrupador);

            var transacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.Baixa,
                TipoDeOperacao = TipoDeOperacao.AjusteNoDebito,
                Operadora = CodigoOperadoraSorocred,
                NumeroFilial = comprovante.NumeroPv.Trim(),
                Bandeira = "SC",
                NumeroRvRo = comprovante.NumeroNsu.To<int>(),
                DataRvRo = _headerDoArquivo.DataArquivo,
                BancoCredito = comprovante.Banco,
                AgenciaCredito = comprovante.Agencia,
                ContaCredito = comprovante.ContaCorrente,
                DataVencimento = comprovante.DataAjuste.ConverteStringParaData("ddMMyyyy"),
                DataDebitoCredito = comprovante.DataAjuste.ConverteStringParaData("ddMMyyyy"),
                DataProcessamento = _headerDoArquivo.DataArquivo,
                NumeroDocNsu = comprovante.NumeroNsu,
                NumeroCv = comprovante.NumeroNsu,
                DataTransacaoCv = comprovante.DataDaVenda.ConverteStringParaData("ddMMyyyy"),
                ValorVenda = Math.Abs(comprovante.ValorDoAjuste),
                ValorTaxaDeDesconto = 0,
                PercentualTaxaDeDesconto = 0,
                NumeroDeParcelas = 0.To<int>(),
                ValorLiquido = Math.Abs(comprovante.ValorDoAjuste),
                StatusTransacao = "1",
                TipoDeTransacao = 0.ToString("00"),
                MotivoAjuste = comprovante.CodigoAjuste + " - " + comprovante.DescricaoMotivoAjuste,
                ResumoId = string.Empty,
                TipoDeAjuste = "2",
                ValorAjuste = Math.Abs(comprovante.ValorDoAjuste),
                Produto = string.Empty,
                NumeroDoPvAjustado = comprovante.NumeroPv.Trim(),
                IdentificadoNaBaixaPor = identificacaoPorNsu,
            };

            return transacao;
        }

        /// <summary>
        /// A DA record carries no NSU or sale date. So NumeroRvRo is taken from SequencialRegistro,
        /// the NSU and CV numbers stay empty, the transaction date is DataAjuste, and the
        /// transaction is never grouped in the Baixa.
        /// </summary>
        private TransacaoDeCartao ObterTransacaoAjusteCredito(SorocredDaAjustesCreditoV2C comprovante)
        {
            var transacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.Baixa,
                TipoDeOperacao = TipoDeOperacao.AjusteNoDebito,
                Operadora = CodigoOperadoraSorocred,
                NumeroFilial = comprovante.NumeroPv.Trim(),
                Bandeira = "SC",
                NumeroRvRo = comprovante.SequencialRegistro.To<int>(),
                DataRvRo = _headerDoArquivo.DataArquivo,
                BancoCredito = comprovante.Banco,
                AgenciaCredito = comprovante.Agencia,
                ContaCredito = comprovante.ContaCorrente,
                DataVencimento = comprovante.DataAjuste.ConverteStringParaData("ddMMyyyy"),
                DataDebitoCredito = comprovante.DataAjuste.ConverteStringParaData("ddMMyyyy"),
                DataProcessamento = _headerDoArquivo.DataArquivo,
                NumeroDocNsu = string.Empty,
                NumeroCv = string.Empty,
                DataTransacaoCv = comprovante.DataAjuste.ConverteStringParaData("ddMMyyyy"),
                ValorVenda = Math.Abs(comprovante.ValorDoAjuste),
                ValorTaxaDeDesconto = 0,
                PercentualTaxaDeDesconto = 0,
                NumeroDeParcelas = 0.To<int>(),
                ValorLiquido = Math.Abs(comprovante.ValorDoAjuste),
                StatusTransacao = "1",
                TipoDeTransacao = 0.ToString("00"),
                MotivoAjuste = comprovante.CodigoAjuste + " - " + comprovante.DescricaoMotivoAjuste,
                ResumoId = string.Empty,
                TipoDeAjuste = "2",
                ValorAjuste = Math.Abs(comprovante.ValorDoAjuste),
                Produto = string.Empty,
                NumeroDoPvAjustado = comprovante.NumeroPv.Trim(),
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.SemAgrupador
            };

            return transacao;
        }

        private TransacaoDeCartao ObterTransacao(SorocredDtComprovanteVendaV2C comprovante)
        {
            // Zero installments counts as installment 1. For example, NrParcelas "03" with
            // NumeroDaParcela "02" gives 2, and NrParcelas "00" gives 1.
            var numeroDaParcela = comprovante.NrParcelas.To<int>() == 0 ? 1.To<int>() : comprovante.NumeroDaParcela.To<int>();

            // For 0 or 1 installments the whole-sale net VendaLiquida is used; above that, the
            // per-installment ValorLiquidoParcela is used.
            var valorLiquido = Convert.ToInt32(comprovante.NrParcelas) <= 1 ? comprovante.VendaLiquida : comprovante.ValorLiquidoParcela;

            // A count of 0 is stored as 1, so the single-installment branches below also cover
            // cash sales.
            var numeroDeParcelas = Convert.ToInt32(comprovante.NrParcelas) == 0 ? 1.To<int>() : Convert.ToInt32(comprovante.NrParcelas);

            // Percentage is (gross − net) / gross × 100, rounded to 2 places. For example,
            // VendaBruta 100.00 and VendaLiquida 97.50 give 2.50. With installments,
            // ValorBrutoParcela 50.00 and ValorLiquidoParcela 48.75 also give 2.50.
            var taxaDeDesconto = numeroDeParcelas == 1 ? Math.Abs((decimal.Round((comprovante.VendaBruta - comprovante.VendaLiquida) / comprovante.VendaBruta * 100, 2))) :
                decimal.Round((comprovante.ValorBrutoParcela - comprovante.ValorLiquidoParcela) / comprovante.ValorBrutoParcela * 100, 2);

            // The same difference without rounding, stored as ValorTaxaDeDesconto. In the examples
            // above it is 2.50 and 1.25.
            var descontoAcrescimo = numeroDeParcelas == 1 ? (comprovante.VendaBruta - comprovante.VendaLiquida) : (comprovante.ValorBrutoParcela - comprovante.ValorLiquidoParcela);

            // The header date is used for both DataRvRo and DataProcessamento.
            var dataDoArquivo = _headerDoArquivo.DataArquivo;


            // The net value goes to ValorLiquidoParcela1 when this is installment 1 and to
            // ValorLiquidoDemaisParcelas when it is above 1, and the other field is 0. ResumoId
            // and TransacaoId keep the untrimmed NumeroNsu, and the Baixa matches on ResumoId.
            var transacao = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(comprovante),
                TipoDeOperacao = ObterTipoDeOperacao(comprovante),
                Operadora = CodigoOperadoraSorocred,
                NumeroFilial = comprovante.NumeroPv.Trim(),
                Bandeira = "SC",
                NumeroRvRo = comprovante.NumeroNsu.Trim().To<int>(),
                DataRvRo = dataDoArquivo,
                BancoCredito = comprovante.Banco,
                AgenciaCredito = comprovante.Agencia,
                ContaCredito = comprovante.ContaCorrente,
                DataTransacaoCv = comprovante.DataTransacao.ConverteStringParaData("ddMMyyyy"),
                NumeroCv = comprovante.NumeroNsu.Trim(),
                NumeroDocNsu = comprovante.NumeroNsu.Trim(),
                DataProcessamento = dataDoArquivo,
                ValorVenda = comprovante.VendaBruta,
                ValorTaxaDeDesconto = descontoAcrescimo,
                ValorLiquido = valorLiquido,
                PercentualTaxaDeDesconto = taxaDeDesconto,
                DataVencimento = comprovante.DataLancamento.ConverteStringParaData("ddMMyyyy"),
                DataDebitoCredito = comprovante.DataLancamento.ConverteStringParaData("ddMMyyyy"),
                StatusTransacao = comprovante.TipoLancamento,
                NumeroAutorizacao = comprovante.Autorizacao,
                NumeroDoCartao = comprovante.NumeroDoCartao,
                Produto = comprovante.Produto,
                TipoDeCaptura = comprovante.MeioCaptura,
                TipoDeTransacao = comprovante.TipoLancamento,
                NumeroDaParacelaRv = numeroDaParcela.ToString("00"),
                HoraDaTransacaoCv = comprovante.HoraTransacao,
                NumeroDoTerminalCv = string.Empty,
                NumeroDoBilhete1 = string.Empty,
                NumeroDeParcelas = numeroDeParcelas,
                ResumoId = comprovante.NumeroNsu,
                TransacaoId = comprovante.NumeroNsu,
                ValorLiquidoParcela1 = numeroDaParcela == 1 ? valorLiquido: 0,
                ValorLiquidoDemaisParcelas = numeroDaParcela > 1 ? valorLiquido : 0,
                NumeroPedido = string.Empty,
                Tid = string.Empty,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.ResumoId,
            };

            // For payments of other products, the credit date is replaced by the header's file
            // date instead of DataLancamento.
            if(transacao.TipoDeOperacao == TipoDeOperacao.OutroPagamentosDeOutrosProdutos)
                transacao.DataDebitoCredito = transacao.DataProcessamento;

            // Must run after NumeroDaParacelaRv and the two net-value fields are set, because it
            // builds the installment from them.
            FormatarParcelasDaTransacao(transacao);

            return transacao;
        }

        /// <summary>
        /// Gives every transaction a Parcelas list holding exactly one installment, copied from the
        /// transaction's own card, due date, authorization and status.
        /// </summary>
        private static void FormatarParcelasDaTransacao(TransacaoDeCartao transacao)
        {
            var numeroParcela = transacao.NumeroDaParacelaRv.To<int>();

            // "01" takes ValorLiquidoParcela1 and "03" takes ValorLiquidoDemaisParcelas. "00" also
            // falls to ValorLiquidoDemaisParcelas, which ObterTransacao left at 0 for installment
            // 0.
            var valorParcela = numeroParcela switch
            {
                1 => transacao.ValorLiquidoParcela1,
                _ => transacao.ValorLiquidoDemaisParcelas
            };

            var parcelas = new List<TransacaoDeCartaoParcela>
            {
                new(){
                    // Installment 0 is written as "01"; other numbers are zero-padded to two
                    // digits.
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

        private TipoDeOperacao ObterTipoDeOperacao(SorocredDtComprovanteVendaV2C comprovante)
        {
            // Products "C" and "W" select the operation types reserved for the Bb product line.
            var listaDeUsoExclusivoBb = new List<string> { "C", "W" };
            switch (comprovante.TipoLancamento.Trim())
            {
                //Venda
                case "0":
                    // For example, TipoLancamento "0" with Produto "C" and NrParcelas "02" gives
                    // VendaComProdutoDoBb. With NrParcelas "00" it gives NsuOrigemSaqueCartao, and
                    // with Produto "X" it gives VendaComProdutoDeOutrasOperadoras.
                    return listaDeUsoExclusivoBb.Contains(comprovante.Produto.Trim())
                        ? comprovante.NrParcelas.To<int>() > 0 ? TipoDeOperacao.VendaComProdutoDoBb : TipoDeOperacao.NsuOrigemSaqueCartao
                        : TipoDeOperacao.VendaComProdutoDeOutrasOperadoras;

                // Pagamento
                case "1":
                    return listaDeUsoExclusivoBb.Contains(comprovante.Produto.Trim())
                        ? TipoDeOperacao.ChequeEmbuteDeBbEDemaisBancos
                        : TipoDeOperacao.OutroPagamentosDeOutrosProdutos;

                //Estorno
                case "2":
                    // Reversals get one type whatever the product.
                    return TipoDeOperacao.EstornoDeVenda;

                default:
                    // Any other launch code is classified like a payment.
                    return listaDeUsoExclusivoBb.Contains(comprovante.Produto.Trim()) ? TipoDeOperacao.ChequeEmbuteDeBbEDemaisBancos : TipoDeOperacao.OutroPagamentosDeOutrosProdutos;
            }
        }

        private TipoDeConciliacao ObterTipoDeConciliacao(SorocredDtComprovanteVendaV2C comprovante)
        {
            // Only a sale ("0") is a Transacao; payments, reversals and any other code are Baixa.
            // Unlike ObterTipoDeOperacao, the value is not trimmed here, so it must be exactly
            // "0".
            return comprovante.TipoLancamento == "0" ? (TipoDeConciliacao.Transacao) : (TipoDeConciliacao.Baixa);
        }

        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            // Layout code, operator, file name and reconciliation type are filled from the layout
            // and the base class, not from the file.
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;

            // Takes the first HD record; FirstOrDefault yields null when the file has none.
            _headerDoArquivo = (SorocredHdHeaderV2C)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(SorocredHdHeaderV2C));

            // Without a header, DataEHoraDoArquivo keeps whatever value it already had.
            if (_headerDoArquivo != null) ConciliacaoDeCartao.DataEHoraDoArquivo = _headerDoArquivo.DataArquivo;

            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Automatica;

        }
    }
}
