/*
 * Builds, in memory, the ordered list of records for a payment remittance file, which the base
 * generator writes out with the FileHelpers engine that this class creates. The list starts with a
 * file header taken from the paying account (ContaCorrente). Next come groups of batches, one
 * group per family of payment modalities, and the list ends with a file trailer that counts what
 * came before it. Each batch builder follows the same steps: filter
 * ContaCorrente.ListaDePagamentos by its modalities, group by modality, payment type and bank
 * form, then write, for each group, a batch header, one or two detail segments per payment, and a
 * batch trailer. A batch header takes its number from a counter field that rises across the whole
 * file, while detail records inside a batch are numbered from 1. The mapping helpers turn the
 * generic enums into this layout's codes and throw on values they do not handle, which stops the
 * whole list from being built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Enumeradores;
using MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240
{
    /// <summary>
    /// Generates the remittance file for this layout: one file header, then one batch per group of
    /// payments, each batch closed by its own trailer, and a file trailer at the end. Batch numbers
    /// come from a per-instance counter that is never reset, so each file needs a fresh instance.
    /// </summary>
    public class RemessaBanrisulPag240Pix : BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// The only setup is choosing the layout object, and no member of this class reads it back.
        /// Batch numbering starts from the int field's default value of 0.
        /// </summary>
        public RemessaBanrisulPag240Pix()
        {
            // This sets the layout object kept by the base class for this instance. It is set
            // once, before any of the record-building methods can run on the instance.
            LayoutBancario = new BanrisulPag240PixLayout();
        }

        /// <summary>
        /// Every record type that can appear in the list built by CrieListaDeRegistros must be
        /// registered here. Otherwise the engine cannot write it.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine writes records in the order of the list it receives. These types only
            // tell it which record classes it may meet, so the order of the arguments does not
            // change the file's layout.
            return new MultiRecordEngine(typeof(BanriSulPag240PixHeaderArquivo),
                typeof(BanriSulPag240PixTraillerDoArquivo),
                typeof(BanriSulPag240PixHeaderDeLote),
                typeof(BanriSulPag240PixTraillerDoLote),
                typeof(BanriSulPag240PixSegmentoA),
                typeof(BanriSulPag240PixSegmentoB),
                typeof(BanriSulPag240PixSegmentoC),
                typeof(BanriSulPag240PixSegmentoO),
                typeof(BanriSulPag240PixSegmentoI),
                typeof(BanriSulPag240PixSegmentoJ),
                typeof(BanriSulPag240PixSegmentoJ52),
                typeof(BanriSulPag240PixSegmentoN1),
                typeof(BanriSulPag240PixSegmentoN2),
                typeof(BanriSulPag240PixSegmentoN3),
                typeof(BanriSulPag240PixSegmentoBChavePix)
            );
        }

        /// <summary>
        /// The order of these calls fixes the order of the batches in the file. The header must
        /// come first. The trailer must come last because it counts the records already added,
        /// including itself.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            // The list holds object because it mixes headers, segments and trailers of unrelated
            // classes. AdicioneTrailler later counts the list as a whole and looks at it by type.
            List<object> listaDeRegistros = new List<object>();
            // The file header has to be the first element, because the file trailer counts it as
            // one of the file's records.
            AdicioneHeader(listaDeRegistros);
            // Payment kinds with no matching payments add nothing, so a file with no payments
            // holds only the header and the trailer.
            AdicioneLoteERegistrosCreditoEmContaCreditoPoupancaDocTed(listaDeRegistros);
            // The modality lists used by the batch builders do not overlap, so each payment lands
            // in at most one batch. A payment whose modality is in none of the lists, such as
            // Ipva, writes no record at all.
            AdicionaLoteERegistrosTransferenciaPix(listaDeRegistros);
            // Payment orders at disposal come next. Their batch numbers continue from wherever the
            // credit and Pix batches stopped.
            AdicioneLoteERegistrosOrdemDePagamentoADisposicao(listaDeRegistros);
            // Bank slips form the only family whose detail records come in J/J52 pairs. J52
            // records are skipped per payment when NaoGerarSegmentoJ52 is set.
            AdicioneLoteERegistrosTitulosBancarios(listaDeRegistros);
            // Utility bills and the bar-code taxes in the next call both write O segments, but
            // they go into separate batches because their modalities differ.
            AdicioneLoteERegistrosPagamentoConcessionaria(listaDeRegistros);
            AdicioneLoteERegistrosPagamentoTributosComCodigoBarras(listaDeRegistros);
            // DARF without a bar code writes N2 segments. The GPS-style taxes in the next call
            // write N1 segments.
            AdicioneLoteERegistrosPagamentoTributosSemComCodigoBarras(listaDeRegistros);
            AdicioneLoteERegistrosPagamentoTributosSemCodigoBarrasGps(listaDeRegistros);
            // The trailer must be added after every batch builder has run, because it counts the
            // list as it stands at that moment.
            AdicioneTrailler(listaDeRegistros);

            // The caller receives the same list instance. Its element order is the record order
            // described above.
            return listaDeRegistros;
        }
        
        /// <summary>
        /// Builds one batch of N1 segments for taxes without bar code, such as GPS. The Gps
        /// modality carries a bar code and goes to the bar-code tax batch only.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoTributosSemCodigoBarrasGps(ICollection<object> listaDeRegistros)
        {
            // Only one modality is selected here. Unlike the other builders, the bank form matters
            // for this one: ConverterParaLancamento passes this modality to
            // ConverterFormaDePagamentoTributoBanco, and that method accepts only TributoGps.
            var transacoesDesseRegistro = new[]
                {
                    EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts,
                };

            // Where keeps the order of the source list, so payments inside a batch appear in the
            // order they have in ListaDePagamentos.
            var transacoesDePagamento =
                ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento))
                    .ToList();

            // Returning early when there are no payments means no batch header is written and no
            // batch number is used up, so the numbers of later batches stay consecutive.
            if (!transacoesDePagamento.Any()) return;

            // Grouping by kind, payment type and bank form means each distinct combination gets
            // its own batch with its own header and trailer.
            var transacoesDePagamentoAgrupadas = transacoesDePagamento.GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.FormaDePagamentoBancoPadraoConsolidado
                }).ToList();

            // GroupBy yields groups in the order their keys first appear and keeps the source
            // order inside each group. Batch order therefore follows the order in which the
            // payments were listed.
            foreach (var transacaoDewPagamentoGroup in transacoesDePagamentoAgrupadas)
            {
                // Building the header uses up the next batch number. For this modality it also
                // resolves FormaDeLancamento from the group's bank form, so a group whose bank
                // form is anything other than TributoGps throws here, before any of its records
                // are added.
                BanriSulPag240PixHeaderDeLote headerLote =
                    ObterRegistroHeaderDoLote(transacaoDewPagamentoGroup.Key.ModalidadeDePagamento,
                        transacaoDewPagamentoGroup.Key.FormaDePagamentoBancoPadraoConsolidado,
                        transacaoDewPagamentoGroup.Key.TipoDePagamento);

                // The header goes into the list before its segments, and the trailer later reads
                // the batch number back from it.
                listaDeRegistros.Add(headerLote);

                // The sequence starts at 1 for the first detail record of each batch. The record
                // count starts at 1 to include the batch header.
                int numeroSequencialDoLote = 1;
                // The record count and the sequence number are kept separately. The count also
                // covers the header and the trailer, while the sequence numbers only the detail
                // records.
                int quantidadeDeRegistrosNoLote = 1;
                // The sum starts at decimal zero. A group always holds at least one payment,
                // because GroupBy never yields an empty group.
                decimal somatorioDeValoresLote = default(decimal);

                // Copies the group's payments into a list before the loop, in the group's own
                // order.
                List<TransacaoDePagamento> transacoesDePagamentoDesseGrupo =
                    transacaoDewPagamentoGroup.ToList();

                foreach (TransacaoDePagamento transacaoDePagamento in transacoesDePagamentoDesseGrupo)
                {
                    // The sequence number passed in is the payment's position in the batch: 1 for
                    // the first N1, 2 for the second, and so on.
                    BanriSulPag240PixSegmentoN1 segmentoN1 = ObterRegistroDeSegmentoN1Gps(headerLote,
                        numeroSequencialDoLote,
                        transacaoDePagamento);

                    // Each payment writes exactly one N1 record, so the batch count grows by one
                    // per payment.
                    listaDeRegistros.Add(segmentoN1);

                    quantidadeDeRegistrosNoLote++;

                    numeroSequencialDoLote++;

                    // The batch sum adds ValorDoPagamento. The N1 fields are filled from
                    // ValorPrincipal, ValorOutrasEntidade and ValorDaMora, so the trailer total
                    // does not have to equal the sum of those fields.
                    somatorioDeValoresLote += transacaoDePagamento.ValorDoPagamento;
                }

                // Counts the batch trailer itself. With 3 payments the total is 1 header + 3 N1 +
                // 1 trailer = 5.
                quantidadeDeRegistrosNoLote++;

                // The trailer reuses the header's batch number rather than taking a new one, so a
                // header and its trailer always share the same LoteDeServico.
                var trailler = new BanriSulPag240PixTraillerDoLote
                    {
                        LoteDeServico = headerLote.LoteDeServico,
                        TotalDeRegistrosNoLote = quantidadeDeRegistrosNoLote,
                        SomatarioDeValores = somatorioDeValoresLote
                    };
                // Adding the trailer closes this batch. The next group, if there is one, starts a
                // new header with a fresh batch number.
                listaDeRegistros.Add(trailler);
            }
        }
        /// <summary>
        /// Builds the N1 record for a GPS or a tax without bar code. The tax value is the principal
        /// minus the amount for other entities. For example, a principal of 100.00 with 20.00 for
        /// other entities gives a tax of 80.00 and 20.00 for other entities.
        /// </summary>
        private BanriSulPag240PixSegmentoN1 ObterRegistroDeSegmentoN1Gps(BanriSulPag240PixHeaderDeLote headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // TipoDeMovimento is written as text, so 0 becomes "0" and 9 becomes "9".
            // CodigoIdentificacaoTributo repeats the header's FormaDeLancamento as text, which
            // keeps each N1 in step with the form of its own batch. The same
            // IdentificacaoContribuite integer is read twice: once cast to the generic inscription
            // enum to get the type code, and once compared with 0 and 4 to choose the number.
            var r = new BanriSulPag240PixSegmentoN1
                {
                    LoteDeServico = headerDoLote.LoteDeServico,
                    NumeroSequencialDoRegistroSequencialDoLote = numeroSequencialDoLote,
                    TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento)
                        .ToString(),
                    CodigoDaInstrucaoDeMovimento =
                        ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                    DataDoPagamento = transacaoDePagamento.DataDePagamento,
                    NumeroDoDocumentoAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero,
                    CodigoReceita =
                        transacaoDePagamento.CodigoDaReceita
                            .NoSimbols(),
                    TipoIdentificacaoContribuinte =
                        ObterTipoDeInscricaoContribuite(transacaoDePagamento.IdentificacaoContribuite),
                    IdentificacaoContribuinte = ObterInscricaoGps(transacaoDePagamento),
                    CodigoIdentificacaoTributo = headerDoLote.FormaDeLancamento.ToString(),
                    MesAnoCompetencia = transacaoDePagamento.DataReferencia,
                    ValorTributo = transacaoDePagamento.ValorPrincipal - transacaoDePagamento.ValorOutrasEntidade,
                    ValorDeOutrasEntidades = transacaoDePagamento.ValorOutrasEntidade,
                    AtualizacaoMonetaria = transacaoDePagamento.ValorDaMora
                };
             
            // A new record is returned on every call. Nothing is cached between payments.
            return r;
        }

        /// <summary>
        /// A parcel or notification number wins over the contributor's own registration. Otherwise
        /// 0 takes the payer's CPF/CNPJ and 4 takes the payer's CEI. Any other value throws.
        /// </summary>
        private string ObterInscricaoGps(TransacaoDePagamento transacaoDePagamento)
        {
            // IsNullOrEmpty does not treat blanks as empty, so a value made only of spaces still
            // wins over the contributor data and is passed to RemovaSimbolos.
            if (!string.IsNullOrEmpty(transacaoDePagamento.NumeroParcelaNotificacao)) return transacaoDePagamento.NumeroParcelaNotificacao.RemovaSimbolos();
            
            // The number comes from the paying account holder (Sacado), not from the payee. A null
            // CnpjCpf gives null through the null-conditional operator.
            if (transacaoDePagamento.IdentificacaoContribuite == 0) return ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos();
            // The CEI is returned as stored, without the symbol or space removal applied in the
            // CPF/CNPJ case.
            if (transacaoDePagamento.IdentificacaoContribuite == 4) return ContaCorrente.Sacado.CodigoCei;
            
            // Any other identification value, including 4 when no CEI path applies, raises a plain
            // Exception whose message includes the value. The whole list build fails.
            throw new Exception(string.Format("Identificação do contribuinte  [{0}] inválida!", transacaoDePagamento.IdentificacaoContribuite));
        }

        /// <summary>
        /// Maps the generic inscription kind to this layout's contributor code. CPF is 2 and CNPJ
        /// is 1, which is the reverse of ObterTipoDeInscricao. An unmapped kind throws.
        /// </summary>
        private string ObterTipoDeInscricaoContribuite(int tipoInscricaoContribuinte)
        {
            // Casting an int to the enum never fails, so an integer with no named member reaches
            // the default branch instead of throwing at the cast.
            switch ((EnumTipoDeInscricaoGenerico)tipoInscricaoContribuinte)
            {
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "2";
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "1";
                case EnumTipoDeInscricaoGenerico.PisPasep:
                    return "3";
                case EnumTipoDeInscricaoGenerico.Cei:
                    return "4";
                case EnumTipoDeInscricaoGenerico.Nb:
                    return "6";
                case EnumTipoDeInscricaoGenerico.NTitulo:
                    return "7";
                case EnumTipoDeInscricaoGenerico.Debcad:
                    return "8";
                case EnumTipoDeInscricaoGenerico.Referencia:
                    return "9";
                default:
                {
                    // The exception receives the enum's description text as its actual value,
                    // rather than the raw integer.
                    var tipoInscricaoPessoa = (EnumTipoDeInscricaoGenerico)tipoInscricaoContribuinte;
                    throw new ArgumentOutOfRangeException("tipoInscricao", tipoInscricaoPessoa.GetDescription(),
                        null);
                }
            }
        }

        /// <summary>
        /// Builds Pix transfer batches. Each payment writes an A segment followed by a B segment
        /// that carries the Pix key, so each payment adds two records and two sequence numbers.
        /// </summary>
        private void AdicionaLoteERegistrosTransferenciaPix(List<object> listaDeRegistros)
        {
            // Own-bank and other-bank Pix payments are both selected, but grouping by modality
            // still puts them in separate batches.
            var transacoesDesseRegistro = new[]
                {
                    EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco,
                    EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco
                };

            var transacoesDePagamento =
                ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento))
                    .ToList();

            // No Pix payments means no Pix batch and no batch number used.
            if (!transacoesDePagamento.Any()) return;

            // The key is an anonymous type, so grouping compares all three properties by value.
            var transacoesDePagamentoAgrupadas = transacoesDePagamento.GroupBy(c => new
            {
                c.ModalidadeDePagamento,
                c.TipoDePagamento,
                c.FormaDePagamentoBancoPadraoConsolidado
            }).ToList();

            foreach (var transacaoDewPagamentoGroup in transacoesDePagamentoAgrupadas)
            {
                // For both Pix modalities the header gets FormaDeLancamento PixTransferencia. Its
                // TipoDeServico falls to the default branch of ConverteParaTipoDeServico, which is
                // PagamentoDiversos, whatever the payment type is.
                BanriSulPag240PixHeaderDeLote headerLote =
                    ObterRegistroHeaderDoLote(transacaoDewPagamentoGroup.Key.ModalidadeDePagamento,
                        transacaoDewPagamentoGroup.Key.FormaDePagamentoBancoPadraoConsolidado,
                        transacaoDewPagamentoGroup.Key.TipoDePagamento);

                listaDeRegistros.Add(headerLote);

                int numeroSequencialDoLote = 1;
                int quantidadeDeRegistrosNoLote = 1;
                decimal somatorioDeValoresLote = default(decimal);

                List<TransacaoDePagamento> transacoesDePagamentoDesseGrupo =
                    transacaoDewPagamentoGroup.ToList();

                foreach (TransacaoDePagamento transacaoDePagamento in transacoesDePagamentoDesseGrupo)
                {
                    // The overload that takes parameters builds the A segment only. It receives
                    // the current sequence number, which is odd for every payment: 1, 3, 5 and so
                    // on.
                    BanriSulPag240PixSegmentoA segmentoA = AdicionaLoteERegistrosTransferenciaPix(headerLote,
                        numeroSequencialDoLote,
                        transacaoDePagamento);

                    // The A segment has to come before its B segment in the list, because sequence
                    // numbers are assigned in the order records are added.
                    listaDeRegistros.Add(segmentoA);

                    quantidadeDeRegistrosNoLote++;

                    numeroSequencialDoLote++;

                    // Only the A segment adds to the batch sum. The B segment for the same payment
                    // carries no amount.
                    somatorioDeValoresLote += transacaoDePagamento.ValorDoPagamento;

                    // The B segment gets the number right after its A. The first payment gives A=1
                    // and B=2, and the second gives A=3 and B=4.
                    BanriSulPag240PixSegmentoBChavePix segmentoB = ObterRegistroDeSegmentoBChavePix(headerLote,
                        numeroSequencialDoLote,
                        transacaoDePagamento);

                    // Unlike the credit batches, there is no flag to skip this B segment. Every
                    // Pix payment writes both records.
                    listaDeRegistros.Add(segmentoB);

                    quantidadeDeRegistrosNoLote++;

                    // After this increment the counter points to the next payment's A number.
                    numeroSequencialDoLote++;
                }

                // Counts the batch trailer. For 2 payments the total is 1 + 2×(A+B) + 1 = 6.
                quantidadeDeRegistrosNoLote++;

                // The trailer's count includes the header, both segments of each payment and the
                // trailer itself.
                var trailler = new BanriSulPag240PixTraillerDoLote
                {
                    LoteDeServico = headerLote.LoteDeServico,
                    TotalDeRegistrosNoLote = quantidadeDeRegistrosNoLote,
                    SomatarioDeValores = somatorioDeValoresLote
                };
                // The trailer closes the Pix batch for this group. A second group would open a new
                // batch with the next batch number.
                listaDeRegistros.Add(trailler);
            }
        }

        /// <summary>
        /// When the key type is 0, the type is rewritten to "04". The type is formatted with two
        /// digits before the check, so the "05" test can only match when the type is 0 if it is
        /// written as "00". In that case InformacaoComplPix stays unset.
        /// </summary>
        private BanriSulPag240PixSegmentoBChavePix ObterRegistroDeSegmentoBChavePix(
            BanriSulPag240PixHeaderDeLote headerDoLote, int numeroSequencialDoLote,
            TransacaoDePagamento transacaoDePagamento)
        {
            // TipoChavePix goes through an int cast, then To<int>, then two-digit formatting, so
            // enum value 3 becomes "03". The payee type comes from ObterTipoInscricaoFavorecido,
            // which throws for anything other than CPF or CNPJ.
            var registro = new BanriSulPag240PixSegmentoBChavePix
            {
                CodigoDoLote = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDaInscricaoDaEmpresa = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumerodaInscricaoDoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento),
                TipoChavePix = ((int) transacaoDePagamento.TipoChavePix).To<int>().ToString("00"),
                ChavePix = transacaoDePagamento.ChavePix,
                TxIdPix = transacaoDePagamento.TxIdPix
            };

            // For any non-zero key type, the record is returned with the formatted type and
            // InformacaoComplPix left unset.
            if ((int)transacaoDePagamento.TipoChavePix != 0) return registro;
            
            if (registro.TipoChavePix.Contains("05"))
                registro.InformacaoComplPix = ObterTipoDeConta(transacaoDePagamento.ContaFavorecido);

            registro.TipoChavePix = "04";

            return registro;
        }

        /// <summary>
        /// Returns null for any account type not listed, which leaves the field blank in the
        /// record.
        /// </summary>
        private string ObterTipoDeConta(IdentificacaoDaContaCorrente contaFavorecido)
        {
            // The account type is read from the payee account, so a null ContaFavorecido throws
            // before the switch is reached.
            switch (contaFavorecido.TipoConta)
            {
                case TipoContaBancariaEnum.ContaCorrente:
                    return BanriSulPag240PixTipoDeContas.ContaCorrente;
                case TipoContaBancariaEnum.ContaPagamento:
                    return BanriSulPag240PixTipoDeContas.ContaPagamento;
                case TipoContaBancariaEnum.ContaPoupanca:
                    return BanriSulPag240PixTipoDeContas.ContaPoupaca;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Despite the name, this only builds the A segment for a Pix payment. The batch is written
        /// by the overload without parameters. Unlike the ordinary A segment, it fills Informacao2.
        /// </summary>
        private BanriSulPag240PixSegmentoA AdicionaLoteERegistrosTransferenciaPix(BanriSulPag240PixHeaderDeLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // The account field is the account number with its check digit appended. FinalidadeDoc
            // and FinalidadeTed both come back empty here, because ConverterParaLancamento gives
            // PixTransferencia for these modalities. FinalidadeComplementar still reads the
            // purpose field. The payee name is always the Cedente's name, even when
            // BeneficiarioTerceiro is set.
            var r = new BanriSulPag240PixSegmentoA
                {
                    LoteDeServico = headerDoLote.LoteDeServico,
                    NumeroSequencialDoRegistroDoLote = numeroSequencialDoLote,
                    TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                    CodigoDeInstrucaoDoMovimento =
                        ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento
                            .CodigoDeInstrucaoDeMovimento),
                    CodigoCamaraCompensacao =
                        ObterCodigoDaCamaraCompensacao(transacaoDePagamento.ModalidadeDePagamento),
                    BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                    AgenciaDoFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,
                    NumeroDaContaCorrente = transacaoDePagamento.ContaFavorecido.NumeroDaConta +
                                            transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta,
                    NomeDoFavorecido = transacaoDePagamento.Cedente.Nome.RemovaAcentos()
                        .EmMaisculo(),
                    SeuNumero = ObterSeuNumero(transacaoDePagamento.SeuNumero),
                    DataDoCredito = transacaoDePagamento.DataDePagamento,
                    ValorASerCreditado = transacaoDePagamento.ValorDoPagamento,
                    FinalidadeDoc = ObterFinalidadeDoc(transacaoDePagamento),
                    FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
                    FinalidadeComplementar = ObterFinalidadeComplementar(transacaoDePagamento),
                    Informacao2 = ObterInformacao2ParaSegmentoAQuandoForPix(transacaoDePagamento)
                }; 

            // The caller adds this record to the list and advances the sequence itself.
            return r;
        }

        /// <summary>
        /// Concatenates the payee's inscription left-padded to 14 zeros, the ISPB left-padded to 8,
        /// and the account type as two digits. Example: inscription 12345678901, ISPB 1234 and type
        /// 1 give "00012345678901" + "00001234" + "01". An unknown bank leaves the ISPB part empty,
        /// which shortens the string.
        /// </summary>
        private string ObterInformacao2ParaSegmentoAQuandoForPix(TransacaoDePagamento transacaoDePagamento)
        {
            // For any modality other than the two Pix ones the result is empty, so this method can
            // be called for any A segment without adding Pix data.
            if (transacaoDePagamento.ModalidadeDePagamento !=
                EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco
                && transacaoDePagamento.ModalidadeDePagamento !=
                EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco)
                return string.Empty;

            // This is the third party's inscription when BeneficiarioTerceiro is set, and
            // otherwise the Cedente's CNPJ/CPF.
            var inscricaoDoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento);
            // The ISPB is looked up from the payee's bank code. Both null-conditional operators
            // cover a bank that is not found and a missing ISPB code.
            var bancoIspb = BancoIspb.ObterPor(transacaoDePagamento.ContaFavorecido.CodigoDoBanco);
            // The account type is used as a plain integer and then formatted with at least two
            // digits in the string below.
            var tipoConta = ((int) transacaoDePagamento.ContaFavorecido.TipoConta).To<int>();
                
            // PadLeft only pads and never cuts, so an inscription longer than 14 characters or an
            // ISPB longer than 8 is kept at full length and makes the result longer.
            return $"{inscricaoDoFavorecido.RemovaSimbolos().PadLeft(14, '0')}{bancoIspb?.CodigoIspb?.Trim().PadLeft(8, '0')}{tipoConta:00}" ;
        }

        /// <summary>
        /// Pre-increment, so the first batch is 1 and the numbers keep rising across all batches in
        /// the file.
        /// </summary>
        private int ObterProximoNumeroDeLoteDeServico()
        {
            // Only this method changes the counter, and every call comes through
            // ObterRegistroHeaderDoLote.
            return ++_codigoSequencialParaLoteDeServico;
        }

        /// <summary>
        /// The file header takes the generation date and time from the same value. The company data
        /// comes from the paying account's holder, with symbols and spaces removed.
        /// </summary>
        private void AdicioneHeader(ICollection<object> listaDeRegistros)
        {
            // The agreement, agency, account and check digit go through both RemovaSimbolos and
            // RemovaEspacos here. The batch header strips spaces only from the check digit.
            // CodigoDaRemessaOuRetorno is the integer value of EnumTipoDeArquivo.Remessa.
            // NumeroSequencialDoArquivo is copied from ContaCorrente.NumeroDaRemessa.
            var r = new BanriSulPag240PixHeaderArquivo
            {
                TipoDeInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                CodigoDoConvenioNoBanco = ContaCorrente.NumeroDoConvenio.RemovaSimbolos().RemovaEspacos(),
                AgênciaMantenedoraDaConta = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos(),
                NumeroDaContaCorrente = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos().RemovaEspacos(),
                DigitoDaConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos().RemovaEspacos(),
                NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                CodigoDaRemessaOuRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                DataDeGeracaoArquivo = ContaCorrente.DataEHoraDaRemessa,
                HoraDeGeracaoArquivo = ContaCorrente.DataEHoraDaRemessa,
                NumeroSequencialDoArquivo = ContaCorrente.NumeroDaRemessa
            };
            // Once added, this header is the list's first element, which CrieListaDeRegistros
            // relies on.
            listaDeRegistros.Add(r);
        }

        /// <summary>
        /// This is the inscription code used by headers and segments: CPF 1, CNPJ 2. Any other kind
        /// throws, so a payee registered otherwise cannot be written.
        /// </summary>
        private int ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            // This mapping is used for the file header, every batch header, B segments and J52
            // segments. The paying account holder therefore has to be a CPF or a CNPJ, or the file
            // header already throws.
            switch (tipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return 1;
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return 2;
                default:
                    throw new ArgumentOutOfRangeException("tipoDeInscricao", tipoDeInscricao, null);
            }
        }

        /// <summary>
        /// This is the code used by the DARF N2 segment, with the values swapped compared with
        /// ObterTipoDeInscricao: CPF 2, CNPJ 1.
        /// </summary>
        private int ObterTipoDeInscricaoTributo(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            switch (tipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return 2;
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return 1;
                default:
                    throw new ArgumentOutOfRangeException("tipoDeInscricao", tipoDeInscricao, null);
            }
        }

        /// <summary>
        /// A payment to a third party uses the third party's kind. Otherwise it uses the Cedente's
        /// kind.
        /// </summary>
        private int ObterTipoInscricaoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            // Gives the same result as ObterTipoInscricaoFavorecidoJ52. Both throw for a payee
            // that is neither CPF nor CNPJ.
            if (transacaoDePagamento.BeneficiarioTerceiro)
                return ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro);

            return ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao);
        }

        /// <summary>
        /// Static and null-tolerant: a missing CNPJ/CPF or third-party inscription gives null.
        /// </summary>
        private static string ObterInscricaoDoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            // Only symbols are removed, with no padding. The J52 helpers below pad the same kind
            // of number to fixed widths.
            return !transacaoDePagamento.BeneficiarioTerceiro
                ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos()
                : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos();
        }

        /// <summary>
        /// Builds batches for account credits, DOC and TED. Each payment writes an A segment and,
        /// unless NaoGerarSegmentoB is set, a B segment.
        /// </summary>
        private void AdicioneLoteERegistrosCreditoEmContaCreditoPoupancaDocTed(ICollection<object> listaDeRegistros)
        {
            // Account credits, savings, DOC, both kinds of TED and cheque payment orders share one
            // builder, but each modality still gets its own batch through the grouping.
            var transacoesDesseRegistro = new[]
                {
                    EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente,
                    EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime,
                    EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca,
                    EnumModalidadesDePagamentoGenerico.DocCompe,
                    EnumModalidadesDePagamentoGenerico.TedCip,
                    EnumModalidadesDePagamentoGenerico.TedStr,
                    EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento,
                };

            // This uses the shared filter helper, which behaves the same as the inline
            // Where/ToList in the other builders.
            var transacoesDePagamento = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            // No matching payments means nothing is added and no batch number is used.
            if (!transacoesDePagamento.Any()) return;

            // Payments with the same modality but different payment types, for example suppliers
            // and salaries, end up in different batches.
            var transacoesDePagamentoAgrupadas = transacoesDePagamento.GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.FormaDePagamentoBancoPadraoConsolidado
                }).ToList();

            foreach (var transacaoDewPagamentoGroup in transacoesDePagamentoAgrupadas)
            {
                // For account credit, savings, DOC and real-time credit, the header's
                // TipoDeServico depends on the group's payment type: Salarios or Beneficios give
                // PagamentoDeSalarios. TED and cheque orders fall to PagamentoDiversos.
                BanriSulPag240PixHeaderDeLote headerLote =
                    ObterRegistroHeaderDoLote(transacaoDewPagamentoGroup.Key.ModalidadeDePagamento,
                        transacaoDewPagamentoGroup.Key.FormaDePagamentoBancoPadraoConsolidado,
                        transacaoDewPagamentoGroup.Key.TipoDePagamento);

                listaDeRegistros.Add(headerLote);

                int numeroSequencialDoLote = 1;
                int quantidadeDeRegistrosNoLote = 1;
                decimal somatorioDeValoresLote = default(decimal);

                List<TransacaoDePagamento> transacoesDePagamentoDesseGrupo =
                    transacaoDewPagamentoGroup.ToList();

                foreach (TransacaoDePagamento transacaoDePagamento in transacoesDePagamentoDesseGrupo)
                {
                    // Building the A segment can throw for a malformed purpose code on DOC/TED
                    // payments. The exception names the payment's SeuNumero.
                    BanriSulPag240PixSegmentoA segmentoA = ObtemRegistroDeSegmentoA(headerLote,
                        numeroSequencialDoLote,
                        transacaoDePagamento);

                    listaDeRegistros.Add(segmentoA);

                    // Here the sequence is advanced before the count, while the Pix and N1
                    // builders do it the other way round. Both are plain increments, so the order
                    // does not change the result.
                    numeroSequencialDoLote++;

                    quantidadeDeRegistrosNoLote++;

                    // The sum is added once per payment, before the B decision, so skipping B
                    // never changes the total.
                    somatorioDeValoresLote += transacaoDePagamento.ValorDoPagamento;

                    // When the B segment is skipped, the sequence and the count have already moved
                    // past A, so the next payment's A takes the next number without a gap.
                    if (transacaoDePagamento.NaoGerarSegmentoB) continue;

                    // The B segment takes the number right after its A. Payments with and without
                    // B can be mixed freely in one batch.
                    BanriSulPag240PixSegmentoB segmentoB = ObtemRegistroDeSegmentoB(headerLote,
                        numeroSequencialDoLote,
                        transacaoDePagamento);
                    // Every B segment added here has to be counted, which the next increment does.
                    listaDeRegistros.Add(segmentoB);

                    quantidadeDeRegistrosNoLote++;

                    numeroSequencialDoLote++;
                }

                // Counts the batch trailer. For 2 payments, one of them without B, the total is 1
                // + 3 + 1 = 5.
                quantidadeDeRegistrosNoLote++;

                // The trailer's batch number is the one taken by this group's header.
                var trailler = new BanriSulPag240PixTraillerDoLote
                    {
                        LoteDeServico = headerLote.LoteDeServico,
                        TotalDeRegistrosNoLote = quantidadeDeRegistrosNoLote,
                        SomatarioDeValores = somatorioDeValoresLote
                    };
                listaDeRegistros.Add(trailler);
            }
        }

        /// <summary>
        /// The result is a new list holding the payments whose modality is in the given array, in
        /// source order. An empty array gives an empty list.
        /// </summary>
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
        {
            return ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento))
                .ToList();
        }

        /// <summary>
        /// Payment order at disposal uses its own A segment, with no payee bank or account.
        /// </summary>
        private void AdicioneLoteERegistrosOrdemDePagamentoADisposicao(ICollection<object> listaDeRegistros)
        {
            // Only one modality is selected, so there is at most one batch per payment type and
            // bank form combination.
            var transacoesDesseRegistro = new[]
                {
                    EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição
                };

            var transacoesDePagamento =
                ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento))
                    .ToList();

            // With no payment orders, the builder returns without using a batch number.
            if (!transacoesDePagamento.Any()) return;

            // The key is the same three-part key used by every other builder.
            var transacoesDePagamentoAgrupadas = transacoesDePagamento.GroupBy(c => new
            {
                c.ModalidadeDePagamento,
                c.TipoDePagamento,
                c.FormaDePagamentoBancoPadraoConsolidado
            }).ToList();

            foreach (var transacaoDewPagamentoGroup in transacoesDePagamentoAgrupadas)
            {
                // The header's FormaDeLancamento is OpDisposicao. TipoDeServico falls to the
                // default PagamentoDiversos for this modality.
                BanriSulPag240PixHeaderDeLote headerLote =
                    ObterRegistroHeaderDoLote(transacaoDewPagamentoGroup.Key.ModalidadeDePagamento,
                        transacaoDewPagamentoGroup.Key.FormaDePagamentoBancoPadraoConsolidado,
                        transacaoDewPagamentoGroup.Key.TipoDePagamento);

                listaDeRegistros.Add(headerLote);

                int numeroSequencialDoLote = 1;
                int quantidadeDeRegistrosNoLote = 1;
                decimal somatorioDeValoresLote = default(decimal);

                List<TransacaoDePagamento> transacoesDePagamentoDesseGrupo =
                    transacaoDewPagamentoGroup.ToList();

                foreach (TransacaoDePagamento transacaoDePagamento in transacoesDePagamentoDesseGrupo)
                {
                    // A dedicated A segment is used, one that leaves the payee bank, agency and
                    // account unset.
                    BanriSulPag240PixSegmentoA segmentoA = ObtemRegistroDeSegmentoAOrdemDePagamentoADisposicao(
                        headerLote,
                        numeroSequencialDoLote,
                        transacaoDePagamento);

                    listaDeRegistros.Add(segmentoA);

                    numeroSequencialDoLote++;

                    quantidadeDeRegistrosNoLote++;

                    somatorioDeValoresLote += transacaoDePagamento.ValorDoPagamento;
                    
                    // As in the credit batches, NaoGerarSegmentoB suppresses only the B record.
                    // The A record and the batch sum are already in place.
                    if (transacaoDePagamento.NaoGerarSegmentoB) continue;

                    // The B segment carries the Cedente's address even though the A segment has no
                    // account data.
                    BanriSulPag240PixSegmentoB segmentoB = ObtemRegistroDeSegmentoB(headerLote,
                        numeroSequencialDoLote,
                        transacaoDePagamento);
                    listaDeRegistros.Add(segmentoB);

                    quantidadeDeRegistrosNoLote++;

                    numeroSequencialDoLote++;
                }

                // This count covers the header, every A, every B that was written, and this
                // trailer.
                quantidadeDeRegistrosNoLote++;

                // The trailer closes the order batch with the header's batch number.
                var trailler = new BanriSulPag240PixTraillerDoLote
                    {
                        LoteDeServico = headerLote.LoteDeServico,
                        TotalDeRegistrosNoLote = quantidadeDeRegistrosNoLote,
                        SomatarioDeValores = somatorioDeValoresLote
                    };
                listaDeRegistros.Add(trailler);
            }
        }

        /// <summary>
        /// The B segment uses the payee's address with accents removed and in upper case. The CEP
        /// goes through RemovaAcentos rather than symbol removal, so a hyphen in it is kept.
        /// </summary>
        private BanriSulPag240PixSegmentoB ObtemRegistroDeSegmentoB(BanriSulPag240PixHeaderDeLote headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // The inscription type and number follow BeneficiarioTerceiro, but every address field
            // is always taken from the Cedente. The street number is only upper-cased, with no
            // accent removal. The due date and the document, rebate, discount, late-fee and fine
            // amounts are copied unchanged.
            var r = new BanriSulPag240PixSegmentoB
                {
                    LoteDeServico = headerDoLote.LoteDeServico,
                    NumeroSequencialDoRegistroSequencialNoLote = numeroSequencialDoLote,
                    TipoDeInscricaoDaEmpresa = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                    NumeroInscricaoDaEmpresa = ObterInscricaoDoFavorecido(transacaoDePagamento),
                    LogradouroDoFavorecido = transacaoDePagamento.Cedente.Endereco.RemovaAcentos()
                        .EmMaisculo(),
                    NumeroDoLocalDoFavorecido = transacaoDePagamento.Cedente.NumeroDoEndereco.EmMaisculo(),
                    ComplementoDoLocalDoFavorecido = transacaoDePagamento.Cedente.ComplementoDoEndereco
                        .RemovaAcentos()
                        .EmMaisculo(),
                    BairroDoFavorecido = transacaoDePagamento.Cedente.BairroDoFavorecido.RemovaAcentos()
                        .EmMaisculo(),
                    CidadeDoFavorecido = transacaoDePagamento.Cedente.Cidade.RemovaAcentos()
                        .EmMaisculo(),
                    CepDoFavorecido = transacaoDePagamento.Cedente.Cep.RemovaAcentos()
                        .EmMaisculo(),
                    EstadoDoFavorecido = transacaoDePagamento.Cedente.Uf.RemovaAcentos()
                        .EmMaisculo(),
                    DataDoVencimento = transacaoDePagamento.DataDeVencimento,
                    ValorDoDocumento = transacaoDePagamento.ValorDoDocumento,
                    ValorDoAbatimento = transacaoDePagamento.ValorDoAbatimento,
                    ValorDoDesconto = transacaoDePagamento.ValorDoDesconto,
                    ValorDaMora = transacaoDePagamento.ValorDaMora,
                    ValorDaMulta = transacaoDePagamento.ValorDaMulta
                };

            // The caller keeps track of the sequence. This method only reads the number it is
            // given.
            return r;
        }

        /// <summary>
        /// The account number is the number and its check digit concatenated. For example, number
        /// 12345 and digit 6 give "123456".
        /// </summary>
        private BanriSulPag240PixSegmentoA ObtemRegistroDeSegmentoA(BanriSulPag240PixHeaderDeLote headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // The clearing-house code comes from ObterCodigoDaCamaraCompensacao, which throws for
            // a modality it does not list. The payee name is the Cedente's, with accents removed
            // and upper-cased. FinalidadeDoc and FinalidadeTed are both computed for every
            // payment, and each one decides for itself whether it applies.
            var r = new BanriSulPag240PixSegmentoA
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistroDoLote = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeInstrucaoDoMovimento =
                ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoCamaraCompensacao = ObterCodigoDaCamaraCompensacao(transacaoDePagamento.ModalidadeDePagamento),
                BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                AgenciaDoFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,
                NumeroDaContaCorrente = transacaoDePagamento.ContaFavorecido.NumeroDaConta +
                transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta,
                NomeDoFavorecido =transacaoDePagamento.Cedente.Nome.RemovaAcentos()
                        .EmMaisculo(),
                SeuNumero = ObterSeuNumero(transacaoDePagamento.SeuNumero),
                DataDoCredito = transacaoDePagamento.DataDePagamento,
                ValorASerCreditado = transacaoDePagamento.ValorDoPagamento,
                FinalidadeDoc = ObterFinalidadeDoc(transacaoDePagamento),
                FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
                FinalidadeComplementar = ObterFinalidadeComplementar(transacaoDePagamento)
            };

            // Each call builds one A record. The caller adds it to the list.
            return r;
        }

        /// <summary>
        /// Takes up to two characters after the first hyphen. For example, "12345-AB-x" gives "AB"
        /// and "00010-C" gives "C". With no hyphen or a null value it gives an empty string.
        /// </summary>
        private string ObterFinalidadeComplementar(TransacaoDePagamento transacaoDePagamento)
        {
            // Splitting on every hyphen means "A-B-C" gives three parts, and only the second part
            // is used.
            var finalidadeSplit = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco?.Split('-');
            // With a null purpose value, Length is a null int, and a null compared with 1 by > is
            // false, so the method returns an empty string.
            var ehSmallChoice = finalidadeSplit?.Length > 1;

            // Only the second part is used. For example, "00010-XYZ" gives "XY" after being cut to
            // two characters.
            if (ehSmallChoice)
                return finalidadeSplit[1].Length > 2 ? finalidadeSplit[1].Substring(0, 2) : finalidadeSplit[1];

            return string.Empty;
        }

        /// <summary>
        /// Only for TED forms. The value is either all digits, kept up to 5 characters, or
        /// "code-complement" where the part before the hyphen must be digits. Anything else throws
        /// an exception that names the payment's SeuNumero. For example, "00010-CC" gives "00010".
        /// </summary>
        private string ObterFinalidadeTed(TransacaoDePagamento transacaoDePagamento)
        {
            // The form is computed from the modality and bank form, just as for the batch header,
            // so an unmapped modality throws here too.
            var lancamento =
                ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento,
                    transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);

            // ConverterParaLancamento throws for modalities it does not know, so this runs before
            // the empty-value return.
            if (lancamento != EnumBanrisulPag240PixFormaDePagamento.TedOutraTitularidade &&
                lancamento != EnumBanrisulPag240PixFormaDePagamento.TedMesmaTitularidade)
                return string.Empty;

            // This holds the purpose value exactly as stored, with no change of case.
            var finalidadeUpper = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;

            // An all-digit value such as "1234567" is cut to its first five characters, giving
            // "12345". A shorter one such as "10" is kept as "10".
            if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
            {
                var newFinalidade = finalidadeUpper.Length > 5 
                    ? finalidadeUpper.Substring(0, 5) 
                    : finalidadeUpper;
                    
                return newFinalidade;
            }

            // A value with letters is only accepted in the "digits-complement" shape, so it is
            // split on hyphens.
            var finalidadeSplit = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split('-');

            // A value with letters and no hyphen, such as "ABC", gives a single part and throws.
            if (finalidadeSplit.Length <= 1)
                throw new Exception("Finalidade [" + transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco +
                                    "] do documento [" +
                                    transacaoDePagamento.SeuNumero + "] invalida para o layout!");


            // A first part with letters, such as "AB-01", throws even though a hyphen is present.
            if (!finalidadeSplit[0].EhSomenteNumeros())
                throw new Exception("Finalidade [" + transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco +
                                    "] do documento [" +
                                    transacaoDePagamento.SeuNumero + "] invalida para o layout!");

            // The numeric first part is cut to five characters, so "0001234-X" gives "00012".
            var newFinalidadeAlternative = finalidadeSplit[0].Length > 5
                ? finalidadeSplit[0].Substring(0, 5)
                : finalidadeSplit[0];
                
            return newFinalidadeAlternative;
        }


        /// <summary>
        /// This follows the same rules as ObterFinalidadeTed, but applies only when the form of
        /// payment is DocTed.
        /// </summary>
        private string ObterFinalidadeDoc(TransacaoDePagamento transacaoDePagamento)
        {
            // DocCompe, TedCip and TedStr all map to DocTed, so the purpose code of both DOC and
            // TED payments is read here. Every other mapped modality returns empty.
            var lancamento =
                ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento,
                    transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);

            if (lancamento != EnumBanrisulPag240PixFormaDePagamento.DocTed)
                return string.Empty;

            var finalidadeUpper = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;

            // All-digit values follow the same five-character cut as in ObterFinalidadeTed.
            if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
            {
                var newFinalidade = finalidadeUpper.Length > 5
                    ? finalidadeUpper.Substring(0, 5)
                    : finalidadeUpper;

                return newFinalidade;
            }

            var finalidadeSplit = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split('-');

            // "CC" with no hyphen fails here and stops the list from being built.
            if (finalidadeSplit.Length <= 1)
                throw new Exception("Finalidade [" +transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco+ "] do documento [" + transacaoDePagamento.SeuNumero + "] invalida para o layout!");


            if (!finalidadeSplit[0].EhSomenteNumeros())
                throw new Exception("Finalidade [" + transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco+
                                    "] do documento [" + transacaoDePagamento.SeuNumero + "] invalida para o layout!");

            // For example, "12-AB" gives "12", because a first part shorter than five is returned
            // as is.
            var newFinalidadeAlternative = finalidadeSplit[0].Length > 5
                ? finalidadeSplit[0].Substring(0, 5)
                : finalidadeSplit[0];

            return newFinalidadeAlternative;
        }


        /// <summary>
        /// No bank, agency or account is set for a payment order at disposal. The clearing-house
        /// code maps this modality to Cc. FinalidadeDoc and FinalidadeTed come back empty because
        /// the form is OpDisposicao, but the complementary purpose is still read from the purpose
        /// field.
        /// </summary>
        private BanriSulPag240PixSegmentoA ObtemRegistroDeSegmentoAOrdemDePagamentoADisposicao(
            BanriSulPag240PixHeaderDeLote headerDoLote, int numeroSequencialDoLote,
            TransacaoDePagamento transacaoDePagamento)
        {
            var r = new BanriSulPag240PixSegmentoA
                {
                    LoteDeServico = headerDoLote.LoteDeServico,
                    NumeroSequencialDoRegistroDoLote = numeroSequencialDoLote,
                    TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                    CodigoDeInstrucaoDoMovimento =
                        ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento
                            .CodigoDeInstrucaoDeMovimento),
                    CodigoCamaraCompensacao =
                        ObterCodigoDaCamaraCompensacao(transacaoDePagamento.ModalidadeDePagamento),
                    NomeDoFavorecido = transacaoDePagamento.Cedente.Nome.RemovaAcentos()
                        .EmMaisculo(),
                    SeuNumero = ObterSeuNumero(transacaoDePagamento.SeuNumero),
                    DataDoCredito = transacaoDePagamento.DataDePagamento,
                    ValorASerCreditado = transacaoDePagamento.ValorDoPagamento,
                    FinalidadeDoc = ObterFinalidadeDoc(transacaoDePagamento),
                    FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
                    FinalidadeComplementar = ObterFinalidadeComplementar(transacaoDePagamento)
                };

            // The caller adds this record and advances the sequence.
            return r;
        }


        /// <summary>
        /// Left-pads values shorter than 6 with zeros, so "42" becomes "000042". Longer values stay
        /// as they are. A null value throws.
        /// </summary>
        private string ObterSeuNumero(string seuNumero)
        {
            int tamanhoDefault = 6;
            // A value of exactly six characters is returned unchanged, and "1234567" also stays
            // seven characters long.
            return seuNumero.Length < tamanhoDefault ? seuNumero.PadLeft(tamanhoDefault, '0') : seuNumero;
        }

        /// <summary>
        /// Returns the batch's form of payment. For taxes without a bar code, the bank-form field
        /// decides. A modality that is not listed throws, which stops the whole file.
        /// </summary>
        private EnumBanrisulPag240PixFormaDePagamento? ConverterParaLancamento(
            EnumModalidadesDePagamentoGenerico modalidadesDePagamento,
            EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            // The return type is nullable, but every case either returns a value or throws.
            switch (modalidadesDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                    return EnumBanrisulPag240PixFormaDePagamento.CreditoEmContaNoPropriobanco;
                case EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco:
                case EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco:
                    return EnumBanrisulPag240PixFormaDePagamento.PixTransferencia;
                
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                    return EnumBanrisulPag240PixFormaDePagamento.CreditoEmContaPoupanca;
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                case EnumModalidadesDePagamentoGenerico.TedCip:
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    return EnumBanrisulPag240PixFormaDePagamento.DocTed;
                case EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento:
                    // Cheque payment orders share the own-bank account-credit form, even though
                    // they get their own batch through the grouping.
                    return EnumBanrisulPag240PixFormaDePagamento.CreditoEmContaNoPropriobanco;
                case EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição:
                    return EnumBanrisulPag240PixFormaDePagamento.OpDisposicao;
                case EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco:
                    return EnumBanrisulPag240PixFormaDePagamento.LiquidacaoDeTituloSBanrisul;
                case EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros:
                    return EnumBanrisulPag240PixFormaDePagamento.LiquidacaoDeTitulosOutrosBancos;
                case EnumModalidadesDePagamentoGenerico.DarfNormal:
                    return EnumBanrisulPag240PixFormaDePagamento.PagamentoDarfNormalSemBarras;
                case EnumModalidadesDePagamentoGenerico.Gps:
                case EnumModalidadesDePagamentoGenerico.DarfSimples:
                case EnumModalidadesDePagamentoGenerico.DareIcmsSp:
                case EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras:
                case EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias:
                case EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais:
                case EnumModalidadesDePagamentoGenerico.Gare:
                case EnumModalidadesDePagamentoGenerico.Ipva:
                case EnumModalidadesDePagamentoGenerico.Dpvat:
                case EnumModalidadesDePagamentoGenerico.Fgts:
                case EnumModalidadesDePagamentoGenerico.Gnre:
                    // GPS and all the other bar-code modalities share one form. They are still
                    // split into separate batches by modality.
                    return EnumBanrisulPag240PixFormaDePagamento.PagamentoDeContasETributosComCodigoDeBarras;
                case EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts:
                    // Only this modality takes its form from the bank-form field, which is why
                    // that field is part of every grouping key.
                    return ConverterFormaDePagamentoTributoBanco(formaDePagamentoBancoPadraoConsolidado);
                default:
                    throw new Exception(string.Format("Modalidade de Pagamento {0} não convertida para forma de lançamento",
                        modalidadesDePagamento));
            }
        }

        /// <summary>
        /// Only TributoGps is mapped. Any other bank form for a tax without a bar code throws.
        /// </summary>
        private EnumBanrisulPag240PixFormaDePagamento? ConverterFormaDePagamentoTributoBanco(
            EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            // The value passed in is the group key's bank form, so every payment in the group has
            // the same outcome.
            switch (formaDePagamentoBancoPadraoConsolidado)
            {
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps:
                    return EnumBanrisulPag240PixFormaDePagamento.TributoGps;
                default:
                    throw new Exception(string.Format("Forma de Pagamento {0} não convertida para forma de pagamento banco",
                        formaDePagamentoBancoPadraoConsolidado));
            }
        }

        /// <summary>
        /// Credits use the payment type: salaries and benefits go to payroll, everything else to
        /// suppliers. Bank slips map Tributos to miscellaneous. Modalities not listed, such as TED
        /// and Pix, fall to miscellaneous.
        /// </summary>
        private EnumBanrisulPag240PixTipoDeServico ConverteParaTipoDeServico(
            EnumModalidadesDePagamentoGenerico modalidadesDePagamentoGenerico,
            EnumTipoDePagamentoGenerico transacaoTipoDePagamento)
        {
            // The payment type is checked only for the account-credit, DOC and bank-slip
            // modalities. For every other modality it is ignored.
            switch (modalidadesDePagamentoGenerico)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
                    // For these four modalities, Fornecedores and the default give the same
                    // result, so only Salarios and Beneficios change the service type.
                    switch (transacaoTipoDePagamento)
                    {
                        case EnumTipoDePagamentoGenerico.Fornecedores:
                            return EnumBanrisulPag240PixTipoDeServico.PagamentoDeFornecedor;

                        case EnumTipoDePagamentoGenerico.Salarios:
                        case EnumTipoDePagamentoGenerico.Beneficios:
                            return EnumBanrisulPag240PixTipoDeServico.PagamentoDeSalarios;
                        default:
                            return EnumBanrisulPag240PixTipoDeServico.PagamentoDeFornecedor;
                    }
                // Municipal taxes and Dpvat go straight to the tax service type, whatever the
                // payment type.
                case EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais:
                case EnumModalidadesDePagamentoGenerico.Dpvat:
                    return EnumBanrisulPag240PixTipoDeServico.PagamentoDeTributosEImposto;

                // Slips from other banks and own-bank slips follow identical rules: Tributos gives
                // PagamentoDiversos, and every other type gives PagamentoDeFornecedor.
                case EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros:
                    switch (transacaoTipoDePagamento)
                    {
                        case EnumTipoDePagamentoGenerico.Fornecedores:
                            return EnumBanrisulPag240PixTipoDeServico.PagamentoDeFornecedor;

                        case EnumTipoDePagamentoGenerico.Tributos:
                            return EnumBanrisulPag240PixTipoDeServico.PagamentoDiversos;
                        default:
                            return EnumBanrisulPag240PixTipoDeServico.PagamentoDeFornecedor;
                    }
                case EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco:
                    switch (transacaoTipoDePagamento)
                    {
                        case EnumTipoDePagamentoGenerico.Fornecedores:
                            return EnumBanrisulPag240PixTipoDeServico.PagamentoDeFornecedor;

                        case EnumTipoDePagamentoGenerico.Tributos:
                            return EnumBanrisulPag240PixTipoDeServico.PagamentoDiversos;
                        default:
                            return EnumBanrisulPag240PixTipoDeServico.PagamentoDeFornecedor;
                    }
                // Utility bills are classed as taxes here. Gps, Fgts, Gare and DareIcmsSp are not
                // listed, so they fall to PagamentoDiversos, as do the taxes without a bar code.
                case EnumModalidadesDePagamentoGenerico.DarfNormal:
                case EnumModalidadesDePagamentoGenerico.DarfSimples:
                case EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras:
                case EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias:
                case EnumModalidadesDePagamentoGenerico.Gnre:
                    return EnumBanrisulPag240PixTipoDeServico.PagamentoDeTributosEImposto;
                // The default covers Pix, TED, cheque orders, payment orders at disposal and every
                // tax modality not named above.
                default:
                    return EnumBanrisulPag240PixTipoDeServico.PagamentoDiversos;
            }
        }

        /// <summary>
        /// Builds the header shared by all batches, using the group key and the paying account.
        /// TipoDeOperacao is always "C". The initializer runs in the order written, so the batch
        /// number is taken before the form and inscription mappings, either of which can throw. The
        /// city goes through RemovaSimbolos without accent removal, while the address and
        /// complement have accents removed.
        /// </summary>
        private BanriSulPag240PixHeaderDeLote ObterRegistroHeaderDoLote(EnumModalidadesDePagamentoGenerico
                modalidadesDePagamentoGenerico, EnumFormaDePagamentoBancoPadraoConsolidado
                formaDePagamentoBancoPadraoConsolidado,
            EnumTipoDePagamentoGenerico tipoDePagamentoGenerico)
        {
            // Each call takes a new batch number, so it must be called exactly once per batch.
            var r = new BanriSulPag240PixHeaderDeLote
            {
                LoteDeServico = ObterProximoNumeroDeLoteDeServico(),
                TipoDeOperacao = "C",
                TipoDeServico =
                    ConverteParaTipoDeServico(modalidadesDePagamentoGenerico, tipoDePagamentoGenerico).To<int>(),
                FormaDeLancamento =
                    ConverterParaLancamento(modalidadesDePagamentoGenerico,
                            formaDePagamentoBancoPadraoConsolidado)
                        .To<int>(),
                TipoDeInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroInscricaooDaEmpresa =
                    ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                CodigoDoConvenioNoBanco = ContaCorrente.NumeroDoConvenio.RemovaSimbolos(),
                AgênciaMantenedoraDaConta = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
                NumeroDaContaCorrente = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
                DigitoDaConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos().RemovaEspacos(),
                NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos()
                    .EmMaisculo(),
                Endereco = ContaCorrente.Sacado.Endereco.RemovaAcentos().EmMaisculo(),
                Complemento = ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
                Cep = ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
                Numero = ContaCorrente.Sacado.NumeroDoEndereco.RemovaSimbolos(),
                Cidade = ContaCorrente.Sacado.Cidade.RemovaSimbolos().EmMaisculo(),
                Uf = ContaCorrente.Sacado.Uf.RemovaSimbolos()
            };
            // The caller uses this header's LoteDeServico and FormaDeLancamento for the batch's
            // segments and trailer.
            return r;
        }

        /// <summary>
        /// Counts the batches by their headers. The record total includes every record already in
        /// the list plus the trailer itself. For example, a header, one batch of 5 records and the
        /// trailer give 7.
        /// </summary>
        private static void AdicioneTrailler(List<object> listaDeRegistros)
        {
            // Only batch headers are counted. A batch always has exactly one header, so this
            // equals the number of batches written.
            int quantidadeDeLotes = listaDeRegistros.OfType<BanriSulPag240PixHeaderDeLote>().Count();
            // At this point the list holds the file header and every batch record, but not yet the
            // file trailer.
            int totalRegistroArquivo = listaDeRegistros.Count();
            // One more is added for the trailer itself. With no batches the total is 2: the header
            // plus the trailer.
            totalRegistroArquivo++;
            // The counts are fixed here. Adding anything to the list after this trailer would not
            // be reflected in it.
            BanriSulPag240PixTraillerDoArquivo banriSulPag240TraillerDoArquivoCaptura =
                ObterBanriSulPag240TraillerDoArquivo(quantidadeDeLotes, totalRegistroArquivo);
            // The trailer has to be the last element, because nothing after it is counted.
            listaDeRegistros.Add(banriSulPag240TraillerDoArquivoCaptura);
        }

        /// <summary>
        /// A plain factory that copies the two counts into the trailer record, with no other fields
        /// set.
        /// </summary>
        private static BanriSulPag240PixTraillerDoArquivo ObterBanriSulPag240TraillerDoArquivo(int quantidadeDeLotes,
            int totalRegistroArquivo)
        {
            var r = new BanriSulPag240PixTraillerDoArquivo
                {
                    QuantidadeTotalDeLotesNoArquivo = quantidadeDeLotes,
                    QuantidadeDeRegistrosNoArquivo = totalRegistroArquivo
                };
            return r;
        }

        /// <summary>
        /// Inclusion and change both map to 0. Only deletion gives 9.
        /// </summary>
        protected virtual int ConverterParaTipoDeMovimento(EnumTiposDeMovimentoGenerico tipoDeMovimento)
        {
            // This is the only virtual mapping in the class, so a subclass can change the movement
            // codes. N1 and N2 then turn the result into text.
            switch (tipoDeMovimento)
            {
                case EnumTiposDeMovimentoGenerico.Alteracao:
                    return 0;
                case EnumTiposDeMovimentoGenerico.Exclusao:
                    return 9;
                case EnumTiposDeMovimentoGenerico.Inclusao:
                    return 0;
                default:
                    // An unmapped movement type throws, which stops the record being built and the
                    // whole list with it.
                    throw new Exception(string.Format("Tipo de Movimento {0} não convertida para Tipo de Movimento do Banrisul", tipoDeMovimento));
            }
        }

        /// <summary>
        /// Every inclusion or authorization maps to "00". Deauthorization and deletion map to "99".
        /// Any other code throws.
        /// </summary>
        private static string ConverterParaCodigoDeInstrucaoDeMovimento(EnumCodigosDoMovimentoGenerico codigoDeInstrucaoDeMovimento)
        {
            // Every detail segment uses this mapping, and all of them take the code as text.
            switch (codigoDeInstrucaoDeMovimento)
            {
                case EnumCodigosDoMovimentoGenerico.InclusaoDePagamentoPendente:
                case EnumCodigosDoMovimentoGenerico.InclusaoDePagamento:
                    return "00";
                case EnumCodigosDoMovimentoGenerico.AutorizaAgendamento:
                    return "00";
                case EnumCodigosDoMovimentoGenerico.DesautorizaAgendamento:
                    return "99";
                case EnumCodigosDoMovimentoGenerico.ReAutorizarAgendamento:
                    return "00";
                case EnumCodigosDoMovimentoGenerico.ExclusaoDePagamento:
                    return "99";
                default:
                    throw new Exception(string.Format("Instrucao de Movimento {0} não convertida para Instrucao De Movimento do Banrisul", codigoDeInstrucaoDeMovimento));
            }
        }

        /// <summary>
        /// The tax modalities have no case here and throw.
        /// </summary>
        private int ObterCodigoDaCamaraCompensacao(EnumModalidadesDePagamentoGenerico modalidadeDePagamento)
        {
            // Only A segments call this, so the modalities listed here are the ones that reach A
            // segments. Pix modalities map to the Pix code.
            switch (modalidadeDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                case EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento:
                case EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição:
                    return EnumBanrisulPag240PixCamaraCompensacao.Cc.To<int>();
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                    return EnumBanrisulPag240PixCamaraCompensacao.Doc.To<int>();
                case EnumModalidadesDePagamentoGenerico.TedCip:
                    return EnumBanrisulPag240PixCamaraCompensacao.TedCip.To<int>();
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    return EnumBanrisulPag240PixCamaraCompensacao.TedStr.To<int>();
                case EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco:
                case EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco:
                    return EnumBanrisulPag240PixCamaraCompensacao.Pix.To<int>();
                default:
                    throw new ArgumentOutOfRangeException("modalidadeDePagamento", modalidadeDePagamento, null);
            }
        }

        /// <summary>
        /// Each bank slip writes a J segment and, unless NaoGerarSegmentoJ52 is set, a J52 segment.
        /// Only J adds to the batch sum.
        /// </summary>
        private void AdicioneLoteERegistrosTitulosBancarios(ICollection<object> listaDeRegistros)
        {
            // Own-bank slips and other-bank slips are selected together, and the grouping splits
            // them into separate batches.
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco,
                EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros
            };
            var transacoesDePagamento =
                ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento))
                    .ToList();

            // No slips means no slip batch, and the batch counter is left unchanged.
            if (!transacoesDePagamento.Any()) return;
            // The payment type is part of the key, and it also decides the batch's TipoDeServico.
            var transacoesDePagamentoAgrupadas = transacoesDePagamento.GroupBy(c => new
            {
                c.ModalidadeDePagamento,
                c.TipoDePagamento,
                c.FormaDePagamentoBancoPadraoConsolidado
            }).ToList();
            foreach (var transacaoDewPagamentoGroup in transacoesDePagamentoAgrupadas)
            {
                // FormaDeLancamento is LiquidacaoDeTituloSBanrisul or
                // LiquidacaoDeTitulosOutrosBancos, depending on the group's modality.
                BanriSulPag240PixHeaderDeLote headerLote =
                    ObterRegistroHeaderDoLote(transacaoDewPagamentoGroup.Key.ModalidadeDePagamento,
                        transacaoDewPagamentoGroup.Key.FormaDePagamentoBancoPadraoConsolidado,
                        transacaoDewPagamentoGroup.Key.TipoDePagamento);
                // The header precedes its J records. The trailer below reads its batch number.
                listaDeRegistros.Add(headerLote);
                int numeroSequencialDoLote = 1;
                int quantidadeDeRegistrosNoLote = 1;
                decimal somatorioDeValoresLote = default(decimal);
                // The group is copied to a list in source order.
                List<TransacaoDePagamento> transacoesDePagamentoDesseGrupo = transacaoDewPagamentoGroup.ToList();
                foreach (TransacaoDePagamento transacaoDePagamento in transacoesDePagamentoDesseGrupo)
                {
                    // The J segment receives the current sequence number. For two slips that both
                    // have J52, the numbers run J=1, J52=2, J=3, J52=4.
                    var segmentoJ = ObtemRegistroSegmentoJ(headerLote, numeroSequencialDoLote,
                        transacaoDePagamento);
                    listaDeRegistros.Add(segmentoJ);
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    // Only the slip's ValorDoPagamento enters the sum, not the nominal value or
                    // the discount.
                    somatorioDeValoresLote += transacaoDePagamento.ValorDoPagamento;

                    if (transacaoDePagamento.NaoGerarSegmentoJ52) continue;
                    // The J52 takes its sequence number as the J number plus 1, which matches the
                    // counter after it has been incremented.
                    var segmentoJ52 = ObterRegistroJ52(transacaoDePagamento, segmentoJ);
                    // The J52 is added right after its J, so the sequence numbers in the list stay
                    // in ascending order.
                    listaDeRegistros.Add(segmentoJ52);
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                }

                // For two slips that both have J52, the count is 1 + 4 + 1 = 6.
                quantidadeDeRegistrosNoLote++;
                var trailler = new BanriSulPag240PixTraillerDoLote
                {
                    LoteDeServico = headerLote.LoteDeServico,
                    TotalDeRegistrosNoLote = quantidadeDeRegistrosNoLote,
                    SomatarioDeValores = somatorioDeValoresLote
                };
                // The trailer closes the slip batch with the header's batch number.
                listaDeRegistros.Add(trailler);
            }
        }

        /// <summary>
        /// The discount field holds the discount plus the rebate. For example, 5.00 + 2.50 gives
        /// 7.50. The bank's own number is filled only for deletions.
        /// </summary>
        private BanriSulPag240PixSegmentoJ ObtemRegistroSegmentoJ(BanriSulPag240PixHeaderDeLote headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // The bar code goes through RemovaSimbolos and is upper-cased. The nominal value is
            // ValorDoDocumento, and the paid amount is ValorDoPagamento.
            var r = new BanriSulPag240PixSegmentoJ()
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistroSequencialDoLote = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeInstrucaoParaInclusao =
                ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                NomeDoCedente = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                DataDoVencimento = transacaoDePagamento.DataDeVencimento,
                ValorNominalDoTitulo = transacaoDePagamento.ValorDoDocumento,
                ValorDescontoMaisAbatimento = transacaoDePagamento.ValorDoDesconto + transacaoDePagamento.ValorDoAbatimento,
                DataPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                SeuNumero = ObterSeuNumero(transacaoDePagamento.SeuNumero),
            };
            // Alteracao and Inclusao both leave NossoNumeroBanco unset, even though both map to
            // movement 0.
            if (transacaoDePagamento.TipoDeMovimento == EnumTiposDeMovimentoGenerico.Exclusao)
            {
                r.NossoNumeroBanco = transacaoDePagamento.NossoNumero;
            }
            return r;
        }

        /// <summary>
        /// The payer is always the account holder. When the slip is paid on behalf of a third
        /// party, the payee data come from the third party and the Cedente moves to the drawer
        /// fields.
        /// </summary>
        private BanriSulPag240PixSegmentoJ52 ObterRegistroJ52(TransacaoDePagamento transacaoDePagamento,
            BanriSulPag240PixSegmentoJ segmentoJ)
        {
            // The batch and sequence numbers come from the J record, not from the caller's
            // counter. The payer's name only has accents removed and is not upper-cased.
            // CodigoDeMovimentoRemessa is the integer value of EnumTipoDeArquivo.Remessa, written
            // as text.
            var r = new BanriSulPag240PixSegmentoJ52()
            {
                LoteDeServico = segmentoJ.LoteDeServico,
                NumeroSequencialDoRegistroSequencialDoLote = segmentoJ.NumeroSequencialDoRegistroSequencialDoLote + 1,
                TipoDeInscricaoDoSacado = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDoSacado = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                NomeDoSacado = ContaCorrente.Sacado.Nome.RemovaAcentos(),
                TipoDeCedenteDoTitulo = ObterTipoInscricaoFavorecidoJ52(transacaoDePagamento),
                NumeroDoCedente = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
                NomeDoCedente = ObterNomeDoBeneficiarioFavorecido(transacaoDePagamento),
                TipoDeInscricaoDoSacador = ObterTipoInscricaoSacador(transacaoDePagamento),
                NumeroDaInscricaoDoSacador = ObterNumeroDeInscricaoDoSacadorJ52(transacaoDePagamento),
                NomeDoSacador = ObterNomeDoSacadorJ52(transacaoDePagamento),
                CodigoDeMovimentoRemessa = EnumTipoDeArquivo.Remessa.To<int>().ToString()
            };
            // The caller adds this right after the J record it was built from.
            return r;
        }

        /// <summary>
        /// Throws for a payee that is neither CPF nor CNPJ, since ObterTipoDeInscricao accepts only
        /// those two.
        /// </summary>
        private int ObterTipoInscricaoFavorecidoJ52(TransacaoDePagamento transacaoDePagamento)
        {
            if (transacaoDePagamento.BeneficiarioTerceiro)
                return ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro);

            return ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao);
        }

        /// <summary>
        /// A non-CNPJ number is padded to 11 digits and then right-padded with spaces to 14. A CNPJ
        /// is zero-padded to 15. For example, CPF "123" becomes "00000000123" followed by three
        /// spaces.
        /// </summary>
        private static string ObterNumeroDeInscricaoDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // For a third party, the padding depends on TipoInscricaoTerceiro. A CNPJ such as
            // "12345678000190" becomes "012345678000190". A null inscription gives null.
            if (transacaoDePagamento.BeneficiarioTerceiro)
                return transacaoDePagamento.TipoInscricaoTerceiro != EnumTipoDeInscricaoGenerico.Cnpj
                    ? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                    : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(15, '0');

            // Without a third party, the same padding rules apply to the Cedente's CNPJ/CPF,
            // chosen by the Cedente's own inscription type.
            return transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
                ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
        }

        /// <summary>
        /// A third party with a blank name falls back to the Cedente's name.
        /// </summary>
        private string ObterNomeDoBeneficiarioFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            // The name is trimmed before the blank check, so a name made only of spaces also falls
            // back to the Cedente.
            if (transacaoDePagamento.BeneficiarioTerceiro)
                return string.IsNullOrEmpty(transacaoDePagamento.NomeDoTerceiro?.Trim())
                    ? transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo()
                    : transacaoDePagamento.NomeDoTerceiro?.Trim().RemovaAcentos().EmMaisculo();

            // A null Cedente name gives null through the null-conditional operator.
            return transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo();
        }

        /// <summary>
        /// With no third party, the drawer kind is 0 and the drawer number and name are null.
        /// </summary>
        private int ObterTipoInscricaoSacador(TransacaoDePagamento transacaoDePagamento)
        {
            // With a third party, the drawer kind is the Cedente's, mapped through
            // ObterTipoDeInscricao, so a Cedente that is neither CPF nor CNPJ throws.
            return transacaoDePagamento.BeneficiarioTerceiro ? ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao) : 0;
        }

        private string ObterNumeroDeInscricaoDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // Without a third party there is no drawer, so the number is null.
            if (!transacaoDePagamento.BeneficiarioTerceiro)
                return null;

            // This is the same padding as for the beneficiary, applied to the Cedente, who acts as
            // drawer here.
            return transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
                ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
        }
        /// <summary>
        /// The Cedente's name is upper-cased before accent removal and is not trimmed, unlike
        /// ObterNomeDoBeneficiarioFavorecido.
        /// </summary>
        private string ObterNomeDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            return !transacaoDePagamento.BeneficiarioTerceiro ? null : transacaoDePagamento.Cedente.Nome?.EmMaisculo().RemovaAcentos();
        }    
        /// <summary>
        /// Utility bills write only O segments, one per payment.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoConcessionaria(ICollection<object> listaDeRegistros)
        {
            // This batch selects only utility-bill payments.
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias,
            };
            var transacoesDePagamento =
                ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento))
                    .ToList();

            // With no utility bills, no batch is written and no number is used.
            if (!transacoesDePagamento.Any())
                return;

            // Utility bills with different payment types or bank forms go into separate batches.
            var transacoesDePagamentoAgrupadas = transacoesDePagamento.GroupBy(c => new
            {
                c.ModalidadeDePagamento,
                c.TipoDePagamento,
                c.FormaDePagamentoBancoPadraoConsolidado
            }).ToList();
            foreach (var transacaoDewPagamentoGroup in transacoesDePagamentoAgrupadas)
            {
                // The header gets the shared bar-code form
                // PagamentoDeContasETributosComCodigoDeBarras, and TipoDeServico is the tax
                // service type for this modality.
                BanriSulPag240PixHeaderDeLote headerLote =
                    ObterRegistroHeaderDoLote(transacaoDewPagamentoGroup.Key.ModalidadeDePagamento,
                        transacaoDewPagamentoGroup.Key.FormaDePagamentoBancoPadraoConsolidado,
                        transacaoDewPagamentoGroup.Key.TipoDePagamento);
                listaDeRegistros.Add(headerLote);
                int numeroSequencialDoLote = 1;
                int quantidadeDeRegistrosNoLote = 1;
                decimal somatorioDeValoresLote = default(decimal);
                List<TransacaoDePagamento> transacoesDePagamentoDesseGrupo = transacaoDewPagamentoGroup.ToList();
                foreach (TransacaoDePagamento transacaoDePagamento in transacoesDePagamentoDesseGrupo)
                {
                    // One O segment per payment, numbered 1, 2, 3 within the batch.
                    var segmentoO = ObtemRegistroDoBanriSulPag240O(headerLote, numeroSequencialDoLote,
                        transacaoDePagamento);
                    listaDeRegistros.Add(segmentoO);
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    // The sum is the total of ValorDoPagamento over the batch's payments.
                    somatorioDeValoresLote += transacaoDePagamento.ValorDoPagamento;
                }

                // For three bills the count is 1 + 3 + 1 = 5.
                quantidadeDeRegistrosNoLote++;
                var trailler = new BanriSulPag240PixTraillerDoLote
                {
                    LoteDeServico = headerLote.LoteDeServico,
                    TotalDeRegistrosNoLote = quantidadeDeRegistrosNoLote,
                    SomatarioDeValores = somatorioDeValoresLote
                };
                // The trailer closes the utility-bill batch.
                listaDeRegistros.Add(trailler);
            }
        }

        /// <summary>
        /// The due date is written as a ddMMyyyy string, for example 05032024 for a due date of 5
        /// March 2024, while the payment date is assigned as a date.
        /// </summary>
        private BanriSulPag240PixSegmentoO ObtemRegistroDoBanriSulPag240O(BanriSulPag240PixHeaderDeLote headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // The bar code has its symbols removed and is upper-cased. The company name is the
            // Cedente's name, with RemovaAcentos applied both before and after upper-casing. The
            // movement and instruction codes use the shared mappings.
            var r = new BanriSulPag240PixSegmentoO()
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                NumeroSequenciaDoRegistroNoLote = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeInstrucaoParaAlteracao =
                ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                NomeDaConcessionaria = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo().RemovaAcentos(),
                DataDePagamento = transacaoDePagamento.DataDePagamento,
                DataVencimento = transacaoDePagamento.DataDeVencimento.ConverteDataParaString("ddMMyyyy"),
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                SeuNumero = ObterSeuNumero(transacaoDePagamento.SeuNumero),
            };
            // This same builder is used for utility bills and for bar-code taxes.
            return r;
        }

        /// <summary>
        /// The DARF N2 records the company's own inscription using the tax code mapping (CPF 2,
        /// CNPJ 1).
        /// </summary>
        private BanriSulPag240PixSegmentoN2 ObterRegistroDeSegmentoN2DarfNormal(BanriSulPag240PixHeaderDeLote headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // Unlike N1, ValorDoTributo is the full ValorPrincipal, with nothing subtracted.
            // CodigoDeIdentificacaoDoProduto repeats the header's form as text. The contributor is
            // always the paying account holder, and the name goes through NoAccents and NoSimbols
            // without upper-casing. ValorDosJuros comes from ValorDaMora.
            var r = new BanriSulPag240PixSegmentoN2()
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistroSequencialDoLote = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento).ToString(),
                CodigoDaInstrucaoDeMovimento =
                ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                NumeroDoDocumentoAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero,
                CodigoDaReceitaDoTributo = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
                TipoDeInscricaoDaEmpresa = ObterTipoDeInscricaoTributo(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                PeriodoDeApuracao = transacaoDePagamento.DataReferencia,
                NumeroDeReferenciaDoTributo = transacaoDePagamento.NumeroDoDocumento.NoSimbols(),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                NomeDoContribuinte = ContaCorrente.Sacado.Nome.NoAccents().NoSimbols(),
                DataVencimento = transacaoDePagamento.DataDeVencimento,
                CodigoDeIdentificacaoDoProduto = headerDoLote.FormaDeLancamento.ToString(),
                ValorDoTributo = transacaoDePagamento.ValorPrincipal,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                ValorDaMulta = transacaoDePagamento.ValorDaMulta,
                ValorDosJuros = transacaoDePagamento.ValorDaMora
            };

            // The caller adds this to the list and advances the sequence.
            return r;
        }

        /// <summary>
        /// Builds batches of N2 segments for DARF without a bar code, one N2 per payment.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoTributosSemComCodigoBarras(ICollection<object> listaDeRegistros)
        {
            // DarfNormal is the only modality selected here.
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.DarfNormal,
            };
            var transacoesDePagamento =
                ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento))
                    .ToList();

            // With no DARF payments, the builder returns without writing a batch.
            if (!transacoesDePagamento.Any())
                return;

            // The grouping key is the same three-part key as everywhere else.
            var transacoesDePagamentoAgrupadas = transacoesDePagamento.GroupBy(c => new
            {
                c.ModalidadeDePagamento,
                c.TipoDePagamento,
                c.FormaDePagamentoBancoPadraoConsolidado
            }).ToList();
            foreach (var transacaoDewPagamentoGroup in transacoesDePagamentoAgrupadas)
            {
                // The header's FormaDeLancamento is PagamentoDarfNormalSemBarras, and its
                // TipoDeServico is the tax service type.
                BanriSulPag240PixHeaderDeLote headerLote =
                    ObterRegistroHeaderDoLote(transacaoDewPagamentoGroup.Key.ModalidadeDePagamento,
                        transacaoDewPagamentoGroup.Key.FormaDePagamentoBancoPadraoConsolidado,
                        transacaoDewPagamentoGroup.Key.TipoDePagamento);
                listaDeRegistros.Add(headerLote);
                int numeroSequencialDoLote = 1;
                int quantidadeDeRegistrosNoLote = 1;
                decimal somatorioDeValoresLote = default(decimal);
                List<TransacaoDePagamento> transacoesDePagamentoDesseGrupo = transacaoDewPagamentoGroup.ToList();
                foreach (TransacaoDePagamento transacaoDePagamento in transacoesDePagamentoDesseGrupo)
                {
                    // N2 carries no separate sequence logic. It simply takes the counter as it
                    // stands.
                    var segmentoN2Darf = ObterRegistroDeSegmentoN2DarfNormal(headerLote, numeroSequencialDoLote,
                        transacaoDePagamento);
                    listaDeRegistros.Add(segmentoN2Darf);
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    // The sum adds ValorDoPagamento, which is also the N2's ValorDoPagamento
                    // field.
                    somatorioDeValoresLote += transacaoDePagamento.ValorDoPagamento;
                }

                // For two DARFs the count is 1 + 2 + 1 = 4.
                quantidadeDeRegistrosNoLote++;
                var trailler = new BanriSulPag240PixTraillerDoLote
                {
                    LoteDeServico = headerLote.LoteDeServico,
                    TotalDeRegistrosNoLote = quantidadeDeRegistrosNoLote,
                    SomatarioDeValores = somatorioDeValoresLote
                };
                listaDeRegistros.Add(trailler);
            }
        }

        /// <summary>
        /// Taxes with a bar code reuse the utility-bill O segment. Dpvat is listed twice, which has
        /// no effect on Contains.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoTributosComCodigoBarras(ICollection<object> listaDeRegistros)
        {
            // All these modalities share the bar-code form, but the grouping by modality still
            // gives each one its own batch.
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras,
                EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais,
                EnumModalidadesDePagamentoGenerico.DarfSimples,
                EnumModalidadesDePagamentoGenerico.Gnre,
                EnumModalidadesDePagamentoGenerico.Fgts,
                EnumModalidadesDePagamentoGenerico.Dpvat,
                EnumModalidadesDePagamentoGenerico.Dpvat,
                EnumModalidadesDePagamentoGenerico.Gps,
                EnumModalidadesDePagamentoGenerico.Gare,
                EnumModalidadesDePagamentoGenerico.DareIcmsSp,
            };
            // Contains on the array matches a modality whether it is listed once or twice.
            var transacoesDePagamento =
                ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento))
                    .ToList();

            // With no bar-code taxes, no batch is written and no number is used.
            if (!transacoesDePagamento.Any())
                return;

            // Because modality is part of the key, Gps and Fgts payments never share a batch, even
            // with the same payment type.
            var transacoesDePagamentoAgrupadas = transacoesDePagamento.GroupBy(c => new
            {
                c.ModalidadeDePagamento,
                c.TipoDePagamento,
                c.FormaDePagamentoBancoPadraoConsolidado
            }).ToList();
            foreach (var transacaoDewPagamentoGroup in transacoesDePagamentoAgrupadas)
            {
                // TipoDeServico varies by modality: DarfSimples, TributosComCodigoDeBarras, Gnre,
                // IptuIssOutrosTributosMunicipais and Dpvat get the tax service type, while Gps,
                // Fgts, Gare and DareIcmsSp get PagamentoDiversos.
                BanriSulPag240PixHeaderDeLote headerLote =
                    ObterRegistroHeaderDoLote(transacaoDewPagamentoGroup.Key.ModalidadeDePagamento,
                        transacaoDewPagamentoGroup.Key.FormaDePagamentoBancoPadraoConsolidado,
                        transacaoDewPagamentoGroup.Key.TipoDePagamento);
                listaDeRegistros.Add(headerLote);
                int numeroSequencialDoLote = 1;
                int quantidadeDeRegistrosNoLote = 1;
                decimal somatorioDeValoresLote = default(decimal);
                List<TransacaoDePagamento> transacoesDePagamentoDesseGrupo = transacaoDewPagamentoGroup.ToList();
                foreach (TransacaoDePagamento transacaoDePagamento in transacoesDePagamentoDesseGrupo)
                {
                    // The O segment is the same one used by utility bills, with the Cedente's name
                    // in the company-name field.
                    var segmentoO = ObtemRegistroDoBanriSulPag240O(headerLote, numeroSequencialDoLote,
                        transacaoDePagamento);
                    listaDeRegistros.Add(segmentoO);
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    somatorioDeValoresLote += transacaoDePagamento.ValorDoPagamento;
                }

                // The count covers the header, each O segment and this trailer.
                quantidadeDeRegistrosNoLote++;
                var trailler = new BanriSulPag240PixTraillerDoLote
                {
                    LoteDeServico = headerLote.LoteDeServico,
                    TotalDeRegistrosNoLote = quantidadeDeRegistrosNoLote,
                    SomatarioDeValores = somatorioDeValoresLote
                };
                // The trailer closes the last bar-code tax batch for this group.
                listaDeRegistros.Add(trailler);
            }
        }

        private const char CaractereHifen = '-';
        /// <summary>
        /// This is the batch number counter. It is an instance field, so separate instances number
        /// their batches independently.
        /// </summary>
        private int _codigoSequencialParaLoteDeServico;
        private const int TamanhoFinalidadeLayout = 5;
        private const int TamanhoFinalidadeComplementar = 2;
    }
}
