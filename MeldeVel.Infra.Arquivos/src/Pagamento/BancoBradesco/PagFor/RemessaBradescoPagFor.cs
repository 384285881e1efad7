/*
 * Builds the records of a PagFor payment remittance file and hands them to the base generator,
 * which writes them with a FileHelpers MultiRecordEngine. CrieListaDeRegistros appends one header,
 * then one transaction record per payment in ContaCorrente.ListaDePagamentos whose modality is in
 * the account-credit set, then one per payment in the barcode set, and finally one trailer. The
 * instance fields _numeroSequencialDoRegistro and _somatorioDeRegistros are shared by these steps:
 * each record takes the current sequence number before it is incremented, and each transaction
 * adds its payment value, so the trailer has to be built last. Credit records take bank data from
 * the payee's account, while barcode records cut it out of the barcode string.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.Enumeradores;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.PagFor
{
    /// <summary>
    /// Besides building records, exposes virtual converters for movement type, account type,
    /// document type and modality, so a subclass can change those codes without touching how
    /// records are assembled.
    /// </summary>
    public class RemessaBradescoPagFor : BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// Running total of ValorDoPagamento over every transaction record added, written into the
        /// trailer; it starts at zero only when the object is constructed.
        /// </summary>
        private decimal _somatorioDeRegistros;
        /// <summary>
        /// A single space, used both as a blank placeholder in account fields and as the base
        /// string padded out to fixed widths, e.g. " ".PadRight(40) gives 40 spaces.
        /// </summary>
        private const string StringVazia = " ";
        /// <summary>
        /// Converted with To&lt;char&gt; and used as the padding character, so "0".PadLeft(6, '0')
        /// yields "000000".
        /// </summary>
        private const string StringZero = "0";
        /// <summary>
        /// Separator used to split a CPF from its check digits and a DOC/TED purpose code from its
        /// description.
        /// </summary>
        private const char CaractereHifen = '-';
        /// <summary>
        /// Next sequence number to stamp on a record; the header takes 1. It is set only at
        /// construction, so a second CrieListaDeRegistros call on the same instance continues from
        /// where the first stopped.
        /// </summary>
        private int _numeroSequencialDoRegistro = 1;

        public RemessaBradescoPagFor()
        {
            // Sets the base class's LayoutBancario to the PagFor layout for this generator.
            LayoutBancario = new BradescoPagForLayout();
        }

        /// <summary>
        /// Registers the only three record classes this generator emits; every object
        /// CrieListaDeRegistros returns is one of these types.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(typeof(RegistroHeaderArquivo), typeof(RegistroTrailler), typeof(RegistroTransacao));
        }

        /// <summary>
        /// The order of these calls fixes the file order and the numbering: header first, then
        /// credit transactions, then barcode transactions, then the trailer, which reads the
        /// counter and total left by the steps before it.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);

            AdicioneRegistroTransacaoCreditoEmConta(listaDeRegistros);

            AdicioneRegistroTransacaoBoletos(listaDeRegistros);

            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        /// <summary>
        /// Fills the file header from the paying party (ContaCorrente.Sacado) and the remittance
        /// data, then advances the sequence counter so the first transaction gets number 2.
        /// </summary>
        private void AdicioneHeader(ICollection<object> listaDeRegistros)
        {
            // The same DataEHoraDaRemessa value feeds both the date and the time fields; throws
            // ArgumentOutOfRangeException through ObterTipoDeInscricao if the payer is neither CPF
            // nor CNPJ.
            var registroHeaderArquivo = new RegistroHeaderArquivo
            {
                TipoDeInscricao = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroCnpjCpf = ObterCnpjOuCpfDoPagador(ContaCorrente.Sacado).RemovaSimbolos(),
                NomeDaEmpresaPagadora = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                TipoDeServico = EnumTipoDeServico.Fornecedores.To<int>(),
                NumeroDaRemessa = ContaCorrente.NumeroDaRemessa,
                DataDaGravacaoDoArquivo = ContaCorrente.DataEHoraDaRemessa,
                HoraDaGravacaoDoArquivo = ContaCorrente.DataEHoraDaRemessa,
                NumeroSequencialDoRegistro = _numeroSequencialDoRegistro,
                CodigoDeComunicacao = ContaCorrente.NumeroDoConvenio,
                CodigoDeOrigem = EnumOrigemArquivo.OrigemNoCliente.To<int>()
            };

            listaDeRegistros.Add(registroHeaderArquivo);
            // Incremented after the record is built so the header keeps number 1.
            _numeroSequencialDoRegistro++;
        }

        /// <summary>
        /// For a CNPJ returns the payer's document with symbols stripped and upper-cased. For a CPF
        /// it places "0000" between the number and its two check digits to make 15 characters. The
        /// check digits come from the text after a hyphen when one exists, otherwise from the last
        /// two characters. Example: "12345678909" gives "123456789" + "0000" + "09" =
        /// "123456789000009"; "123456789-09" splits to the same parts.
        /// </summary>
        private string ObterCnpjOuCpfDoPagador(EntidadeBancaria sacado)
        {
            var cnpjCpf = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo();
            if (sacado.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cpf)
            {
                // Splits the raw document, not cnpjCpf, so when a hyphen is present the parts keep
                // any other symbols the original had.
                var dv = ContaCorrente.Sacado.CnpjCpf?.Split(CaractereHifen).Length > 1 ? ContaCorrente.Sacado.CnpjCpf?.Split(CaractereHifen)[1] : cnpjCpf?.Substring(cnpjCpf.Length - 2, 2);
                var numero = ContaCorrente.Sacado.CnpjCpf?.Split(CaractereHifen).Length > 1 ? ContaCorrente.Sacado.CnpjCpf?.Split(CaractereHifen)[0] : cnpjCpf?.Substring(0, cnpjCpf.Length - 2);
                return numero + string.Empty.PadLeft(4, '0') + dv;
            }
            return cnpjCpf;
        }

        /// <summary>
        /// Maps the generic inscription type to the layout code: CPF is 1 and CNPJ is 2; any other
        /// value throws ArgumentOutOfRangeException, which aborts the whole file build.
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

        /// <summary>
        /// Builds the last record. Record count and sequence number are the same value because the
        /// counter already points one past the last transaction. Example: 3 payments give header 1,
        /// transactions 2 to 4, and a trailer with count 5 and number 5.
        /// </summary>
        private void AdicioneTrailler(ICollection<object> listaDeRegistros)
        {
            var registroTrailler = new RegistroTrailler
            {
                QuantidadeDeRegistros = _numeroSequencialDoRegistro,
                TotalDosValoresDePagamento = _somatorioDeRegistros,
                NumeroSequencial = _numeroSequencialDoRegistro
            };

            listaDeRegistros.Add(registroTrailler);
        }

        /// <summary>
        /// Emits one record per payment whose modality is an account credit, DOC, TED or payment
        /// order, taking bank data from the payee's registered account.
        /// </summary>
        private void AdicioneRegistroTransacaoCreditoEmConta(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca,
                EnumModalidadesDePagamentoGenerico.DocCompe,
                EnumModalidadesDePagamentoGenerico.TedCip,
                EnumModalidadesDePagamentoGenerico.TedStr,
                EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime
            };

            // Payments whose modality is in neither this set nor the barcode set produce no record
            // and add nothing to the total.
            var transacoesDePagamento = ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();

            if (!transacoesDePagamento.Any()) return;

            // GroupBy keeps the order in which each key first appears, so payments are emitted
            // clustered by converted payment form. For example, poupança, corrente, poupança comes
            // out as poupança, poupança, corrente. Sequence numbers follow that emitted order, not
            // the order of the list.
            var gruposDeLancamento = transacoesDePagamento.GroupBy(c => ConverterParaLancamento(c.ModalidadeDePagamento));
            foreach (var grupo in gruposDeLancamento)
            {
                foreach (var transacaoDePagamento in grupo)
                {
                    // The record reads _numeroSequencialDoRegistro during construction, so the
                    // increment must come after this call.
                    var registroTransacao = ObterRegistroTransacaoCreditoEmConta(transacaoDePagamento);
                    listaDeRegistros.Add(registroTransacao);
                    _numeroSequencialDoRegistro++;
                    _somatorioDeRegistros += transacaoDePagamento.ValorDoPagamento;
                }
            }
        }

        /// <summary>
        /// Emits one record per barcode-based payment (titles, utilities and taxes), with the
        /// payee's bank data taken from the barcode instead of a registered account.
        /// </summary>
        private void AdicioneRegistroTransacaoBoletos(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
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
                EnumModalidadesDePagamentoGenerico.Fgts
            };

            var transacoesDePagamento = ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();

            if (!transacoesDePagamento.Any()) return;

            var gruposDeLancamento = transacoesDePagamento.GroupBy(c => ConverterParaLancamento(c.ModalidadeDePagamento));
            foreach (var grupo in gruposDeLancamento)
            {
                foreach (var transacaoDePagamento in grupo)
                {
                    var registroTransacao = ObterRegistroTransacaoBoletos(transacaoDePagamento);
                    listaDeRegistros.Add(registroTransacao);
                    _numeroSequencialDoRegistro++;
                    _somatorioDeRegistros += transacaoDePagamento.ValorDoPagamento;
                }
            }
        }

        /// <summary>
        /// Maps the generic instruction to the two-character movement code. Inclusion and
        /// authorization both give "00", pending inclusion and de-authorization both give "25",
        /// re-authorization gives "50" and exclusion gives "99"; anything else throws.
        /// </summary>
        private static string ConverterParaCodigoDeInstrucaoDeMovimento(EnumCodigosDoMovimentoGenerico codigoDeInstrucaoDeMovimento)
        {
            switch (codigoDeInstrucaoDeMovimento)
            {
                case EnumCodigosDoMovimentoGenerico.InclusaoDePagamento: return "00";            //Inclusão de Registro Detalhe Liberado
                case EnumCodigosDoMovimentoGenerico.AutorizaAgendamento: return "00";
                case EnumCodigosDoMovimentoGenerico.DesautorizaAgendamento: return "25";
                case EnumCodigosDoMovimentoGenerico.ReAutorizarAgendamento: return "50";
                case EnumCodigosDoMovimentoGenerico.InclusaoDePagamentoPendente: return "25";   //Inclusão de Registro Detalhe Bloqueado
                case EnumCodigosDoMovimentoGenerico.ExclusaoDePagamento: return "99";
                default: throw new Exception($"Instrucao de Movimento {codigoDeInstrucaoDeMovimento} não convertida para Instrucao De Movimento do Bradesco");
            }
        }

        /// <summary>
        /// Inclusion is 0, alteration 5 and exclusion 9; any other movement type throws, stopping
        /// the file build.
        /// </summary>
        protected virtual int ConverterParaTipoDeMovimento(EnumTiposDeMovimentoGenerico tipoDeMovimento)
        {
            switch (tipoDeMovimento)
            {
                case EnumTiposDeMovimentoGenerico.Alteracao: return 5;
                case EnumTiposDeMovimentoGenerico.Exclusao: return 9;
                case EnumTiposDeMovimentoGenerico.Inclusao: return 0;
                default: throw new Exception($"Tipo de Movimento {tipoDeMovimento} não convertida para Tipo de Movimento do Bradesco");
            }
        }

        /// <summary>
        /// Used only as the grouping key for transaction records. Several modalities share a form,
        /// e.g. DOC and both TED kinds become TransferenciasOutrosBancos and both title kinds
        /// become LiquidacaoDeTitulosDeOutrosBancos. An unlisted modality throws.
        /// </summary>
        private EnumFormaDePagamento? ConverterParaLancamento(EnumModalidadesDePagamentoGenerico modalidadesDePagamento)
        {
            switch (modalidadesDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente: return EnumFormaDePagamento.CreditoEmContaCorrenteDoProprioBanco;
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca: return EnumFormaDePagamento.CreditoEmContaPoupanca;
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime: return EnumFormaDePagamento.CreditoEmContaCorrenteDoProprioBanco;
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                case EnumModalidadesDePagamentoGenerico.TedCip:
                case EnumModalidadesDePagamentoGenerico.TedStr: return EnumFormaDePagamento.TransferenciasOutrosBancos;
                case EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento: return EnumFormaDePagamento.OrdemDePagamento;
                case EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros: return EnumFormaDePagamento.LiquidacaoDeTitulosDeOutrosBancos;
                case EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco: return EnumFormaDePagamento.LiquidacaoDeTitulosDeOutrosBancos;
                case EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias: return EnumFormaDePagamento.PagamentoDeConcessionarias;
                case EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras:
                case EnumModalidadesDePagamentoGenerico.Gnre: return EnumFormaDePagamento.GnreETributosComCodigoDeBarras;
                case EnumModalidadesDePagamentoGenerico.DarfSimples: return EnumFormaDePagamento.DarfSimples;
                case EnumModalidadesDePagamentoGenerico.Darj: return EnumFormaDePagamento.Darj;
                case EnumModalidadesDePagamentoGenerico.Dpvat: return EnumFormaDePagamento.Dpvat;
                case EnumModalidadesDePagamentoGenerico.DareIcmsSp:
                case EnumModalidadesDePagamentoGenerico.Gare: return EnumFormaDePagamento.Gare;
                case EnumModalidadesDePagamentoGenerico.Gps: return EnumFormaDePagamento.Gps;
                case EnumModalidadesDePagamentoGenerico.Ipva: return EnumFormaDePagamento.Ipva;
                case EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais: return EnumFormaDePagamento.IptuIssOutrosTributosMunicipais;
                case EnumModalidadesDePagamentoGenerico.Fgts: return EnumFormaDePagamento.Fgts;
                default: throw new Exception($"Modalidade de Pagamento {modalidadesDePagamento} não convertida para forma de lançamento");
            }
        }

        /// <summary>
        /// Assembles a credit/transfer detail record from the payee (Cedente or third party), the
        /// payee's account and the payment amounts, with each code field translated by the
        /// converters in this class.
        /// </summary>
        private RegistroTransacao ObterRegistroTransacaoCreditoEmConta(TransacaoDePagamento transacaoDePagamento)
        {
            return new RegistroTransacao
            {
                TipoDeInscricaoFornecedor = ObterTipoDeInscricaoBeneficiario(transacaoDePagamento),
                NumeroCnpjCpf = ObterCnpjOuCpfDoFornecedor(transacaoDePagamento),
                NomeDoFornecedor = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                EnderecoDoFornecedor = transacaoDePagamento.Cedente.Endereco.RemovaAcentos().EmMaisculo(),
                CepDoFornecedor = transacaoDePagamento.Cedente.Cep.RemovaSimbolos().RemovaEspacos(),
                CodigoDoBanco = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                CodigoDaAgenciaDoFornecedor = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos(),
                DigitoDaAgenciaDoFornecedor = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgencia.RemovaSimbolos().RemovaEspacos(),
                ContaCorrenteDoFornecedor = transacaoDePagamento.ContaFavorecido.NumeroDaConta.RemovaSimbolos().RemovaEspacos(),
                DigitoDaContaCorrenteDoFornecedor = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta.RemovaSimbolos().RemovaEspacos(),
                NumeroDoPagamento = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                DataDeVencimento = transacaoDePagamento.DataDeVencimento,
                ValorDoDocumento = transacaoDePagamento.ValorDoDocumento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                ValorDoDesconto = transacaoDePagamento.ValorDoDesconto,
                ValorDoAcrescimo = transacaoDePagamento.ValorDoAcrescimo,
                TipoDeDocumento = ConvertExtentions.To<int>(5).To<string>(),
                NumeroNotaFiscalOuFaturaDuplicata = transacaoDePagamento.NumeroDaNotaFiscalFaturaOuDuplicata,
                ModalidadeDePagamento = ConverterParaTipoDeModalidade(transacaoDePagamento),
                DataParaEfetivacaoDoPagamento = transacaoDePagamento.DataDePagamento,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDoMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDeLancamento = transacaoDePagamento.CodigoDeLancamento,
                TipoDeContaDoFornecedor = ConverterParaTipoDeConta(transacaoDePagamento.ContaFavorecido.TipoConta),
                ContaComplementar = transacaoDePagamento.ContaComplementar,
                NumeroSequencialDoRegistro = _numeroSequencialDoRegistro,
                InformacoesComplementares = ObterInformacoesComplementaresDocTed(transacaoDePagamento)
            };
        }

        /// <summary>
        /// Picks the inscription type of the third-party beneficiary when BeneficiarioTerceiro is
        /// set, otherwise the Cedente's. The number in ObterCnpjOuCpfDoFornecedor is chosen by
        /// whether InscricaoTerceiro is filled instead, so both fields need to agree for type and
        /// number to match.
        /// </summary>
        private int ObterTipoDeInscricaoBeneficiario(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro 
                ? ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro) 
                : ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao);
        }

        /// <summary>
        /// Returns a 15-character document. A third-party inscription is used when one is filled,
        /// otherwise the Cedente's. A CNPJ is stripped of symbols and left-padded with zeros to 15,
        /// and any non-CNPJ is formatted as a CPF.
        /// </summary>
        private static string ObterCnpjOuCpfDoFornecedor(TransacaoDePagamento transacaoDePagamento)
        {
            if (!string.IsNullOrEmpty(transacaoDePagamento.InscricaoTerceiro))
                return transacaoDePagamento.TipoInscricaoTerceiro != EnumTipoDeInscricaoGenerico.Cnpj 
                    ? FormatarCpfFornecedor(transacaoDePagamento.InscricaoTerceiro ?? "")
                    : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(15, '0');

            return transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
                ? FormatarCpfFornecedor(transacaoDePagamento.Cedente.CnpjCpf ?? "")
                : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
        }

        /// <summary>
        /// Strips symbols, left-pads to 11 digits and inserts "0000" before the two check digits.
        /// Example: "123.456.789-09" becomes "12345678909" and then "123456789000009". Null or
        /// empty input returns an empty string.
        /// </summary>
        private static string FormatarCpfFornecedor(string cpfFornecedor)
        {
            if (string.IsNullOrEmpty(cpfFornecedor)) return string.Empty;
            var cpf = cpfFornecedor.RemovaSimbolos().PadLeft(11, '0');
            return cpf.Substring(0, 9) + "0000" + cpf.Substring(9, 2);
        }

        /// <summary>
        /// Builds the 40-character complementary field for DOC and TED: a letter, six zeros, the
        /// two-digit purpose code, "01" and 29 spaces. Example: DOC with purpose "10-Credito em
        /// conta" gives "C" + "000000" + "10" + "01" + 29 spaces, so 1 + 6 + 2 + 2 + 29 = 40.
        /// </summary>
        private string ObterInformacoesComplementaresDocTed(TransacaoDePagamento transacaoDePagamento)
        {
            var preenchimentoComZeros = StringZero.PadLeft(6, StringZero.To<char>());
            var finalidadeDoc = string.Empty;
            if (transacaoDePagamento.ModalidadeDePagamento != EnumModalidadesDePagamentoGenerico.DocCompe
                && transacaoDePagamento.ModalidadeDePagamento != EnumModalidadesDePagamentoGenerico.TedCip
                && transacaoDePagamento.ModalidadeDePagamento != EnumModalidadesDePagamentoGenerico.TedStr)
                return StringVazia.PadRight(40);
            // A purely numeric purpose is used as is. Otherwise the text before the first hyphen
            // is used when it is numeric, and stays empty (later padded to "00") when it is not. A
            // non-numeric purpose with no hyphen throws.
            if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
            {
                finalidadeDoc = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;
            }
            else
            {
                var finalidadeDocArray = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);
                if (finalidadeDocArray.Length > 1)
                {
                    if (finalidadeDocArray[0].EhSomenteNumeros()) finalidadeDoc = finalidadeDocArray[0];
                }
                else
                {
                    throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");
                }
            }
            const string filer = StringVazia;
            switch (transacaoDePagamento.ModalidadeDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.DocCompe: return "C" + preenchimentoComZeros + finalidadeDoc.PadLeft(2, StringZero.To<char>()) + "01" + filer.PadRight(29);
                case EnumModalidadesDePagamentoGenerico.TedCip:
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    // TED marked as same-holder transfer starts with "D", every other TED with
                    // "C"; the rest of the block matches the DOC layout.
                    return (transacaoDePagamento.FormaDePagamento == EnumFormaDePagamento.TedMesmoTitutlar ? "D" : "C") + preenchimentoComZeros + finalidadeDoc.PadLeft(2, StringZero.To<char>()) + "01" + filer.PadRight(29);
                default: return StringVazia.PadRight(40);
            }
        }

        /// <summary>
        /// Assembles a detail record for a barcode payment. The payee's bank fields, wallet,
        /// our-number, due-date factor and complementary data are all cut from CodigoDeBarras,
        /// which must hold at least 44 characters or Substring throws.
        /// </summary>
        private RegistroTransacao ObterRegistroTransacaoBoletos(TransacaoDePagamento transacaoDePagamento)
        {
            // Computed first because five of the record's bank fields read from it.
            var identificacaoDoFornecedor = ObterContaDoFavorecidoPeloCodigoDeBarras(transacaoDePagamento.CodigoDeBarras);
            var registroTransacao = new RegistroTransacao
            {
                TipoDeInscricaoFornecedor = ObterTipoDeInscricaoBeneficiario(transacaoDePagamento),
                NumeroCnpjCpf = ObterCnpjOuCpfDoFornecedor(transacaoDePagamento),
                NomeDoFornecedor = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                EnderecoDoFornecedor = transacaoDePagamento.Cedente.Endereco.RemovaAcentos().EmMaisculo(),
                CepDoFornecedor = transacaoDePagamento.Cedente.Cep.RemovaSimbolos().RemovaEspacos(),
                CodigoDoBanco = identificacaoDoFornecedor.CodigoDoBanco,
                CodigoDaAgenciaDoFornecedor = identificacaoDoFornecedor.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos(),
                DigitoDaAgenciaDoFornecedor = identificacaoDoFornecedor.DigitoVerificadorDaAgencia.RemovaSimbolos().RemovaEspacos(),
                ContaCorrenteDoFornecedor = identificacaoDoFornecedor.NumeroDaConta.RemovaSimbolos().RemovaEspacos(),
                DigitoDaContaCorrenteDoFornecedor = identificacaoDoFornecedor.DigitoVerificadorDaConta.RemovaSimbolos().RemovaEspacos(),
                NumeroDoPagamento = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                DataDeVencimento = transacaoDePagamento.DataDeVencimento,
                ValorDoDocumento = transacaoDePagamento.ValorDoDocumento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                ValorDoDesconto = transacaoDePagamento.ValorDoDesconto,
                ValorDoAcrescimo = transacaoDePagamento.ValorDoAcrescimo,
                TipoDeDocumento = ConvertExtentions.To<int>(5).To<string>(),
                NumeroNotaFiscalOuFaturaDuplicata = transacaoDePagamento.NumeroDaNotaFiscalFaturaOuDuplicata,
                ModalidadeDePagamento = ConverterParaTipoDeModalidade(transacaoDePagamento),
                DataParaEfetivacaoDoPagamento = transacaoDePagamento.DataDePagamento,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDoMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDeLancamento = transacaoDePagamento.CodigoDeLancamento,
                TipoDeContaDoFornecedor = ConvertExtentions.To<int>(EnumTiposDeContaGenerico.ContaCorrenteIndividual),
                ContaComplementar = transacaoDePagamento.ContaComplementar,
                NumeroSequencialDoRegistro = _numeroSequencialDoRegistro,
                InformacoesComplementares = ObterInformacoesComplementaresBoletos(transacaoDePagamento.CodigoDeBarras),
                Carteira = ObterCodigoCarteira(transacaoDePagamento),
                NossoNumero = ObterNossoNumero(transacaoDePagamento),
                FatorDeVencimento = transacaoDePagamento.CodigoDeBarras.Substring(5, 4)
            };
            return registroTransacao;
        }

        /// <summary>
        /// For barcodes starting with "237", takes the 11 characters starting at index 25 of the
        /// free field; any other prefix gives "00".
        /// </summary>
        private static string ObterNossoNumero(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.CodigoDeBarras.Substring(0, 3) == "237"
                ? transacaoDePagamento.CodigoDeBarras.Substring(25, 11)
                : "00";
        }

        /// <summary>
        /// For barcodes starting with "237", takes the two characters at indexes 23 and 24; any
        /// other prefix gives "00".
        /// </summary>
        private static string ObterCodigoCarteira(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.CodigoDeBarras.Substring(0, 3) == "237" 
                ? transacaoDePagamento.CodigoDeBarras.Substring(23, 2) 
                : "00";
        }

        /// <summary>
        /// Returns the 25-character free field (indexes 19 to 43), then the check digit at index 4,
        /// then the currency digit at index 3, then 13 spaces: 25 + 1 + 1 + 13 = 40 characters.
        /// Both branches build the same value.
        /// </summary>
        private string ObterInformacoesComplementaresBoletos(string codigoDeBarras)
        {
            var identificadorDeCodigoDeBarras = codigoDeBarras.Substring(0, 3);
            switch (identificadorDeCodigoDeBarras)
            {
                case "237": return codigoDeBarras.Substring(19, 25) + codigoDeBarras.Substring(4, 1) + codigoDeBarras.Substring(3, 1) + StringVazia.PadLeft(13);
                default: return codigoDeBarras.Substring(19, 25) + codigoDeBarras.Substring(4, 1) + codigoDeBarras.Substring(3, 1) + StringVazia.PadLeft(13);
            }
        }

        /// <summary>
        /// Derives the payee's bank, agency and account from the barcode prefix (its first three
        /// characters) using fixed slices per prefix. Only the "237" branch computes check digits,
        /// while other prefixes take them from the barcode or leave them blank. Unknown prefixes,
        /// and "001" and "033", keep only the bank code and leave all other fields as single
        /// spaces.
        /// </summary>
        private IdentificacaoDaContaCorrente ObterContaDoFavorecidoPeloCodigoDeBarras(string codigoDeBarras)
        {
            var contaFilho = new IdentificacaoDaContaCorrente();
            var identificadorDeCodigoDeBarras = codigoDeBarras.Substring(0, 3);
            switch (identificadorDeCodigoDeBarras)
            {
                case "237":
                    contaFilho.CodigoDoBanco = identificadorDeCodigoDeBarras;
                    contaFilho.NumeroDaAgencia = codigoDeBarras.Substring(19, 4);
                    // The agency check digit is computed from the four digits at indexes 19 to 22
                    // using the modulo-11 routine below.
                    contaFilho.DigitoVerificadorDaAgencia = ObterDigitoVerificadorModulo11P7(codigoDeBarras.Substring(19, 4));
                    contaFilho.NumeroDaConta = codigoDeBarras.Substring(36, 7);
                    contaFilho.DigitoVerificadorDaConta = ObterDigitoVerificadorModulo11P7(codigoDeBarras.Substring(36, 7));
                    break;
                case "341":
                    contaFilho.CodigoDoBanco = identificadorDeCodigoDeBarras;
                    contaFilho.NumeroDaAgencia = codigoDeBarras.Substring(31, 4);
                    contaFilho.DigitoVerificadorDaAgencia = StringVazia;
                    contaFilho.NumeroDaConta = codigoDeBarras.Substring(35, 5);
                    contaFilho.DigitoVerificadorDaConta = codigoDeBarras.Substring(40, 1);
                    break;
                case "399":
                    contaFilho.CodigoDoBanco = identificadorDeCodigoDeBarras;
                    contaFilho.NumeroDaAgencia = codigoDeBarras.Substring(30, 4);
                    contaFilho.DigitoVerificadorDaAgencia = StringVazia;
                    contaFilho.NumeroDaConta = codigoDeBarras.Substring(34, 7);
                    contaFilho.DigitoVerificadorDaConta = StringVazia;
                    break;
                case "001":
                    contaFilho.CodigoDoBanco = identificadorDeCodigoDeBarras;
                    contaFilho.NumeroDaAgencia = StringVazia;
                    contaFilho.DigitoVerificadorDaAgencia = StringVazia;
                    contaFilho.NumeroDaConta = StringVazia;
                    contaFilho.DigitoVerificadorDaConta = StringVazia;
                    break;
                case "041":
                    contaFilho.CodigoDoBanco = identificadorDeCodigoDeBarras;
                    contaFilho.NumeroDaAgencia = codigoDeBarras.Substring(21, 4);
                    contaFilho.DigitoVerificadorDaAgencia = StringVazia;
                    contaFilho.NumeroDaConta = codigoDeBarras.Substring(25, 7);
                    contaFilho.DigitoVerificadorDaConta = StringVazia;
                    break;
                case "033":
                    contaFilho.CodigoDoBanco = identificadorDeCodigoDeBarras;
                    contaFilho.NumeroDaAgencia = StringVazia;
                    contaFilho.DigitoVerificadorDaAgencia = StringVazia;
                    contaFilho.NumeroDaConta = StringVazia;
                    contaFilho.DigitoVerificadorDaConta = StringVazia;
                    break;
                case "409":
                    contaFilho.CodigoDoBanco = identificadorDeCodigoDeBarras;
                    contaFilho.NumeroDaAgencia = codigoDeBarras.Substring(31, 4);
                    contaFilho.DigitoVerificadorDaAgencia = StringVazia;
                    contaFilho.NumeroDaConta = codigoDeBarras.Substring(35, 5);
                    contaFilho.DigitoVerificadorDaConta = codigoDeBarras.Substring(40, 1);
                    break;
                default:
                    contaFilho.CodigoDoBanco = identificadorDeCodigoDeBarras;
                    contaFilho.NumeroDaAgencia = StringVazia;
                    contaFilho.DigitoVerificadorDaAgencia = StringVazia;
                    contaFilho.NumeroDaConta = StringVazia;
                    contaFilho.DigitoVerificadorDaConta = StringVazia;
                    break;
            }

            return contaFilho;
        }

        /// <summary>
        /// Computes a modulo-11 check digit with weights cycling 2 to 7 from the rightmost digit. A
        /// remainder of 0 or 1 gives "0", otherwise 11 minus the remainder. Example: "1234" gives
        /// 4x2 + 3x3 + 2x4 + 1x5 = 30, 30 % 11 = 8 and 11 - 8 = 3. Any non-digit character makes
        /// Convert.ToInt32 throw a FormatException.
        /// </summary>
        private string ObterDigitoVerificadorModulo11P7(string numero)
        {
            var soma = 0;
            var fator = 2;
            for (var idx = numero.Length - 1; idx >= 0; idx--)
            {
                soma = soma + Convert.ToInt32(numero.Substring(idx, 1)) * fator;
                // After weight 7 the cycle restarts at 2, so a seven-digit account is weighted
                // 2,3,4,5,6,7,2 from the right.
                fator = fator < 7 ? fator + 1 : 2;
            }

            var resto = soma % 11;
            if (resto == 0 || resto == 1)
                return ConvertExtentions.To<string>(0);
            var dv = 11 - resto;
            return ConvertExtentions.To<string>(dv);
        }

        /// <summary>
        /// Checking and investment accounts map to 1 and savings to 2; any other account type also
        /// falls back to 1 instead of throwing.
        /// </summary>
        protected virtual int ConverterParaTipoDeConta(TipoContaBancariaEnum tipoConta)
        {
            switch (tipoConta)
            {
                case TipoContaBancariaEnum.ContaCorrente:
                case TipoContaBancariaEnum.ContaInvestimento: return 1;
                case TipoContaBancariaEnum.ContaPoupanca: return 2;
                default: return 1;
            }
        }

        /// <summary>
        /// Maps document kinds to 1 through 5 and throws for any other value.
        /// </summary>
        protected virtual int ConverterParaTipoDeDocumento(EnumTiposDeDocumentoGenerico tipoDeDocumento)
        {
            switch (tipoDeDocumento)
            {
                case EnumTiposDeDocumentoGenerico.NotaFiscalFatura: return 1;
                case EnumTiposDeDocumentoGenerico.Fatura: return 2;
                case EnumTiposDeDocumentoGenerico.NotaFiscal: return 3;
                case EnumTiposDeDocumentoGenerico.Duplicata: return 4;
                case EnumTiposDeDocumentoGenerico.Outros: return 5;
                default: throw new Exception($"Tipo de Documento {tipoDeDocumento} não convertida para Tipo de Documento do Banco Bradesco");
            }
        }

        /// <summary>
        /// Credit in checking or savings gives 5 when the payment's CreditoEmContaRealtime flag is
        /// set, otherwise 1. Payment order gives 2, DOC 3, real-time credit 5 and both TED kinds 8.
        /// Both title kinds, barcode taxes and utilities give 31. Any other modality throws, so a
        /// barcode-set payment such as Darj, Gps or Fgts makes its record build throw here.
        /// </summary>
        protected virtual int ConverterParaTipoDeModalidade(TransacaoDePagamento transacaoDePagamento)
        {
            switch (transacaoDePagamento.ModalidadeDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca: return transacaoDePagamento.CreditoEmContaRealtime ? 5 : 1;
                case EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento: return 2;
                case EnumModalidadesDePagamentoGenerico.DocCompe: return 3;
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime: return 5;
                case EnumModalidadesDePagamentoGenerico.TedCip:
                case EnumModalidadesDePagamentoGenerico.TedStr: return 8;
                case EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco: return 31;
                case EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros: return 31;
                case EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras: return 31;
                case EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias: return 31;
                default:
                    throw new Exception(
                        $"Tipo de Modalidade {transacaoDePagamento.ModalidadeDePagamento} não convertida para Tipo de Modalidade do Banco Bradesco");
            }
        }
    }
}
