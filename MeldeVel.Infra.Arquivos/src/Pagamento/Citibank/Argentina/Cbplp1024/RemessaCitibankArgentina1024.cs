/*
 * Builds the detail and trailer records of a payment file for the account in ContaCorrente,
 * filling the BaseGeradorDeArquivoDeRemessa hooks that supply the record engine and the record
 * list. From the account's payments it keeps those whose modality is one of seven transfer or
 * credit kinds and groups them by modality and payment type. For each kept payment it emits three
 * records that share one sequence number. The trailer is built last by counting and summing the
 * pay records already in the list, so it must follow every detail record.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.Citibank.Argentina.Cbplp1024.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Argentina.Cbplp1024
{
    public class RemessaCitibankArgentina1024 : BaseGeradorDeArquivoDeRemessa
    {
        private const string MoedaArgentina = "ARS";
        /// <summary>
        /// Transaction codes for CodigoTransacao: this one goes to every modality not listed in the
        /// first case of PreencherTipoContaECodigoPagamento, and the next one goes to the
        /// modalities listed there.
        /// </summary>
        private const string TipoDePagamento = "071";
        private const string TipoDePagamentoCitiToCiti = "072";
        /// <summary>
        /// Written to LocalDePagamento only for same-bank payments; other payments leave that field
        /// unset.
        /// </summary>
        private const string LocalDePagamentoPadrao = "116";

        public RemessaCitibankArgentina1024()
        {
            LayoutBancario = new CitiBankArgentina1024Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The list built in CrieListaDeRegistros holds only instances of these four types.
            return new MultiRecordEngine(
                    typeof(PayRecordCbplp1024),
                    typeof(InvoiceRecordCbpli250),
                    typeof(LegalRecordCbpll250),
                    typeof(TrailerRecordCbplt100)
                );
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            // Details go first because AdicioneTrailler counts what is already in the list;
            // calling it earlier would produce a trailer of zeros.
            AdicionaLoteERegistros(listaDeRegistros);

            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicionaLoteERegistros(List<object> listaDeRegistros)
        {
            AdicionaRegistros(listaDeRegistros);
        }
        
        private void AdicionaRegistros(List<object> listaDeRegistros)
        {
            // Only payments with one of these seven modalities enter the file; payments of any
            // other modality in ListaDePagamentos are left out of it.
            var transacoesDesseRegistro = new EnumModalidadesDePagamentoGenerico[]
            {
                EnumModalidadesDePagamentoGenerico.TedCip,
                EnumModalidadesDePagamentoGenerico.TedStr,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente,
                EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco,
                EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco,
                EnumModalidadesDePagamentoGenerico.DocCompe
            };

            var transacoesFiltradas = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            var sequenciaDeregistro = 0;
            // When no payment matches, the list stays empty and the trailer is still added, with
            // zero transactions, a zero total and zero records.
            if (!transacoesFiltradas.Any())
                return;

            // GroupBy keeps groups in the order their keys first appear. Example: payments A
            // (TedCip), B (CreditoEmContaCorrente) and C (TedCip) with the same TipoDePagamento
            // get sequence numbers A=1, C=2, B=3.
            var listaPorTipoDePagamento = transacoesFiltradas.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento }).ToList();

            foreach (var itemsPorTipoDePagamento in listaPorTipoDePagamento)
            {
                var listaDetalhes = itemsPorTipoDePagamento.ToList();
                foreach (var transacao in listaDetalhes)
                {
                    // The counter runs across all groups and is shared by the pay, invoice and
                    // legal records of one payment, so two payments give 1,1,1,2,2,2.
                    sequenciaDeregistro++;
                    var payRecord = ObterPayRecord(sequenciaDeregistro, transacao);
                    listaDeRegistros.Add(payRecord);

                    var invoiceRecord = ObterRegistroIvoiceRecord(sequenciaDeregistro, transacao);
                    listaDeRegistros.Add(invoiceRecord);

                    var legalrecord = ObterRegistroLegalDocumentRecord(sequenciaDeregistro, transacao);
                    listaDeRegistros.Add(legalrecord);
                }
            }
        }

        private PayRecordCbplp1024 ObterPayRecord(int sequencialDetalhe, TransacaoDePagamento transacaoDePagamento)
        {
            // The foreign-currency amount is the default and is replaced by ValorDoDocumento when
            // the currency is empty or ARS. Example: Moeda "USD" uses TotalMoedaEstrangeira, while
            // Moeda "" uses ValorDoDocumento and is written as ARS.
            var valorPagamento = transacaoDePagamento.TotalMoedaEstrangeira;

            if (string.IsNullOrEmpty(transacaoDePagamento.Moeda) || transacaoDePagamento.Moeda == MoedaArgentina)
            {
                valorPagamento = transacaoDePagamento.ValorDoDocumento;
            }

            var payRecord = new PayRecordCbplp1024
            {
                NumeroContaCliente = ContaCorrente.NumeroDaConta.NumeroDaConta,
                DataPagamento = transacaoDePagamento.DataDePagamento,
                SuasReferencias = transacaoDePagamento.SeuNumero,
                NumeroSequencial = sequencialDetalhe.ToString(),
                IdentificacaoBeneficiario = transacaoDePagamento.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                Moeda = string.IsNullOrEmpty(transacaoDePagamento.Moeda) ? MoedaArgentina : transacaoDePagamento.Moeda,
                IdBeneficiario = transacaoDePagamento.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                ValorTotalTransacao = valorPagamento,
                DataVencimento = transacaoDePagamento.DataDeVencimento,
                TipoDocumento = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco,
                TipoDeContaCliente = ObterTipoDeConta(ContaCorrente.NumeroDaConta.TipoConta),
                NomeBeneficiario = transacaoDePagamento.Cedente.Nome,
                EnderecoBeneficiario = transacaoDePagamento.Cedente.Endereco.RemovaAcentos(),
                EnderecoComplementoBeneficiario = transacaoDePagamento.Cedente.ComplementoDoEndereco.RemovaAcentos(),
                CidadeBeneficiario = transacaoDePagamento.Cedente.Cidade.RemovaAcentos(),
                EstadoBeneficiario = transacaoDePagamento.Cedente.Uf,
                CodigoPostalBeneficiario = transacaoDePagamento.Cedente.Cep,
                ValorMaximoDoPagamento = valorPagamento,
                CodigoBancoBeneficiario = transacaoDePagamento.ContaFavorecido.CodigoDoBanco.PadLeft(3, '0')
            };

            // Runs after the initializer because it overwrites or blanks the account and
            // transaction-code fields according to modality.
            PreencherTipoContaECodigoPagamento(transacaoDePagamento, payRecord);

            return payRecord;
        }

        private void PreencherTipoContaECodigoPagamento(TransacaoDePagamento transacaoDePagamento, PayRecordCbplp1024 payRecord)
        {
            var modalidadeDePagamento = transacaoDePagamento.ModalidadeDePagamento;
            // Same-bank modalities put the beneficiary's account in the Citibank fields with code
            // 072 and the default payment location, and leave the beneficiary account fields
            // empty. Every other modality does the reverse with code 071, sets FlagCbu to "Y" and
            // leaves LocalDePagamento unset.
            switch (modalidadeDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                case EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco:
                    payRecord.CodigoTransacao = TipoDePagamentoCitiToCiti;
                    payRecord.ContaBeneficiario = string.Empty;
                    payRecord.TipoDeContaBeneficiario = string.Empty;
                    payRecord.ContaCitibank = transacaoDePagamento.ContaFavorecido.NumeroDaConta;
                    payRecord.TipoDeContaCitibank = ObterTipoDeConta(transacaoDePagamento.ContaFavorecido.TipoConta);
                    payRecord.LocalDePagamento = LocalDePagamentoPadrao;
                    break;
                default:
                    payRecord.CodigoTransacao = TipoDePagamento;
                    payRecord.ContaBeneficiario = transacaoDePagamento.ContaFavorecido.NumeroDaConta;
                    payRecord.TipoDeContaBeneficiario = ObterTipoDeConta(transacaoDePagamento.ContaFavorecido.TipoConta);
                    payRecord.FlagCbu = "Y";
                    payRecord.ContaCitibank = string.Empty;
                    payRecord.TipoDeContaCitibank = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Links to its pay record through the same client account and sequence number, with
        /// sub-sequence 1 and SeuNumero as the reference.
        /// </summary>
        private InvoiceRecordCbpli250 ObterRegistroIvoiceRecord(int sequencialDetalhe, TransacaoDePagamento transacaoDePagamento)
        {
            var invoiceRecord = new InvoiceRecordCbpli250
            {
                NumeroContaCliente = ContaCorrente.NumeroDaConta.NumeroDaConta,
                NumeroSequencial = sequencialDetalhe,
                SubSequencia = 1,
                ReferenciasTransacao = transacaoDePagamento.SeuNumero,
            };

            return invoiceRecord;
        }

        /// <summary>
        /// Uses the same linkage as the invoice record, with the legal-document type fixed at "A".
        /// </summary>
        private LegalRecordCbpll250 ObterRegistroLegalDocumentRecord(int sequencialDetalhe, TransacaoDePagamento transacaoDePagamento)
        {
            var legalnRecord = new LegalRecordCbpll250()
            {
                NumeroContaCliente = ContaCorrente.NumeroDaConta.NumeroDaConta,
                NumeroSequencial = sequencialDetalhe,
                SubSequencia = 1,
                TipoDeDocumentoLegal = "A",
                ReferenciasTransacao = transacaoDePagamento.SeuNumero,
            };

            return legalnRecord;
        }

        private static void AdicioneTrailler(ICollection<object> listaDeRegistros)
        {
            // Only pay records, one per payment, are counted and summed; totalRegistros counts
            // every record but not the trailer, which is added afterwards. Example: two payments
            // of 100 and 50 give 2 transactions, a total of 150 and 6 records.
            var count = listaDeRegistros.OfType<PayRecordCbplp1024>().Count();
            var valorTotal = listaDeRegistros.OfType<PayRecordCbplp1024>().Sum(x => x.ValorTotalTransacao);
            var totalRegistros = listaDeRegistros.Count();

            var trailerRecord = new TrailerRecordCbplt100
            {
                NumeroDeTransacoes = count.ToString(),
                ValorTotalTransacoes = valorTotal,
                NumeroTotalDeRegistros = totalRegistros.ToString()
            };

            listaDeRegistros.Add(trailerRecord);
        }

        /// <summary>
        /// ContaCorrente maps to "01" and ContaPoupanca to "02"; any other account type falls back
        /// to "01".
        /// </summary>
        private string ObterTipoDeConta(TipoContaBancariaEnum tipoConta)
        {
            switch (tipoConta)
            {
                case TipoContaBancariaEnum.ContaCorrente:
                    return "01";
                case TipoContaBancariaEnum.ContaPoupanca:
                    return "02";
            }

            return "01";
        }

        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
        {
            // The result keeps the order of ListaDePagamentos; no match yields an empty list.
            return ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();
        }
    }
}
