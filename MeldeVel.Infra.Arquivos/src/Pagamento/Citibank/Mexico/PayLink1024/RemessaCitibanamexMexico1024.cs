/*
 * Builds the outgoing payment file as a flat list of records for a FileHelpers multi-record
 * engine. Payments on the current account are filtered to seven transfer modalities and grouped by
 * modality and payment type. Each payment yields a PAY record followed by a VOI record, and the
 * two share one running sequence number. The trailer is added last because it counts and totals
 * the detail records already in the list. The payment code, the beneficiary account fields and the
 * account-type codes are chosen per modality and account, using the codes in
 * TipoContaCitiBanamexMexico.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.Citibank.Mexico.PayLink1024.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Mexico.PayLink1024
{
    public class RemessaCitibanamexMexico1024 : BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// Payment code for transfers that carry the beneficiary account, its type and credential
        /// code 01.
        /// </summary>
        private const string TipoDePagamento = "001";

        // PAGO CITIBANK COM BANCO MEXICANO CODIGO SWIFT CITIMXMM
        // ESTE TIPO SOMENTE FOI VALIDADO CENARIO CREDITO
        private const string TipoDePagamentoCitiToCiti = "072";

        /// <summary>
        /// Written when a payment has no currency. With this currency, or none, the amount comes
        /// from the document value instead of the foreign-currency total.
        /// </summary>
        private const string MoedaMexico = "MXN";
        /// <summary>
        /// Value 05 is written as the document type on every pay record and also returned as the
        /// beneficiary account type for 18-character account numbers.
        /// </summary>
        private const string CodigoDePagamentoPadraoSemImposto = "05";

        /// <summary>
        /// Sub-sequence on every invoice record, since each payment gets exactly one VOI line.
        /// </summary>
        private const int NumeroUm = 1;

        public RemessaCitibanamexMexico1024()
        {
            LayoutBancario = new CitiBanamex1024Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine must know every record class placed in the list by CrieListaDeRegistros,
            // so a new record kind has to be registered here too.
            return new MultiRecordEngine(typeof(PayRecord1024), typeof(InvoiceRecord250), typeof(TrailerRecord100));
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            // Order matters: the trailer reads the count and sum of the detail records already in
            // the list, so adding it first would report zero transactions.
            AdicionaLoteERegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicionaLoteERegistros(List<object> listaDeRegistros)
        {
            AdicionaRegistroDetalhe(listaDeRegistros);
        }
        private void AdicionaRegistroDetalhe(List<object> listaDeRegistros)
        {
            // Payments of any other modality on the account are not written to the file.
            var transacoesDessaModalidade = new[]
            {
                EnumModalidadesDePagamentoGenerico.TedCip,
                EnumModalidadesDePagamentoGenerico.TedStr,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente,
                EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco,
                EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco,
                EnumModalidadesDePagamentoGenerico.DocCompe
            };

            var transacoesDePagamento = FiltrarModalidadeDeTransacoesDePagamento(transacoesDessaModalidade);
            // The counter runs across all groups and is never reset, so sequence numbers are
            // unique in the file: three payments in two groups get 1, 2 and 3.
            var sequencialDetalheGlobal = 0;

            // With no matching payments no detail records are added, and the trailer then reports
            // zero transactions and zero records.
            if (!transacoesDePagamento.Any())
                return;

            // GroupBy keeps groups in order of first appearance and payments in their original
            // order, so grouping only pulls payments of the same modality and type together.
            var transacoesAgrupadasPorModalidadeETipoDePagamento = transacoesDePagamento.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento }).ToList();

            foreach (var grupoDeTransacao in transacoesAgrupadasPorModalidadeETipoDePagamento)
            {
                var listaDeTransacoesDoGrupo = grupoDeTransacao.ToList();
                foreach (var transacaoDePagamento in listaDeTransacoesDoGrupo)
                {
                    sequencialDetalheGlobal++;

                    // The VOI record goes directly after its PAY record with the same number; two
                    // payments give PAY 1, VOI 1, PAY 2, VOI 2.
                    var payRecord = ObterRegistroPayRecord(sequencialDetalheGlobal, transacaoDePagamento);
                    listaDeRegistros.Add(payRecord);

                    var invoiceRecord = ObterRegistroIvoiceRecord(sequencialDetalheGlobal, transacaoDePagamento);
                    listaDeRegistros.Add(invoiceRecord);
                }
            }
        }

        private PayRecord1024 ObterRegistroPayRecord(int sequencialDetalhe, TransacaoDePagamento transacaoDePagamento)
        {
            // A foreign-currency payment sends TotalMoedaEstrangeira, while a blank or MXN
            // currency sends ValorDoDocumento; the maximum payment value is ValorDoDocumento in
            // both cases.
            var valorPagamentoMoedaEstrangeira = transacaoDePagamento.TotalMoedaEstrangeira;
            if (string.IsNullOrEmpty(transacaoDePagamento.Moeda) ||
                transacaoDePagamento.Moeda == MoedaMexico)
            {
                valorPagamentoMoedaEstrangeira = transacaoDePagamento.ValorDoDocumento;
            }

            var payRecord = new PayRecord1024
            {
                DataPagamento = transacaoDePagamento.DataDePagamento,
                SuasReferencias = transacaoDePagamento.SeuNumero,
                NumeroSequencial = sequencialDetalhe.ToString(),
                IdentificacaoBeneficiario = transacaoDePagamento.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos()
            };
            // A blank currency is written as MXN, which matches the amount rule above.
            payRecord.Moeda = string.IsNullOrEmpty(transacaoDePagamento.Moeda) ? MoedaMexico : transacaoDePagamento.Moeda;
            payRecord.IdBeneficiario = transacaoDePagamento.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos();
            payRecord.ValorTotalTransacao = valorPagamentoMoedaEstrangeira;
            payRecord.TipoDocumento = CodigoDePagamentoPadraoSemImposto;
            // The client account type comes from the paying account: savings maps to 02 and any
            // other type to 01.
            payRecord.TipoDeContaCliente = ObterTipoDeConta(this.ContaCorrente.NumeroDaConta.TipoConta);
            payRecord.NomeBeneficiario = transacaoDePagamento.Cedente.Nome.MaxLength(35);
            payRecord.EnderecoBeneficiario = transacaoDePagamento.Cedente.Endereco.RemovaAcentos();
            payRecord.EnderecoComplementoBeneficiario = transacaoDePagamento.Cedente.ComplementoDoEndereco.RemovaAcentos();
            payRecord.CidadeBeneficiario = transacaoDePagamento.Cedente.Cidade.RemovaAcentos();
            payRecord.EstadoBeneficiario = transacaoDePagamento.Cedente.Uf;
            payRecord.CodigoPostalBeneficiario = transacaoDePagamento.Cedente.Cep;
            payRecord.ValorMaximoDoPagamento = transacaoDePagamento.ValorDoDocumento;
            // Left-padding to three characters turns bank code 2 into 002.
            payRecord.CodigoBancoBeneficiario = transacaoDePagamento.ContaFavorecido.CodigoDoBanco.PadLeft(3, '0');
            payRecord.NotificacaoAoBeneficiario = "NONE";
            payRecord.NumeroDaContaBanamex = this.ContaCorrente.NumeroDaConta?.NumeroDaConta.RemovaSimbolos().RemovaEspacos();
            payRecord.Detalhes1 = transacaoDePagamento.NumeroDaFatura;
            payRecord.Detalhes2 = transacaoDePagamento.Observacoes;

            //CODIGO DE PAGAMENTO
            PreencherTipoContaECodigoPagamento(transacaoDePagamento, payRecord);

            return payRecord;
        }

        /// <summary>
        /// The three modalities mapped to code 072 leave the beneficiary account fields blank.
        /// Every other modality falls through to code 001 with the beneficiary account, its type
        /// and credential 01, and blank Citibank account fields.
        /// </summary>
        private void PreencherTipoContaECodigoPagamento(TransacaoDePagamento transacaoDePagamento, PayRecord1024 payRecord)
        {
            switch (transacaoDePagamento.ModalidadeDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.TedCip:
                case EnumModalidadesDePagamentoGenerico.TedStr:
                case EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco:
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                    break;
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                case EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco:
                    payRecord.CodigoTransacao = TipoDePagamentoCitiToCiti;
                    payRecord.ContaBeneficiario = string.Empty;
                    payRecord.TipoDeContaBeneficiario = string.Empty;
                    // Returning here skips the 001 assignments below, which would otherwise
                    // overwrite the 072 code.
                    return;
                default:
                    break;
            }

            payRecord.CodigoTransacao = TipoDePagamento;
            payRecord.ContaBeneficiario = transacaoDePagamento.ContaFavorecido.NumeroDaConta;
            payRecord.TipoDeContaBeneficiario = ObterTipoDeContaBeneficiario(transacaoDePagamento.ContaFavorecido.TipoConta, transacaoDePagamento);
            payRecord.CredenciamentoBeneficiario = "01";
            payRecord.ContaCitibank = string.Empty;
            payRecord.TipoDeContaCitibank = string.Empty;
        }

        private InvoiceRecord250 ObterRegistroIvoiceRecord(int sequencialDetalhe, TransacaoDePagamento transacaoDePagamento)
        {
            // Record type VOI and country 485 come from the field defaults; the sequence matches
            // the PAY record built just before.
            var invoiceRecord = new InvoiceRecord250
            {
                NumeroContaCliente = this.ContaCorrente.NumeroDaConta.NumeroDaConta,
                NumeroSequencial = sequencialDetalhe,
                SubSequencia = NumeroUm,
                ReferenciasTransacao = transacaoDePagamento.SeuNumero
            };

            return invoiceRecord;
        }

        private static void AdicioneTrailler(ICollection<object> listaDeRegistros)
        {
            // The transaction count and amount total use PAY records only. The record count
            // includes the VOI lines but not the trailer, since it is taken before the trailer is
            // added, so two payments give 2 transactions and 4 records.
            var numeroDeTransacoes = listaDeRegistros.OfType<PayRecord1024>().Count();
            var valorTotalTransacoes = listaDeRegistros.OfType<PayRecord1024>().Sum(x => x.ValorTotalTransacao);
            var numeroDeRegistros = listaDeRegistros.Count();

            var trailler = new TrailerRecord100
            {
                NumeroDeTransacoes = numeroDeTransacoes.ToString(),
                ValorTotalTransacoes = valorTotalTransacoes,
                NumeroTotalDeRegistros = numeroDeRegistros.ToString()
            };

            listaDeRegistros.Add(trailler);
        }

        /// <summary>
        /// Account types other than checking and savings fall back to checking, code 01.
        /// </summary>
        private string ObterTipoDeConta(TipoContaBancariaEnum tipoConta)
        {
            switch (tipoConta)
            {
                case TipoContaBancariaEnum.ContaCorrente:
                    return TipoContaCitiBanamexMexico.ContaCorrente;

                case TipoContaBancariaEnum.ContaPoupanca:
                    return TipoContaCitiBanamexMexico.ContaPoupanca;

                default:
                    return TipoContaCitiBanamexMexico.ContaCorrente;
            }
        }

        /// <summary>
        /// An 18-character beneficiary account number overrides the account type and returns 05,
        /// the same value as TipoContaCitiBanamexMexico.ContaClabe; other lengths go through the
        /// type mapping below.
        /// </summary>
        private string ObterTipoDeContaBeneficiario(TipoContaBancariaEnum tipoConta, TransacaoDePagamento transacaoDePagamento)
        {
            //Número INTERBANCÁRIO CLABE a 18 dígitos
            if (transacaoDePagamento?.ContaFavorecido?.NumeroDaConta?.Length == 18) return CodigoDePagamentoPadraoSemImposto;

            switch (tipoConta)
            {
                case TipoContaBancariaEnum.ContaCorrente:
                    return TipoContaCitiBanamexMexico.ContaCorrente;

                case TipoContaBancariaEnum.ContaPoupanca:
                    return TipoContaCitiBanamexMexico.ContaPoupanca;

                default:
                    return TipoContaCitiBanamexMexico.ContaCorrente;
            }
        }

        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
        {
            // The filter keeps the account's payment order and returns an empty list, not null,
            // when nothing matches.
            return this.ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();
        }

    }
}
