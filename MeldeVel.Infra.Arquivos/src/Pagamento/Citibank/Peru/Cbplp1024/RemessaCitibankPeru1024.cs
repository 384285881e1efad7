/*
 * Builds the Citibank Peru CBPLP 1024 remittance file from the account's payments. The engine
 * lists the four record types FileHelpers may write, and the record list is filled in two steps.
 * First, payments of the listed modalities, grouped by modality and payment type, each give a pay
 * record followed by an invoice record and a legal document record sharing its sequence number.
 * Then one trailer counts and sums what was added, which is why it has to run last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using FileHelpers;

using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Tipos.Extensoes;

using MeldeVel.Infra.Arquivos.Pagamento.Citibank.Peru.Cbplp1024.Registros;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Peru.Cbplp1024
{
    public class RemessaCitibankPeru1024 : BaseGeradorDeArquivoDeRemessa
    {
        //Peru
        //Transaction type field for Citi (Type=’Citi-To-Other Bank') is 071 and transaction type for Citi (Type=’Citi-To-Citi-Account') is 072.
        private const string TipoDePagamentoPeru = "071";
        private const string TipoDePagamentoPeruCitiToCiti = "072";
        /// <summary>
        /// Currency values treated as local: for these or an empty currency the pay record takes
        /// ValorDoDocumento as its amount; an empty value or S/ is written as PEN, while SOL is
        /// written as given.
        /// </summary>
        private const string Sigla1MoedaPeru = "PEN";
        private const string Sigla2MoedaPeru = "SOL";
        private const string CodigoMoedaPeruNoSap = "S/";
        private const string CodigoLocalDePagamentoPeru = "099";
        /// <summary>
        /// Sub-sequence for invoice and legal document records; each pay record gets exactly one of
        /// each, so it stays at one.
        /// </summary>
        private const int NumeroUm = 1;

        public RemessaCitibankPeru1024()
        {
            // Sets the base class's layout so this generator reports the Citibank Peru layout's
            // code, banks and catalogues.
            LayoutBancario = new CitiBankPeru1024Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every object in the record list should be one of these types, since the engine only
            // knows the types registered here.
            return new MultiRecordEngine(
                        typeof(PayRecordCbplp1024),
                        typeof(LegalDocumentRecordCbpll250),
                        typeof(InvoiceRecordCbpli250),
                        typeof(TrailerRecordCbplt100));
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();
            // Order matters: the trailer counts and sums the records already in the list, so it is
            // appended after them.
            AdicionaLoteERegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }

        private void AdicionaLoteERegistros(List<object> listaDeRegistros)
        {
            AdicionaPayRecord(listaDeRegistros);
        }

        private void AdicionaPayRecord(List<object> listaDeRegistros)
        {
            // Only payments with these modalities enter the file; any other payment of the account
            // is left out and not counted by the trailer.
            var payRecord = new[] {EnumModalidadesDePagamentoGenerico.TedCip,
                                   EnumModalidadesDePagamentoGenerico.TedStr,
                                   EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca,
                                   EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente,
                                   EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco,
                                   EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco,
                                   EnumModalidadesDePagamentoGenerico.DocCompe,
                                };
            var transacoes = FiltrarModalidadeDeTransacoesDePagamento(payRecord);
            // The counter starts at zero and is raised before use, so the first pay record is
            // number one; with no matching payment nothing is added here and only a zero-count
            // trailer follows.
            int sequencialDetalhe = 0;
            if (!transacoes.Any()) return;
            // GroupBy keeps groups in the order their first payment appears. Example: payments
            // TED, PIX, TED come out as TED, TED, PIX, numbered 1, 2, 3.
            var grupos = transacoes.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento }).ToList();
            foreach (var grupoPorModalidade in grupos)
            {
                var transacoesNoLayout = grupoPorModalidade.ToList();
                foreach (var transacaoNoLayout in transacoesNoLayout)
                {
                    // The counter is not reset per group, so numbers stay unique across the whole
                    // file.
                    sequencialDetalhe++;
                    var payRecordSaida = ObterRegistroPayRecord(sequencialDetalhe, transacaoNoLayout);
                    listaDeRegistros.Add(payRecordSaida);
                    // Invoice and legal document records follow their pay record in this order,
                    // whatever order the engine registers the types in.
                    var invoiceRecord = ObterRegistroIvoiceRecord(sequencialDetalhe, transacaoNoLayout);
                    listaDeRegistros.Add(invoiceRecord);
                    var legalDocumentRecord = ObterRegistroLegalDocumentRecord(sequencialDetalhe, transacaoNoLayout);
                    listaDeRegistros.Add(legalDocumentRecord);
                }
            }
        }

        private PayRecordCbplp1024 ObterRegistroPayRecord(int sequencialDetalhe,
                                                          TransacaoDePagamento transacaoDePagamento)
        {
            // Example: currency USD keeps TotalMoedaEstrangeira; currency S/ or empty switches to
            // ValorDoDocumento.
            var valorTotalTransacao = transacaoDePagamento.TotalMoedaEstrangeira;
            if (string.IsNullOrEmpty(transacaoDePagamento.Moeda) ||
                transacaoDePagamento.Moeda == Sigla1MoedaPeru ||
                transacaoDePagamento.Moeda == Sigla2MoedaPeru ||
                transacaoDePagamento.Moeda == CodigoMoedaPeruNoSap)
            {
                valorTotalTransacao = transacaoDePagamento.ValorDoDocumento;
            }
            var payRecord = new PayRecordCbplp1024
            {
                NumeroContaCliente = this.ContaCorrente.NumeroDaConta.NumeroDaConta,
                DataPagamento = transacaoDePagamento.DataDePagamento,
                SuasReferencias = transacaoDePagamento.SeuNumero,
                NumeroSequencial = sequencialDetalhe.ToString(),
                IdentificacaoBeneficiario = transacaoDePagamento.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                Moeda = string.IsNullOrEmpty(transacaoDePagamento.Moeda) || transacaoDePagamento.Moeda == CodigoMoedaPeruNoSap ? Sigla1MoedaPeru : transacaoDePagamento.Moeda,
                IdBeneficiario = transacaoDePagamento.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                ValorTotalTransacao = valorTotalTransacao,
                DataVencimento = transacaoDePagamento.DataDeVencimento,
                TipoDocumento = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco,
                TipoDeContaCliente = ObterTipoDeConta(this.ContaCorrente.NumeroDaConta.TipoConta),
                NomeBeneficiario = transacaoDePagamento.Cedente.Nome,
                EnderecoBeneficiario = transacaoDePagamento.Cedente.Endereco.RemovaAcentos(),
                EnderecoComplementoBeneficiario = transacaoDePagamento.Cedente.ComplementoDoEndereco.RemovaAcentos(),
                CidadeBeneficiario = transacaoDePagamento.Cedente.Cidade.RemovaAcentos(),
                EstadoBeneficiario = transacaoDePagamento.Cedente.Uf,
                CodigoPostalBeneficiario = transacaoDePagamento.Cedente.Cep,
                AgenciaBeneficiario = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,
                LocalDePagamento = CodigoLocalDePagamentoPeru,
                ValorMaximoDoPagamento = transacaoDePagamento.ValorDoDocumento,
                CodigoBancoBeneficiario = transacaoDePagamento.ContaFavorecido.CodigoDoBanco.PadLeft(3, '0')
            };
            // Runs after the initializer because the transaction code and which account fields are
            // filled depend on the modality.
            PreencherTipoContaECodigoPagamento(transacaoDePagamento, payRecord);
            return payRecord;
        }

        private void PreencherTipoContaECodigoPagamento(TransacaoDePagamento transacaoDePagamento, PayRecordCbplp1024 payRecord)
        {
            switch (transacaoDePagamento.ModalidadeDePagamento)
            {
                // TED and own-bank PIX go as Citi-to-Citi: the beneficiary account goes into the
                // Citibank fields and the other-bank fields are blank. Every other listed modality
                // (account credits, other-bank PIX, DOC) takes the reverse.
                case EnumModalidadesDePagamentoGenerico.TedCip:
                case EnumModalidadesDePagamentoGenerico.TedStr:
                case EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco:
                    payRecord.CodigoTransacao = TipoDePagamentoPeruCitiToCiti;
                    payRecord.ContaBeneficiario = string.Empty;
                    payRecord.TipoDeContaBeneficiario = string.Empty;
                    payRecord.ContaCitibank = transacaoDePagamento.ContaFavorecido.NumeroDaConta;
                    payRecord.TipoDeContaCitibank = ObterTipoDeConta(transacaoDePagamento.ContaFavorecido.TipoConta);
                    break;

                default:
                    payRecord.CodigoTransacao = TipoDePagamentoPeru;
                    payRecord.ContaBeneficiario = transacaoDePagamento.ContaFavorecido.NumeroDaConta;
                    payRecord.TipoDeContaBeneficiario = ObterTipoDeConta(transacaoDePagamento.ContaFavorecido.TipoConta);
                    payRecord.ContaCitibank = string.Empty;
                    payRecord.TipoDeContaCitibank = string.Empty;
                    break;
            }
        }

        private InvoiceRecordCbpli250 ObterRegistroIvoiceRecord(int sequencialDetalhe,
                                                                TransacaoDePagamento transacaoDePagamento)
        {
            // Ties to its pay record only through account number and sequence number, so both must
            // match the pay record's values.
            var invoiceRecord = new InvoiceRecordCbpli250
            {
                NumeroContaCliente = this.ContaCorrente.NumeroDaConta.NumeroDaConta,
                NumeroSequencial = sequencialDetalhe,
                SubSequencia = NumeroUm,
                ReferenciasTransacao = transacaoDePagamento.SeuNumero,
            };
            return invoiceRecord;
        }

        private LegalDocumentRecordCbpll250 ObterRegistroLegalDocumentRecord(int sequencialDetalhe,
                                                                    TransacaoDePagamento transacaoDePagamento)
        {
            var docLegalRecord = new LegalDocumentRecordCbpll250
            {
                NumeroContaCliente = this.ContaCorrente.NumeroDaConta.NumeroDaConta,
                NumeroSequencial = sequencialDetalhe,
                SubSequencia = NumeroUm,
                TipoDeDocumentoLegal = "A",
                ReferenciasTransacao = transacaoDePagamento.SeuNumero,
            };
            return docLegalRecord;
        }

        private static void AdicioneTrailler(ICollection<object> listaDeRegistros)
        {
            // Example: payments of 100 and 50 give two transactions, total 150 and six records,
            // the trailer itself not included.
            var quantidadeDePayRecord = listaDeRegistros.OfType<PayRecordCbplp1024>().Count();
            // Sums each pay record's chosen amount, so local-currency records add their document
            // value.
            var somaPayRecord = listaDeRegistros.OfType<PayRecordCbplp1024>().Sum(x => x.ValorTotalTransacao);
            var quantidadeDeRegistros = listaDeRegistros.Count;
            var trailerRecordCbplt100 = new TrailerRecordCbplt100
            {   // TRAILER
                NumeroDeTransacoes = quantidadeDePayRecord.ToString(),
                ValorTotalTransacoes = somaPayRecord,
                NumeroTotalDeRegistros = quantidadeDeRegistros.ToString(),
            };
            listaDeRegistros.Add(trailerRecordCbplt100);
        }

        /// <summary>
        /// Maps checking to 01 and savings to 02; any other account type falls back to 01.
        /// </summary>
        private string ObterTipoDeConta(TipoContaBancariaEnum tipoConta)
        {
            switch (tipoConta)
            {
                case TipoContaBancariaEnum.ContaCorrente:
                    return "01"; //CORRENTE
                case TipoContaBancariaEnum.ContaPoupanca:
                    return "02"; //POUPANÇA
                default:
                    return "01";
            }
        }

        private  List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
        {
            var transacoesDePagamento = ContaCorrente.ListaDePagamentos
            .Where(c=>transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();
            return transacoesDePagamento;
        }

    }
}
