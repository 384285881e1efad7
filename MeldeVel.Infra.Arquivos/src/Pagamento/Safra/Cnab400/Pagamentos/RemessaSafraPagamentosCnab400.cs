/*
 * Builds the records of a Safra CNAB 400 payment remittance file from the payments in
 * ContaCorrente and hands them to the base generator, which writes them with a FileHelpers
 * MultiRecordEngine. CrieListaDeRegistros creates the trailer first and uses its NumSequencial as
 * the running counter for the whole file. The header takes the first number, each boleto-type
 * payment and then each DOC/TED-type payment takes the next one, and the trailer ends with the
 * number after the last detail. Payments are sorted into the two detail passes by modality. The
 * trailer totals are summed afterwards over the whole payment list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400.Enumeradores;
using MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400.Pagamentos.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400.Pagamentos
{
    public class RemessaSafraPagamentosCnab400 : BaseGeradorDeArquivoDeRemessa
    {
        public RemessaSafraPagamentosCnab400()
        {
            // Ties each instance to the Safra payments layout through the base class's
            // LayoutBancario.
            this.LayoutBancario = new SafraPagamentosCnab400Layout();
        }

        /// <summary>
        /// Trailer record that also serves as the file's record counter. It is replaced on every
        /// call to CrieListaDeRegistros and is null before the first call, so the helpers that
        /// touch it work only after that call has created it.
        /// </summary>
        private SafraPagamentosRemessaTraillerCnab400 _traillerDoArquivo;
        /// <summary>
        /// Number given to the first record of the file, the header.
        /// </summary>
        private readonly int _codigoSequencialParaRegistroNoArquivo = 1;

        /// <summary>
        /// Every record class that CrieListaDeRegistros puts in the list is registered here,
        /// because the engine writes each object with the layout of its registered type. A new
        /// record class must be added in both places.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            var engine = new MultiRecordEngine(new[]
            {

                typeof(Safra400DetalhePagamentoBoleto),
                typeof(Safra400DetalhePagamentoDocTed),
                typeof(SafraPagamentosRemessaTraillerCnab400),
                typeof(SafraPagamentosHeaderRemessaCnab400)
            });
            return engine;
        }

        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            // Creating the trailer first restarts numbering at 1 for each generated file. It also
            // gives the header and the details a counter to read before the trailer itself is
            // filled in.
            _traillerDoArquivo = new SafraPagamentosRemessaTraillerCnab400 { NumSequencial = _codigoSequencialParaRegistroNoArquivo };

            // This order fixes both the line order in the file and the sequence numbers. With two
            // boletos and one TED, the header is 1, the boletos are 2 and 3, the TED is 4 and the
            // trailer ends at 5.
            AdicioneHeader(listaDeRegistros);
            AdicionaTransacoes(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;

        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var headerDoArquivo = ObterRegistroHeaderArquivo();

            // The header is built before this increment, so it takes the current number (1), and
            // the counter then points at the next free number for the first detail.
            _traillerDoArquivo.NumSequencial++;

            listaDeRegistros.Add(headerDoArquivo);
        }

        private SafraPagamentosHeaderRemessaCnab400 ObterRegistroHeaderArquivo()
        {
            return new SafraPagamentosHeaderRemessaCnab400
            {
                NumeroConta = ObterNumeroDaContaCorrente(),
                CodigoAgenciaCliente = this.ContaCorrente.NumeroDaConta.NumeroDaAgencia,
                NomeCliente = this.ContaCorrente.Sacado.Nome.RemovaAcentos(),
                DataGravacao = this.ContaCorrente.DataEHoraDaRemessa,
                IndentCnpjCpf = "N",
                NumArquivo = this.ContaCorrente.NumeroDaRemessa.ToString(),
                NumSequencial = ObterNumeroSequencial(),
                ValidaTrailler = "N"
            };
        }

        /// <summary>
        /// Builds the account field as seven account characters followed by the check digit. With
        /// "12345-6", the part before the hyphen becomes "0012345" and the result is "00123456".
        /// Without a hyphen, the whole value is padded or cut to its first seven characters and
        /// DigitoVerificadorDaConta is appended, so "123456789" gives "1234567" plus that digit.
        /// </summary>
        private string ObterNumeroDaContaCorrente()
        {
            var numeroDaContaCompleta = this.ContaCorrente.NumeroDaConta.NumeroDaConta;

            var numeroDaConta = numeroDaContaCompleta.Split('-')[0].RemovaEspacos().PadLeft(7, '0')
                    .Substring(0, 7);

            // A hyphen in the stored number takes precedence over DigitoVerificadorDaConta, and
            // only the text between the first and second hyphen is used.
            var digitoDaConta = numeroDaContaCompleta.Contains("-") ? numeroDaContaCompleta.Split('-')[1].RemovaEspacos() : this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta;

            var numeroDaContaComDigito = numeroDaConta + digitoDaConta;

            return numeroDaContaComDigito;
        }

        private string ObterNumeroSequencial()
        {
            return _traillerDoArquivo.NumSequencial.ToString();
        }

        /// <summary>
        /// Boletos are added before DOC/TED records, so they come first both in the file and in the
        /// numbering.
        /// </summary>
        private void AdicionaTransacoes(List<object> listaDeRegistros)
        {
            AdicioneTransacoesPagamentoBoletos(listaDeRegistros);
            AdicioneTransacoesPagamentoDocTed(listaDeRegistros);
        }

        private void AdicioneTransacoesPagamentoDocTed(List<object> listaDeRegistros)
        {
            // Modalities that produce a DOC/TED detail; a payment whose modality is in neither
            // this set nor the boleto set gets no detail record.
            var transacoesDesseRegistro = new[]
                                              {
                                                  EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente,
                                                  EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca,
                                                  EnumModalidadesDePagamentoGenerico.DocCompe,
                                                  EnumModalidadesDePagamentoGenerico.TedCip,
                                                  EnumModalidadesDePagamentoGenerico.TedStr,
                                                  EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento,
                                                  EnumModalidadesDePagamentoGenerico.CartaoSalario,
                                                  EnumModalidadesDePagamentoGenerico.OrdemDePagamentoDeAcerto,
                                                  EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime
                                              };

            var transacoesForaDoLote = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            // With no matching payments, no record is added and the counter is left unchanged.
            if (!transacoesForaDoLote.Any()) return;

            foreach (var transacao in transacoesForaDoLote)
            {
                // The record is built before the increment, so it takes the current number, the
                // same pattern the header follows. NumCompromisso passes through an int, so
                // leading zeros of the document number are not kept.
                var detalheRegistroTedDoc = ObterPagamentoTedDoc(transacao, transacao.NumeroDoDocumento.SomenteNumeros().To<int>());
                _traillerDoArquivo.NumSequencial++;
                listaDeRegistros.Add(detalheRegistroTedDoc);
            }
        }

        /// <summary>
        /// Keeps the matching payments in their list order, which is the order their details are
        /// written.
        /// </summary>
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
        {
            return this.ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();
        }

        /// <summary>
        /// Fills a DOC/TED detail from the paying account and one payment. The supplier's bank,
        /// branch and account come from ContaFavorecido, and both DataVencimento and DataPagamento
        /// carry the payment date.
        /// </summary>
        private Safra400DetalhePagamentoDocTed ObterPagamentoTedDoc(TransacaoDePagamento transacaoDePagamento, int numeroCompromisso)
        {
            var ocorrencia = new Safra400DetalhePagamentoDocTed
            {
                CodigoInscricao = ObterTipoDeInscricao(this.ContaCorrente.Sacado.TipoDeInscricao),
                NumInscricao = this.ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                Conta = ObterNumeroDaContaCorrente(),
                Agencia = this.ContaCorrente.NumeroDaConta.NumeroDaAgencia,
                NumCompromisso = numeroCompromisso.ToString(),
                IndentificaoCnpjCpf = ObterTipoDeInscricaoFornecedor(transacaoDePagamento.Cedente.TipoDeInscricao),
                CodigoFornecedor = ObterCnpjOuCpfDoFornecedor(transacaoDePagamento),
                CodigoOcorrencia = ConverterParaTipoDeOperacao(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                SeuNumeroCompromisso = transacaoDePagamento.SeuNumero,
                DataVencimento = transacaoDePagamento.DataDePagamento,
                ValorPagamento = transacaoDePagamento.ValorDoPagamento,
                TipoPagamento = ConverteParaTipoPagmento(transacaoDePagamento),
                BancoDestino = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                AgencDestino = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,
                ContaCorrente = transacaoDePagamento.ContaFavorecido.NumeroDaConta,
                AgenciaPagamentos = this.ContaCorrente.NumeroDaConta.NumeroDaAgencia,
                NomeFornecedor = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                DataPagamento = transacaoDePagamento.DataDePagamento,
                ValorAutorizado = transacaoDePagamento.ValorDoPagamento,
                Moeda = ObterCodigoMoeda(),
                NumSequencial = _traillerDoArquivo.NumSequencial
            };

            return ocorrencia;
        }

        /// <summary>
        /// Returns null when the supplier has no CNPJ/CPF, because of the null-conditional call;
        /// otherwise it returns the cleaned value in upper case.
        /// </summary>
        private static string ObterCnpjOuCpfDoFornecedor(TransacaoDePagamento transacaoDePagamento)
        {
            string cnpjcpf = transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().RemovaEspacos().EmMaisculo();
            return cnpjcpf;
        }

        /// <summary>
        /// Casts the consolidated form of payment to EnumFormaDePagamento and maps it to the Safra
        /// payment type. Own-bank, savings and same-holder credits give "CC", transfers to other
        /// banks give "DOC", both TED kinds give "TED" and slip settlements give "COB". Any other
        /// value throws ArgumentOutOfRangeException, which stops the whole list from being built.
        /// </summary>
        private string ConverteParaTipoPagmento(TransacaoDePagamento transacaoDePagamento)
        {
            var formaPagamento = (EnumFormaDePagamento)transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado;
            switch (formaPagamento)
            {
                case EnumFormaDePagamento.CreditoEmContaCorrenteDoProprioBanco:
                case EnumFormaDePagamento.CreditoEmContaPoupanca:
                case EnumFormaDePagamento.CreditoEmContaCorrenteDeMesmaTitularidade:
                    return "CC";
                case EnumFormaDePagamento.TransferenciasOutrosBancos:
                    return "DOC";
                case EnumFormaDePagamento.TedOutroTitular:
                case EnumFormaDePagamento.TedMesmoTitutlar:
                    return "TED";
                case EnumFormaDePagamento.LiquidacaoDeTitulosEmCarteiraDeCobrançaProprioBanco:
                case EnumFormaDePagamento.LiquidacaoDeTitulosDeOutrosBancos:
                    return "COB";
                default:
                    throw new ArgumentOutOfRangeException("formaPagamento", formaPagamento, "Tipo de pagamento não encontrado");
            }
        }

        private void AdicioneTransacoesPagamentoBoletos(List<object> listaDeRegistros)
        {
            // Modalities written as boleto-type details, including tax and utility payments.
            // TributosComCodigoDeBarras is listed twice, which changes nothing because the array
            // is only used to test membership.
            var modalidadesDesseRegistro = new[]
                                               {
                                                   EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco,
                                                   EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros,
                                                   EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias,                                                   
                                                   EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras,
                                                   EnumModalidadesDePagamentoGenerico.DarfSimples,
                                                   EnumModalidadesDePagamentoGenerico.Darj,
                                                   EnumModalidadesDePagamentoGenerico.Dpvat,
                                                   EnumModalidadesDePagamentoGenerico.DareIcmsSp,
                                                   EnumModalidadesDePagamentoGenerico.Gare,
                                                   EnumModalidadesDePagamentoGenerico.Gnre,
                                                   EnumModalidadesDePagamentoGenerico.Gps,
                                                   EnumModalidadesDePagamentoGenerico.Ipva,
                                                   EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras,
                                                   EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais,
                                                   EnumModalidadesDePagamentoGenerico.Fgts,
                                               };

            var transacoesForaDoLote = FiltrarModalidadeDeTransacoesDePagamento(modalidadesDesseRegistro);

            if (!transacoesForaDoLote.Any()) return;

            foreach (var transacao in transacoesForaDoLote)
            {
                // Same numbering as the DOC/TED pass: the record takes the current number, then
                // the counter moves on.
                var detalheRegistroBoleto = ObterPagamentoBoletos(transacao, transacao.NumeroDoDocumento.SomenteNumeros().To<int>());
                _traillerDoArquivo.NumSequencial++;
                listaDeRegistros.Add(detalheRegistroBoleto);
            }
        }

        /// <summary>
        /// Fills a boleto detail. Unlike the DOC/TED detail, it uses the payment's due date and
        /// sets TipoDocumento to "NF", CodigoOperacao to "C" and Moeda to "REAL". BancoDestino and
        /// BancoPortadorBloqueto both take the first three characters of CodigoDeBarras; a null
        /// barcode leaves both null, and a barcode shorter than three characters makes Substring
        /// throw.
        /// </summary>
        private Safra400DetalhePagamentoBoleto ObterPagamentoBoletos(TransacaoDePagamento transacaoDePagamento, int numeroCompromisso)
        {
            var ocorrencia = new Safra400DetalhePagamentoBoleto
            {
                CodigoInscricao = ObterTipoDeInscricao(this.ContaCorrente.Sacado.TipoDeInscricao),
                NumInscricao = this.ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                Conta = ObterNumeroDaContaCorrente(),
                CodAgencia = this.ContaCorrente.NumeroDaConta.NumeroDaAgencia,
                CodigoFornecedor = ObterCnpjOuCpfDoFornecedor(transacaoDePagamento),
                TipoDocumento = "NF",
                NumCompromisso = numeroCompromisso.ToString(),
                CodigoOperacao = "C",
                CodigoOcorrencia = ConverterParaTipoDeOperacao(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                SeuNumeroCompromisso = transacaoDePagamento.SeuNumero,
                DataVencimento = transacaoDePagamento.DataDeVencimento,
                ValorPagamento = transacaoDePagamento.ValorDoPagamento,
                TipoPagamento = ConverteParaTipoPagmento(transacaoDePagamento),
                BancoDestino = transacaoDePagamento.CodigoDeBarras?.Substring(0, 3),
                AgenciaPagamentos = ObterAgenciaPagamentos(transacaoDePagamento),
                ValorAbatimento = transacaoDePagamento.ValorDoAbatimento,
                NomeFornecedor = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                NossoNumero = transacaoDePagamento.NossoNumero,
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras,
                JurosMoraMulta = transacaoDePagamento.ValorDaMora,
                DataPagamento = transacaoDePagamento.DataDePagamento,
                ValorAutorizadoPag = transacaoDePagamento.ValorDoPagamento,
                Moeda = "REAL",
                NumSequencial = _traillerDoArquivo.NumSequencial,
                BancoPortadorBloqueto = transacaoDePagamento.CodigoDeBarras?.Substring(0, 3)
            };
            return ocorrencia;
        }

        /// <summary>
        /// Joins the paying account's branch, cut at the first hyphen, with
        /// DigitoVerificadorDaAgencia, so branch "0123-4" with digit "4" gives "01234". A null
        /// branch gives just the digit, since concatenating null adds nothing.
        /// </summary>
        private string ObterAgenciaPagamentos(TransacaoDePagamento transacaoDePagamento)
        {
             var agencia = 
                this.ContaCorrente.NumeroDaConta.NumeroDaAgencia?.Split('-')[0];

            var digitoDaAgencia = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia;

            return agencia + digitoDaAgencia;
        }

        /// <summary>
        /// Currency text for DOC/TED details; boleto details write "REAL" instead.
        /// </summary>
        private string ObterCodigoMoeda()
        {
            return "R$";
        }

        /// <summary>
        /// Translates the generic movement instruction into the Safra operation code: inclusion,
        /// exclusion, and block for a withdrawn authorization. Authorizing and re-authorizing a
        /// schedule both give the same Autorizacao code. Any other instruction throws, which aborts
        /// generation.
        /// </summary>
        private static int ConverterParaTipoDeOperacao(EnumCodigosDoMovimentoGenerico codigoDeInstrucaoDeMovimento)
        {
            switch (codigoDeInstrucaoDeMovimento)
            {
                case EnumCodigosDoMovimentoGenerico.InclusaoDePagamento:
                    return EnumTiposMovimentosPagamentosCnab400.Inclusao.To<int>();
                case EnumCodigosDoMovimentoGenerico.AutorizaAgendamento:
                    return EnumTiposMovimentosPagamentosCnab400.Autorizacao.To<int>();
                case EnumCodigosDoMovimentoGenerico.DesautorizaAgendamento:
                    return EnumTiposMovimentosPagamentosCnab400.Bloqueio.To<int>();
                case EnumCodigosDoMovimentoGenerico.ReAutorizarAgendamento:
                    return EnumTiposMovimentosPagamentosCnab400.Autorizacao.To<int>();
                case EnumCodigosDoMovimentoGenerico.ExclusaoDePagamento:
                    return EnumTiposMovimentosPagamentosCnab400.Exclusao.To<int>();
                default:
                    throw new Exception($"Instrucao de Movimento {codigoDeInstrucaoDeMovimento} não convertida para Tipo de Operação");
            }
        }

        /// <summary>
        /// Code for the paying company in detail records: CPF is "2" and CNPJ is "1". This is the
        /// reverse of ObterTipoDeInscricaoFornecedor, so the two methods must not be swapped or
        /// merged.
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            switch (tipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "2";
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "1";
                default:
                    throw new ArgumentOutOfRangeException("tipoDeInscricao", tipoDeInscricao, null);
            }
        }

        /// <summary>
        /// Code for the supplier: CPF is "1" and CNPJ is "2". Any other inscription type throws.
        /// </summary>
        private string ObterTipoDeInscricaoFornecedor(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            switch (tipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
                default:
                    throw new ArgumentOutOfRangeException("tipoDeInscricao", tipoDeInscricao, null);
            }
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var traillerDoArquivo = ObterTraillerArquivos();
            listaDeRegistros.Add(traillerDoArquivo);
        }

        /// <summary>
        /// Fills the trailer created at the start, which already holds the final counter value.
        /// ValorTotal and TotalValorAutorizado receive the same sum of ValorDoPagamento.
        /// </summary>
        private SafraPagamentosRemessaTraillerCnab400 ObterTraillerArquivos()
        {
            _traillerDoArquivo.ValorTotal = ObterTotalValorPagamentos();
            _traillerDoArquivo.TotalAbatimento = ObterTotalAbatimento();
            _traillerDoArquivo.TotalJurosMora = ObterTotalJurosMora();
            _traillerDoArquivo.TotalValorAutorizado = ObterTotalValorPagamentos();

            return _traillerDoArquivo;
        }

        /// <summary>
        /// All three totals run over the whole ListaDePagamentos, so a payment whose modality
        /// matched neither filter is still counted, even though it has no detail record.
        /// </summary>
        private decimal ObterTotalJurosMora()
        {
            return this.ContaCorrente.ListaDePagamentos.Sum(c => c.ValorDaMora);
        }

        private decimal ObterTotalAbatimento()
        {
            return this.ContaCorrente.ListaDePagamentos.Sum(c => c.ValorDoAbatimento);
        }

        private decimal ObterTotalValorPagamentos()
        {
            return this.ContaCorrente.ListaDePagamentos.Sum(c => c.ValorDoPagamento);
        }
    }
}
