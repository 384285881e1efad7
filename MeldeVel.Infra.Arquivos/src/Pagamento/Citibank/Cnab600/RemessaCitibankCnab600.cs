/*
 * Builds the list of fixed-width records for a Citibank CNAB 600 payment remittance, and the
 * FileHelpers engine that writes them. CrieListaDeRegistros walks the account's payment list one
 * group at a time, keeping the transactions whose modality belongs to that group. Each kept
 * transaction becomes a main record, with or without tax data; a tax payment also gets a
 * complement record placed right after it. One counter on the instance numbers the main records in
 * the order the groups run, and the trailer added last counts and totals those main records.
 * ConverterParaLancamento maps each modality to a payment type code, and that code decides which
 * beneficiary bank fields get filled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab600
{
    /// <summary>
    /// Remittance generator for the Citibank 600-position layout. The inherited ContaCorrente
    /// supplies the debited account, its holder (Sacado) and ListaDePagamentos, and every record
    /// builder here reads from it.
    /// </summary>
    public class RemessaCitibankCnab600: BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// Sequence number shared by all main records. Each main-record builder increments it
        /// before use, so the first record gets 1. Complement records and the trailer do not
        /// advance it. Nothing shown resets it, so a second list build on the same instance
        /// continues from the last value.
        /// </summary>
        private int _sequencialRegistroArquivo;

        /// <summary>
        /// Placeholder written into the bank, agency and account fields that do not apply to the
        /// chosen payment type.
        /// </summary>
        private const string NumeroZero ="0";

        /// <summary>
        /// Sets the inherited layout to the Citibank CNAB 600 definition before any generation
        /// runs.
        /// </summary>
        public RemessaCitibankCnab600()
        {
            LayoutBancario = new CitibankCnab600Layout();
        }

        /// <summary>
        /// Registers every record class this generator places in the list: the two main payment
        /// records, the tax complement and the trailer.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(typeof(CitiBank600PagamentoSemTributo), typeof(CitiBank600PagamentoComTributo), typeof(CitiBank600PagamentoComTributoComplemento),typeof(CitiBank600Tailer));
        }

        /// <summary>
        /// Detail records go in first and the trailer last, because AdicioneTrailler counts and
        /// sums whatever is already in the list when it is called.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            List<object> listaDeRegistros = new List<object>();

            AdicionaLoteERegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        /// <summary>
        /// The group order fixes both the position of records in the file and their sequence
        /// numbers: credits and transfers, then bank titles, utilities, barcode taxes, FGTS and
        /// last DARF without barcode. For example, two credits and one GPS payment give sequences 1
        /// and 2 to the credits and 3 to the GPS record.
        /// </summary>
        private void AdicionaLoteERegistros(List<object> listaDeRegistros)
        {
            AdicionaLoteERegistrosChequeCreditoContaCorrente(listaDeRegistros);
            AdicioneLoteERegistrosTitulosBancarios(listaDeRegistros);
            AdicioneLoteERegistrosPagamentoConcessionarias(listaDeRegistros);

            AdicioneLoteERegistrosTributosComCodigoDeBarras(listaDeRegistros);
            AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(listaDeRegistros);
            AdicioneLoteERegistrosTributosSemCodigoDeBarrasN2DarfNormal(listaDeRegistros);
        }

        /// <summary>
        /// Each FGTS payment produces a tax main record followed at once by its complement. Two
        /// FGTS transactions therefore add four records, in the order main, complement, main,
        /// complement.
        /// </summary>
        private void AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.Fgts,
            };

            var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoes.Any()) return;

            foreach (var transacaoDePagamento in transacoes)
            {
                // The complement is added directly after its own main record, so each pair stays
                // together in the list order the engine writes.
                var registroDeSegmentoTributosComCodigoBarrasFgts = ObterRegistroDeSegmentoTributosComCodigoBarrasFgts(transacaoDePagamento);
                listaDeRegistros.Add(registroDeSegmentoTributosComCodigoBarrasFgts);

                var complementoDoTributoComCodigoDeBarrasFgts = ObterComplementoDoTributoComCodigoDeBarrasFgts(transacaoDePagamento);
                listaDeRegistros.Add(complementoDoTributoComCodigoDeBarrasFgts);
            }
        }

        /// <summary>
        /// DARF payments without barcode use the same main-then-complement pairing. Here the
        /// complement carries the amounts and the reference number instead of a barcode.
        /// </summary>
        private void AdicioneLoteERegistrosTributosSemCodigoDeBarrasN2DarfNormal(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.DarfNormal,
            };

            var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoes.Any()) return;

            foreach (var transacaoDePagamento in transacoes)
            {
                var registroDeSegmentoTributosSemCodigoBarrasDarfNormal = ObterRegistroDeSegmentoTributosSemCodigoBarrasDarfNormal(transacaoDePagamento);
                listaDeRegistros.Add(registroDeSegmentoTributosSemCodigoBarrasDarfNormal);

                var complementoDoTributoSemCodigoDeBarrasDarfNormal = ObterComplementoDoTributoSemCodigoDeBarrasDarfNormal(transacaoDePagamento);
                listaDeRegistros.Add(complementoDoTributoSemCodigoDeBarrasDarfNormal);
            }
        }

        /// <summary>
        /// Utility payments reuse the bank-title record builder. They come out as records without
        /// tax data, with payment type "088" and the transaction's barcode.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoConcessionarias(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias,
            };

            var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoes.Any()) return;

            foreach (var transacaoDePagamento in transacoes)
            {
                var registroDeSegmentoConcessionarias = ObterRegistroDeSegmentoTitulosBancarios(transacaoDePagamento);
                listaDeRegistros.Add(registroDeSegmentoConcessionarias);
            }
        }

        /// <summary>
        /// Covers every barcode-paid tax except FGTS. Each transaction adds a main tax record and
        /// its complement, and all these modalities map to payment type "089".
        /// </summary>
        private void AdicioneLoteERegistrosTributosComCodigoDeBarras(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras,
                EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais,
                EnumModalidadesDePagamentoGenerico.DarfSimples,
                EnumModalidadesDePagamentoGenerico.Darj,
                EnumModalidadesDePagamentoGenerico.Dpvat,
                EnumModalidadesDePagamentoGenerico.DareIcmsSp,
                EnumModalidadesDePagamentoGenerico.Gare,
                EnumModalidadesDePagamentoGenerico.Gps,
                EnumModalidadesDePagamentoGenerico.Gnre,
                EnumModalidadesDePagamentoGenerico.Ipva,
            };

            var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoes.Any()) return;

            foreach (var transacaoDePagamento in transacoes)
            {
                var registroDeSegmentoTributosComCodigoBarras = ObterRegistroDeSegmentoTributosComCodigoBarras(transacaoDePagamento);
                listaDeRegistros.Add(registroDeSegmentoTributosComCodigoBarras);

                var complementoDoTributoComCodigoDeBarras = ObterComplementoDoTributoComCodigoDeBarras(transacaoDePagamento);
                listaDeRegistros.Add(complementoDoTributoComCodigoDeBarras);
            }
        }

        /// <summary>
        /// Complement for barcode taxes. Due date, barcode and revenue code come from the
        /// transaction; the address and state are the payer's (Sacado), both passed through the
        /// accent/symbol cleanup and uppercase helpers.
        /// </summary>
        private CitiBank600PagamentoComTributoComplemento ObterComplementoDoTributoComCodigoDeBarras(TransacaoDePagamento transacaoDePagamento)
        {
            var complementoDoTributoComCodigoDeBarras = new CitiBank600PagamentoComTributoComplemento
            {
                DataVencimento = transacaoDePagamento.DataDeVencimento,
                CodigoBarras = transacaoDePagamento.CodigoDeBarras,
                CodigoReceita = transacaoDePagamento.CodigoDaReceita,
                EnderecoContribuinte = ObterEnderecoSacado(),
                EstadoContribuinte = ContaCorrente.Sacado.Uf.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
            };
        
            return complementoDoTributoComCodigoDeBarras;
        }

        /// <summary>
        /// Joins the Sacado's street with its number, complement and district. Each extra part is
        /// added with ", " only when its raw value is not null or empty; the street is always
        /// included. With street "RUA A", number "10", no complement and district "CENTRO", the
        /// result is "RUA A, 10, CENTRO".
        /// </summary>
        private string ObterEnderecoSacado()
        {
            var favorecido = ContaCorrente.Sacado;

            var endereco = favorecido.Endereco.RemovaAcentos().RemovaSimbolos().EmMaisculo();

            if (!string.IsNullOrEmpty(favorecido.NumeroDoEndereco))
            {
                endereco += ", " + favorecido.NumeroDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo();
            }

            if (!string.IsNullOrEmpty(favorecido.ComplementoDoEndereco))
            {
                endereco += ", " + favorecido.ComplementoDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo();
            }

            if (!string.IsNullOrEmpty(favorecido.BairroDoFavorecido))
            {
                endereco += ", " + favorecido.BairroDoFavorecido.RemovaAcentos().RemovaSimbolos().EmMaisculo();
            }

            return endereco;
        }

        /// <summary>
        /// The FGTS complement has no address fields. It sets InformacaoComplementar2 to "1"
        /// alongside the due date, barcode and revenue code.
        /// </summary>
        private CitiBank600PagamentoComTributoComplemento ObterComplementoDoTributoComCodigoDeBarrasFgts(TransacaoDePagamento transacaoDePagamento)
        {
            var complementoDoTributoComCodigoDeBarrasFgts = new CitiBank600PagamentoComTributoComplemento
            {
                DataVencimento = transacaoDePagamento.DataDeVencimento,
                CodigoBarras = transacaoDePagamento.CodigoDeBarras,
                CodigoReceita = transacaoDePagamento.CodigoDaReceita,
                InformacaoComplementar2 = "1",
            };

            return complementoDoTributoComCodigoDeBarrasFgts;
        }

        /// <summary>
        /// Complement for DARF without barcode. The principal goes to ValorTributo, ValorDaMora to
        /// ValorJuros, the fine to ValorMulta and the document number to NumeroReferencia. No
        /// barcode is set.
        /// </summary>
        private CitiBank600PagamentoComTributoComplemento ObterComplementoDoTributoSemCodigoDeBarrasDarfNormal(TransacaoDePagamento transacaoDePagamento)
        {
            var complementoDoTributoComCodigoDeBarrasFgts = new CitiBank600PagamentoComTributoComplemento
            {
                DataVencimento = transacaoDePagamento.DataDeVencimento,
                CodigoReceita = transacaoDePagamento.CodigoDaReceita,
                ValorTributo = transacaoDePagamento.ValorPrincipal,
                ValorJuros = transacaoDePagamento.ValorDaMora,
                ValorMulta = transacaoDePagamento.ValorDaMulta,
                NumeroReferencia = transacaoDePagamento.NumeroDoDocumento
            };

            return complementoDoTributoComCodigoDeBarrasFgts;
        }

        /// <summary>
        /// Own-bank and third-party titles both map to payment type "081" and are written as
        /// records without tax data.
        /// </summary>
        private void AdicioneLoteERegistrosTitulosBancarios(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco,
                EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros,
            };

            var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoes.Any()) return;

            foreach (var transacaoDePagamento in transacoes)
            {
                var registroDeSegmentoTitulosBancarios = ObterRegistroDeSegmentoTitulosBancarios(transacaoDePagamento);
                listaDeRegistros.Add(registroDeSegmentoTitulosBancarios);
            }
        }

        /// <summary>
        /// Credits, transfers, cheques and payment orders. ConverterParaLancamento has no case for
        /// OrdemDePagamentoADisposição, CartaoSalario or OrdemDePagamentoDeAcerto, so a transaction
        /// with one of those modalities makes the build throw.
        /// </summary>
        private void AdicionaLoteERegistrosChequeCreditoContaCorrente(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca,
                EnumModalidadesDePagamentoGenerico.DocCompe,
                EnumModalidadesDePagamentoGenerico.TedCip,
                EnumModalidadesDePagamentoGenerico.TedStr,
                EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento,
                EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição,
                EnumModalidadesDePagamentoGenerico.CartaoSalario,
                EnumModalidadesDePagamentoGenerico.OrdemDePagamentoDeAcerto,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime,
            };

            var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!transacoes.Any()) return;

            foreach (var transacaoDePagamento in transacoes)
            {
                var registroDeSegmentoCreditoContaCorrente = ObterRegistroDeSegmentoCreditoContaCorrente(transacaoDePagamento);
                listaDeRegistros.Add(registroDeSegmentoCreditoContaCorrente);
            }
        }

        /// <summary>
        /// Builds the record without tax data for credits and transfers. The payment type code is
        /// worked out first, and the helper methods below use it to decide which beneficiary bank
        /// fields to fill.
        /// </summary>
        private CitiBank600PagamentoSemTributo ObterRegistroDeSegmentoCreditoContaCorrente(TransacaoDePagamento transacaoDePagamento)
        {

            string formaLancamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento);
            // Incremented before the record is created, so SeguenciaDoPagamento receives the new
            // value.
            _sequencialRegistroArquivo++;

            // NumeroFilialDestino takes ParametroTransmissao when it has non-blank content, and
            // the account's agency number otherwise. ReferenciaDoCliente and CodigoBeneficiario
            // both take SeuNumero.
            var registroDePagamentoSegmento = new CitiBank600PagamentoSemTributo
            {
                TipoContaDebito = "01",
                NumeroContaCliente = ContaCorrente.NumeroDoConvenio,
                TipoDoPagamento = formaLancamento,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,  
                ReferenciaDoCliente = transacaoDePagamento.SeuNumero,
                SeguenciaDoPagamento = _sequencialRegistroArquivo, 
                CnpjCpfBeneficiario = transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos(),
                CodigoBeneficiario = transacaoDePagamento.SeuNumero,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                CnpjCpfPagador = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                TipoDocumentoPagador = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NomeDoPagador = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                HistoricoPagamento = "01",
                Descricao1 = transacaoDePagamento.NumeroDoDocumento,
                NomeBeneficiario = transacaoDePagamento.NomeDoFavorecido.RemovaAcentos().EmMaisculo(),
                EnderecoBeneficiario = ObterEnderecoDoBeneficiario(transacaoDePagamento.Cedente),
                CidadeBeneficiario = transacaoDePagamento.Cedente.Cidade.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                EstadoBeneficiario = transacaoDePagamento.Cedente.Uf.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                CepBeneficiario = transacaoDePagamento.Cedente.Cep.NoSimbols(),
                BancoBeneficiario = ObterBancoDoBeneficiarioTedDoc(transacaoDePagamento, formaLancamento),
                AgenciaBeneficiario = ObterAgenciaDoBeneficiarioTedDoc(transacaoDePagamento, formaLancamento),
                ContaBeneficiario = ObterContaDoBeneficiarioTedDoc(transacaoDePagamento, formaLancamento),
                TipoContaBeneficiario = ObterTipoDeContaDoBeneficiarioTedDoc(formaLancamento),
                NumeroContaBeneficiarioCitiBanck = ObterContaDoBeneficiarioCitibank(transacaoDePagamento, formaLancamento),
                TipoContaBeneficiarioCitiBanck = ObterTipoDeContaDoBeneficiarioCitibank(formaLancamento),
                NumeroFilialDestino = string.IsNullOrEmpty(ContaCorrente.ParametroTransmissao?.Trim()) ? ContaCorrente.NumeroDaConta.NumeroDaAgencia : ContaCorrente.ParametroTransmissao
            };
            return registroDePagamentoSegmento;
        }

        /// <summary>
        /// Account type for the Citibank-internal account field: "01" only for type "072" (account
        /// credits), "00" for every other type.
        /// </summary>
        private string ObterTipoDeContaDoBeneficiarioCitibank(string formaLancamento)
        {
            switch (formaLancamento)
            {
                case "072":
                    return "01";
                default:
                    return "00";
            }
        }

        /// <summary>
        /// For type "072", returns the favoured account number up to the first '-', followed by
        /// DigitoVerificadorDaAgenciaEConta; "12345-6" with digit "6" gives "123456". If
        /// NumeroDaConta is null, the ?. yields null and the concatenation returns the digit alone.
        /// Other types get "0".
        /// </summary>
        private string ObterContaDoBeneficiarioCitibank(TransacaoDePagamento transacaoDePagamento, string formaLancamento)
        {
            switch (formaLancamento)
            {
                case "072":
                    return transacaoDePagamento.ContaFavorecido.NumeroDaConta?.Trim().Split('-')[0]
                        + transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgenciaEConta?.Trim();
                default:
                    return NumeroZero;
            }
        }

        /// <summary>
        /// Account type for the interbank fields: "01" for DOC ("071") and TED ("083"), "00"
        /// otherwise.
        /// </summary>
        private string ObterTipoDeContaDoBeneficiarioTedDoc(string formaLancamento)
        {
            switch (formaLancamento)
            {
                case "071":
                case "083":
                    return "01";
                default:
                    return "00";
            }
        }

        /// <summary>
        /// For DOC and TED, returns the account number before the first '-' plus
        /// DigitoVerificadorDaConta; "9876-5" with digit "5" gives "98765". Other types, including
        /// "072", get "0" here, since their account goes in the Citibank-specific field instead.
        /// </summary>
        private string ObterContaDoBeneficiarioTedDoc(TransacaoDePagamento transacaoDePagamento, string formaLancamento)
        {
            switch (formaLancamento)
            {
                case "071":
                case "083":
                    return transacaoDePagamento.ContaFavorecido.NumeroDaConta?.Trim().Split('-')[0]
                        + transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta?.Trim();
                default:
                    return NumeroZero;
            }
        }

        /// <summary>
        /// Agency for DOC and TED, built the same way from NumeroDaAgencia and
        /// DigitoVerificadorDaAgencia: "0001-2" with digit "2" gives "00012".
        /// </summary>
        private string ObterAgenciaDoBeneficiarioTedDoc(TransacaoDePagamento transacaoDePagamento, string formaLancamento)
        {
            switch (formaLancamento)
            {
                case "071":
                case "083":
                    return transacaoDePagamento.ContaFavorecido.NumeroDaAgencia?.Trim().Split('-')[0]
                        + transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgencia?.Trim();
                default:
                    return NumeroZero;
            }
        }

        /// <summary>
        /// Returns the favoured account's bank code only for DOC and TED; other types get "0".
        /// </summary>
        private string ObterBancoDoBeneficiarioTedDoc(TransacaoDePagamento transacaoDePagamento, string formaLancamento)
        {
            switch (formaLancamento)
            {
                case "071":
                case "083":
                    return transacaoDePagamento.ContaFavorecido.CodigoDoBanco;
                default:
                    return NumeroZero;
            }
        }

        /// <summary>
        /// Main tax record for barcode taxes. SegmentoBoleto comes from the transaction and the
        /// contributor is the Sacado. CodigoTipoContribuinte is "01" for CNPJ and "02" for any
        /// other inscription type.
        /// </summary>
        private CitiBank600PagamentoComTributo ObterRegistroDeSegmentoTributosComCodigoBarras(TransacaoDePagamento transacaoDePagamento)
        {
            var formaLancamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento);

            // Uses the same counter as the non-tax records, so tax records continue the numbering
            // after the earlier groups.
            _sequencialRegistroArquivo++;

            var registroDePagamentoSegmento = new CitiBank600PagamentoComTributo
            {
                TipoContaDebito = "01",
                NumeroContaCliente = ContaCorrente.NumeroDoConvenio,
                TipoDoPagamento = formaLancamento,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                SeguenciaDoPagamento = _sequencialRegistroArquivo,
                CnpjCpfContribuinte = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                SegmentoBoleto = transacaoDePagamento.SegmentoDeBoleto.To<int>(),
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                NomeContribuinte = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                SeuNumero = transacaoDePagamento.SeuNumero,
                CodigoTipoContribuinte = ContaCorrente.Sacado.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cnpj ? "01" : "02",
                CodigoTributo = EnumTipoTributoCitbank.TributosComCodigoDeBarras.To<int>().ToString(),
                CodigoConvenioFebraban = ObterConvenioTributoFebraban(transacaoDePagamento)
            };

            return registroDePagamentoSegmento;
        }

        /// <summary>
        /// FGTS main record. Besides the barcode-tax fields, it sets MesAnoReferencia from the due
        /// date as a four-digit year followed by a two-digit month.
        /// </summary>
        private CitiBank600PagamentoComTributo ObterRegistroDeSegmentoTributosComCodigoBarrasFgts(TransacaoDePagamento transacaoDePagamento)
        {
            var formaLancamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento);

            _sequencialRegistroArquivo++;

            var registroDePagamentoSegmento = new CitiBank600PagamentoComTributo
            {
                TipoContaDebito = "01",
                NumeroContaCliente = ContaCorrente.NumeroDoConvenio,
                TipoDoPagamento = formaLancamento,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                SeguenciaDoPagamento = _sequencialRegistroArquivo,
                CnpjCpfContribuinte = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                SegmentoBoleto = transacaoDePagamento.SegmentoDeBoleto.To<int>(),
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                NomeContribuinte = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                SeuNumero = transacaoDePagamento.SeuNumero,
                CodigoTipoContribuinte = ContaCorrente.Sacado.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cnpj ? "01" : "02",
                CodigoTributo = EnumTipoTributoCitbank.Gps.To<int>().ToString(),
                MesAnoReferencia = transacaoDePagamento.DataDeVencimento.ToString("yyyyMM"),
                CodigoConvenioFebraban = ObterConvenioTributoFebraban(transacaoDePagamento)
            };

            return registroDePagamentoSegmento;
        }

        /// <summary>
        /// Picks the FEBRABAN agreement code by modality. DarfNormal and DarfSimples both end up as
        /// "DARF". TributosComCodigoDeBarras uses the transaction's own
        /// FormaDePagamentoBancoPadraoConsolidado. Modalities not listed, such as Ipva, Darj,
        /// Dpvat, Gnre and IptuIssOutrosTributosMunicipais, get an empty string.
        /// </summary>
        private string ObterConvenioTributoFebraban(TransacaoDePagamento transacao)
        {
            switch (transacao.ModalidadeDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.DarfNormal:
                    return ObterCodigoImpostoFebraban(EnumFormaDePagamentoBancoPadraoConsolidado.TributoDarfSimples);
                case EnumModalidadesDePagamentoGenerico.DarfSimples:
                    return ObterCodigoImpostoFebraban(EnumFormaDePagamentoBancoPadraoConsolidado.TributoDarfNormal);
                case EnumModalidadesDePagamentoGenerico.Gps:
                    return ObterCodigoImpostoFebraban(EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps);
                case EnumModalidadesDePagamentoGenerico.Fgts:
                    return ObterCodigoImpostoFebraban(EnumFormaDePagamentoBancoPadraoConsolidado.TributoFgtsGfip);
                case EnumModalidadesDePagamentoGenerico.DareIcmsSp:
                    return ObterCodigoImpostoFebraban(EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpIcms);
                case EnumModalidadesDePagamentoGenerico.Gare:
                    return ObterCodigoImpostoFebraban(EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpItCmd);
                case EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras:
                    return ObterCodigoImpostoFebraban(transacao.FormaDePagamentoBancoPadraoConsolidado);
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Text code for each tax form. IPTU, IPVA, DARJ and any form not listed give an empty
        /// string.
        /// </summary>
        private string ObterCodigoImpostoFebraban(EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamento)
        {
            switch (formaDePagamento)
            {
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoDarfNormal:
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoDarfSimples:
                    return "DARF";
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps:
                    return "GPS";
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpIcms:
                    return "GAIC";
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpItCmd:
                    return "GAIT";
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpDr:
                    return "GADR";
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoFgtsGfip:
                    return "0239";
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoIptUPrefeituras:
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoIpva:
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoDarj:
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Main record for DARF without barcode. PeriodoApuracao is DataReferencia written as six
        /// digits: two-digit year, month and day. SegmentoBoleto is fixed to OrgaosGovernamentais
        /// rather than read from the transaction.
        /// </summary>
        private CitiBank600PagamentoComTributo ObterRegistroDeSegmentoTributosSemCodigoBarrasDarfNormal(TransacaoDePagamento transacaoDePagamento)
        {
            var formaLancamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento);

            _sequencialRegistroArquivo++;

            var registroDePagamentoSegmento = new CitiBank600PagamentoComTributo
            {
                TipoContaDebito = "01",
                NumeroContaCliente = ContaCorrente.NumeroDoConvenio,
                TipoDoPagamento = formaLancamento,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                SeguenciaDoPagamento = _sequencialRegistroArquivo,
                CnpjCpfContribuinte = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                NomeContribuinte = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                SeuNumero = transacaoDePagamento.SeuNumero,
                CodigoTipoContribuinte = ContaCorrente.Sacado.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cnpj ? "01" : "02",
                CodigoTributo = EnumTipoTributoCitbank.Darf.To<int>().ToString(),
                PeriodoApuracao = transacaoDePagamento.DataReferencia.ToString("yyMMdd"),
                CodigoConvenioFebraban = ObterConvenioTributoFebraban(transacaoDePagamento),
                SegmentoBoleto = EnumSegmentoDeBoletoGenerico.OrgaosGovernamentais.To<int>()
            };

            return registroDePagamentoSegmento;
        }

        /// <summary>
        /// Record without tax data for bank titles and utility payments. Unlike the credit builder,
        /// it fills CodigoDeBarras and never assigns the beneficiary bank, agency or account
        /// fields.
        /// </summary>
        private CitiBank600PagamentoSemTributo ObterRegistroDeSegmentoTitulosBancarios(TransacaoDePagamento transacaoDePagamento)
        {
            string formaLancamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento);

            _sequencialRegistroArquivo++;

            var registroDePagamentoSegmento = new CitiBank600PagamentoSemTributo
            {
                TipoContaDebito = "01",
                NumeroContaCliente = ContaCorrente.NumeroDoConvenio,
                TipoDoPagamento = formaLancamento, 
                Descricao1 = transacaoDePagamento.NumeroDoDocumento,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ReferenciaDoCliente = transacaoDePagamento.SeuNumero,
                SeguenciaDoPagamento = _sequencialRegistroArquivo,
                CnpjCpfBeneficiario = transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos(),
                CodigoBeneficiario = transacaoDePagamento.SeuNumero,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                CnpjCpfPagador = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                TipoDocumentoPagador = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NomeDoPagador = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                HistoricoPagamento = "01",
                NomeBeneficiario = transacaoDePagamento.NomeDoFavorecido.RemovaAcentos().EmMaisculo() ?? transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo() ,
                EnderecoBeneficiario = ObterEnderecoDoBeneficiario(transacaoDePagamento.Cedente),
                CidadeBeneficiario = transacaoDePagamento.Cedente.Cidade.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                EstadoBeneficiario = transacaoDePagamento.Cedente.Uf.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                CepBeneficiario = transacaoDePagamento.Cedente.Cep.NoSimbols(),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras,
                NumeroFilialDestino = string.IsNullOrEmpty(ContaCorrente.ParametroTransmissao?.Trim()) ? ContaCorrente.NumeroDaConta.NumeroDaAgencia : ContaCorrente.ParametroTransmissao
            };

            return registroDePagamentoSegmento;
        }

        /// <summary>
        /// Applies the same joining rule as ObterEnderecoSacado to the transaction's Cedente (the
        /// beneficiary).
        /// </summary>
        private string ObterEnderecoDoBeneficiario(EntidadeBancaria cedente)
        {
            string endereco = cedente.Endereco.RemovaAcentos().RemovaSimbolos().EmMaisculo();

            if (!string.IsNullOrEmpty(cedente.NumeroDoEndereco))
            {
                endereco += ", " + cedente.NumeroDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo();
            }

            if (!string.IsNullOrEmpty(cedente.ComplementoDoEndereco))
            {
                endereco += ", " + cedente.ComplementoDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo();
            }

            if (!string.IsNullOrEmpty(cedente.BairroDoFavorecido))
            {
                endereco += ", " + cedente.BairroDoFavorecido.RemovaAcentos().RemovaSimbolos().EmMaisculo();
            }

            return endereco;
        }

        /// <summary>
        /// Maps a modality to the Citibank payment type: "072" for account credits, "071" for DOC,
        /// "083" for TED, "073" for cheque, "081" for titles, "088" for utilities and "089" for
        /// every tax. Any other modality throws, which stops the list build at that transaction.
        /// </summary>
        private string ConverterParaLancamento(EnumModalidadesDePagamentoGenerico modalidadesDePagamento)
        {
            switch (modalidadesDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                    return "072";
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
                    return "072";
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                    return "072";
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                    return "071";
                case EnumModalidadesDePagamentoGenerico.TedCip:
                    return "083";
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    return "083";
                case EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias:
                    return "088";
                case EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento:
                    return "073";
                case EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros:
                    return "081";
                case EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco:
                    return "081";
                case EnumModalidadesDePagamentoGenerico.DarfNormal:
                    return "089";
                case EnumModalidadesDePagamentoGenerico.Gps:
                case EnumModalidadesDePagamentoGenerico.DarfSimples:
                case EnumModalidadesDePagamentoGenerico.DareIcmsSp:
                case EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras:
                case EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais:
                case EnumModalidadesDePagamentoGenerico.Darj:
                case EnumModalidadesDePagamentoGenerico.Gare:
                case EnumModalidadesDePagamentoGenerico.Ipva:
                case EnumModalidadesDePagamentoGenerico.Dpvat:
                case EnumModalidadesDePagamentoGenerico.Fgts:
                case EnumModalidadesDePagamentoGenerico.Gnre:
                    return "089";
                default:
                    throw new Exception($"Modalidade de Pagamento {modalidadesDePagamento} não convertida para forma de lançamento");
            }
        }

        /// <summary>
        /// Keeps the transactions whose modality is in the given array, in ListaDePagamentos order.
        /// The arrays used in this class do not overlap, so no transaction is emitted twice.
        /// Modalities in none of the arrays are skipped without error.
        /// </summary>
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
        {
            return ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();
        }

        /// <summary>
        /// Counts and totals only main records; complements are ignored. With two credits and one
        /// GPS payment (main plus complement), NumeroRegistroPagamento is 3, NumeroTotalRegistro is
        /// 4, and ValorTotalPagamento is the sum of the three ValorDoPagamento values.
        /// </summary>
        private static void AdicioneTrailler(ICollection<object> listaDeRegistros)
        {

            var numeroDeRegistrosDetalhe = listaDeRegistros.OfType<CitiBank600PagamentoSemTributo>().Count();
            var numeroDeRegistrosDetalheProcessados = listaDeRegistros.OfType<CitiBank600PagamentoComTributo>().Count();

            // Both record types expose ValorDoPagamento, so the total is the sum over each type
            // added together; complement amounts such as ValorTributo are not included.
            var totalDoerPagamento = listaDeRegistros.OfType<CitiBank600PagamentoComTributo>().Sum(x => x.ValorDoPagamento)
                                                      + listaDeRegistros.OfType<CitiBank600PagamentoSemTributo>().Sum(x => x.ValorDoPagamento);

            // Taken before the trailer is added, so the total excludes the trailer itself.
            var numeroDeRegistros = listaDeRegistros.Count();

            var trailer = new CitiBank600Tailer
            {
                NumeroRegistroPagamento = numeroDeRegistrosDetalhe + numeroDeRegistrosDetalheProcessados,
                ValorTotalPagamento = totalDoerPagamento,
                NumeroTotalRegistro = numeroDeRegistros
            };

            listaDeRegistros.Add(trailer);
        }

        /// <summary>
        /// Payer document type for non-tax records: "F" for CPF and "J" for CNPJ. Any other value
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            switch (tipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "F";
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "J";
                default:
                    throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao, null);
            }
        }
    }
}
