/*
 * Builds the ordered list of records for a CNAB 240 payment remittance file and supplies the
 * FileHelpers MultiRecordEngine that writes them. CrieListaDeRegistros adds one file header, then
 * the lots from six lot builders in a fixed order, then a file trailer. Each builder selects the
 * account's payments by modality and groups them. For each group it writes a lot header, its
 * detail segments and a lot trailer, accumulating the trailer's record count and value total as it
 * goes. Lot numbers come from one instance counter shared by all builders, and the file trailer is
 * derived by counting what is already in the list, so it must be added last.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoTokio.Cnab240
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using FileHelpers;
    using MeldeVel.Infra.Arquivos.Arquivos;
    using MeldeVel.Infra.Arquivos.Bancos;
    using MeldeVel.Infra.Arquivos.Pagamento.BancoTokio.Cnab240.Registros;
    using MeldeVel.Infra.Arquivos.Pagamento.BancoTokio.Cnab240.Registros.Lote1;
    using MeldeVel.Infra.Arquivos.Pagamento.BancoTokio.Cnab240.Registros.Lote2;
    using MeldeVel.Infra.Arquivos.Pagamento.BancoTokio.Cnab240.Registros.Lote3;
    using MeldeVel.Infra.Arquivos.Pagamento.BancoTokio.Cnab240.Registros.Lote4;
    using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
    using MeldeVel.Infra.Arquivos.Pagamento.Enums;
    using MeldeVel.Infra.Arquivos.Manipuladores;
    using MeldeVel.Infra.Tipos.Extensoes;

    /// <summary>
    /// Every builder reads ContaCorrente from the base class: the payer's Sacado data, the account
    /// numbers, the payment list, the remittance number and date. It must be set before the record
    /// list is built, because it is dereferenced without checks.
    /// </summary>
    public class RemessaTokioCnab240 : BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// Holds the last lot number handed out. It starts at 0 and only
        /// ObterProximoNumeroDeLoteDeServico advances it, so on a new instance the first lot header
        /// gets 1, the next 2, and so on across all lot types.
        /// </summary>
        private int _codigoSequencialParaLoteDeServico;
        /// <summary>
        /// Separator between the numeric code and any descriptive text in a TED purpose value; for
        /// example, "10-Credito" yields "10".
        /// </summary>
        private const char CaractereHifen = '-';
        /// <summary>
        /// Maximum length kept for the TED purpose code. Longer codes are cut to their first five
        /// characters rather than rejected.
        /// </summary>
        private const int TamanhoFinalidadeLayout = 5;

        /// <summary>
        /// Copied unchanged into the density field of the file header.
        /// </summary>
        private readonly string _densidadeDoArquivoMultiPagBancoTokio = "01600";

        public RemessaTokioCnab240()
        {
            // Set at construction so the layout is in place on the instance before any record is
            // built.
            LayoutBancario = new BancoTokioCnab240Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Registers the record types the engine may write. Any record type that a builder adds
            // to the list must appear here for the engine to handle it, so a new segment needs
            // both a builder and an entry in this list.
            return new MultiRecordEngine(
                typeof (BancoTokio240HeaderArquivo),
                typeof (BancoTokio240HeaderDoLote),
                typeof (BancoTokio240TrailerDoArquivo),
                typeof (BancoTokio240TrailerDoLote),
                //Lote 1
                typeof (BancoTokio240SegmentoA),
                typeof (BancoTokio240SegmentoB),
                //Lote 2
                typeof(BancoTokio240SegmentoJ),
                typeof(BancoTokio240SegmentoJ52),
                //Lote 3
                typeof (BancoTokio240SegmentoO),
                //Lote 4
                typeof (BancoTokio240SegmentoW),
                typeof (BancoTokio240SegmentoN1Gps),
                typeof (BancoTokio240SegmentoN2Darf),
                typeof (BancoTokio240SegmentoN3DarfSimples),
                typeof (BancoTokio240SegmentoN4GareSp),
                typeof (BancoTokio240SegmentoN5Darj));
        }

        /// <summary>
        /// Pre-increment, so the new counter value is returned. Only
        /// ObterRegistroHeaderDoLoteVersao calls it, so each lot header consumes exactly one
        /// number, and the lot trailer reuses that number through headerDoLote.CodigoDoLote.
        /// </summary>
        private int ObterProximoNumeroDeLoteDeServico()
        {
            return ++_codigoSequencialParaLoteDeServico;
        }

        /// <summary>
        /// The order of these three calls matters: AdicioneTrailler counts lot headers and all
        /// entries already in the list. With no payments at all, the result is the file header plus
        /// a trailer reporting zero lots and two records.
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
        /// Each builder appends zero or more complete lots. Lot numbers are taken in call order, so
        /// this sequence fixes the numbering: with only transfers and DARF Normal payments, the
        /// transfer lots get the lower numbers. A payment whose modality is in none of the
        /// builders' arrays is not written to the file.
        /// </summary>
        private void AdicionaLoteERegistros(List<object> listaDeRegistros)
        {
            AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(listaDeRegistros);

            AdicioneLoteERegistrosTitulosBancarios(listaDeRegistros);

            AdicioneLoteERegistrosPagamentoConcessionarias(listaDeRegistros);

            AdicioneLoteERegistrosTributosComCodigoDeBarrasSegmentoO(listaDeRegistros);

            AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(listaDeRegistros);

            AdicioneLoteERegistrosTributosSemCodigoDeBarrasN2DarfNormal(listaDeRegistros);
        }

        /// <summary>
        /// Writes FGTS payments, emitting two detail records per payment: a segment O with the
        /// bar-code data, followed by a segment W with the FGTS identifier and revenue code.
        /// </summary>
        private void AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(List<object> listaDeRegistros)
        {
            // Fgts is absent from the array of the segment O tax builder, so FGTS payments are
            // written only by this builder.
            var modalidadesDoLote = new[] 
            {
                EnumModalidadesDePagamentoGenerico.Fgts
            };
            // FiltrarModalidadeDeTransacoesDePagamento returns a materialised list. An empty
            // selection returns here before any header is built, so it adds no lot and takes no
            // lot number.
            var transacoesDoLote = FiltrarModalidadeDeTransacoesDePagamento(modalidadesDoLote);
            //verifica se há pagamentos
            if (!transacoesDoLote.Any())
                return;

            // Grouping by modality, payment type and FormaDePagamentoBancoPadraoConsolidado gives
            // one lot per distinct combination. The header uses only the first two keys, so groups
            // differing only in the third become separate lots whose headers match except for the
            // lot number.
            var agrupamentos =
                transacoesDoLote.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

            foreach (var agrupamento in agrupamentos)
            {
                // Building the header takes the next lot number. It is built once per group and
                // added at once, so the order of lots in the file matches their numbers.
                BancoTokio240HeaderDoLote headerDoLote = ObterRegistroHeaderDoLoteVersao(agrupamento.Key.ModalidadeDePagamento, agrupamento.Key.TipoDePagamento);
                listaDeRegistros.Add(headerDoLote);

                // numeroSequencialDoLote is the number for the next detail record in the lot and
                // starts at 1. quantidadeDeRegistrosNoLote starts at 1 to count the lot header
                // already added.
                int numeroSequencialDoLote = 1;
                int quantidadeDeRegistrosNoLote = 1;
                decimal somatorioDeRegistrosDoLote = 0;

                // Example: two FGTS payments produce O=1, W=2, O=3, W=4. The count ends at 5, the
                // sum holds both payment values, and the trailer reports 6 records.
                foreach (TransacaoDePagamento transacaoDePagamento in agrupamento.ToList())
                {
                    // The O record takes the current sequence. Both counters advance before the W
                    // record is built, so W takes the following number and sits directly after its
                    // O.
                    var detalheSegmentoO = ObterRegistroDeSegmentoO(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(detalheSegmentoO);
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;

                    var detalheSegmentoW = ObterComposicaoFgtsGfip(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(detalheSegmentoW);
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;

                    // The value is added once per payment, not once per record, so the O and W
                    // pair contributes a single amount to the lot total.
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                // The count passed covers the lot header and the details;
                // ObterRegistroTrailerDoLote adds the trailer itself.
                BancoTokio240TrailerDoLote trailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeDeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(trailerDoLote);
            }
        }

        /// <summary>
        /// Writes DARF Normal payments as segment N2 records, with grouping, numbering and totals
        /// following the same rules as the FGTS builder.
        /// </summary>
        private void AdicioneLoteERegistrosTributosSemCodigoDeBarrasN2DarfNormal(List<object> listaDeRegistros)
        {
            var modalidadesDoLote = new[] 
            {
                EnumModalidadesDePagamentoGenerico.DarfNormal
            };
            var transacoesDoLote = FiltrarModalidadeDeTransacoesDePagamento(modalidadesDoLote);
            //verifica se há pagamentos
            if (!transacoesDoLote.Any())
                return;

            var agrupamentos =
                transacoesDoLote.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

            foreach (var agrupamento in agrupamentos)
            {
                BancoTokio240HeaderDoLote headerDoLote = ObterRegistroHeaderDoLoteVersao(agrupamento.Key.ModalidadeDePagamento, agrupamento.Key.TipoDePagamento);
                listaDeRegistros.Add(headerDoLote);

                int numeroSequencialDoLote = 1;
                int quantidadeDeRegistrosNoLote = 1;
                decimal somatorioDeRegistrosDoLote = 0;

                // Each transaction produces one N2, and its value is added once.
                foreach (TransacaoDePagamento transacaoDePagamento in agrupamento.ToList())
                {
                    var detalheSegmentoN2 = ObterRegistroDeSegmentoN2Darf(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(detalheSegmentoN2);
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;

                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                BancoTokio240TrailerDoLote trailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeDeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(trailerDoLote);
            }
        }

        /// <summary>
        /// Writes utility payments as one segment O per payment. The header's FormaDePagamento is
        /// the bar-code payment form that ConverterParaLancamento maps PagamentoDeConcessionarias
        /// to.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoConcessionarias(List<object> listaDeRegistros)
        {
            var modalidadesDoLote = new[] 
            {
                EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias
            };
            var transacoesDoLote = FiltrarModalidadeDeTransacoesDePagamento(modalidadesDoLote);
            //verifica se há pagamentos
            if (!transacoesDoLote.Any())
                return;

            var agrupamentos =
                transacoesDoLote.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

            foreach (var agrupamento in agrupamentos)
            {
                BancoTokio240HeaderDoLote headerDoLote = ObterRegistroHeaderDoLoteVersao(agrupamento.Key.ModalidadeDePagamento, agrupamento.Key.TipoDePagamento);
                listaDeRegistros.Add(headerDoLote);

                int numeroSequencialDoLote = 1;
                int quantidadeDeRegistrosNoLote = 1;
                decimal somatorioDeRegistrosDoLote = 0;

                foreach (TransacaoDePagamento transacaoDePagamento in agrupamento.ToList())
                {
                    // Uses the same segment O builder as the FGTS and bar-code tax lots; only the
                    // lot it is placed in differs.
                    var detalheSegmentoO = ObterRegistroDeSegmentoO(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(detalheSegmentoO);
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;

                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                BancoTokio240TrailerDoLote trailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeDeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(trailerDoLote);
            }
        }

        /// <summary>
        /// Maps the generic instruction to the two-character code used by segments A, J, O and N2.
        /// Inclusion, authorisation, re-authorisation and pending inclusion map to "00";
        /// unauthorising and exclusion map to "99". Any other value throws, which stops the whole
        /// record list from being built.
        /// </summary>
        private static string ConverterParaCodigoDeInstrucaoDeMovimento(EnumCodigosDoMovimentoGenerico codigoDeInstrucaoDeMovimento)
        {
            switch (codigoDeInstrucaoDeMovimento)
            {
                case EnumCodigosDoMovimentoGenerico.InclusaoDePagamento:
                    {
                        return "00";
                    }
                case EnumCodigosDoMovimentoGenerico.AutorizaAgendamento:
                    {
                        return "00";
                    }
                case EnumCodigosDoMovimentoGenerico.DesautorizaAgendamento:
                    {
                        return "99";
                    }
                case EnumCodigosDoMovimentoGenerico.ReAutorizarAgendamento:
                    {
                        return "00";
                    }
                case EnumCodigosDoMovimentoGenerico.InclusaoDePagamentoPendente:
                    {
                        return "00";
                    }
                case EnumCodigosDoMovimentoGenerico.ExclusaoDePagamento:
                    {
                        return "99";
                    }
                default:
                    {
                        throw new Exception(String.Format(
                            "Instrucao de Movimento {0} não convertida para Instrucao De Movimento do BancoTokio",
                            codigoDeInstrucaoDeMovimento));
                    }
            }
        }

        /// <summary>
        /// Writes bar-code taxes as one segment O per payment. All ten modalities share this
        /// builder, but the grouping key includes the modality, so GPS and IPVA payments of the
        /// same payment type still land in different lots.
        /// </summary>
        private void AdicioneLoteERegistrosTributosComCodigoDeBarrasSegmentoO(List<object> listaDeRegistros)
        {
            var modalidadesDoLote = new[] 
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
                EnumModalidadesDePagamentoGenerico.Ipva
            };
            var transacoesDoLote = FiltrarModalidadeDeTransacoesDePagamento(modalidadesDoLote);
            //verifica se há pagamentos
            if (!transacoesDoLote.Any())
                return;

            var agrupamentos =
                transacoesDoLote.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

            foreach (var agrupamento in agrupamentos)
            {
                BancoTokio240HeaderDoLote headerDoLote = ObterRegistroHeaderDoLoteVersao(agrupamento.Key.ModalidadeDePagamento, agrupamento.Key.TipoDePagamento);
                listaDeRegistros.Add(headerDoLote);

                int numeroSequencialDoLote = 1;
                int quantidadeDeRegistrosNoLote = 1;
                decimal somatorioDeRegistrosDoLote = 0;

                foreach (TransacaoDePagamento transacaoDePagamento in agrupamento.ToList())
                {
                    var detalheSegmentoO = ObterRegistroDeSegmentoO(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(detalheSegmentoO);
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;

                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                BancoTokio240TrailerDoLote trailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeDeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(trailerDoLote);
            }
        }

        /// <summary>
        /// Writes bank slip payments, both own-bank and other-bank titles, as a segment J per
        /// payment. A J52 follows unless the payment sets NaoGerarSegmentoJ52.
        /// </summary>
        private void AdicioneLoteERegistrosTitulosBancarios(ICollection<object> listaDeRegistros)
        {
            var modalidadesDoLote = new[] 
            {
                EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco,
                EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros
            };
            var transacoesDoLote = FiltrarModalidadeDeTransacoesDePagamento(modalidadesDoLote);
            //verifica se há pagamentos
            if (!transacoesDoLote.Any())
                return;

            var agrupamentos =
                transacoesDoLote.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

            foreach (var agrupamento in agrupamentos)
            {
                BancoTokio240HeaderDoLote headerDoLote = ObterRegistroHeaderDoLoteVersao(agrupamento.Key.ModalidadeDePagamento, agrupamento.Key.TipoDePagamento);
                listaDeRegistros.Add(headerDoLote);

                int numeroSequencialDoLote = 1;
                int quantidadeDeRegistrosNoLote = 1;
                decimal somatorioDeRegistrosDoLote = 0;

                // Example: three payments where only the second sets NaoGerarSegmentoJ52 give J=1,
                // J52=2, J=3, J=4, J52=5. The count ends at 6, including the header, and the
                // trailer reports 7 records.
                foreach (TransacaoDePagamento transacaoDePagamento in agrupamento.ToList())
                {
                    var detalheSegmentoJ = ObterRegistroDeSegmentoJ(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(detalheSegmentoJ);
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    // The value is summed before the J52 check, so payments that skip J52 still
                    // count in the lot total.
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                    
                    // Skipping leaves both counters untouched, so the next J takes the number a
                    // J52 would have used.
                    if (transacaoDePagamento.NaoGerarSegmentoJ52)
                        continue;

                    // J52 is built from the J record just created. Its sequence is the J number
                    // plus one, which equals numeroSequencialDoLote at this point, so the two
                    // numberings stay in step.
                    var detalheSegmentoJ52 = ObterRegistroJ52(transacaoDePagamento, detalheSegmentoJ);
                    listaDeRegistros.Add(detalheSegmentoJ52);
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                }

                BancoTokio240TrailerDoLote trailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeDeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(trailerDoLote);
            }
        }

        /// <summary>
        /// Copies the lot, the sequence plus one and the movement from the J record, takes the
        /// payer from the account's Sacado, and resolves beneficiary and drawer through the helpers
        /// below. The movement field receives the numeric TipoDeMovimento of J, not its instruction
        /// code.
        /// </summary>
        private object ObterRegistroJ52(TransacaoDePagamento transacaoDePagamento, BancoTokio240SegmentoJ detalheSegmentoJ)
        {
            var j52 = new BancoTokio240SegmentoJ52
            {
                CodigoDoLote = detalheSegmentoJ.CodigoDoLote,
                NumeroSequencialDoRegistro = detalheSegmentoJ.NumeroSequencialDoRegistro +1,
                CodigodeMovimentoDeRemessa = detalheSegmentoJ.TipoDeMovimento,
                TipoDeInscricaoDoPagador = ObterTipoDeInscricao(this.ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDeInscricaoDoPagador = this.ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                NomeDoPagador = this.ContaCorrente.Sacado.Nome.RemovaAcentos(),
                TipoDeInscricaoDoBeneficiario = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumeroDeInscricaoDoBeneficiario = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
                NomeDoBeneficiario = ObterNomeDoBeneficiarioJ52(transacaoDePagamento),
                TipoDeInscricaoDoSacador = ObterTipoInscricaoSacador(transacaoDePagamento),
                NumeroDeInscricaoDoSacador = ObterNumeroDeInscricaoDoSacadorJ52(transacaoDePagamento),
                NomeDoSacador = ObterNomeDoSacadorJ52(transacaoDePagamento)
            };
            return j52;
        }

        /// <summary>
        /// Uses NomeDoTerceiro only when BeneficiarioTerceiro is set and the name is not blank
        /// after trimming; otherwise it falls back to the Cedente name. Both paths go through Trim,
        /// RemovaAcentos and EmMaisculo, and a null Cedente name yields null because the
        /// null-conditional chain stops.
        /// </summary>
        private string ObterNomeDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            if (transacaoDePagamento.BeneficiarioTerceiro)
                return String.IsNullOrEmpty(transacaoDePagamento.NomeDoTerceiro?.Trim())
                    ? transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo()
                    : transacaoDePagamento.NomeDoTerceiro?.Trim().RemovaAcentos().EmMaisculo();

            return transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo();
        }

        /// <summary>
        /// With a third-party beneficiary, the Cedente is reported as the drawer, and its type is
        /// mapped with ObterTipoDeInscricao. Without one, the drawer type is 0, and the drawer name
        /// and number helpers return null.
        /// </summary>
        private int ObterTipoInscricaoSacador(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro
                ? ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao)
                : 0;
        }

        /// <summary>
        /// Null unless the beneficiary is a third party; otherwise the Cedente name is passed
        /// through EmMaisculo and RemovaAcentos, without the trimming used for the beneficiary
        /// name.
        /// </summary>
        private string ObterNomeDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro
                ? transacaoDePagamento.Cedente.Nome?.EmMaisculo().RemovaAcentos()
                : null;
        }

        /// <summary>
        /// Returns a drawer number only for third-party beneficiaries, taken from the Cedente. For
        /// any type other than CNPJ, the value is zero-padded on the left to 11 and space-padded on
        /// the right to 14; for CNPJ it is zero-padded to 15. A 9-character value becomes two
        /// zeros, the nine characters and three spaces. PadLeft and PadRight never truncate, so
        /// longer values keep their length.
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
        /// Picks whose inscription type is reported for the favoured party: TipoInscricaoTerceiro
        /// when BeneficiarioTerceiro is set, otherwise the Cedente's. Both J52 and segment B use
        /// it, and unmapped types throw from ObterTipoDeInscricao.
        /// </summary>
        private int ObterTipoInscricaoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro
                ? ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro)
                : ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao);
        }

        /// <summary>
        /// Returns the unpadded number used by segment B, chosen by BeneficiarioTerceiro in the
        /// same way as the type above. It is null when the chosen source value is null.
        /// </summary>
        private static string ObterInscricaoDoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            return !transacaoDePagamento.BeneficiarioTerceiro
                ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos()
                : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos();
        }

        /// <summary>
        /// Unlike the name and type helpers, this picks InscricaoTerceiro whenever it is non-empty,
        /// whatever BeneficiarioTerceiro says, and falls back to the Cedente otherwise. The padding
        /// follows the type of the chosen source, using the same 11/14 and 15 rule as the drawer
        /// number.
        /// </summary>
        private static string ObterNumeroDeInscricaoDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            return !string.IsNullOrEmpty(transacaoDePagamento.InscricaoTerceiro)
                ? transacaoDePagamento.TipoInscricaoTerceiro != EnumTipoDeInscricaoGenerico.Cnpj
                    ? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                    : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(15, '0')
                : transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
                    ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                    : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
        }

        /// <summary>
        /// Discount and abatement are summed into one field, and ValorDaMulta plus ValorDaMora into
        /// another; a fine of 10.00 and interest of 2.50 give 12.50. The title value is
        /// ValorDoDocumento, while the paid value is ValorDoPagamento, the amount the lot total
        /// accumulates.
        /// </summary>
        private BancoTokio240SegmentoJ ObterRegistroDeSegmentoJ(BancoTokio240HeaderDoLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var segmentoJ = new BancoTokio240SegmentoJ
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                InstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                NomeDoFavorecido = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                DataDeVencimento = transacaoDePagamento.DataDeVencimento,
                ValorDoTitulo = transacaoDePagamento.ValorDoDocumento,
                ValorDoDescontoMaisAbatimento = transacaoDePagamento.ValorDoDesconto + transacaoDePagamento.ValorDoAbatimento,
                ValorDoAcrescimo = transacaoDePagamento.ValorDaMulta + transacaoDePagamento.ValorDaMora,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo()
            };
            return segmentoJ;
        }

        /// <summary>
        /// Called right after the segment O of the same payment, with the sequence already
        /// advanced.
        /// </summary>
        private BancoTokio240SegmentoW ObterComposicaoFgtsGfip(BancoTokio240HeaderDoLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // The company data is copied from the batch header, so the W record always matches the
            // header it belongs to. The tribute identifier is always FGTS.
            var segmentoN = new BancoTokio240SegmentoW
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                IdentificadorDoFgts = transacaoDePagamento.IdentificadorFgts,
                TipoDaInscricaoDaEmpresa = headerDoLote.TipoDaInscricaoDaEmpresa,
                NumeroDaInscricaoDaEmpresa = headerDoLote.NumeroDaInscricaoDaEmpresa,
                IdentificacaoDoTributo = EnumTributoBancoTokio.TributoFgts.To<int>(),
                CodigoDaReceita = transacaoDePagamento.CodigoDaReceita
            };

            return segmentoN;
        }

        /// <summary>
        /// Writes credits, DOC, TED and payment-order transfers as one segment A per payment. A
        /// segment B with the favoured party's address and amounts follows unless the payment sets
        /// NaoGerarSegmentoB.
        /// </summary>
        private void AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(ICollection<object> listaDeRegistros)
        {
            var modalidadesDoLote = new[]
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
            var transacoesDoLote = FiltrarModalidadeDeTransacoesDePagamento(modalidadesDoLote);
            //verifica se há pagamentos
            if (!transacoesDoLote.Any())
                return;

            var agrupamentos =
                transacoesDoLote.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado }).ToList();

            foreach (var agrupamento in agrupamentos)
            {
                BancoTokio240HeaderDoLote headerDoLote = ObterRegistroHeaderDoLoteVersao(agrupamento.Key.ModalidadeDePagamento, agrupamento.Key.TipoDePagamento);
                listaDeRegistros.Add(headerDoLote);

                int numeroSequencialDoLote = 1;
                int quantidadeDeRegistrosNoLote = 1;
                decimal somatorioDeRegistrosDoLote = 0;

                // Example: two payments where the first sets NaoGerarSegmentoB give A=1, A=2, B=3.
                // The count ends at 4 and the trailer reports 5 records.
                foreach (TransacaoDePagamento transacaoDePagamento in agrupamento.ToList())
                {
                    var detalheSegmentoA = ObterRegistroDeSegmentoCreditoContaCorrente(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(detalheSegmentoA);
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

                    // The value was already summed above, so skipping B changes only the record
                    // count and sequence.
                    if (transacaoDePagamento.NaoGerarSegmentoB)
                        continue;

                    var detalheSegmentoB = ObterRegistroDeSegmentoB(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(detalheSegmentoB);
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                }

                BancoTokio240TrailerDoLote trailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeDeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(trailerDoLote);
            }
        }

        /// <summary>
        /// Maps the generic payment type to the lot header's service type. For Fornecedores, the
        /// energy and gas, telecommunications and sanitation segments switch the result to the
        /// utilities service. The lot header always passes UsoExclusivoDoBanco, which is not in
        /// that list, so there Fornecedores stays Fornecedores. Types without a case fall back to
        /// Fornecedores instead of throwing.
        /// </summary>
        private EnumTipoDeServico ConverterParaTipoDePagamento(EnumTipoDePagamentoGenerico tipoDePagamentoGenerico, EnumSegmentoDeBoletoGenerico segmentoDeBoletoGenerico)
        {
            var segmentos = new List<EnumSegmentoDeBoletoGenerico>
            {
                EnumSegmentoDeBoletoGenerico.EnergiaEletricaEGas,
                EnumSegmentoDeBoletoGenerico.Telecomunicacoes,
                EnumSegmentoDeBoletoGenerico.Saneamento
            };

            switch (tipoDePagamentoGenerico)
            {
                case EnumTipoDePagamentoGenerico.Fornecedores:
                    return (EnumTipoDeServico) (segmentos.Contains(segmentoDeBoletoGenerico)
                        ? EnumTipoDeServico.PagamentoDeConcessionariasSaneamentoEnergiaETelecomunicacoes
                        : EnumTipoDeServico.Fornecedores);
                case EnumTipoDePagamentoGenerico.Salarios:
                    return EnumTipoDeServico.Salarios;
                case EnumTipoDePagamentoGenerico.Beneficios:
                    return EnumTipoDeServico.Beneficios;
                case EnumTipoDePagamentoGenerico.Tributos:
                    return EnumTipoDeServico.Tributos;
                default: return EnumTipoDeServico.Fornecedores;
            }
        }

        /// <summary>
        /// The +1 counts the trailer itself, so the total covers the lot header, the details and
        /// the trailer. The value total is whatever sum the caller accumulated.
        /// </summary>
        private static BancoTokio240TrailerDoLote ObterRegistroTrailerDoLote(int loteDeServico,
                                                    int quantidadeRegistrosNoLote,
                                                    decimal somatorioDeRegistrosDoLote)
        {
            var trailerDoLote = new BancoTokio240TrailerDoLote
            {
                CodigoDoLote = loteDeServico,
                TotalDaQuantidadeDeRegistrosDoLote = quantidadeRegistrosNoLote + 1,
                TotalValorPagos = somatorioDeRegistrosDoLote
            };

            return trailerDoLote;
        }

        /// <summary>
        /// Segment B mixes sources: the favoured party's type and number follow
        /// BeneficiarioTerceiro, but the address always comes from the Cedente. The amounts are
        /// copied one by one here rather than summed as in segment J.
        /// </summary>
        private BancoTokio240SegmentoB ObterRegistroDeSegmentoB(BancoTokio240HeaderDoLote headerDoLote,
                                                                 int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var segmentoB = new BancoTokio240SegmentoB
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDaInscricaoDaEmpresa = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumerodaInscricaoDoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento),
                EnderecoDoFavorecido = transacaoDePagamento.Cedente.Endereco.RemovaAcentos().EmMaisculo(),
                NumeroDoFavorecido = transacaoDePagamento.Cedente.NumeroDoEndereco.EmMaisculo(),
                ComplementoDoFavorecido = transacaoDePagamento.Cedente.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
                BairroDoFavorecido = transacaoDePagamento.Cedente.BairroDoFavorecido.RemovaAcentos().EmMaisculo(),
                CidadeDoFavorecido = transacaoDePagamento.Cedente.Cidade.RemovaAcentos().EmMaisculo(),
                CepDoFavorecido = transacaoDePagamento.Cedente.Cep.RemovaAcentos().EmMaisculo(),
                EstadoDoFavorecido = transacaoDePagamento.Cedente.Uf.RemovaAcentos().EmMaisculo(),
                DataDoVencimento = transacaoDePagamento.DataDeVencimento,
                ValorDoDesconto = transacaoDePagamento.ValorDoDesconto,
                ValorDeAbatimento = transacaoDePagamento.ValorDoAbatimento,
                ValorDeMora = transacaoDePagamento.ValorDaMora,
                ValorDeMulta = transacaoDePagamento.ValorDaMulta,
                ValorDoDocumento = transacaoDePagamento.ValorDoDocumento
            };

            return segmentoB;
        }

        /// <summary>
        /// Fills segment A with the favoured bank account from ContaFavorecido and the Cedente
        /// name. The clearing-house code and the TED purpose are both derived from the payment
        /// modality through ConverterParaLancamento.
        /// </summary>
        private BancoTokio240SegmentoA ObterRegistroDeSegmentoCreditoContaCorrente(BancoTokio240HeaderDoLote headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var segmentoA = new BancoTokio240SegmentoA
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                InstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                AgenciaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,
                AgenciaFavorecidoDigito = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgencia,
                ContaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaConta,
                ContaFavorecidoDigito = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta,
                ContaFavorecidoDigitoAgenciaEConta = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgenciaEConta,
                NomeDoFavorecido = transacaoDePagamento.Cedente.Nome,
                SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                Camara = ObterCamaraCompensadoraParaDocTed(transacaoDePagamento),
                FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento)
            };

            return segmentoA;
        }

        /// <summary>
        /// Returns a purpose only for the TED forms of payment, and an empty string for DOC,
        /// credits and cheques. In the mapping below, TedCip and TedStr both give
        /// TedOutraTitularidade, so those are the modalities that reach the parsing.
        /// </summary>
        private string ObterFinalidadeTed(TransacaoDePagamento transacaoDePagamento)
        {
            var formaDeLancamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento);
            if (formaDeLancamento != EnumFormaDePagamentoBancoTokio.TedOutraTitularidade &&
                formaDeLancamento != EnumFormaDePagamentoBancoTokio.TedMesmaTitularidade &&
                formaDeLancamento != EnumFormaDePagamentoBancoTokio.TedParaTransferenciaDeConta)
                return string.Empty;

            // A value made only of digits is used directly, cut to five characters: "0000123"
            // becomes "00001".
            var finalidade = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;
            if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
            {
                return finalidade.Length > TamanhoFinalidadeLayout
                           ? finalidade.Substring(0, TamanhoFinalidadeLayout)
                           : finalidade;
            }

            // Otherwise, the text before the first hyphen must be all digits.
            var finalidadeSeparadaPorHifen = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);

            // A value with no hyphen, such as "Credito", splits into one part and throws. The
            // message carries the purpose and SeuNumero, and the whole build stops.
            if (finalidadeSeparadaPorHifen.Length <= 1)
                throw new Exception("Finalidade [" + transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco +
                "] do documento [" + transacaoDePagamento.SeuNumero + "] invalida para o layout!");

            // "AB-10" throws here because its first part is not numeric, while "10-Credito em
            // conta" passes.
            if (!finalidadeSeparadaPorHifen[0].EhSomenteNumeros())
                throw new Exception("Finalidade [" + transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco +
                    "] do documento [" + transacaoDePagamento.SeuNumero + "] invalida para o layout!");

            // The leading code is cut to five characters the same way, so "1234567-X" yields
            // "12345".
            return finalidadeSeparadaPorHifen[0].Length > TamanhoFinalidadeLayout 
                ? finalidadeSeparadaPorHifen[0].Substring(0, TamanhoFinalidadeLayout) 
                : finalidadeSeparadaPorHifen[0];
        }

        /// <summary>
        /// Returns "700" for DOC and "018" for the three TED forms. For account credit, savings,
        /// cheque and any other form, it returns an empty string.
        /// </summary>
        private string ObterCamaraCompensadoraParaDocTed(TransacaoDePagamento transacaoDePagamento)
        {
            var formaDeLancamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento);
            // Checks the nullable return type of ConverterParaLancamento before switching on its
            // value.
            if (formaDeLancamento != null)
            {
                switch (formaDeLancamento.Value)
                {
                    case EnumFormaDePagamentoBancoTokio.DocTed:
                        return "700";
                    case EnumFormaDePagamentoBancoTokio.TedOutraTitularidade:
                    case EnumFormaDePagamentoBancoTokio.TedMesmaTitularidade:
                    case EnumFormaDePagamentoBancoTokio.TedParaTransferenciaDeConta:
                        return "018";
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Shared by the utility, bar-code tax and FGTS lots. The amount to pay is
        /// ValorDoDocumento, and the company document number is SeuNumero as given, without
        /// RemovaSimbolos.
        /// </summary>
        private BancoTokio240SegmentoO ObterRegistroDeSegmentoO(BancoTokio240HeaderDoLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var segmentoO = new BancoTokio240SegmentoO
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoParaInstrucaoDeMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                NomeDaConcessionariaOuOrgao = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                DataDoVencimento = transacaoDePagamento.DataDeVencimento,
                ValorAPagar = transacaoDePagamento.ValorDoDocumento,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                NumeroDocAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero
            };

            return segmentoO;
        }

        /// <summary>
        /// The taxpayer's inscription and name come from the account's Sacado, not the Cedente. The
        /// inscription type is fixed at 2, the value ObterTipoDeInscricao uses for CNPJ. The
        /// assessment period comes from DataReferencia, the reference number from
        /// NumeroDoDocumento, and ValorDaMora fills the interest field.
        /// </summary>
        private BancoTokio240SegmentoN2Darf ObterRegistroDeSegmentoN2Darf(BancoTokio240HeaderDoLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var segmentoN2Darf = new BancoTokio240SegmentoN2Darf
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeInstrucaoParaMovimento =
                    ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                NumeroDocAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero,
                CodigoDaReceita = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
                DataVencimento = transacaoDePagamento.DataDeVencimento,
                TipoDaInscricaoDaEmpresa = 2,
                NumeroDaInscricaoDaEmpresa = this.ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                PeriodoDeApuracao = transacaoDePagamento.DataReferencia,
                NumeroDeReferencia = transacaoDePagamento.NumeroDoDocumento.NoSimbols(),
                Contribuinte = this.ContaCorrente.Sacado.Nome.NoAccents().NoSimbols(),
                ValorPrincipal = transacaoDePagamento.ValorPrincipal,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                ValorDeMulta = transacaoDePagamento.ValorDaMulta,
                ValorDeJuros = transacaoDePagamento.ValorDaMora
            };
            return segmentoN2Darf;
        }

        /// <summary>
        /// Virtual, so a derived generator can map movement types differently. Segments A, J, O and
        /// N2 call it, and J52 copies the J result. Any movement type without a case throws and
        /// stops the build.
        /// </summary>
        protected virtual int ConverterParaTipoDeMovimento(EnumTiposDeMovimentoGenerico tipoDeMovimento)
        {
            switch (tipoDeMovimento)
            {
                case EnumTiposDeMovimentoGenerico.Alteracao:
                    {
                        return 5;
                    }
                case EnumTiposDeMovimentoGenerico.Exclusao:
                    {
                        return 9;
                    }
                case EnumTiposDeMovimentoGenerico.Inclusao:
                    {
                        return 0;
                    }
                default:
                    {
                        throw new Exception(String.Format(
                            "Tipo de Movimento {0} não convertida para Tipo de Movimento",
                            tipoDeMovimento));
                    }
            }
        }

        /// <summary>
        /// Each call takes a new lot number, so it must be called exactly once per lot. Company
        /// data comes from the account's Sacado, with inscription type fixed at 2 (CNPJ in
        /// ObterTipoDeInscricao), and TipoDeOperacao is "C" for every lot.
        /// </summary>
        private BancoTokio240HeaderDoLote ObterRegistroHeaderDoLoteVersao(EnumModalidadesDePagamentoGenerico modalidadesDePagamento, EnumTipoDePagamentoGenerico tipoDePagamentoGenerico)
        {
            var headerDoLote = new BancoTokio240HeaderDoLote
            {
                CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
                TipoDeOperacao = "C",
                TipoDeServico = ConverterParaTipoDePagamento(tipoDePagamentoGenerico, EnumSegmentoDeBoletoGenerico.UsoExclusivoDoBanco).To<int>(),
                FormaDePagamento = ConverterParaLancamento(modalidadesDePagamento).To<int>(),
                TipoDaInscricaoDaEmpresa = 2,
                NumeroDaInscricaoDaEmpresa = this.ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                Agencia = this.ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
                DigitoDaAgencia = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia,
                Conta = this.ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
                DigitoDaConta = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta,
                DigitoAgenciaEConta = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgenciaEConta,
                NomeDaEmpresa = this.ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                EnderecoDaEmpresa = this.ContaCorrente.Sacado.Endereco.RemovaAcentos().EmMaisculo(),
                Complemento = this.ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
                Cep = this.ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
                Numero = this.ContaCorrente.Sacado.NumeroDoEndereco.RemovaSimbolos(),
                Cidade = this.ContaCorrente.Sacado.Cidade.RemovaSimbolos().RemovaEspacos().EmMaisculo(),
                Estado = this.ContaCorrente.Sacado.Uf.RemovaSimbolos(),
                CodigoDoConvenio = ContaCorrente.NumeroDoConvenio
            };

            return headerDoLote;
        }

        /// <summary>
        /// Maps a generic modality to the bank's form of payment. The result feeds the lot header's
        /// FormaDePagamento, the clearing-house code and the TED purpose. Both current-account
        /// modalities give CreditoEmContaCorrente, and both TED modalities give
        /// TedOutraTitularidade. Any modality without a case throws, which aborts the whole record
        /// list.
        /// </summary>
        private EnumFormaDePagamentoBancoTokio? ConverterParaLancamento(EnumModalidadesDePagamentoGenerico modalidadesDePagamento)
        {
            switch (modalidadesDePagamento)
            {
                //contrato para Contas Corrente
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                    {
                        return EnumFormaDePagamentoBancoTokio.CreditoEmContaCorrente;
                    }

                case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
                    {
                        return EnumFormaDePagamentoBancoTokio.CreditoEmContaCorrente;
                    }

                //contrato para Contas Poupanca
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                    {
                        return EnumFormaDePagamentoBancoTokio.CreditoEmContaPoupanca;
                    }

                case EnumModalidadesDePagamentoGenerico.DocCompe:
                    {
                        return EnumFormaDePagamentoBancoTokio.DocTed;
                    }

                case EnumModalidadesDePagamentoGenerico.TedCip:
                    {
                        return EnumFormaDePagamentoBancoTokio.TedOutraTitularidade;
                    }

                case EnumModalidadesDePagamentoGenerico.TedStr:
                    {
                        return EnumFormaDePagamentoBancoTokio.TedOutraTitularidade;
                    }

                case EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias:
                    {
                        return EnumFormaDePagamentoBancoTokio.PagamentoDeContasETributosComCodigoDeBarras;
                    }

                case EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento:
                    {
                        return EnumFormaDePagamentoBancoTokio.ChequePagamentoAdministrativo;
                    }

                case EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição:
                    {
                        return EnumFormaDePagamentoBancoTokio.OpDisposicao;
                    }

                case EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros:
                    {
                        return EnumFormaDePagamentoBancoTokio.PagamentoDeTitulosDeOutrosBancos;
                    }

                case EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco:
                    {
                        return EnumFormaDePagamentoBancoTokio.LiquidacaoTituloProprioBanco;
                    }
                
                // DARF Normal is the only tax with its own form, which matches its separate N2
                // lot.
                case EnumModalidadesDePagamentoGenerico.DarfNormal:
                    {
                        return EnumFormaDePagamentoBancoTokio.TributoDarfNormal;
                    }
                // Utilities, FGTS and every bar-code tax share one form, so their lots differ in
                // the header only by service type and lot number.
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
                    {
                        return EnumFormaDePagamentoBancoTokio.PagamentoDeContasETributosComCodigoDeBarras;
                    }
                default:
                    {
                        throw new Exception(String.Format(
                            "Modalidade de Pagamento {0} não convertida para forma de lançamento",
                            modalidadesDePagamento));
                    }
            }
        }

        /// <summary>
        /// Keeps the account's payments whose modality is in the given array, in their original
        /// order. The result is materialised so callers can test it with Any and group it without
        /// running the filter twice.
        /// </summary>
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
        {
            return ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();
        }

        /// <summary>
        /// Must run after every lot is added. The lot count is the number of lot headers in the
        /// list, and the record total is the list size plus one for this trailer. For example, a
        /// file header, one lot header, three details and a lot trailer make six entries, giving
        /// one lot and seven records.
        /// </summary>
        private static void AdicioneTrailler(ICollection<object> listaDeRegistros)
        {
            var quantidadeDeLotes = listaDeRegistros.OfType<BancoTokio240HeaderDoLote>().Count();

            var quantidadeDeDetalhes = listaDeRegistros.Count();
            quantidadeDeDetalhes++;

            BancoTokio240TrailerDoArquivo trailerDoArquivo = ObterRegistroTrailerDoArquivo(quantidadeDeLotes,
                quantidadeDeDetalhes);

            listaDeRegistros.Add(trailerDoArquivo);
        }

        /// <summary>
        /// The record count is converted to text because the trailer's total field takes a string.
        /// </summary>
        private static BancoTokio240TrailerDoArquivo ObterRegistroTrailerDoArquivo(
            int quantidadeDeLotes,
            int quantidadeDeDetalhes)
        {
            var trailerDoArquivo = new BancoTokio240TrailerDoArquivo
            {
                TotalDaQuantidadeDeLotes = quantidadeDeLotes,
                TotalDaQuantidadeDeRegistros = quantidadeDeDetalhes.ToString()
            };

            return trailerDoArquivo;
        }

        /// <summary>
        /// Added first, so the file header is included in the list size that AdicioneTrailler
        /// counts.
        /// </summary>
        private void AdicioneHeader(ICollection<object> listaDeRegistros)
        {
            BancoTokio240HeaderArquivo headerArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(headerArquivo);
        }

        /// <summary>
        /// Builds the file header from the account. The company inscription type is fixed at 2, and
        /// agency, account and check digits pass through RemovaSimbolos and RemovaEspacos. The file
        /// code comes from EnumTipoDeArquivo.Remessa and NumeroDaRemessa becomes the sequence
        /// number. Generation date and time both receive DataEHoraDaRemessa.
        /// </summary>
        private BancoTokio240HeaderArquivo ObterRegistroHeaderArquivo()
        {
            var headerArquivo = new BancoTokio240HeaderArquivo
            {
                TipoDaInscricaoDaEmpresa = 2,
                NumeroDaInscricaoDaEmpresa = this.ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                Agencia = this.ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos(),
                DigitoDaAgencia = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos().RemovaEspacos(),
                Conta = this.ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos().RemovaEspacos(),
                DigitoDaConta = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos().RemovaEspacos(),
                NomeDaEmpresa = this.ContaCorrente.Sacado.Nome.RemovaAcentos(),
                CodigoDoArquivoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                SequenciaNsa = ContaCorrente.NumeroDaRemessa.ToString(),
                DataDeGeracao = ContaCorrente.DataEHoraDaRemessa,
                HoraDaGeracao = ContaCorrente.DataEHoraDaRemessa,
                CodigoDoConvenio = ContaCorrente.NumeroDoConvenio,
                DesidadeDoArquivo = _densidadeDoArquivoMultiPagBancoTokio
            };
            return headerArquivo;
        }

        /// <summary>
        /// Maps the inscription type to the layout's codes: CPF is 1 and CNPJ is 2. Any other
        /// generic type throws ArgumentOutOfRangeException, which stops the record list being
        /// built.
        /// </summary>
        private int ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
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
    }
}
