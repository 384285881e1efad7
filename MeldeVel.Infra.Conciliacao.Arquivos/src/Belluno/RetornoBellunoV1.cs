/*
 * Reads a positional card-reconciliation return file through a FileHelpers MultiRecordEngine and
 * turns its sale records into TransacaoDeCartao entries on the inherited ConciliacaoDeCartao
 * object. CustomRecordSelector maps each line to one of eight record classes by its leading
 * prefix, and any unrecognized line rejects the whole file.
 * ConvertaListaDeRegistrosEmTransacaoCartao first fills the reconciliation header from the layout
 * and the A0 record. It then builds one transaction per CV record and finally marks as
 * cancellations the transactions whose NSU matches a CC record. Only CV, CC and A0 records feed
 * the conversion.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Linq;
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Belluno
{
    public class RetornoBellunoV1 : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// An A0 line counts as the file header only when its text at zero-based columns 28 to 57
        /// (Substring(28, 30)), trimmed, equals this name exactly, with case-sensitive comparison.
        /// </summary>
        private const string NomeDaOperadoraDoHeaderDoArquivo = "BELLUNO MEIOS DE PAGAMENTO";
        private const string DoisEspacosEmBranco = "  ";

        public RetornoBellunoV1()
        {
            // The layout supplies the code, description, operator code and reconciliation type
            // that ObtemHeaderDaConciliacao copies and that the selector's error message quotes.
            LayoutDeConciliacaoDeCartao = new LayoutBellunoV1();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine calls CustomRecordSelector once per line, and each type the selector can
            // return is registered here. Adding a record type therefore needs both an entry here
            // and a branch in the selector.
            return new MultiRecordEngine(CustomRecordSelector, typeof(BellunoA0HeaderArquivoV1), typeof(BellunoL0HeaderLoteV1), typeof(BellunoCVComprovanteVendaV1), typeof(BellunoRoResumoOPeracaoV1), typeof(BellunoCCCancelamentoVendaV1),  typeof(BellunoL9TrailerLoteV1), typeof(BellunoA9TrailerArquivoV1), typeof(BellunoBrancosTrailerArquivoV1));
        }

        System.Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;
            // Checks run in this order: headers, details, trailers, then blank lines, and the
            // first match wins. An A0 line that fails the header's extra checks (for example,
            // columns 2 to 7 reading 000002) matches nothing else and reaches the exception.
            if (ValidaHeaders(recordString, out type)) return type;

            Type type1;
            if (ValidaDetalhes(recordString, out type1)) return type1;

            Type type2;
            if (ValidaTrailer(recordString, out type2)) return type2;

            Type type3;
            if (ValidaQuebraDeLinha(recordString, out type3)) return type3;
                                    
            // Any non-blank line that matches no check aborts reading of the whole file, not just
            // that line. The message names the layout code and description.
            throw new Exception($"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]!");
        }

        bool ValidaQuebraDeLinha(string recordString, out Type type3)
        {
            if (SeForQuebraDeLinhas(recordString))
            {
                type3 = typeof(BellunoBrancosTrailerArquivoV1);
                return true;
            }
            type3 = null;
            return false;
        }

        bool SeForQuebraDeLinhas(string recordString)
        {
            // Whitespace-only lines also count, so blank or space-only lines are parsed as
            // BellunoBrancosTrailerArquivoV1 instead of failing.
            return recordString.Trim() == string.Empty;
        }

        bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForA0HeaderDoArquivo(recordString))
            {
                type = typeof(BellunoA0HeaderArquivoV1);
                return true;
            }
            if (SeForL0HeaderDoLote(recordString))
            {
                type = typeof(BellunoL0HeaderLoteV1);
                return true;
            }
            type = null;
            return false;
        }

        /// <summary>
        /// The CV, CC and RO prefixes all differ, so the order of these three checks does not
        /// change the result.
        /// </summary>
        bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForCvComprovanteVenda(recordString))
            {
                type1 = typeof(BellunoCVComprovanteVendaV1);
                return true;
            }
            if (SeForCcCancelamentoVenda(recordString))
            {
                type1 = typeof(BellunoCCCancelamentoVendaV1);
                return true;
            }
            if (SeForRoResumoDaOperacao(recordString))
            {
                type1 = typeof(BellunoRoResumoOPeracaoV1);
                return true;
            }
            type1 = null;
            return false;
        }

        bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeForL9TrailerDoLote(recordString))
            {
                typef = typeof(BellunoL9TrailerLoteV1);
                return true;
            }
            if (SeForA9TrailerDoArquivo(recordString))
            {
                typef = typeof(BellunoA9TrailerArquivoV1);
                return true;
            }
            typef = null;
            return false;
        }

        private static bool SeForA0HeaderDoArquivo(string recordString)
        {
            // The && chain stops at the prefix test, so Substring runs only for A0 lines. An A0
            // line shorter than 58 characters makes Substring throw ArgumentOutOfRangeException
            // instead of producing the layout message.
            return recordString.StartsWith(TipoDeRegistroBelluno.TipoDeRegistroHeader)
                && recordString.Substring(2, 6).Trim().Equals("000001")
                && recordString.Substring(28, 30).Trim().Equals(NomeDaOperadoraDoHeaderDoArquivo);
        }

        private static bool SeForL0HeaderDoLote(string recordString)
        {
            return recordString.StartsWith(TipoDeRegistroBelluno.TipoDeRegistroHeaderDoLote);
        }

        private bool SeForCvComprovanteVenda(string recordString)
        {
            return recordString.StartsWith(TipoDeRegistroBelluno.TipoDeRegistroComprovanteVenda);
        }

        private bool SeForCcCancelamentoVenda(string recordString)
        {
            return recordString.StartsWith(TipoDeRegistroBelluno.TipoDeRegistroCancelamentoVenda);
        }

        private bool SeForRoResumoDaOperacao(string recordString)
        {
            return recordString.StartsWith(TipoDeRegistroBelluno.TipoDeRegistroResumoOperacao);
        }

        private static bool SeForL9TrailerDoLote(string recordString)
        {
            return recordString.StartsWith(TipoDeRegistroBelluno.TipoDeRegistroTrailerDoLote);
        }

        private static bool SeForA9TrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith(TipoDeRegistroBelluno.TipoDeRegistroTrailerDoArquivo);
        }

        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // The transaction list lives on the inherited ConciliacaoDeCartao object, so it is
            // emptied before each conversion to keep records from an earlier read out of the
            // result. The header fields are reassigned in the next step instead.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();

            // This call must come before the transaction step, because ObterTransacao copies
            // ConciliacaoDeCartao.Operadora, which is assigned here.
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            return ConciliacaoDeCartao;
        }

        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ObterTransacoesDeVendasEPagamentos(listaDeRegistrosDoArquivoDeRetorno);
        }

        private void ObterTransacoesDeVendasEPagamentos(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Filtering uses exact GetType equality, so a subclass of these record types would be
            // skipped. L0, RO, L9, A9 and blank records play no part in the conversion.
            var comprovantes = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(BellunoCVComprovanteVendaV1)).Cast<BellunoCVComprovanteVendaV1>().ToList();
            var cancelamentos = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(BellunoCCCancelamentoVendaV1)).Cast<BellunoCCCancelamentoVendaV1>().ToList();
            // Only the first A0 record is used. If the file has CV records but no A0,
            // headerArquivo is null and ObterTransacao throws NullReferenceException when it reads
            // DataDoArquivo.
            var headerArquivo = (BellunoA0HeaderArquivoV1)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(BellunoA0HeaderArquivoV1));

            foreach (var comprovante in comprovantes)
            {
                TransacaoDeCartao transacao = ObterTransacao(comprovante, headerArquivo);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }

            // This runs after all CV transactions exist, so a CC record can replace whatever
            // operation type ObterTipoDeOperacao chose.
            AtribuirTipoDeCancelamentoCasoNecessario(ConciliacaoDeCartao.TransacaoDeCartao, cancelamentos);
        }

        private void AtribuirTipoDeCancelamentoCasoNecessario(List<TransacaoDeCartao> transacoes, List<BellunoCCCancelamentoVendaV1> cancelamentos)
        {
            foreach (var transacao in transacoes)
            {
                // Matching compares only the CC record's NumeroNsu with the transaction's
                // NumeroDocNsu, so every transaction carrying a cancelled NSU is marked. A CC
                // record with no matching CV changes nothing and creates no transaction. Each
                // transaction scans the whole cancellation list.
                if (cancelamentos.Any(p => p.NumeroNsu == transacao.NumeroDocNsu))
                {
                    transacao.TipoDeOperacao = TipoDeOperacao.CancelamentoDeVenda;
                }
            }
        }


        private TransacaoDeCartao ObterTransacao(BellunoCVComprovanteVendaV1 comprovante, BellunoA0HeaderArquivoV1 headerArquivo)
        {
            // A NumeroParcelas of 0 is treated as a single payment and the parcel number becomes
            // 1. Otherwise the record's own NumeroDaParcela is kept; for example, NumeroParcelas 5
            // with NumeroDaParcela 3 gives 3.
            var numeroDaParcela = (comprovante.NumeroParcelas.To<int>()) == 0 ? (1).To<int>() : comprovante.NumeroDaParcela.To<int>();
            // Up to one installment takes the sale's ValorLiquido; more than one takes the
            // per-installment value. For example, 5 installments use ValorLiquidoParcela.
            var valorLiquido =  Convert.ToInt32(comprovante.NumeroParcelas) <= 1  ? comprovante.ValorLiquido : comprovante.ValorLiquidoParcela;
            var numeroDeParcelas = Convert.ToInt32(comprovante.NumeroParcelas) == 0 ? (1).To<int>() : Convert.ToInt32(comprovante.NumeroParcelas);
            // A single payment uses the absolute fee over the gross sale: TaxaAdiministracao 2.50
            // on ValorBrutoVenda 100.00 gives 2.50. Installments use the discount over the gross
            // installment: 1.20 on 40.00 gives 3.00, with no Math.Abs, so a negative discount
            // stays negative. A zero divisor throws DivideByZeroException.
            var percentual = (numeroDeParcelas == 1) ? Math.Abs(decimal.Round((comprovante.TaxaAdiministracao / comprovante.ValorBrutoVenda) * 100, 2)) : decimal.Round((comprovante.ValorDescontoParcela / comprovante.ValorBrutoParcela) * 100, 2);
            // The fee amount follows the same single-payment versus installment split as the
            // percentage, so both fields describe the same base.
            var descontoOuTaxaAdminitracao = (numeroDeParcelas == 1) ? comprovante.TaxaAdiministracao :  comprovante.ValorDescontoParcela;

            // NumeroDocNsu has to carry NumeroNsu because the cancellation pass matches on it.
            // DataRvRo and DataProcessamento come from the A0 header, while DataDebitoCredito and
            // DataVencimento take the entry date. The net value goes to ValorLiquidoParcela1 for
            // parcel 1 and to ValorLiquidoDemaisParcelas for parcels 2 and up; the other field
            // gets 0. NumeroDaParacelaRv is zero-padded, so 3 becomes 03.
            TransacaoDeCartao item = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(comprovante.TipoLancamento),
                TipoDeOperacao = ObterTipoDeOperacao(comprovante),
                Operadora = ConciliacaoDeCartao.Operadora,
                NumeroFilial = comprovante.CnpjCliente,
                Bandeira = comprovante.Bandeira?.Trim(),
                NumeroRvRo = comprovante.NumeroSequencialRegistro.To<int>(),
                DataRvRo = headerArquivo.DataDoArquivo,
                DataDebitoCredito = comprovante.DataLancamento,
                DataTransacaoCv = comprovante.DataTransacao,
                NumeroCv = comprovante.NumeroNsu,
                NumeroDocNsu = comprovante.NumeroNsu,
                DataProcessamento = headerArquivo.DataDoArquivo,
                ValorVenda = comprovante.ValorBrutoVenda,
                ValorTaxaDeDesconto = descontoOuTaxaAdminitracao,
                ValorLiquido = valorLiquido,
                PercentualTaxaDeDesconto = percentual,
                DataVencimento = comprovante.DataLancamento,
                StatusTransacao = comprovante.TipoLancamento.ToString(),
                NumeroAutorizacao = comprovante.NumeroAutorizacao.Trim(),
                NumeroDoCartao = comprovante.NumeroCartao,
                Produto = comprovante.Produto?.Trim(),
                TipoDeCaptura = comprovante.MeioCaptura,
                TipoDeTransacao = comprovante.TipoLancamento.ToString(),
                NumeroDaParacelaRv = numeroDaParcela.ToString("00"),
                HoraDaTransacaoCv = comprovante.HoraTransacao,
                NumeroDoTerminalCv = comprovante.CnpjCliente,
                NumeroDoBilhete1 = string.Empty,
                NumeroDeParcelas = numeroDeParcelas,
                ResumoId = comprovante.NumeroSequencialRegistro,
                TransacaoId = comprovante.NumeroNsu,
                ValorLiquidoParcela1 = (numeroDaParcela == 1) ? valorLiquido : 0,
                ValorLiquidoDemaisParcelas = (numeroDaParcela > 1) ? valorLiquido : 0,
                NumeroPedido = string.Empty, 
                Tid = string.Empty,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NumeroFilialSemCodEmpresa
            };

            return item;
        }

        /// <summary>
        /// The operation is decided by TipoLancamento first and TipoProduto second; the
        /// cancellation pass can still replace the result.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacao(BellunoCVComprovanteVendaV1 comprovante)
        {
            // Previsão is a forecast entry. A credit sale with more than one installment
            // maps to Compra; debit and every non-credit product map to VendaDebito.
            if (comprovante.TipoLancamento.Equals(TipoDeLancamentoBelluno.TipoLancamentoPrevisao))
            {
                //venda crédito 
                if (comprovante.TipoProduto.Equals(TipoDeProdutoBelluno.ProdutoCredito))
                {
                    // venda parcelado
                    if (comprovante.NumeroParcelas.To<int>() > 1)
                    {
                        return TipoDeOperacao.Compra;
                    }
                    // venda á vista
                    return TipoDeOperacao.VendaCredito;
                }
                // venda débito 
                return TipoDeOperacao.VendaDebito;
            }

            // For settlement, a credit product maps to PagamentoCredito, and debit, voucher or any
            // other product code maps to PagamentoParcela.
            if (comprovante.TipoLancamento.Equals(TipoDeLancamentoBelluno.TipoLancamentoLiquidacao))
            {
                if (comprovante.TipoProduto.Equals(TipoDeProdutoBelluno.ProdutoCredito))
                {
                    return TipoDeOperacao.PagamentoCredito;
                }

                return TipoDeOperacao.PagamentoParcela;
            }


            // Anticipated settlement ignores both the product and the installment count.
            if (comprovante.TipoLancamento.Equals(TipoDeLancamentoBelluno.TipoLancamentoLiquidacaoAntecipacao))
            {
                return TipoDeOperacao.AntecipacaoParcelasDeCredito;
            }

            // Every other entry type, including TipoLancamentoLiquidacaoParcial (4), falls through
            // to PagamentoCredito.
            return TipoDeOperacao.PagamentoCredito;
        }

        private TipoDeConciliacao ObterTipoDeConciliacao(int tipoDeLancamento)
        {
            // Only entry type 0 counts as a sale. Settlement, anticipation, partial settlement and
            // unknown codes are all reconciled as payments.
            return tipoDeLancamento == TipoDeLancamentoBelluno.TipoLancamentoPrevisao ? TipoDeConciliacao.Venda : TipoDeConciliacao.Pagamento;
        }

        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            // These four fields are copied on every call, so they come from this reader's layout
            // and current file name whether or not an A0 record exists.
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;

            var header = (BellunoA0HeaderArquivoV1)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(BellunoA0HeaderArquivoV1));
            // Without an A0 record, the file date is left as it was, and TipoDeProcessamentoEnum
            // is still set below.
            if (header != null)
                ConciliacaoDeCartao.DataEHoraDoArquivo = header.DataDoArquivo;
            
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.ConciliacaoNormal;
        }
    }
}
