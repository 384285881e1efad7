/*
 * Builds a Banestes CNAB 400 payment remittance as an ordered list of record objects that a
 * FileHelpers MultiRecordEngine writes out. CrieListaDeRegistros adds a header, then the payments
 * from ContaCorrente.ListaDePagamentos split into DOC, TED, transfer and barcode sections by
 * modality, then a trailer carrying the summed value. Two instance members carry state between
 * these steps. _numeroSequencial numbers the header and each payment record, and
 * ValorTotalDePagamento is raised by the payment loops and read by the trailer. Each record copies
 * payer data from ContaCorrente and payee data from the transaction, passing enums through the
 * Converter* and ObterTipoDeInscricao code tables, which throw on unmapped values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.Banestes.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.Banestes.Cnab400
{
    /// <summary>
    /// Because the counter and the running total live on the instance, only a fresh instance is
    /// sure to number records from 1 and to total from zero.
    /// </summary>
    public class RemessaBanestesCnab400 : BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// Next sequence number to assign. Starts at 1 for the header and advances once per record;
        /// it is never reset, so a second call to CrieListaDeRegistros on the same instance
        /// continues numbering from where the first stopped.
        /// </summary>
        int _numeroSequencial = 1;

        public RemessaBanestesCnab400()
        {
            // Assigned in the constructor, so the layout is in place before any other member of
            // the instance can run.
            LayoutBancario = new BanestesCnab400Layout();
        }

        /// <summary>
        /// The order of types in this call does not set the order of records in the file. That
        /// order comes from the list that CrieListaDeRegistros returns.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every record type added to the list must be registered here, or the engine cannot
            // write it.
            var engine = new MultiRecordEngine(typeof(Banestes400Header), typeof(Banestes400Remessa), typeof(Banestes400RemessaDoc), typeof(Banestes400RemessaTransferencia), typeof(Banestes400TedRemessa), typeof(Banestes400Trailler));

            return engine;
        }

        /// <summary>
        /// Example: one DocCompe payment and two Fgts payments give header 1, DOC 2, Fgts 3 and 4,
        /// and trailer 5, and the trailer total is the sum of the three payment values.
        /// </summary>
        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            // Typed as object? because the list mixes the header, four payment record classes and
            // the trailer.
            var listaDeRegistros = new List<object?>();

            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            // ValorTotalDePagamento is read here only after AdicioneRegistros has summed every
            // payment into it; calling this before the records are added would write a zero or
            // partial total.
            AdicioneTrailler(ValorTotalDePagamento, listaDeRegistros);

            return listaDeRegistros;
        }

        /// <summary>
        /// The call order fixes the order of records in the file and their sequence numbers: DOC
        /// first, then TED, then transfers, then barcode payments.
        /// </summary>
        void AdicioneRegistros(List<object?> listaDeRegistros)
        {
            AdicioneDoc(listaDeRegistros);
            AdicioneTed(listaDeRegistros);
            AdicioneTransferencias(listaDeRegistros);
            AdicionePagamentosComCodigoDeBarras(listaDeRegistros);
        }

        /// <summary>
        /// Each matching payment becomes one Banestes400Remessa from ObterRegistroRemessa. Each one
        /// takes the current sequence number and adds its value to the total.
        /// </summary>
        void AdicionePagamentosComCodigoDeBarras(List<object?> listaDeRegistros)
        {
            // Modalities written as barcode payment records. A modality missing from every
            // Adicione* list is never written, and its value is left out of the total.
            EnumModalidadesDePagamentoGenerico[] transacoesDoRegistro =
            {
                EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco,
                EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros,
                EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias,
                EnumModalidadesDePagamentoGenerico.Ipva,
                EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras,
                EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais,
                EnumModalidadesDePagamentoGenerico.Fgts,
                EnumModalidadesDePagamentoGenerico.Darj,
                EnumModalidadesDePagamentoGenerico.Dpvat,
                EnumModalidadesDePagamentoGenerico.DareIcmsSp,
                EnumModalidadesDePagamentoGenerico.Gare,
                EnumModalidadesDePagamentoGenerico.Gnre,
                EnumModalidadesDePagamentoGenerico.Gps,
                EnumModalidadesDePagamentoGenerico.DarfNormal,
                EnumModalidadesDePagamentoGenerico.DarfSimples
            };

            // The filter keeps the order of ListaDePagamentos. The grouping below then decides the
            // final order within this section.
            var listaDeTransacoesDoRegistro = FiltrarModalidadeDeTransacoesDePagamento(transacoesDoRegistro);

            // With no matching payments nothing is added and the sequence counter does not move.
            if (!listaDeTransacoesDoRegistro.Any())
                return;

            // GroupBy keeps groups in order of each key's first appearance and keeps payment order
            // within a group, so equal modality and type pairs end up next to each other. Example
            // with one TipoDePagamento: Ipva A, Fgts B, Ipva C are written as A, C, B and, with no
            // earlier payment records, get numbers 2, 3 and 4.
            var listaDeTransacoesAgrupadas =
                listaDeTransacoesDoRegistro
                    .GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento })
                    .ToList();

            foreach (var transacoes in listaDeTransacoesAgrupadas)
            {
                // Materializes the group before the inner loop. Iterating the grouping directly
                // would visit the same payments in the same order.
                var listaDeTransacoes = transacoes.ToList();

                foreach (var transacao in listaDeTransacoes)
                {
                    // The record takes the counter's value before the increment below, so
                    // consecutive records get consecutive numbers with no gaps.
                    var registro = ObterRegistroRemessa(_numeroSequencial, transacao);

                    listaDeRegistros.Add(registro);

                    _numeroSequencial++;
                    // The running total is accumulated as each record is emitted, so the trailer
                    // total matches exactly the payments written. Like the counter, it is not
                    // reset between runs.
                    ValorTotalDePagamento += transacao.ValorDoPagamento;
                }
            }
        }

        /// <summary>
        /// Same flow as the barcode section, but each payment becomes a
        /// Banestes400RemessaTransferencia. This section runs after DOC and TED, so its numbers
        /// follow theirs.
        /// </summary>
        void AdicioneTransferencias(List<object?> listaDeRegistros)
        {
            // No modality here appears in the DOC, TED or barcode lists, so a payment cannot be
            // written twice. CreditoEmContaCorrente and CreditoEmContaRealTime both become payment
            // type "CC", and CreditoEmContaPoupanca becomes "CP".
            EnumModalidadesDePagamentoGenerico[] transacoesDoRegistro =
            {
                EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime
            };

            var listaDeTransacoesDoRegistro = FiltrarModalidadeDeTransacoesDePagamento(transacoesDoRegistro);

            if (!listaDeTransacoesDoRegistro.Any())
                return;

            // Example with one TipoDePagamento: Poupanca, Corrente, Poupanca payments are written
            // as Poupanca, Poupanca, Corrente.
            var listaDeTransacoesAgrupadas =
            listaDeTransacoesDoRegistro
                .GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento })
                .ToList();

            foreach (var transacoes in listaDeTransacoesAgrupadas)
            {
                var listaDeTransacoes = transacoes.ToList();

                foreach (var transacao in listaDeTransacoes)
                {
                    // The current counter becomes this record's sequence number. The counter and
                    // the total are advanced right after.
                    var registro = ObterRegistroTransferencia(_numeroSequencial, transacao);

                    listaDeRegistros.Add(registro);

                    _numeroSequencial++;
                    ValorTotalDePagamento += transacao.ValorDoPagamento;
                }
            }
        }

        /// <summary>
        /// Same flow, building Banestes400TedRemessa records. It runs second, right after the DOC
        /// section.
        /// </summary>
        void AdicioneTed(List<object?> listaDeRegistros)
        {
            // Both modalities get payment type "TED" in the file. They still form separate groups,
            // because the grouping key includes the modality itself.
            EnumModalidadesDePagamentoGenerico[] transacoesDoRegistro =
            {
                EnumModalidadesDePagamentoGenerico.TedCip,
                EnumModalidadesDePagamentoGenerico.TedStr
            };

            var listaDeTransacoesDoRegistro = FiltrarModalidadeDeTransacoesDePagamento(transacoesDoRegistro);

            if (!listaDeTransacoesDoRegistro.Any())
                return;

            var listaDeTransacoesAgrupadas =
            listaDeTransacoesDoRegistro
                .GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento })
                .ToList();

            foreach (var transacoes in listaDeTransacoesAgrupadas)
            {
                var listaDeTransacoes = transacoes.ToList();

                foreach (var transacao in listaDeTransacoes)
                {
                    // Sequence number first, then the counter and the total are updated, as in the
                    // other sections.
                    var registro = ObterRegistroTedRemessa(_numeroSequencial, transacao);

                    listaDeRegistros.Add(registro);

                    _numeroSequencial++;
                    ValorTotalDePagamento += transacao.ValorDoPagamento;
                }
            }
        }

        /// <summary>
        /// Runs first among the payment sections, so when DOC payments exist they take numbers 2
        /// and up, right after the header.
        /// </summary>
        void AdicioneDoc(List<object?> listaDeRegistros)
        {
            // With a single modality, the grouping below only splits the payments by
            // TipoDePagamento.
            EnumModalidadesDePagamentoGenerico[] transacoesDoRegistro =
            {
                EnumModalidadesDePagamentoGenerico.DocCompe
            };

            var listaDeTransacoesDoRegistro = FiltrarModalidadeDeTransacoesDePagamento(transacoesDoRegistro);

            if (!listaDeTransacoesDoRegistro.Any())
                return;

            var listaDeTransacoesAgrupadas =
            listaDeTransacoesDoRegistro
                .GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento })
                .ToList();

            foreach (var transacoes in listaDeTransacoesAgrupadas)
            {
                var listaDeTransacoes = transacoes.ToList();

                foreach (var transacao in listaDeTransacoes)
                {
                    // Builds a Banestes400RemessaDoc, which also carries the destination agency
                    // and bank.
                    var registro = ObterRegistroDoc(_numeroSequencial, transacao);

                    listaDeRegistros.Add(registro);

                    _numeroSequencial++;
                    ValorTotalDePagamento += transacao.ValorDoPagamento;
                }
            }
        }

        /// <summary>
        /// Sum of ValorDoPagamento over every payment record written. It starts at zero and grows
        /// with each record.
        /// </summary>
        internal decimal ValorTotalDePagamento { get; set; }

        /// <summary>
        /// Takes ICollection rather than List because it only needs Add. It must run before any
        /// payment section so the header keeps sequence number 1.
        /// </summary>
        void AdicioneHeader(ICollection<object?> listaDeRegistros)
        {
            // The record is built while the counter still holds 1, and the increment comes only
            // after it is added.
            var headerDeArquivo = ObterRegistroHeaderArquivo();

            listaDeRegistros.Add(headerDeArquivo);

            // The header takes sequence 1 and leaves the counter at 2, so the first payment record
            // is numbered 2.
            _numeroSequencial++;
        }

        /// <summary>
        /// Reads _numeroSequencial but does not change it. If the account number ends right after
        /// its hyphen, as in "00123-", the second part is empty and Substring(0, 1) throws
        /// ArgumentOutOfRangeException. An all-zero number part such as "000-4" trims to an empty
        /// string, giving just "4".
        /// </summary>
        Banestes400Header ObterRegistroHeaderArquivo()
        {
            // Two input shapes are accepted. With a hyphen, as in "00123-4", the leading zeros of
            // the number are dropped and the first character after the hyphen is appended, giving
            // "1234". Without a hyphen, as in "00123", the separate check digit is appended
            // instead. Any characters after the first one past the hyphen are discarded.
            var numeroDaContaFormatado = ContaCorrente.NumeroDaConta.NumeroDaConta.Contains('-') ? ContaCorrente.NumeroDaConta.NumeroDaConta.Split('-')[0].TrimStart('0') + ContaCorrente.NumeroDaConta.NumeroDaConta.Split('-')[1].Substring(0, 1) : ContaCorrente.NumeroDaConta.NumeroDaConta.TrimStart('0') + ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta;

            // Apart from the account, name, date, time and file number, every field is a fixed
            // literal, so each header from this class carries the same bank code, bank name and
            // service identifiers. DataDaGravacao and HoraDaGravacao both receive the same
            // DataEHoraDaRemessa value.
            var header = new Banestes400Header
            {
                ContaCorrente = numeroDaContaFormatado,
                NomeDoCliente = ContaCorrente.Sacado.Nome.RemovaAcentos(),
                DataDaGravacao = ContaCorrente.DataEHoraDaRemessa,
                HoraDaGravacao = ContaCorrente.DataEHoraDaRemessa,
                NumeroSequencialDeArquivo = ContaCorrente.NumeroDaRemessa,
                IdDoArquivo = 1,
                IdDoArquivoExtenso = "Remessa",
                IdTipoServico = "11",
                IdTipoServicoExtenso = "Pagamentos",
                CodigoDoBanco = "021",
                NomeDoBanco = "BANESTES S.A",
                NumeroSequencialDeRegistro = _numeroSequencial
            };

            return header;
        }

        /// <summary>
        /// Maps the payer's document type to the one-character code used in the file: "1" for CPF
        /// and "2" for CNPJ. Any other value throws, which aborts generation of the whole file.
        /// </summary>
        string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            switch (tipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
                default:
                    throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao, null);
            }
        }

        /// <summary>
        /// Both NumeroDaTransacaoParaOCliente and IdentificacaoDaOperacaoNoCliente receive
        /// transacao.SeuNumero. Unlike the DOC, transfer and barcode records, this record sets no
        /// due date, interest or rebate.
        /// </summary>
        Banestes400TedRemessa ObterRegistroTedRemessa(int numeroSequencial, TransacaoDePagamento transacao)
        {
            // ObterContaCorrente is evaluated anew for each record. For one account it yields the
            // same string every time.
            var registroTed = new Banestes400TedRemessa
            {
                ContaCorrente = ObterContaCorrente(),

                TipoDeInscricaoDoCliente = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroInscricaoCliente = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos()?.EmMaisculo(),

                AgenciaDestino = transacao.ContaFavorecido.NumeroDaAgencia.RemovaSimbolos(),
                ContaDestino = transacao.ContaFavorecido.NumeroDaConta.RemovaSimbolos(),
                BancoDestino = transacao.ContaFavorecido.CodigoDoBanco.RemovaSimbolos(),

                CepFornecedor = transacao.Cedente.Cep.RemovaAcentos().EmMaisculo(),
                CidadeFornecedor = transacao.Cedente.Cidade.RemovaAcentos().EmMaisculo(),
                UfFornecedor = transacao.Cedente.Uf.RemovaAcentos().EmMaisculo(),
                BairroFornecedor = transacao.Cedente.BairroDoFavorecido.RemovaAcentos().EmMaisculo(),
                EnderecoFornecedor = transacao.Cedente.Endereco.RemovaAcentos().EmMaisculo(),

                DataDoAgendamento = transacao.DataDePagamento,
                NumeroSequencialDoRegistro = numeroSequencial,

                NumeroDaTransacaoParaOCliente = transacao.SeuNumero,
                NumeroProtocolo = transacao.ProtocoloDoPagamento,

                ValorPagamento = transacao.ValorDoPagamento,
                TipoDeDocumento = ConverterTipoDeDocumento(transacao.TipoDeDocumento),
                TipoPagamento = ConverterTipoDePagamento(transacao.ModalidadeDePagamento),
                CodigoOcorrencia = "01",
                MesmaTitularidade = ConverterTitularidade(transacao.FormaDePagamentoBancoPadraoConsolidado),
                NomeDestinatario = transacao.NomeDoFavorecido,
                CpfCnpjDestinatario = ContaCorrente.Sacado.CnpjCpf.RemovaSimbolos(),
                TipoDeContaDestinatario = ConverterTipoDeConta(ContaCorrente.TipoDeConta),
                TipoDeInscricaoDestinatario = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),

                CodigoFinalidade = transacao.FinalidadeDocTedTransferenciaPorBanco,
                IdentificacaoDaOperacaoNoCliente = transacao.SeuNumero
            };
            return registroTed;
        }

        /// <summary>
        /// Only the destination account number is copied from ContaFavorecido. No destination
        /// agency or bank code is set, unlike in the DOC and TED records.
        /// </summary>
        Banestes400RemessaTransferencia ObterRegistroTransferencia(int numeroSequencial, TransacaoDePagamento transacao)
        {
            // If Cedente.CnpjCpf is null, the null-conditional operator leaves
            // InscricaoDoFornecedor null instead of throwing.
            var registroTransferencia = new Banestes400RemessaTransferencia
            {
                ContaCorrente = ObterContaCorrente(),

                TipoDeInscricaoDoCliente = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroInscricaoCliente = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos()?.EmMaisculo(),

                ContaDestino = transacao.ContaFavorecido.NumeroDaConta.RemovaSimbolos(),

                NomeFornecedor = transacao.NomeDoFavorecido.RemovaAcentos(),
                CepFornecedor = transacao.Cedente.Cep.RemovaAcentos().EmMaisculo(),
                CidadeFornecedor = transacao.Cedente.Cidade.RemovaAcentos().EmMaisculo(),
                UfFornecedor = transacao.Cedente.Uf.RemovaAcentos().EmMaisculo(),
                InscricaoDoFornecedor = transacao.Cedente.CnpjCpf?.RemovaSimbolos(),
                BairroFornecedor = transacao.Cedente.BairroDoFavorecido.RemovaAcentos().EmMaisculo(),
                EnderecoFornecedor = transacao.Cedente.Endereco.RemovaAcentos().EmMaisculo(),

                DataDoAgendamento = transacao.DataDePagamento,
                NumeroSequencialDoRegistro = numeroSequencial,

                DataVencimento = transacao.DataDeVencimento,
                NumeroDaTransacaoParaOCliente = transacao.SeuNumero,
                NumeroProtocolo = transacao.ProtocoloDoPagamento,

                ValorPagamento = transacao.ValorDoPagamento,
                ValorJurosDeMora = transacao.ValorDaMora,
                ValorAbatimento = transacao.ValorDoAbatimento,
                TipoDeDocumento = ConverterTipoDeDocumento(transacao.TipoDeDocumento),
                TipoPagamento = ConverterTipoDePagamento(transacao.ModalidadeDePagamento),

                CodigoOcorrencia = "01",
            };
            return registroTransferencia;
        }

        /// <summary>
        /// Sets the same fields as the transfer record, plus the destination agency and bank. The
        /// variable name is the same as in the transfer builder, but the object is a
        /// Banestes400RemessaDoc.
        /// </summary>
        Banestes400RemessaDoc ObterRegistroDoc(int numeroSequencial, TransacaoDePagamento transacao)
        {
            // NomeFornecedor comes from NomeDoFavorecido, with RemovaAcentos applied but not
            // EmMaisculo, as in the transfer record.
            var registroTransferencia = new Banestes400RemessaDoc
            {
                ContaCorrente = ObterContaCorrente(),

                TipoDeInscricaoDoCliente = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroInscricaoCliente = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos()?.EmMaisculo(),

                AgenciaDestino = transacao.ContaFavorecido.NumeroDaAgencia.RemovaSimbolos(),
                ContaDestino = transacao.ContaFavorecido.NumeroDaConta.RemovaSimbolos(),
                BancoDestino = transacao.ContaFavorecido.CodigoDoBanco.RemovaSimbolos(),

                NomeFornecedor = transacao.NomeDoFavorecido.RemovaAcentos(),
                CepFornecedor = transacao.Cedente.Cep.RemovaAcentos().EmMaisculo(),
                CidadeFornecedor = transacao.Cedente.Cidade.RemovaAcentos().EmMaisculo(),
                UfFornecedor = transacao.Cedente.Uf.RemovaAcentos().EmMaisculo(),
                InscricaoDoFornecedor = transacao.Cedente.CnpjCpf?.RemovaSimbolos(),
                BairroFornecedor = transacao.Cedente.BairroDoFavorecido.RemovaAcentos().EmMaisculo(),
                EnderecoFornecedor = transacao.Cedente.Endereco.RemovaAcentos().EmMaisculo(),

                DataDoAgendamento = transacao.DataDePagamento,
                NumeroSequencialDoRegistro = numeroSequencial,

                DataVencimento = transacao.DataDeVencimento,
                NumeroDaTransacaoParaOCliente = transacao.SeuNumero,
                NumeroProtocolo = transacao.ProtocoloDoPagamento,

                ValorPagamento = transacao.ValorDoPagamento,
                ValorJurosDeMora = transacao.ValorDaMora,
                ValorAbatimento = transacao.ValorDoAbatimento,
                TipoDeDocumento = ConverterTipoDeDocumento(transacao.TipoDeDocumento),
                TipoPagamento = ConverterTipoDePagamento(transacao.ModalidadeDePagamento),

                CodigoOcorrencia = "01",
            };
            return registroTransferencia;
        }

        /// <summary>
        /// Unlike the DOC and transfer records, the supplier name comes from Cedente.Nome, and
        /// EmMaisculo is applied to it. CodigoDeBarras is copied unchanged.
        /// </summary>
        Banestes400Remessa ObterRegistroRemessa(int numeroSequencial, TransacaoDePagamento transacao)
        {
            // FormaObtencaoCodigoBarras and CodigoOcorrencia are fixed literals, so every barcode
            // record gets the same values.
            var registroDeTributo = new Banestes400Remessa
            {
                ContaCorrente = ObterContaCorrente(),

                TipoDeInscricaoDoCliente = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroInscricaoCliente = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos()?.EmMaisculo(),

                NomeFornecedor = transacao.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                CepFornecedor = transacao.Cedente.Cep.RemovaAcentos().EmMaisculo(),
                CidadeFornecedor = transacao.Cedente.Cidade.RemovaAcentos().EmMaisculo(),
                UfFornecedor = transacao.Cedente.Uf.RemovaAcentos().EmMaisculo(),
                InscricaoDoFornecedor = transacao.Cedente.CnpjCpf?.RemovaSimbolos(),
                BairroFornecedor = transacao.Cedente.BairroDoFavorecido.RemovaAcentos().EmMaisculo(),
                EnderecoFornecedor = transacao.Cedente.Endereco.RemovaAcentos().EmMaisculo(),

                DataDoAgendamento = transacao.DataDePagamento,
                NumeroSequencialDoRegistro = numeroSequencial,

                DataVencimento = transacao.DataDeVencimento,
                CodigoDeBarras = transacao.CodigoDeBarras,
                NumeroDaTransacaoParaOCliente = transacao.SeuNumero,
                NumeroProtocolo = transacao.ProtocoloDoPagamento,

                ValorPagamento = transacao.ValorDoPagamento,
                ValorJurosDeMora = transacao.ValorDaMora,
                ValorAbatimento = transacao.ValorDoAbatimento,
                TipoDeDocumento = ConverterTipoDeDocumento(transacao.TipoDeDocumento),
                TipoPagamento = ConverterTipoDePagamento(transacao.ModalidadeDePagamento),

                FormaObtencaoCodigoBarras = "1",
                CodigoOcorrencia = "01",
            };
            return registroDeTributo;
        }

        /// <summary>
        /// Public, and called once for each payment record. All payment records of one file
        /// therefore carry the same account string, while the header uses its own format from
        /// ObterRegistroHeaderArquivo.
        /// </summary>
        public string ObterContaCorrente()
        {
            // Unlike the header, leading zeros are kept here and the check digit always comes from
            // DigitoVerificadorDaConta, even when the account number carries its own digit after a
            // hyphen. "00123-4" with digit "4" gives "001234".
            return ContaCorrente.NumeroDaConta.NumeroDaConta.Split('-')[0] + ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta;
        }

        /// <summary>
        /// Checking and savings accounts map to "C" and "P" whether individual or joint. Any other
        /// account type throws.
        /// </summary>
        string ConverterTipoDeConta(EnumTiposDeContaGenerico tipoDeConta)
        {
            // Both individual and joint accounts of each kind share a code. Only the TED record
            // calls this, passing the type of the remitting account.
            switch (tipoDeConta)
            {
                case EnumTiposDeContaGenerico.ContaCorrenteIndividual:
                case EnumTiposDeContaGenerico.ContaCorrenteConjunta:
                    return "C";
                case EnumTiposDeContaGenerico.ContaPoupancaIndividual:
                case EnumTiposDeContaGenerico.ContaPoupancaConjunta:
                    return "P";
                default:
                    throw new ArgumentOutOfRangeException(nameof(tipoDeConta), tipoDeConta, null);
            }
        }

        /// <summary>
        /// Unlike the other converters, this one never throws. Only TedOutraTitularidade gives "N",
        /// and every other value, including ones that have nothing to do with TED, gives "S".
        /// </summary>
        string ConverterTitularidade(EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamento)
        {
            return formaDePagamento == EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade ? "N" : "S";
        }

        /// <summary>
        /// Maps a modality to the file's payment type code. Several modalities share a code: for
        /// example Ipva and Dpvat both map to "DUD". CartaoSalario and Ispb are mapped here but are
        /// not in any list that builds records. An unmapped modality throws.
        /// </summary>
        string ConverterTipoDePagamento(EnumModalidadesDePagamentoGenerico tipoPagamento)
        {
            // Every modality in the four Adicione* lists has a case here, so the default branch is
            // not reached for records this class builds. Only a modality added to a list without a
            // case here would throw.
            switch (tipoPagamento)
            {
                case EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco:
                case EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros:
                case EnumModalidadesDePagamentoGenerico.DareIcmsSp:
                case EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras:
                case EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais:
                case EnumModalidadesDePagamentoGenerico.Darj:
                case EnumModalidadesDePagamentoGenerico.Gare:
                case EnumModalidadesDePagamentoGenerico.CartaoSalario:
                case EnumModalidadesDePagamentoGenerico.Ispb:
                case EnumModalidadesDePagamentoGenerico.Gnre:
                    return "COB";

                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
                    return "CC";

                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                    return "CP";

                case EnumModalidadesDePagamentoGenerico.DarfNormal:
                    return "DRB";

                case EnumModalidadesDePagamentoGenerico.DarfSimples:
                    return "DRS";

                case EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias:
                    return "CCS";

                case EnumModalidadesDePagamentoGenerico.DocCompe:
                    return "DOC";

                case EnumModalidadesDePagamentoGenerico.Fgts:
                    return "FGT";

                case EnumModalidadesDePagamentoGenerico.TedCip:
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    return "TED";

                case EnumModalidadesDePagamentoGenerico.Gps:
                    return "GPB";

                case EnumModalidadesDePagamentoGenerico.Ipva:
                case EnumModalidadesDePagamentoGenerico.Dpvat:
                    return "DUD";

                default:
                    throw new ArgumentOutOfRangeException(nameof(tipoPagamento), tipoPagamento, null);
            }
        }

        /// <summary>
        /// Only Duplicata gets its own code, "DM". Every other listed document type is written as
        /// "OUT", and an unknown type throws.
        /// </summary>
        public string ConverterTipoDeDocumento(EnumTiposDeDocumentoGenerico tipoDeDocumento)
        {
            // All four record builders call this, so an unknown document type on any selected
            // payment stops the whole file from being produced.
            switch (tipoDeDocumento)
            {
                case EnumTiposDeDocumentoGenerico.Duplicata:
                    return "DM";
                case EnumTiposDeDocumentoGenerico.Fatura:
                    return "OUT";
                case EnumTiposDeDocumentoGenerico.NotaFiscal:
                    return "OUT";
                case EnumTiposDeDocumentoGenerico.NotaFiscalFatura:
                    return "OUT";
                case EnumTiposDeDocumentoGenerico.Outros:
                    return "OUT";

                default:
                    throw new ArgumentOutOfRangeException(nameof(tipoDeDocumento), tipoDeDocumento, null);
            }
        }

        /// <summary>
        /// Static, so it reads no instance state. The total comes in as a parameter, and the
        /// sequence number comes from the list as it stands when called.
        /// </summary>
        static void AdicioneTrailler(decimal valorTotalDePagamento, ICollection<object?> listaDeRegistros)
        {
            // The trailer's sequence is derived from the record count rather than
            // _numeroSequencial, so it is one past the last record. With a header and three
            // payments the list holds 4 items, and the trailer gets 5.
            var numeroSequencial = listaDeRegistros.Count();
            numeroSequencial = numeroSequencial + 1;
            // The trailer must be added last. Adding it earlier would give it a number that is not
            // one past the last record.
            var trailler = ObterRegistroTrailerDoArquivo(valorTotalDePagamento, numeroSequencial);

            listaDeRegistros.Add(trailler);
        }

        /// <summary>
        /// Sets only the total and the sequence number. It sets no count of records, and all other
        /// fields of the trailer are left as Banestes400Trailler defines them.
        /// </summary>
        static Banestes400Trailler ObterRegistroTrailerDoArquivo(decimal valorTotalDePagamento,
                                                                 int numeroSequencialDoRegistro) =>
            new Banestes400Trailler
            {
                ValorTotalDosPagamentos = valorTotalDePagamento,
                NumeroSequencialDoRegistro = numeroSequencialDoRegistro
            };

        /// <summary>
        /// Selects the account's payments whose modality is in the given set and keeps their
        /// original order. A payment whose modality matches none of the sets is silently left out
        /// of the file.
        /// </summary>
        List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro) =>
            ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento))
                .ToList();
    }
}
