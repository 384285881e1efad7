/*
 * Builds the records of a CNAB 240 payment remittance file for the account in ContaCorrente. The
 * records come out in this order: a file header, then one batch per group of bill payments
 * (segment J, optionally J52), then one batch per group of credit, DOC and TED payments (segment
 * A, optionally B), then a file trailer. Each batch is a batch header, its detail records and a
 * batch trailer, and the batch code comes from an instance counter shared by both kinds of batch.
 * The file trailer counts the records already in the list, so the header and all batches must be
 * added before it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.BancoViacred.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Arquivos.Pagamento.Febraban;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoViacred.Cnab240
{
    /// <summary>
    /// Remittance generator for CNAB 240 payment files; the base class supplies ContaCorrente and
    /// consumes the record list and engine built here.
    /// </summary>
    public class RemessaBancoViacredCnab240 : BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// Last batch code handed out; it starts at 0, so the first batch gets 1. Only
        /// ObterProximoNumeroDeLoteDeServico changes it and nothing here resets it, so a reused
        /// instance keeps counting from where it stopped.
        /// </summary>
        private int _codigoSequencialParaLoteDeServico;
        /// <summary>
        /// Constant density value written into the file header.
        /// </summary>
        private readonly string _densidadeDoArquivo = "1600";

        public RemessaBancoViacredCnab240()
        {
            // Sets the layout the base class uses for this bank's CNAB 240 format.
            LayoutBancario = new BancoViacredCnab240Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every object put in the record list must be one of these registered types, so a new
            // record class has to be added here as well before it can be written.
            return new MultiRecordEngine(
                typeof(BancoViacred240HeaderArquivo),
                typeof(BancoViacred240TrailerDoArquivo),
                typeof(BancoViacred240TrailerDoLote),
                typeof(BancoViacred240SegmentoA),
                typeof(BancoViacred240SegmentoB),
                typeof(BancoViacred240HeaderDoLoteV018),
                typeof(BancoViacred240SegmentoJ),
                typeof(BancoViacred240SegmentoJ52));
        }

        /// <summary>
        /// Pre-increment returns the new value, so calls yield 1, 2, 3 and so on. The numbers run
        /// across both batch kinds in the order their headers are created.
        /// </summary>
        private int ObterProximoNumeroDeLoteDeServico()
        {
            return ++_codigoSequencialParaLoteDeServico;
        }

        /// <summary>
        /// The order is required: the trailer counts both batch headers and total records from what
        /// is already in the list.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();
            AdicioneHeader(listaDeRegistros);
            AdicionaLoteERegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }

        private void AdicionaLoteERegistros(List<object> listaDeRegistros)
        {
            // Bill-payment batches always come before the credit and transfer batches, so they get
            // the lower batch codes.
            AdicioneLoteERegistrosTitulosBancarios(listaDeRegistros);
            AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(listaDeRegistros);
        }

        /// <summary>
        /// Maps a generic movement instruction to the two-character code in segments A and J. Both
        /// plain inclusion and schedule authorization become "00", and both schedule
        /// deauthorization and pending inclusion become "09". Any value not listed throws, which
        /// stops generation of the whole file.
        /// </summary>
        private static string ConverterParaCodigoDeInstrucaoDeMovimento(EnumCodigosDoMovimentoGenerico codigoDeInstrucaoDeMovimento)
        {
            switch (codigoDeInstrucaoDeMovimento)
            {
                case EnumCodigosDoMovimentoGenerico.InclusaoDePagamento: return "00";
                case EnumCodigosDoMovimentoGenerico.AutorizaAgendamento: return "00";
                case EnumCodigosDoMovimentoGenerico.DesautorizaAgendamento: return "09";
                case EnumCodigosDoMovimentoGenerico.ReAutorizarAgendamento: return "11";
                case EnumCodigosDoMovimentoGenerico.InclusaoDePagamentoPendente: return "09";
                case EnumCodigosDoMovimentoGenerico.ExclusaoDePagamento: return CodigoDeInstrucaoDeMovimentoFebraban.ExclusaoDoRegistroDetalheIncluidoAnteriormente;
                default: throw new Exception($"Instrucao de Movimento {codigoDeInstrucaoDeMovimento} não convertida para Instrucao De Movimento do Bradesco");
            }
        }

        /// <summary>
        /// Writes one batch of A and B segments for each group of credit, DOC, TED, check,
        /// salary-card and real-time payments.
        /// </summary>
        private void AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(ICollection<object> listaDeRegistros)
        {
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro =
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

            // If no payment has one of these modalities, no batch is written, so no batch code is
            // used up.
            var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoes.Any())
                return;

            // One batch per distinct combination of modality, payment type and consolidated form.
            // LINQ GroupBy keeps groups in the order each key first appears and keeps the original
            // order of payments inside a group.
            var transacoesPorCodigoDeTransacao = transacoes
                .GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

            foreach (var grupo in transacoesPorCodigoDeTransacao)
            {
                // The header takes the next batch code, and each detail record in this group
                // copies that code.
                var loteDeServico = ObterRegistroHeaderDoLoteVersaoV018(grupo.Key.ModalidadeDePagamento, grupo.Key.TipoDePagamento, grupo.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(loteDeServico);

                // numeroSequencialRegistro numbers the detail records from 1.
                // numeroSequencialDoLote counts the records in the batch and starts at 1 because
                // the batch header counts.
                var numeroSequencialRegistro = 1;
                var numeroSequencialDoLote = 1;
                var somatorioDoLote = 0m;

                var transacoesPorSubgrupo = grupo.ToList();
                foreach (var transacaoDePagamento in transacoesPorSubgrupo)
                {
                    // For example, payments with and without B segments number as A=1, B=2, then
                    // A=3 for the next payment.
                    var registroSegmentoA = ObterRegistroDeSegmentoCreditoContaCorrente(loteDeServico, numeroSequencialRegistro, transacaoDePagamento);

                    listaDeRegistros.Add(registroSegmentoA);
                    numeroSequencialDoLote++;
                    // The batch total adds only ValorDoPagamento, once per payment, whether or not
                    // a B segment follows.
                    somatorioDoLote += transacaoDePagamento.ValorDoPagamento;

                    // With no B segment the next payment's A segment takes the very next sequence
                    // number.
                    if (transacaoDePagamento.NaoGerarSegmentoB)
                    {
                        numeroSequencialRegistro++;
                        continue;
                    }

                    // The B segment takes the sequence number that follows its A segment.
                    numeroSequencialRegistro++;
                    var registroSegmentoB = ObterRegistroDeSegmentoB(loteDeServico, numeroSequencialRegistro, transacaoDePagamento);
                    listaDeRegistros.Add(registroSegmentoB);
                    numeroSequencialDoLote++;

                    // Moves past the B segment's number so the next A segment does not reuse it.
                    numeroSequencialRegistro++;
                }

                // numeroSequencialDoLote counts the header and the details; the trailer adds one
                // for itself. For example, two payments each with A and B give 1 + 4 = 5, and the
                // trailer writes 6.
                var registroTrailerLote = ObterRegistroTrailerDoLote(loteDeServico.CodigoDoLote, numeroSequencialDoLote, somatorioDoLote);
                listaDeRegistros.Add(registroTrailerLote);
            }
        }

        /// <summary>
        /// Writes one batch of J segments, each optionally followed by J52, for each group of
        /// own-bank and third-party bill payments.
        /// </summary>
        private void AdicioneLoteERegistrosTitulosBancarios(ICollection<object> listaDeRegistros)
        {
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro = { EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco, EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros };

            var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoes.Any())
                return;

            var transacoesPorCodigoDeTransacao = transacoes
                .GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

            foreach (var grupo in transacoesPorCodigoDeTransacao)
            {
                var loteDeServico = ObterRegistroHeaderDoLoteVersaoV018(grupo.Key.ModalidadeDePagamento, grupo.Key.TipoDePagamento, grupo.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add(loteDeServico);

                var numeroSequencialRegistro = 1;
                var numeroSequencialDoLote = 1;
                var somatorioDoLote = 0m;

                var transacoesPorSubgrupo = grupo.ToList();
                foreach (var transacaoDePagamento in transacoesPorSubgrupo)
                {
                    // Every payment gets a J segment; only the J52 that may follow it is optional.
                    var registroSegmentoJ = ObterRegistroDeSegmentoJ(loteDeServico, numeroSequencialRegistro, transacaoDePagamento);

                    listaDeRegistros.Add(registroSegmentoJ);
                    numeroSequencialDoLote++;
                    numeroSequencialRegistro++;
                    // The batch total sums ValorDoPagamento, not the document value in
                    // ValorDoTitulo.
                    somatorioDoLote += transacaoDePagamento.ValorDoPagamento;

                    // J52 is skipped when the payment asks for no J52 or when the account's bank
                    // code is "084"; in both cases the record counters are not advanced.
                    if (transacaoDePagamento.NaoGerarSegmentoJ52)
                        continue;

                    if (ContaCorrente.CodigoDoBanco == "084")
                        continue;
                    // ObterRegistroJ52 takes its sequence number as the J segment's number plus
                    // one, which matches numeroSequencialRegistro after the increment above.
                    var registroSegmentoJ52 = ObterRegistroJ52(transacaoDePagamento, registroSegmentoJ);
                    listaDeRegistros.Add(registroSegmentoJ52);
                    numeroSequencialDoLote++;
                    numeroSequencialRegistro++;
                }

                // As in the credit batches, the count passed in covers the header and the details,
                // and the trailer adds itself.
                var registroTrailerLote = ObterRegistroTrailerDoLote(loteDeServico.CodigoDoLote, numeroSequencialDoLote, somatorioDoLote);
                listaDeRegistros.Add(registroTrailerLote);
            }
        }

        /// <summary>
        /// Builds a batch header from the paying company's data, that is the account holder in
        /// ContaCorrente.Sacado, and takes the next batch code as a side effect. Call it once per
        /// batch, because every extra call uses up a code.
        /// </summary>
        private BancoViacred240HeaderDoLoteV018 ObterRegistroHeaderDoLoteVersaoV018(EnumModalidadesDePagamentoGenerico modalidadeDePagamento, EnumTipoDePagamentoGenerico tipoDePagamento, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            var registroHeaderLote = new BancoViacred240HeaderDoLoteV018
            {
                CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
                TipoDeOperacao = "D",
                TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
                DigitoDaAgencia = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos(),
                Conta = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
                DigitoDaConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos(),
                DigitoAgenciaEConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgenciaEConta.RemovaSimbolos(),
                NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                EnderecoDaEmpresa = ContaCorrente.Sacado.Endereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                Complemento = ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                Cep = ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
                Numero = ContaCorrente.Sacado.NumeroDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                Cidade = ContaCorrente.Sacado.Cidade.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                Estado = ContaCorrente.Sacado.Uf.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                CodigoDoConvenio = ContaCorrente.NumeroDoConvenio
            };
            // The caller reads CodigoDoLote from this header and copies it into each detail record
            // and the batch trailer.
            return registroHeaderLote;
        }

        /// <summary>
        /// Builds a segment A credit record. The numeroSequencialDoLote parameter holds the
        /// record's sequence number within the batch, not the batch count. ContaFavorecido must be
        /// set because its TipoConta is read here. An unsupported account type or movement
        /// instruction throws.
        /// </summary>
        private BancoViacred240SegmentoA ObterRegistroDeSegmentoCreditoContaCorrente(BancoViacred240HeaderDoLoteV018 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento) =>
                new BancoViacred240SegmentoA
                {
                    CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                    CodigoDoLote = headerDoLote.CodigoDoLote,
                    NumeroSequencialDoRegistro = numeroSequencialDoLote,
                    TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.ContaFavorecido.TipoConta),
                    InstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                    BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                    AgenciaEContaFavorecido = ObterAgenciaEContaDoFavorecido(transacaoDePagamento.ContaFavorecido),
                    NomeDoFavorecido = transacaoDePagamento.Cedente.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                    SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                    DataDoPagamento = transacaoDePagamento.DataDePagamento,
                    ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                    NossoNumero = transacaoDePagamento.NossoNumero,
                    NumeroDocumento = transacaoDePagamento.NumeroDoDocumento
                };

        /// <summary>
        /// Builds segment B from the payee's address, the Cedente, and the payee's registration.
        /// Registration type and number come from the third party when BeneficiarioTerceiro is set,
        /// otherwise from the Cedente.
        /// </summary>
        private BancoViacred240SegmentoB ObterRegistroDeSegmentoB(BancoViacred240HeaderDoLoteV018 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento) =>
                new BancoViacred240SegmentoB
                {
                    CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                    CodigoDoLote = headerDoLote.CodigoDoLote,
                    NumeroSequencialDoRegistro = numeroSequencialDoLote,
                    TipoDaInscricaoDaEmpresa = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                    NumerodaInscricaoDoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento),
                    EnderecoDoFavorecido = transacaoDePagamento.Cedente.Endereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                    NumeroDoFavorecido = transacaoDePagamento.Cedente.NumeroDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                    ComplementoDoFavorecido = transacaoDePagamento.Cedente.ComplementoDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                    BairroDoFavorecido = transacaoDePagamento.Cedente.BairroDoFavorecido.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                    CidadeDoFavorecido = transacaoDePagamento.Cedente.Cidade.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                    CepDoFavorecido = transacaoDePagamento.Cedente.Cep.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                    EstadoDoFavorecido = transacaoDePagamento.Cedente.Uf.RemovaAcentos().RemovaSimbolos().EmMaisculo()
                };

        /// <summary>
        /// Builds J52 from its J segment: it keeps the J segment's batch and movement code and
        /// takes the next sequence number. The payer is always the account holder. For third-party
        /// payments the Cedente moves into the drawer fields. Otherwise the drawer fields stay 0 or
        /// null.
        /// </summary>
        private BancoViacred240SegmentoJ52 ObterRegistroJ52(TransacaoDePagamento transacaoDePagamento, BancoViacred240SegmentoJ detalheSegmentoJ) =>
                new BancoViacred240SegmentoJ52
                {
                    CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                    CodigoDoLote = detalheSegmentoJ.CodigoDoLote,
                    NumeroSequencialDoRegistro = detalheSegmentoJ.NumeroSequencialDoRegistro + 1,
                    CodigodeMovimentoDeRemessa = detalheSegmentoJ.TipoDeMovimento,
                    TipoDeInscricaoDoPagador = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                    NumeroDeInscricaoDoPagador = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                    NomeDoPagador = ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                    TipoDeInscricaoDoBeneficiario = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                    NumeroDeInscricaoDoBeneficiario = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
                    NomeDoBeneficiario = ObterNomeDoBeneficiarioJ52(transacaoDePagamento),
                    TipoDeInscricaoDoSacador = ObterTipoInscricaoSacador(transacaoDePagamento),
                    NumeroDeInscricaoDoSacador = ObterNumeroDeInscricaoDoSacadorJ52(transacaoDePagamento),
                    NomeDoSacador = ObterNomeDoSacadorJ52(transacaoDePagamento)
                };

        /// <summary>
        /// For a third-party payment with a blank or whitespace-only third-party name, the
        /// Cedente's name is used instead. The name is trimmed but symbols are not removed, unlike
        /// the other name fields.
        /// </summary>
        private string ObterNomeDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            if (transacaoDePagamento.BeneficiarioTerceiro)
            {
                return string.IsNullOrEmpty(transacaoDePagamento.NomeDoTerceiro?.Trim())
                    ? transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo()
                    : transacaoDePagamento.NomeDoTerceiro?.Trim().RemovaAcentos().EmMaisculo();
            }

            return transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo();
        }

        /// <summary>
        /// A null payee account gives a single space. Otherwise the field is agency padded on the
        /// left to 5 characters, a space, account padded to 12, a space, then one check-digit
        /// character.
        /// </summary>
        private string ObterAgenciaEContaDoFavorecido(IdentificacaoDaContaCorrente contaFavorecido)
        {
            if (contaFavorecido == null)
                return " ";

            string value;
            // Both branches build the same layout. For example, agency "123", account "4567" and
            // digit "8" give "00123 000000004567 8".
            if (contaFavorecido.CodigoDoBanco == "707")
            {
                value = contaFavorecido.NumeroDaAgencia.PadLeft(5, "0".To<char>());
                value += " ";
                value += contaFavorecido.NumeroDaConta.PadLeft(12, "0".To<char>());
                value += " ";
                // PadLeft(1) turns an empty digit into "0", and Substring keeps only the first
                // character of a longer digit, so this part is always exactly one character.
                value += contaFavorecido.DigitoVerificadorDaConta.PadLeft(1, "0".To<char>()).Substring(0, 1);
                return value;
            }
            else
            {
                value = contaFavorecido.NumeroDaAgencia.PadLeft(5, "0".To<char>());
                value += " ";
                value += contaFavorecido.NumeroDaConta.PadLeft(12, "0".To<char>());
                value += " ";
                value += contaFavorecido.DigitoVerificadorDaConta.PadLeft(1, "0".To<char>()).Substring(0, 1);
                return value;
            }
        }

        private static string ObterInscricaoDoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            // Caso a transacaoDePagamento NAO seja direcionada à terceiros, utiliza as informações do Cedente. Caso contrário, traz os dados do terceiro inseridos.
            return
                !transacaoDePagamento.BeneficiarioTerceiro
                    ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos()
                    : transacaoDePagamento.InscricaoTerceiro.RemovaSimbolos();
        }

        /// <summary>
        /// The drawer type is 0 when the payment is not for a third party. Otherwise the Cedente is
        /// the drawer and its CPF/CNPJ type is converted.
        /// </summary>
        private int ObterTipoInscricaoSacador(TransacaoDePagamento transacaoDePagamento) =>
            transacaoDePagamento.BeneficiarioTerceiro
                ? ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao)
                : 0;

        /// <summary>
        /// The drawer name is null unless the payment is for a third party. In that case it is the
        /// Cedente's name, upper-cased and without accents.
        /// </summary>
        private string ObterNomeDoSacadorJ52(TransacaoDePagamento transacaoDePagamento) =>
            !transacaoDePagamento.BeneficiarioTerceiro
                ? null
                : transacaoDePagamento.Cedente.Nome?.EmMaisculo().RemovaAcentos();

        /// <summary>
        /// A non-CNPJ number is padded with zeros to 11 digits and then with spaces to 14. A CNPJ
        /// is padded with zeros to 15. For example, "12345678909" becomes "12345678909   " and
        /// "12345678000195" becomes "012345678000195".
        /// </summary>
        private string ObterNumeroDeInscricaoDoSacadorJ52(TransacaoDePagamento transacaoDePagamento) =>
            !transacaoDePagamento.BeneficiarioTerceiro
                ? null
                : transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
                    ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                    : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');

        /// <summary>
        /// The payee type comes from the third party's type when BeneficiarioTerceiro is set,
        /// otherwise from the Cedente's. Both go through ObterTipoDeInscricao, so a type other than
        /// CPF or CNPJ throws.
        /// </summary>
        private int ObterTipoInscricaoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro ? ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro) : ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao);
        }

        /// <summary>
        /// The choice depends on whether InscricaoTerceiro is non-empty, not on
        /// BeneficiarioTerceiro. The padding is the same as in ObterNumeroDeInscricaoDoSacadorJ52.
        /// </summary>
        private static string ObterNumeroDeInscricaoDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            if (!string.IsNullOrEmpty(transacaoDePagamento.InscricaoTerceiro))
            {
                return transacaoDePagamento.TipoInscricaoTerceiro != EnumTipoDeInscricaoGenerico.Cnpj
                    ? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                    : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(15, '0');
            }

            // With no third-party number, the Cedente's CPF/CNPJ is used with the same padding
            // rules.
            return transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
                    ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                    : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
        }

        /// <summary>
        /// Builds segment J from the payment's barcode and amounts. Discount plus rebate go in one
        /// field and fine plus late interest in another. For example, discount 10 and rebate 5 give
        /// 15. The movement type is read from ContaFavorecido, so bill payments also need a payee
        /// account.
        /// </summary>
        private BancoViacred240SegmentoJ ObterRegistroDeSegmentoJ(BancoViacred240HeaderDoLoteV018 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento) =>
            new BancoViacred240SegmentoJ
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.ContaFavorecido.TipoConta).ToString(),
                InstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                NomeDoFavorecido = transacaoDePagamento.Cedente.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                DataDeVencimento = transacaoDePagamento.DataDeVencimento,
                ValorDoTitulo = transacaoDePagamento.ValorDoDocumento,
                ValorDoDescontoMaisAbatimento = transacaoDePagamento.ValorDoDesconto + transacaoDePagamento.ValorDoAbatimento,
                ValorDoAcrescimo = transacaoDePagamento.ValorDaMulta + transacaoDePagamento.ValorDaMora,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo()
            };

        /// <summary>
        /// Adds 1 so the trailer counts itself. The passed count already includes the batch header,
        /// so the total is header + details + trailer.
        /// </summary>
        private BancoViacred240TrailerDoLote ObterRegistroTrailerDoLote(int loteDeServico, int quantidadeRegistrosNoLote, decimal somatorioDeRegistrosDoLote) =>
            new BancoViacred240TrailerDoLote
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = loteDeServico,
                TotalDaQuantidadeDeRegistrosDoLote = quantidadeRegistrosNoLote + 1,
                TotalValorPagos = somatorioDeRegistrosDoLote
            };

        /// <summary>
        /// Maps the payee account type to the movement type: checking account 1, savings account 2,
        /// payment account 3. Any other type throws. The method is virtual so a subclass can change
        /// the mapping.
        /// </summary>
        protected virtual int ConverterParaTipoDeMovimento(TipoContaBancariaEnum tipoDeConta)
        {
            switch (tipoDeConta)
            {
                case TipoContaBancariaEnum.ContaCorrente: return 1;
                case TipoContaBancariaEnum.ContaPoupanca: return 2;
                case TipoContaBancariaEnum.ContaPagamento: return 3;
                default: throw new Exception($"Tipo de Movimento {tipoDeConta} não convertida para Tipo de Movimento do Banco");
            }
        }

        /// <summary>
        /// Keeps the payments whose modality is in the given set, in their original list order.
        /// </summary>
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro) =>
            ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();

        /// <summary>
        /// Must run last. Batch headers are counted by type, and the record total is the current
        /// list size plus one for this trailer. For example, file header, one batch header, two A
        /// segments and one batch trailer make 5, so the trailer writes 6.
        /// </summary>
        private void AdicioneTrailler(ICollection<object> listaDeRegistros)
        {
            var quantidadeDeLotes = listaDeRegistros.OfType<BancoViacred240HeaderDoLoteV018>().Count();
            var quantidadeDeDetalhes = listaDeRegistros.Count;
            quantidadeDeDetalhes++;

            var registroTrailerArquivo = ObterRegistroTrailerDoArquivo(quantidadeDeLotes, quantidadeDeDetalhes);
            listaDeRegistros.Add(registroTrailerArquivo);
        }

        /// <summary>
        /// The record total is stored as text, while the batch count stays an integer.
        /// </summary>
        private BancoViacred240TrailerDoArquivo ObterRegistroTrailerDoArquivo(int quantidadeDeLotes, int quantidadeDeDetalhes) => new BancoViacred240TrailerDoArquivo
        {
            CodigoDoBanco = ContaCorrente.CodigoDoBanco,
            TotalDaQuantidadeDeLotes = quantidadeDeLotes,
            TotalDaQuantidadeDeRegistros = quantidadeDeDetalhes.ToString()
        };

        /// <summary>
        /// Adds the file header; CrieListaDeRegistros calls this first so the header is the first
        /// record.
        /// </summary>
        private void AdicioneHeader(ICollection<object> listaDeRegistros)
        {
            var registroHeaderArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeaderArquivo);
        }

        /// <summary>
        /// Builds the file header from the account holder and account. The remittance sequence
        /// comes from NumeroDaRemessa. Generation date and time both come from the same
        /// DataEHoraDaRemessa value.
        /// </summary>
        private BancoViacred240HeaderArquivo ObterRegistroHeaderArquivo()
        {
            return new BancoViacred240HeaderArquivo()
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                NomeDoBanco = " COOPCENTRAL AILOS",
                TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos(),
                DigitoDaAgencia = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos().RemovaEspacos(),
                Conta = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos().RemovaEspacos(),
                DigitoDaConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos().RemovaEspacos(),
                NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                CodigoDoArquivoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>().ToString(),
                SequenciaNsa = ContaCorrente.NumeroDaRemessa.ToString(),
                DataDeGeracao = ContaCorrente.DataEHoraDaRemessa,
                HoraDaGeracao = ContaCorrente.DataEHoraDaRemessa,
                CodigoDoConvenio = ContaCorrente.NumeroDoConvenio,
                DesidadeDoArquivo = _densidadeDoArquivo
            };
        }

        /// <summary>
        /// Maps CPF to 1 and CNPJ to 2. Any other value throws ArgumentOutOfRangeException, which
        /// stops the file being built.
        /// </summary>
        private int ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            switch (tipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf: return 1;
                case EnumTipoDeInscricaoGenerico.Cnpj: return 2;
                default: throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao, null);
            }
        }
    }
}
