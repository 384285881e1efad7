/*
 * Builds a Citibank Chile payment remittance as a flat list of FileHelpers records, which the base
 * generator then writes. It takes the account's payments whose modality is in a fixed set and
 * groups them by modality and payment type. For each payment it emits a pay record, an invoice
 * record and a legal document record, and all three share one sequence number. A trailer is
 * appended last because it counts the detail records and sums their amounts. Amounts are cut to
 * whole units before they are stored.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.Citibank.Chile.Pl1024.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Chile.Pl1024
{
    public class RemessaCitibankChile1024 : BaseGeradorDeArquivoDeRemessa
    {
        #region Constantes

        /// <summary>
        /// Transaction code for every filtered modality that is not treated as Citi-to-Citi.
        /// PreencherTipoContaECodigoPagamento chooses between this code and the next one.
        /// </summary>
        private const string TipoDePagamentoChile = "071";
        private const string TipoDePagamentoChileCitiToCiti = "072";
        /// <summary>
        /// Written as the currency when a payment has none. This currency, or an empty one, also
        /// makes the pay amount come from ValorDoDocumento instead of the foreign-currency total.
        /// </summary>
        private const string MoedaChile = "CLP";
        /// <summary>
        /// Written as LocalDePagamento and also returned by ObterTipoDeConta as the current-account
        /// code, so changing it changes both fields.
        /// </summary>
        private const string CodigoDeTransacaoLocal = "01";
        private const string TipoDeAtualizacaoPadrao = "3";
        #endregion

        public RemessaCitibankChile1024()
        {
            // The return reader uses the same layout class, so both sides of the exchange share
            // one layout.
            LayoutBancario = new CitiBankChile1024Layout();
        }

        #region Métodos Protegidos

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Writing needs no selector, because each object is written with the layout of its own
            // type. Every object in the list must therefore be one of these four types.
            var engine = new MultiRecordEngine(typeof(PayRecordPl1024), typeof(InvoiceRecordPl250), typeof(LegalDocumentRecordPl250), typeof(TrailerRecordPl100));
            return engine;
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();
            AdicionaLoteERegistros(listaDeRegistros);
            // Must run after the detail records are added, because the trailer counts them and
            // sums their amounts.
            AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }

        #endregion

        #region Métodos Privados

        private void AdicionaLoteERegistros(List<object> listaDeRegistros)
        {
            AdicionaPayRecord(listaDeRegistros);
        }

        private void AdicionaPayRecord(List<object> listaDeRegistros)
        {
            var modalidadesDeTransacoesPraEsseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.TedCip,
                EnumModalidadesDePagamentoGenerico.TedStr,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente,
                EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco,
                EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco,
                EnumModalidadesDePagamentoGenerico.DocCompe
            };
            var listaParaCadaModalidadeDePagamento = FiltrarModalidadeDeTransacoesDePagamento(modalidadesDeTransacoesPraEsseRegistro);
            var numerosSequencial = 0;
            // When no payment matches, nothing is added here, and the trailer then reports zero
            // transactions, a zero total and zero records.
            if (!listaParaCadaModalidadeDePagamento.Any()) return;

            // GroupBy keeps groups in the order their first item appears, so payments with the
            // same modality and type end up next to each other in the file.
            var transacoesAgrupadasPorModalidadeTipoDePagamento =
                listaParaCadaModalidadeDePagamento.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento }).ToList();

            foreach (var agrupador in transacoesAgrupadasPorModalidadeTipoDePagamento)
            {
                var listaParaJuntarOsItensDoAgrupador = agrupador.ToList();
                foreach (var transacaoDePagamento in listaParaJuntarOsItensDoAgrupador)
                {
                    // Incremented before each use and never reset between groups, so the numbers
                    // run 1, 2, 3… across the whole file.
                    numerosSequencial++;
                    var transacaoConvertidaEmPayRecord = ObterRegistroPayRecord(numerosSequencial, transacaoDePagamento);
                    listaDeRegistros.Add(transacaoConvertidaEmPayRecord);

                    // The invoice and legal records follow their pay record directly and reuse its
                    // sequence number with subsequence 1. For example, the second payment yields
                    // three consecutive records that are all numbered 2.
                    var invoice = ObterRegistroIvoiceRecord(numerosSequencial, transacaoDePagamento);
                    listaDeRegistros.Add(invoice);

                    var legalDocument = ObterRegistroLegalDocumentRecord(numerosSequencial, transacaoDePagamento);
                    listaDeRegistros.Add(legalDocument);
                }
            }
        }

        private PayRecordPl1024 ObterRegistroPayRecord(int sequencialDetalhe, TransacaoDePagamento transacaoDePagamento)
        {
            // Keeps only the integer part of the amount. Under the invariant culture, 1234.56
            // formats as "1234.56", which has no comma, so it is split at '.' and To<int> gives
            // 1234. The fraction is dropped, not rounded.
            var valorDoPagamento = transacaoDePagamento.TotalMoedaEstrangeira.ToString(CultureInfo.InvariantCulture).Contains(",") ? transacaoDePagamento.TotalMoedaEstrangeira.ToString(CultureInfo.InvariantCulture).Split(',')[0].To<int>() : transacaoDePagamento.TotalMoedaEstrangeira.ToString(CultureInfo.InvariantCulture).Split('.')[0].To<int>();
            // Applies the same truncation to the document value, which is stored as the maximum
            // payment amount.
            var valorMaximoDoPagamento = transacaoDePagamento.ValorDoDocumento.ToString(CultureInfo.InvariantCulture).Contains(",") ? transacaoDePagamento.ValorDoDocumento.ToString(CultureInfo.InvariantCulture).Split(',')[0].To<int>() : transacaoDePagamento.ValorDoDocumento.ToString(CultureInfo.InvariantCulture).Split('.')[0].To<int>();

            // For Chilean pesos or an unset currency, the paid amount is the truncated document
            // value rather than the foreign-currency total. For example, a document of 5000.9 in
            // CLP pays 5000.
            if (string.IsNullOrEmpty(transacaoDePagamento.Moeda) || transacaoDePagamento.Moeda == MoedaChile)
            {
                valorDoPagamento = transacaoDePagamento.ValorDoDocumento.ToString(CultureInfo.InvariantCulture).Contains(",") ? transacaoDePagamento.ValorDoDocumento.ToString(CultureInfo.InvariantCulture).Split(',')[0].To<int>() : transacaoDePagamento.ValorDoDocumento.ToString(CultureInfo.InvariantCulture).Split('.')[0].To<int>();
            }

            // The client account number and its type come from the remittance's own account, while
            // the beneficiary data comes from the payee. Accents are removed from the address and
            // city fields. The bank code is left-padded to three digits, so "1" becomes "001".
            var payRecordTemp = new PayRecordPl1024
            {
                NumeroContaCliente = ContaCorrente.NumeroDaConta.NumeroDaConta,
                DataPagamento = transacaoDePagamento.DataDePagamento,
                SuasReferencias = transacaoDePagamento.SeuNumero,
                NumeroSequencial = sequencialDetalhe.ToString(),
                IdentificacaoBeneficiario = transacaoDePagamento.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                Moeda = string.IsNullOrEmpty(transacaoDePagamento.Moeda) ? MoedaChile : transacaoDePagamento.Moeda,
                IdBeneficiario = transacaoDePagamento.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                ValorTotalTransacao = valorDoPagamento,
                DataVencimento = transacaoDePagamento.DataDeVencimento,
                TipoDocumento = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco,
                TipoDeContaCliente = ObterTipoDeConta(ContaCorrente.NumeroDaConta.TipoConta),
                NomeBeneficiario = transacaoDePagamento.Cedente.Nome,
                EnderecoBeneficiario = transacaoDePagamento.Cedente.Endereco.RemovaAcentos(),
                EnderecoComplementoBeneficiario = transacaoDePagamento.Cedente.ComplementoDoEndereco.RemovaAcentos(),
                CidadeBeneficiario = transacaoDePagamento.Cedente.Cidade.RemovaAcentos(),
                EstadoBeneficiario = transacaoDePagamento.Cedente.Uf,
                CodigoPostalBeneficiario = transacaoDePagamento.Cedente.Cep,
                AgenciaBeneficiario = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,
                LocalDePagamento = CodigoDeTransacaoLocal,
                ValorMaximoDoPagamento = valorMaximoDoPagamento,
                CodigoBancoBeneficiario = transacaoDePagamento.ContaFavorecido.CodigoDoBanco.PadLeft(3,'0'),
                TipoDeAtualizacao = TipoDeAtualizacaoPadrao
            };

            // Fills the transaction code and account fields that depend on the modality; the
            // initializer above sets none of these.
            PreencherTipoContaECodigoPagamento(transacaoDePagamento, payRecordTemp);

            return payRecordTemp;
        }

        /// <summary>
        /// Exactly one pair of account fields gets the payee's account, and the other pair is set
        /// to empty strings. Checking-account credit, savings credit and same-bank Pix use the
        /// ContaCitibank pair with code 072. All other modalities use the ContaBeneficiario pair
        /// with code 071.
        /// </summary>
        private void PreencherTipoContaECodigoPagamento(TransacaoDePagamento transacaoDePagamento, PayRecordPl1024 payRecord)
        {
            switch (transacaoDePagamento.ModalidadeDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                case EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco:
                    payRecord.CodigoTransacao = TipoDePagamentoChileCitiToCiti;
                    payRecord.ContaBeneficiario = string.Empty;
                    payRecord.TipoDeContaBeneficiario = string.Empty;
                    payRecord.ContaCitibank = transacaoDePagamento.ContaFavorecido.NumeroDaConta;
                    payRecord.TipoDeContaCitibank = ObterTipoDeConta(transacaoDePagamento.ContaFavorecido.TipoConta);
                    break;
                // From the filtered set, TedCip, TedStr, DocCompe and PixTransferenciaOutroBanco
                // reach this branch.
                default:
                    payRecord.CodigoTransacao = TipoDePagamentoChile;
                    payRecord.ContaBeneficiario = transacaoDePagamento.ContaFavorecido.NumeroDaConta;
                    payRecord.TipoDeContaBeneficiario = ObterTipoDeConta(transacaoDePagamento.ContaFavorecido.TipoConta);
                    payRecord.ContaCitibank = string.Empty;
                    payRecord.TipoDeContaCitibank = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Only the account, references and sequence fields are set; the record type and country
        /// keep their field defaults.
        /// </summary>
        private InvoiceRecordPl250 ObterRegistroIvoiceRecord(int sequencialDetalhe, TransacaoDePagamento transacaoDePagamento)
        {
            var invoice = new InvoiceRecordPl250
            {
                NumeroContaCliente = ContaCorrente.NumeroDaConta.NumeroDaConta,
                NumeroSequencial = sequencialDetalhe,
                SubSequencia = 1,
                ReferenciasTransacao = transacaoDePagamento.SeuNumero,
            };
            return invoice;
        }

        /// <summary>
        /// Like the invoice record, it carries the pay record's sequence number and reference, so
        /// the three lines of one payment stay linked.
        /// </summary>
        private LegalDocumentRecordPl250 ObterRegistroLegalDocumentRecord(int sequencialDetalhe, TransacaoDePagamento transacaoDePagamento)
        {
            var registro = new LegalDocumentRecordPl250
            {
                NumeroContaCliente = ContaCorrente.NumeroDaConta.NumeroDaConta,
                NumeroSequencial = sequencialDetalhe,
                SubSequencia = 1,
                TipoDeDocumentoLegal = "A",
                ReferenciasTransacao = transacaoDePagamento.SeuNumero,
            };
            return registro;
        }

        private static void AdicioneTrailler(ICollection<object> listaDeRegistros)
        {
            // Counts only pay records, so each payment counts once even though it produced three
            // lines.
            var numeroDeTransacoes = listaDeRegistros.OfType<PayRecordPl1024>().Count();
            // Sums the amounts, which were already truncated to whole units. The integer text from
            // the invariant culture has no comma, so splitting at ',' leaves it unchanged before
            // it is parsed back.
            var somatoriaDeValores = listaDeRegistros.OfType<PayRecordPl1024>().Sum(x => x.ValorTotalTransacao).ToString(CultureInfo.InvariantCulture).Split(',')[0];
            // Taken before the trailer is added, so the trailer does not count itself. For
            // example, two payments give 2 transactions and 6 records.
            var numeroTotalDeRegistros = listaDeRegistros.Count();
            var trailer = new TrailerRecordPl100
            {
                NumeroDeTransacoes = numeroDeTransacoes.ToString(),
                ValorTotalTransacoes = somatoriaDeValores.To<int>(),
                NumeroTotalDeRegistros = numeroTotalDeRegistros.ToString()
            };
            listaDeRegistros.Add(trailer);
        }

        /// <summary>
        /// Savings accounts map to "02", while current accounts and any other type fall back to
        /// "01". These are the same values as TipoContaCitiBankChile.ContaPoupanca and
        /// ContaCorrente.
        /// </summary>
        private string ObterTipoDeConta(Bancos.TipoContaBancariaEnum tipoConta)
        {
            switch (tipoConta)
            {
                case Bancos.TipoContaBancariaEnum.ContaCorrente:
                    return CodigoDeTransacaoLocal;
                case Bancos.TipoContaBancariaEnum.ContaPoupanca:
                    return "02";
                default:
                    return CodigoDeTransacaoLocal;
            }
        }

        /// <summary>
        /// Keeps the account's original payment order. Payments whose modality is outside the given
        /// set are left out of the file without any error.
        /// </summary>
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
        {
            return ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();
        }

        #endregion
    }
}
