/*
 * Builds the outgoing payment remittance file for the BNP Paribas CNAB 240 layout by turning the
 * account's payments into an ordered list of FileHelpers record objects. CrieListaDeRegistros adds
 * the file header, then one lot per group of payments that share modality and payment type, then
 * the file trailer. The lot builders run in a fixed order: credit, DOC and TED payments first,
 * then payment orders at disposal, then bank slips. Every lot takes its number from a counter kept
 * on the instance, and its segments and lot trailer copy that number. Generic enums are turned
 * into bank codes by switch converters that throw on values they do not cover, and the file
 * trailer counts whatever the list holds when it is added, so it must come last.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240.Enumeradores;
using MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240.Remessa;
using MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240.Remessa.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240.Remessa.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240
{
    /// <summary>
    /// Remittance generator for this bank's CNAB 240 layout; it supplies the FileHelpers engine and
    /// the ordered record list through the two protected overrides.
    /// </summary>
    public class RemessaBnpCnab240 : BaseGeradorDeArquivoDeRemessa
    {
        #region Propriedades
        /// <summary>
        /// Last lot number handed out; it starts at zero, so the first lot gets 1. Nothing in this
        /// class resets it, so building the record list twice on one instance keeps counting
        /// instead of starting again at 1.
        /// </summary>
        private int _codigoSequencialParaLoteDeServico;
        /// <summary>
        /// Separator between the numeric code and the rest of a finalidade text such as "12-ABC"
        /// when that text is not purely numeric.
        /// </summary>
        private const char CaractereHifen = '-';
        /// <summary>
        /// Maximum length kept from a DOC or TED finalidade code; a longer code is cut to its first
        /// 5 characters.
        /// </summary>
        private const int TamanhoFinalidadeLayout = 5;
        #endregion

        public RemessaBnpCnab240()
        {
            LayoutBancario = new BnpCnab240Layout();
        }

        /// <summary>
        /// Registers the record classes this generator writes. A new segment type added to the
        /// record list must also be added here, since the engine only handles the types it is
        /// given.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                typeof(Bnp240HeaderArquivo),
                typeof(Bnp240HeaderDoLote),
                typeof(Bnp240TrailerDoArquivo),
                typeof(Bnp240TrailerDoLote),
                typeof(Bnp240SegmentoA),
                typeof(Bnp240SegmentoB),
                typeof(Bnp240SegmentoC),
                typeof(Bnp240SegmentoJ),
                typeof(Bnp240SegmentoJ52)
            );
        }

        /// <summary>
        /// Pre-increments the shared counter, so successive lot headers get 1, 2, 3 and so on
        /// across all three lot builders, in the order they run.
        /// </summary>
        private int ObterProximoNumeroDeLoteDeServico()
        {
            return ++_codigoSequencialParaLoteDeServico;
        }

        /// <summary>
        /// Builds the whole file in write order. The order of the three calls matters: the header
        /// goes first, then the lots, and the trailer last because it counts the records already in
        /// the list.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();
            AdicioneHeader(listaDeRegistros);
            AdicionaLoteERegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }

        /// <summary>
        /// The builders run in this order, so credit, DOC and TED lots take the lowest lot numbers,
        /// then payment-order lots, then bank-slip lots. A builder adds nothing when no payment
        /// matches its modalities.
        /// </summary>
        private void AdicionaLoteERegistros(List<object> listaDeRegistros)
        {
            AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(listaDeRegistros);
            AdicionaLoteERegistrosOrdemDePagamentoADisposicao(listaDeRegistros);
            AdicioneLoteERegistrosTitulosBancarios(listaDeRegistros);
        }

        /// <summary>
        /// Maps the generic movement instruction to the bank's code: inclusion and schedule
        /// authorization become a released detail, deauthorization and pending inclusion become a
        /// blocked detail, reauthorization moves a blocked payment to released, and exclusion
        /// removes a detail included earlier. Any other value throws, which stops the whole file
        /// build.
        /// </summary>
        private static string ConverterParaCodigoDeInstrucaoDeMovimento(EnumCodigosDoMovimentoGenerico codigoDeInstrucaoDeMovimento)
        {
            switch (codigoDeInstrucaoDeMovimento)
            {
                case EnumCodigosDoMovimentoGenerico.InclusaoDePagamento:
                case EnumCodigosDoMovimentoGenerico.AutorizaAgendamento:
                    return CodigoDeInstrucaoParaMovimento.InclusaoDeRegistroDetalheLiberado;
                case EnumCodigosDoMovimentoGenerico.DesautorizaAgendamento:
                case EnumCodigosDoMovimentoGenerico.InclusaoDePagamentoPendente:
                    return CodigoDeInstrucaoParaMovimento.InclusaoDeRegistroDetalheBloqueado;
                case EnumCodigosDoMovimentoGenerico.ReAutorizarAgendamento:
                    return CodigoDeInstrucaoParaMovimento.AlteracaoDoPagamentoBloqueadoParaLiberado;
                case EnumCodigosDoMovimentoGenerico.ExclusaoDePagamento:
                    return CodigoDeInstrucaoParaMovimento.ExclusaoDoRegistroDetalheIncluidoAnteriormente;
                default:
                    throw new Exception($"Instrucao de Movimento {codigoDeInstrucaoDeMovimento} não convertida para Instrucao De Movimento do BNP PARIBAS");
            }
        }

        /// <summary>
        /// Emits the bank-slip lots. Each group of TituloBancarioProprioBanco or
        /// TituloBancarioTerceiros payments that share modality and payment type gets a lot header,
        /// one segment J per payment, then the lot trailer.
        /// </summary>
        private void AdicioneLoteERegistrosTitulosBancarios(ICollection<object> listaDeRegistros)
        {
            var modalidadesDePagamentoDoRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco,
                EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros
            };

            var transacoesDePagamento = FiltrarModalidadeDeTransacoesDePagamento(modalidadesDePagamentoDoRegistro);

            // With no matching payments the method returns before building a header, so no lot
            // number is used.
            if (!transacoesDePagamento.Any())
                return;
            // GroupBy keeps the order in which each key first appears, and each group keeps its
            // payments in list order, so lots and details follow the order of ListaDePagamentos.
            var grupoDeTransacoesDePagamento = transacoesDePagamento.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento }).ToList();

            foreach (var agrupamento in grupoDeTransacoesDePagamento)
            {
                // The header is created first because it draws the next lot number, which the
                // details and the trailer then copy from CodigoDoLote.
                var headerDoLote = ObterRegistroHeaderDoLote(agrupamento.Key.ModalidadeDePagamento, agrupamento.Key.TipoDePagamento);
                listaDeRegistros.Add(headerDoLote);

                // Starts at 1 to count the lot header. Each detail adds one, and
                // ObterRegistroTrailerDoLote adds one more for the trailer itself.
                int totalDeRegistroNoLote = 1;
                // Record number within the lot for the next detail segment; the first detail gets
                // 1.
                int numeroSequencialDoLote = 1;
                // Running sum of ValorDoPagamento over the lot's payments, which the lot trailer
                // carries.
                decimal somatorioDeRegistrosDoLote = default;

                var transacoesAgrupadas = agrupamento.ToList();

                foreach (var transacaoDePagamento in transacoesAgrupadas)
                {
                    // Each bank-slip payment produces exactly one segment J. A lot with 3 payments
                    // therefore passes 1 + 3 = 4 to the trailer, which reports 5.
                    var segmentoA = ObterRegistroDeSegmentoJ(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(segmentoA);
                    totalDeRegistroNoLote++;

                    numeroSequencialDoLote++;
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                // The trailer reuses the header's lot number, so details, header and trailer of
                // one lot always agree.
                var trailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, totalDeRegistroNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(trailerDoLote);
            }
        }

        /// <summary>
        /// Builds a lot header from the paying account's Sacado and account data plus two codes
        /// derived from the group key. Every call uses up the next lot number from the instance
        /// counter. TipoDeServico comes from ConverterParaTipoDePagamento, and TipoDePagamento
        /// comes from ConverterParaLancamento, which throws for modalities it does not list.
        /// </summary>
        private Bnp240HeaderDoLote ObterRegistroHeaderDoLote(EnumModalidadesDePagamentoGenerico modalidadeDePagamento, EnumTipoDePagamentoGenerico tipoDePagamento)
        {
            // The account value is the account number without symbols followed directly by its
            // check digit, e.g. "12.345" with digit "6" gives "123456". The CPF/CNPJ uses ?. so a
            // missing one yields null, while the other Sacado text fields are passed straight to
            // the string extensions. TipoDeOperacao is fixed as "C".
            var header = new Bnp240HeaderDoLote
            {
                CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
                TipoDeOperacao = "C",
                TipoDeServico = ConverterParaTipoDePagamento(modalidadeDePagamento, tipoDePagamento).To<int>(),
                TipoDePagamento = ConverterParaLancamento(modalidadeDePagamento).To<int>(),

                TipoDeIdentificacaoDoCliente = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaIdentificacaoDoCliente = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                NumeroDoContratoNoBnpp = ContaCorrente.NumeroDoConvenio.RemovaSimbolos(),
                Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
                Conta = $"{ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos()}{ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta}",
                NomeDoCliente = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                Endereco = ContaCorrente.Sacado.Endereco.RemovaAcentos().EmMaisculo(),
                EnderecoComplemento2 = ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
                Cep = ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
                CepComplemento = ContaCorrente.Sacado.NumeroDoEndereco.RemovaSimbolos(),
                NomeDaCidade = ContaCorrente.Sacado.Cidade.RemovaAcentos().RemovaSimbolos().RemovaEspacos().EmMaisculo(),
                Estado = ContaCorrente.Sacado.Uf.RemovaSimbolos()
            };
            return header;
        }

        /// <summary>
        /// Builds a segment J52 tied to a given segment J: it uses the same lot, the next record
        /// number (the J's number + 1) and the J's TipoDaInstrucao. The payer comes from the
        /// account's Sacado. The beneficiary and drawer (sacador) come from the payment, and the
        /// drawer fields are filled only when the beneficiary is a third party.
        /// </summary>
        private object ObterRegistroJ52(TransacaoDePagamento transacaoDePagamento, Bnp240SegmentoJ detalheSegmentoJ)
        {
            var registroJ52 = new Bnp240SegmentoJ52
            {
                CodigoDoLote = detalheSegmentoJ.CodigoDoLote,
                NumeroDoRegistroNoLote = detalheSegmentoJ.NumeroDoRegistroNoLote + 1,
                CodigodaInstrucao = detalheSegmentoJ.TipoDaInstrucao, //Pegar do segmento J

                TipoDeInscricaoDoPagador = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDeInscricaoDoPagador = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                NomeDoPagador = ContaCorrente.Sacado.Nome.RemovaAcentos(),

                TipoDeInscricaoDoBeneficiario = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumeroDeInscricaoDoBeneficiario = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
                NomeDoBeneficiario = ObterNomeDoBeneficiarioJ52(transacaoDePagamento),
                TipoDeInscricaoDoSacador = ObterTipoInscricaoSacador(transacaoDePagamento),
                NumeroDeInscricaoDoSacador = ObterNumeroDeInscricaoDoSacadorJ52(transacaoDePagamento),
                NomeDoSacador = ObterNomeDoSacadorJ52(transacaoDePagamento)
            };
            return registroJ52;
        }

        /// <summary>
        /// For a third-party beneficiary the type comes from TipoInscricaoTerceiro, otherwise from
        /// the Cedente. Both go through ObterTipoDeInscricao, which throws for anything other than
        /// CPF or CNPJ.
        /// </summary>
        private int ObterTipoInscricaoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro
                ? ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro)
                : ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao);
        }

        /// <summary>
        /// Third-party payments use NomeDoTerceiro but fall back to the Cedente's name when that is
        /// null or blank. The chosen name is trimmed, stripped of accents and upper-cased, and a
        /// null Cedente name gives null.
        /// </summary>
        private string ObterNomeDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro
                ? string.IsNullOrEmpty(transacaoDePagamento.NomeDoTerceiro?.Trim())
                    ? transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo()
                    : transacaoDePagamento.NomeDoTerceiro?.Trim().RemovaAcentos().EmMaisculo()
                : transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo();
        }

        /// <summary>
        /// When the beneficiary is a third party, the Cedente acts as drawer and its inscription
        /// type code is used. Otherwise 0 is returned.
        /// </summary>
        private int ObterTipoInscricaoSacador(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro
                ? ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao)
                : default;
        }

        /// <summary>
        /// The drawer name is the Cedente's only for third-party payments; otherwise it is null.
        /// </summary>
        private string ObterNomeDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro
                ? transacaoDePagamento.Cedente.Nome?.EmMaisculo().RemovaAcentos()
                : null;
        }

        /// <summary>
        /// Formats the Cedente's CPF/CNPJ as the drawer number for third-party payments. A non-CNPJ
        /// number is zero-padded to 11 and then space-padded to 14, e.g. "123.456.789-01" becomes
        /// "12345678901" followed by three spaces. A CNPJ is zero-padded to 15, so a 14-digit CNPJ
        /// gets one leading zero. Padding never shortens longer input.
        /// </summary>
        private string ObterNumeroDeInscricaoDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro
                ? transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
                    ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                    : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0')
                : null;
        }

        /// <summary>
        /// Plain beneficiary number for segment B: the Cedente's CPF/CNPJ, or the third party's
        /// inscription when BeneficiarioTerceiro is set. Symbols are removed and no padding is
        /// applied, unlike the J52 variants.
        /// </summary>
        private static string ObterInscricaoDoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            return !transacaoDePagamento.BeneficiarioTerceiro
                ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos()
                : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos();
        }

        /// <summary>
        /// Picks the number by whether InscricaoTerceiro is filled rather than by the
        /// BeneficiarioTerceiro flag. Any non-empty third-party inscription wins and is formatted
        /// by TipoInscricaoTerceiro; otherwise the Cedente's number is formatted by its own type.
        /// Both use the drawer padding: 11 zeros then width 14 for non-CNPJ, 15 zeros for CNPJ.
        /// </summary>
        private static string ObterNumeroDeInscricaoDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            if (!string.IsNullOrEmpty(transacaoDePagamento.InscricaoTerceiro))
            {
                return transacaoDePagamento.TipoInscricaoTerceiro != EnumTipoDeInscricaoGenerico.Cnpj
                    ? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                    : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(15, '0');
            }

            return transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
                ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
        }

        /// <summary>
        /// Builds the segment J for one bank slip. The bar code is rebuilt from the typed line. The
        /// discount adds ValorDoDesconto and ValorDoAbatimento, so 10.00 plus 5.00 gives 15.00, and
        /// the fine-and-interest field adds ValorDaMulta and ValorDaMora. An unsupported movement
        /// type or instruction code throws.
        /// </summary>
        private Bnp240SegmentoJ ObterRegistroDeSegmentoJ(Bnp240HeaderDoLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
            => new()
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroDoRegistroNoLote = numeroSequencialDoLote,
                TipoDaInstrucao = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDaInstrucao = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDeBarras = ObterCodigoDeBarrasAtravesDaLinhaDigitavel(transacaoDePagamento),
                NomeDoBeneficiario = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                DataDeVencimento = transacaoDePagamento.DataDeVencimento,
                ValorDoTitulo = transacaoDePagamento.ValorDoDocumento,
                ValorDeDesconto = transacaoDePagamento.ValorDoDesconto + transacaoDePagamento.ValorDoAbatimento,
                ValorDeMultaEJuros = transacaoDePagamento.ValorDaMulta + transacaoDePagamento.ValorDaMora,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                NumeroDoDocumento = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo()
            };

        /// <summary>
        /// Turns the typed line into the 44-character bar code by dropping the characters at
        /// indexes 9, 20 and 31 and placing the last 15 characters right after the first 4. After
        /// spaces and symbols are removed, the line must have at least 47 characters, or Substring throws.
        /// </summary>
        private static string ObterCodigoDeBarrasAtravesDaLinhaDigitavel(TransacaoDePagamento transacaoDePagamento)
        {
            // Spaces and symbols are stripped first so the fixed offsets below land on the digits
            // only.
            var linhaDigitavel = transacaoDePagamento.LinhaDigitavel.RemovaEspacos().RemovaSimbolos();

            // The five pieces are 4 + 15 + 5 + 10 + 10 = 44 characters, taken from indexes 0-3,
            // 32-46, 4-8, 10-19 and 21-30. Any characters past index 46 are ignored.
            linhaDigitavel = linhaDigitavel.Substring(0, 4) + linhaDigitavel.Substring(32, 15) + linhaDigitavel.Substring(4, 5) + linhaDigitavel.Substring(10, 10) + linhaDigitavel.Substring(21, 10);

            return linhaDigitavel;
        }

        /// <summary>
        /// Emits lots for account credits, DOC, TED, payment-order cheques, salary card and
        /// adjustment orders. Each payment produces a segment A and, unless NaoGerarSegmentoB is
        /// set, a segment B right after it. Both segments count toward the lot's record total, but
        /// the payment value is summed only once.
        /// </summary>
        private void AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(ICollection<object> listaDeRegistros)
        {
            var modalidadesDePagamentoDoRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca,
                EnumModalidadesDePagamentoGenerico.DocCompe,
                EnumModalidadesDePagamentoGenerico.TedCip,
                EnumModalidadesDePagamentoGenerico.TedStr,
                EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento,
                EnumModalidadesDePagamentoGenerico.CartaoSalario,
                EnumModalidadesDePagamentoGenerico.OrdemDePagamentoDeAcerto
            };

            var transacoesDePagamento = FiltrarModalidadeDeTransacoesDePagamento(modalidadesDePagamentoDoRegistro);

            if (!transacoesDePagamento.Any())
                return;

            // Payments of the same modality but a different payment type go to separate lots, each
            // with its own header and number.
            var grupoDeTransacoesDePagamento = transacoesDePagamento.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento }).ToList();

            foreach (var agrupamento in grupoDeTransacoesDePagamento)
            {
                var headerDoLote = ObterRegistroHeaderDoLote(agrupamento.Key.ModalidadeDePagamento, agrupamento.Key.TipoDePagamento);
                listaDeRegistros.Add(headerDoLote);

                int totalDeRegistroNoLote = 1;
                int numeroSequencialDoLote = 1;
                decimal somatorioDeRegistrosDoLote = default;

                List<TransacaoDePagamento> transacoesAgrupadas = agrupamento.ToList();

                foreach (var transacaoDePagamento in transacoesAgrupadas)
                {
                    // Segment A takes the current record number, and the counter is then advanced
                    // so a following segment B gets the next one.
                    var segmentoA = ObterRegistroDeSegmentoCreditoContaCorrente(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(segmentoA);
                    totalDeRegistroNoLote++;

                    numeroSequencialDoLote++;
                    // Added once per payment, before the decision about segment B.
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

                    // Skipping B leaves the counters advanced for A only. With two payments, the
                    // first with B and the second without, the records are numbered A=1, B=2, A=3,
                    // the count reaches 4 and the trailer reports 5.
                    if (transacaoDePagamento.NaoGerarSegmentoB)
                        continue;

                    // Segment B receives the number after its segment A because
                    // numeroSequencialDoLote was already advanced above.
                    var segmentoB = ObterRegistroDeSegmentoB(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(segmentoB);
                    totalDeRegistroNoLote++;
                    numeroSequencialDoLote++;
                }

                // The trailer count includes the header and every segment A and B written for this
                // lot.
                var trailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, totalDeRegistroNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(trailerDoLote);
            }
        }

        /// <summary>
        /// Same structure as the credit lots, but only for OrdemDePagamentoADisposição payments,
        /// and it uses a reduced segment A that has no beneficiary account data or finalidade
        /// codes.
        /// </summary>
        private void AdicionaLoteERegistrosOrdemDePagamentoADisposicao(ICollection<object> listaDeRegistros)
        {
            var modalidadesDePagamentoDoRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição,
            };

            var transacoesDePagamento = FiltrarModalidadeDeTransacoesDePagamento(modalidadesDePagamentoDoRegistro);

            if (!transacoesDePagamento.Any())
                return;

            // All payments here share one modality, so the grouping only splits them by payment
            // type.
            var grupoDeTransacoesDePagamento = transacoesDePagamento.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento }).ToList();

            foreach (var agrupamento in grupoDeTransacoesDePagamento)
            {
                var headerDoLote = ObterRegistroHeaderDoLote(agrupamento.Key.ModalidadeDePagamento, agrupamento.Key.TipoDePagamento);
                listaDeRegistros.Add(headerDoLote);

                int totalDeRegistroNoLote = 1;
                int numeroSequencialDoLote = 1;
                decimal somatorioDeRegistrosDoLote = default;

                List<TransacaoDePagamento> transacoesAgrupadas = agrupamento.ToList();

                foreach (var transacaoDePagamento in transacoesAgrupadas)
                {
                    var segmentoA = ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(segmentoA);
                    totalDeRegistroNoLote++;

                    numeroSequencialDoLote++;
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

                    if (transacaoDePagamento.NaoGerarSegmentoB)
                        continue;

                    var segmentoB = ObterRegistroDeSegmentoB(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(segmentoB);
                    totalDeRegistroNoLote++;
                    numeroSequencialDoLote++;
                }

                var trailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, totalDeRegistroNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(trailerDoLote);
            }
        }

        /// <summary>
        /// Chooses the lot's service type. Salaries and benefits always give
        /// FolhaDePagamentoTedDoc. For the nine payment types listed next, the modality decides:
        /// credit, DOC, TED, cheque, payment-order and salary-card modalities give
        /// PagamentosDiversos, and every other modality gives Boletos. For example, Fornecedores
        /// with TituloBancarioTerceiros gives Boletos, while with TedStr it gives
        /// PagamentosDiversos.
        /// </summary>
        private EnumTipoDeServicoBnp ConverterParaTipoDePagamento(EnumModalidadesDePagamentoGenerico modalidadeDePagamentoGenerico, EnumTipoDePagamentoGenerico tipoDePagamento)
        {
            switch (tipoDePagamento)
            {
                case EnumTipoDePagamentoGenerico.Salarios:
                case EnumTipoDePagamentoGenerico.Beneficios:
                    return EnumTipoDeServicoBnp.FolhaDePagamentoTedDoc;
                case EnumTipoDePagamentoGenerico.Dividendos:
                case EnumTipoDePagamentoGenerico.Debêntures:
                case EnumTipoDePagamentoGenerico.Fornecedores:
                case EnumTipoDePagamentoGenerico.Tributos:
                case EnumTipoDePagamentoGenerico.FundosDeInvestimento:
                case EnumTipoDePagamentoGenerico.SinistrosDeSeguros:
                case EnumTipoDePagamentoGenerico.DespesasViajanteEmTransito:
                case EnumTipoDePagamentoGenerico.RepresentesAutorizados:
                case EnumTipoDePagamentoGenerico.Diversos:
                    // In this branch the explicit Boletos cases and the default return the same
                    // value, so only the first group of modalities changes the result.
                    switch (modalidadeDePagamentoGenerico)
                    {
                        case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                        case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                        case EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento:
                        case EnumModalidadesDePagamentoGenerico.DocCompe:
                        case EnumModalidadesDePagamentoGenerico.TedCip:
                        case EnumModalidadesDePagamentoGenerico.TedStr:
                        case EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição:
                        case EnumModalidadesDePagamentoGenerico.OrdemDePagamentoDeAcerto:
                        case EnumModalidadesDePagamentoGenerico.CartaoSalario:
                            return EnumTipoDeServicoBnp.PagamentosDiversos;

                        case EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco:
                        case EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros:

                        case EnumModalidadesDePagamentoGenerico.Dda:
                        case EnumModalidadesDePagamentoGenerico.Gps:
                        case EnumModalidadesDePagamentoGenerico.DarfNormal:
                        case EnumModalidadesDePagamentoGenerico.DarfSimples:
                        case EnumModalidadesDePagamentoGenerico.DareIcmsSp:
                        case EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras:
                        case EnumModalidadesDePagamentoGenerico.ChequePagamentoAdministrativo:
                        case EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias:
                        case EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais:
                        case EnumModalidadesDePagamentoGenerico.Darj:
                        case EnumModalidadesDePagamentoGenerico.Gare:
                        case EnumModalidadesDePagamentoGenerico.Ipva:
                        case EnumModalidadesDePagamentoGenerico.Dpvat:
                        case EnumModalidadesDePagamentoGenerico.NotaFiscal:
                        case EnumModalidadesDePagamentoGenerico.Fgts:
                        case EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts:
                        case EnumModalidadesDePagamentoGenerico.Ispb:
                        case EnumModalidadesDePagamentoGenerico.Gnre:
                        case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
                            return EnumTipoDeServicoBnp.Boletos;

                        default:
                            return EnumTipoDeServicoBnp.Boletos;
                    }
            }
            // Reached by payment types that no case names.
            return EnumTipoDeServicoBnp.PagamentosDiversos;
        }

        /// <summary>
        /// Adds one to the count it receives, for the trailer itself. Callers pass the header plus
        /// the details, so a lot with a header and 4 details passes 5 and reports 6.
        /// </summary>
        private static Bnp240TrailerDoLote ObterRegistroTrailerDoLote(int loteDeServico, int quantidadeRegistrosNoLote, decimal somatorioDeRegistrosDoLote)
            => new()
            {
                CodigoDoLote = loteDeServico,
                TotalDeRegistrosNoLote = quantidadeRegistrosNoLote + 1,
                SomaTotalDosValoresNoLote = somatorioDeRegistrosDoLote
            };

        /// <summary>
        /// Builds segment B from the beneficiary's inscription and the Cedente's address. The
        /// address fields always come from the Cedente, even when the inscription belongs to a
        /// third party, and each is stripped of accents and upper-cased. The record number comes
        /// from the caller, which has already moved past the preceding segment A.
        /// </summary>
        private Bnp240SegmentoB ObterRegistroDeSegmentoB(Bnp240HeaderDoLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
            => new()
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroDoRegistroNoLote = numeroSequencialDoLote,
                TipoDeInscricaoDoBeneficiario = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumeroDeInscricaoDoBeneficiario = ObterInscricaoDoFavorecido(transacaoDePagamento),
                EnderecoDoBeneficiario = transacaoDePagamento.Cedente.Endereco.RemovaAcentos().EmMaisculo(),
                EnderecoDoBeneficiarioComplemento1 = transacaoDePagamento.Cedente.NumeroDoEndereco.EmMaisculo(),
                EnderecoDoBeneficiarioComplemento2 = transacaoDePagamento.Cedente.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
                EnderecoDoBeneficiarioComplemento3 = transacaoDePagamento.Cedente.BairroDoFavorecido.RemovaAcentos().EmMaisculo(),
                Cidade = transacaoDePagamento.Cedente.Cidade.RemovaAcentos().EmMaisculo(),
                Cep = transacaoDePagamento.Cedente.Cep.RemovaAcentos().EmMaisculo(),
                EstadoDoBeneficiario = transacaoDePagamento.Cedente.Uf.RemovaAcentos().EmMaisculo()
            };

        /// <summary>
        /// Builds segment A for account credits, DOC and TED, copying the beneficiary account's
        /// bank, agency, account and check digits as they are. The clearing house code and both
        /// finalidade codes depend on the modality, so whichever finalidade does not match the
        /// clearing house is empty. Modalities that the clearing-house mapping does not list throw.
        /// </summary>
        private Bnp240SegmentoA ObterRegistroDeSegmentoCreditoContaCorrente(Bnp240HeaderDoLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
            => new()
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroDoRegistroNoLote = numeroSequencialDoLote,
                TipoDaInstrucao = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDaInstrucao = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDaCamaraCentralizadora = ObterCodigoDaCamaraCompensacao(transacaoDePagamento.ModalidadeDePagamento),
                TipoContaBeneficiario = ObterTipoConta(transacaoDePagamento.ContaFavorecido),
                CodigoDoBancoBeneficiario = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                CodigoDaAgenciaBeneficiaria = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,
                DigitoDaAgenciaBeneficiaria = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgencia,
                NumeroDaContaDoBeneficiario = transacaoDePagamento.ContaFavorecido.NumeroDaConta,
                DigitoDaContaDoBeneficiario = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta,
                NomeDoBeneficiario = transacaoDePagamento.Cedente.Nome,
                NumeroDoDocumento = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                CodigoFinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
                CodigoFinalidadeDoc = ObterFinalidadeDoc(transacaoDePagamento),
            };

        /// <summary>
        /// Maps the beneficiary account type to the bank's constant; any other type gives null.
        /// </summary>
        private string ObterTipoConta(IdentificacaoDaContaCorrente contaFavorecido)
        {
            switch (contaFavorecido.TipoConta)
            {
                case TipoContaBancariaEnum.ContaCorrente:
                    return TiposDeContaBancoBpnParibas.ContaCorrente;
                case TipoContaBancariaEnum.ContaPagamento:
                    return TiposDeContaBancoBpnParibas.ContaPagamento;
                case TipoContaBancariaEnum.ContaPoupanca:
                    return TiposDeContaBancoBpnParibas.ContaPoupanca;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the DOC finalidade only when the modality maps to the DOC clearing house, and
        /// empty otherwise. A purely numeric value keeps at most 5 characters, e.g. "1234567" gives
        /// "12345". Any other text must be a numeric code, a hyphen and more text, e.g. "12-ABC"
        /// gives "12". Text without a hyphen, or with a non-numeric code, throws with the value and
        /// SeuNumero in the message.
        /// </summary>
        private string ObterFinalidadeDoc(TransacaoDePagamento transacaoDePagamento)
        {
            var codigoDaCamaraCompensacao = ObterCodigoDaCamaraCompensacao(transacaoDePagamento.ModalidadeDePagamento);
            if (codigoDaCamaraCompensacao != EnumDeCodigoCamaraCompensacao.Doc.To<int>())
                return string.Empty;

            if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
            {
                var numeroSomenteNumeros = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;
                var finalidadeDoc_1 = numeroSomenteNumeros.Length > TamanhoFinalidadeLayout ? numeroSomenteNumeros.Substring(0, TamanhoFinalidadeLayout) : numeroSomenteNumeros;
                return finalidadeDoc_1;
            }

            // Splits on every hyphen and uses only the first part, so "12-A-B" also gives "12".
            var finalidadeLayout = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);

            // A single part means the text held no hyphen.
            if (finalidadeLayout.Length <= 1)
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

            if (!finalidadeLayout[0].EhSomenteNumeros())
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

            var finalidadeDoc = finalidadeLayout[0].Length > TamanhoFinalidadeLayout ? finalidadeLayout[0].Substring(0, TamanhoFinalidadeLayout) : finalidadeLayout[0];

            return finalidadeDoc;
        }

        /// <summary>
        /// Applies the same rules as ObterFinalidadeDoc, but only when the modality maps to the TED
        /// clearing house. For example, "00010-XYZ" gives "00010" and "123456789" gives "12345".
        /// </summary>
        private string ObterFinalidadeTed(TransacaoDePagamento transacaoDePagamento)
        {
            var codigoDaCamaraCompensacao = ObterCodigoDaCamaraCompensacao(transacaoDePagamento.ModalidadeDePagamento);
            if (codigoDaCamaraCompensacao != EnumDeCodigoCamaraCompensacao.Ted.To<int>())
                return string.Empty;

            if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
            {
                var numeroSomenteNumeros = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;
                var finalidadeDoc_1 = numeroSomenteNumeros.Length > TamanhoFinalidadeLayout ? numeroSomenteNumeros.Substring(0, TamanhoFinalidadeLayout) : numeroSomenteNumeros;
                return finalidadeDoc_1;
            }

            var finalidadeLayout = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);

            if (finalidadeLayout.Length <= 1)
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

            if (!finalidadeLayout[0].EhSomenteNumeros())
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

            var finalidadeTed = finalidadeLayout[0].Length > TamanhoFinalidadeLayout ? finalidadeLayout[0].Substring(0, TamanhoFinalidadeLayout) : finalidadeLayout[0];

            return finalidadeTed;
        }

        /// <summary>
        /// Builds segment A for payments at disposal, setting only the lot, record number,
        /// instruction codes, clearing house, name, document number, date and value. The
        /// clearing-house mapping throws for modalities it does not list.
        /// </summary>
        private Bnp240SegmentoA ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(Bnp240HeaderDoLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
            => new()
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroDoRegistroNoLote = numeroSequencialDoLote,
                TipoDaInstrucao = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDaInstrucao = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDaCamaraCentralizadora = ObterCodigoDaCamaraCompensacao(transacaoDePagamento.ModalidadeDePagamento),
                NomeDoBeneficiario = transacaoDePagamento.Cedente.Nome,
                NumeroDoDocumento = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento
            };

        /// <summary>
        /// For Alteracao, Exclusao and Inclusao it returns the integer value of the generic enum
        /// itself, so the file carries the generic code. Any other movement throws. The method is
        /// virtual, so a derived generator can map movements differently.
        /// </summary>
        protected virtual int ConverterParaTipoDeMovimento(EnumTiposDeMovimentoGenerico tipoDeMovimento)
        {
            switch (tipoDeMovimento)
            {
                case EnumTiposDeMovimentoGenerico.Alteracao:
                    return EnumTiposDeMovimentoGenerico.Alteracao.To<int>();
                case EnumTiposDeMovimentoGenerico.Exclusao:
                    return EnumTiposDeMovimentoGenerico.Exclusao.To<int>();
                case EnumTiposDeMovimentoGenerico.Inclusao:
                    return EnumTiposDeMovimentoGenerico.Inclusao.To<int>();
                default:
                    throw new Exception($"Tipo de Movimento {tipoDeMovimento} não convertida para Tipo de Movimento do Banco BNP PARIBAS");
            }
        }

        /// <summary>
        /// Picks the lot's payment form from the modality. Credit, cheque, DOC, TED and real-time
        /// credit give transfers to other banks, payment at disposal gives a payment order, and
        /// bank slips and the listed tax and utility modalities give settlement of other banks'
        /// slips. Every other modality throws, so the result is never null despite the nullable
        /// type.
        /// </summary>
        private EnumFormaDePagamento? ConverterParaLancamento(EnumModalidadesDePagamentoGenerico modalidadesDePagamento)
        {
            switch (modalidadesDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                case EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento:
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                case EnumModalidadesDePagamentoGenerico.TedCip:
                case EnumModalidadesDePagamentoGenerico.TedStr:

                case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
                    return EnumFormaDePagamento.TransferenciasOutrosBancos;
                case EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição:
                    return EnumFormaDePagamento.OrdemDePagamento;

                case EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco:
                case EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros:
                case EnumModalidadesDePagamentoGenerico.Gps:
                case EnumModalidadesDePagamentoGenerico.DarfSimples:
                case EnumModalidadesDePagamentoGenerico.DareIcmsSp:
                case EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras:
                case EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias:
                case EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais:
                case EnumModalidadesDePagamentoGenerico.Darj:
                case EnumModalidadesDePagamentoGenerico.Gare:
                case EnumModalidadesDePagamentoGenerico.Ipva:
                case EnumModalidadesDePagamentoGenerico.Dpvat:
                case EnumModalidadesDePagamentoGenerico.Fgts:
                case EnumModalidadesDePagamentoGenerico.Gnre:
                    return EnumFormaDePagamento.LiquidacaoDeTitulosDeOutrosBancos;
                default:
                    throw new Exception($"Modalidade de Pagamento {modalidadesDePagamento} não convertida para forma de lançamento");
            }
        }

        /// <summary>
        /// Selects, in list order, the account's payments whose modality is in the given set, and
        /// returns them in a new list on each call.
        /// </summary>
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
            => ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();

        /// <summary>
        /// Counts every record already in the list, including the file header, lot headers, details
        /// and lot trailers, and adds one for the file trailer itself. A file header plus one lot
        /// made of a header, 2 details and a trailer gives 5, so the trailer reports 6. It must run
        /// after all lots are added.
        /// </summary>
        private static void AdicioneTrailler(ICollection<object> listaDeRegistros)
        {
            int quantidadeDeRegistrosNoArquivo = listaDeRegistros.Count();
            quantidadeDeRegistrosNoArquivo = ++quantidadeDeRegistrosNoArquivo;

            Bnp240TrailerDoArquivo trailerDoArquivo = ObterRegistroTrailerDoArquivo(quantidadeDeRegistrosNoArquivo);
            listaDeRegistros.Add(trailerDoArquivo);
        }

        private static Bnp240TrailerDoArquivo ObterRegistroTrailerDoArquivo(int quantidadeDeDetalhes)
            => new() { TotalDeRegistrosNoArquivo = quantidadeDeDetalhes };

        /// <summary>
        /// Added first so the file header comes before every lot in the output.
        /// </summary>
        private void AdicioneHeader(ICollection<object> listaDeRegistros)
        {
            var headerDoLotes = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(headerDoLotes);
        }

        /// <summary>
        /// Builds the file header from the paying account. The CPF/CNPJ, agency and account have
        /// symbols and spaces removed, and the account is the number followed by its check digit.
        /// The date and time fields both receive DataEHoraDaRemessa.
        /// </summary>
        private Bnp240HeaderArquivo ObterRegistroHeaderArquivo()
        {
            var headerDoArquivo = new Bnp240HeaderArquivo
            {
                TipoDeIdentificacaoDoCliente = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaIdentificacaoDoCliente = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                NumeroContratoBnpp = ContaCorrente.NumeroDoConvenio.RemovaSimbolos(),
                Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos(),
                Conta = $"{ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos().RemovaEspacos()}{ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta}",
                NomeDoCliente = ContaCorrente.Sacado.Nome.RemovaAcentos(),
                TipoDeArquivo = EnumTipoDeArquivo.Remessa.To<int>(),
                DataDeCriacaoDoArquivo = ContaCorrente.DataEHoraDaRemessa,
                HoraDeCriacaoDoArquivo = ContaCorrente.DataEHoraDaRemessa
            };
            return headerDoArquivo;
        }

        /// <summary>
        /// CPF gives 1 and CNPJ gives 2; any other inscription type throws
        /// ArgumentOutOfRangeException. The payer, beneficiary and drawer type codes all go through
        /// this method.
        /// </summary>
        private int ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            int convertToCodigoTipoDeInscricao;
            switch (tipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf:
                    convertToCodigoTipoDeInscricao = 1;
                    break;
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    convertToCodigoTipoDeInscricao = 2;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao, null);
            }
            return convertToCodigoTipoDeInscricao;
        }

        /// <summary>
        /// Account credit, savings, payment-order cheque and both TED modalities give the TED code,
        /// and DocCompe gives the DOC code. Every other modality throws
        /// ArgumentOutOfRangeException. Segment A and both finalidade methods call this, each
        /// computing it again.
        /// </summary>
        private int ObterCodigoDaCamaraCompensacao
        (EnumModalidadesDePagamentoGenerico modalidadeDePagamento)
        {
            switch (modalidadeDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                case EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento:
                case EnumModalidadesDePagamentoGenerico.TedCip:
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    return EnumDeCodigoCamaraCompensacao.Ted.To<int>();
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                    return EnumDeCodigoCamaraCompensacao.Doc.To<int>();
                default:
                    throw new ArgumentOutOfRangeException(nameof(modalidadeDePagamento), modalidadeDePagamento, null);
            }
        }
    }
}
