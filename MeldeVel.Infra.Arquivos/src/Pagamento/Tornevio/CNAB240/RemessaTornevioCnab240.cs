/*
 * Turns the payments in ContaCorrente.ListaDePagamentos into the ordered record objects of a CNAB
 * 240 remittance. The engine from CrieEngineDeGeracaoDoArquivo then writes each record according
 * to its runtime type. CrieListaDeRegistros adds the file header, calls eight batch builders in a
 * fixed order, and then adds the file trailer. Each builder filters payments by its own set of
 * modalities and groups them. For every group it appends a batch header, detail segments numbered
 * from 1, and a batch trailer that carries the record count and the value sum. All builders take
 * batch numbers from one shared counter field, and the file trailer is computed from everything
 * already in the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240.Registros.Lote4;
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240
{
    /// <summary>
    /// Builds the 240-column remittance file. The file header comes first, then one batch per group
    /// of pending payments, then the file trailer. Batch numbers come from a counter on this
    /// instance.
    /// </summary>
    public class RemessaTornevioCnab240 : BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// Last batch number handed out. It starts at zero, and this class never resets it.
        /// </summary>
        private int _codigoSequencialParaLoteDeServico;
        /// <summary>
        /// Separates the numeric purpose code from its free-text complement in
        /// FinalidadeDocTedTransferenciaPorBanco. The DOC, TED and complement readers all split on
        /// it, so changing it changes all three A-segment purpose fields together.
        /// </summary>
        private const char CaractereHifen = '-';
        /// <summary>
        /// Maximum digits kept from the numeric part of a DOC purpose code.
        /// </summary>
        private const int TamanhoFinalidadeLayout = 2;
        /// <summary>
        /// Maximum digits kept from the numeric part of a TED purpose code.
        /// </summary>
        private const int TamanhoFinalidadeTedLayout = 5;
        /// <summary>
        /// Fixed currency code written in every J segment.
        /// </summary>
        private const string CodigoMoeda = "09";

        /// <summary>
        /// No other setup happens here. The batch counter begins at the int default of zero, so on
        /// a fresh instance the first call to ObterProximoNumeroDeLoteDeServico returns 1.
        /// </summary>
        public RemessaTornevioCnab240()
        {
            // LayoutBancario is inherited from the base generator. This class assigns it here and
            // does not read it anywhere else.
            LayoutBancario = new TornevioCnab240Layout();  
        }

        /// <summary>
        /// The engine must know every record type placed in the list, or that record cannot be
        /// written.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Nineteen record types are registered. A new segment class needs an entry here as
            // well as in the builder that creates its objects.
            return new MultiRecordEngine(typeof(Tornevio240HeaderArquivo),
                                         typeof(Tornevio240HeaderLote),
                                         typeof(Tornevio240TrailerDoLote),
                                         typeof(Tornevio240TrailerDoArquivo),
                                         typeof(Tornevio240SegmentoA),
                                         typeof(Tornevio240SegmentoB),
                                         typeof(Tornevio240SegmentoJ),
                                         typeof(Tornevio240SegmentoJ52),
                                         typeof(Tornevio240SegmentoO),
                                         typeof(Tornevio240SegmentoW),
                                         typeof(Tornevio240SegmentoN1Gps),
                                         typeof(Tornevio240SegmentoN2Darf),
                                         typeof(Tornevio240SegmentoN3DarfSimples),
                                         typeof(Tornevio240SegmentoN4GareSp),
                                         typeof(Tornevio240SegmentoN5Ipva),
                                         typeof(Tornevio240SegmentoN6Dpvat),
                                         typeof(Tornevio240SegmentoN7Licenc),
                                         typeof(Tornevio240SegmentoN8DarJ),
                                         typeof(Tornevio240SegmentoZ));
        }
        /// <summary>
        /// The order is fixed: the file header, then all batches, then the trailer. The trailer
        /// counts the records already in the list, so it must be added last.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            // The element type is object because the file mixes header, segment and trailer
            // classes. The engine picks each line's layout from the element's runtime type, so
            // every element must be one of the types registered above.
            List<object> listaDeRegistros = new List<object>();
            // The file header needs only account data, so it can be built before any payment is
            // examined.
            AdicioneHeader(listaDeRegistros);
            // Every batch builder appends to this same list, so the list order is exactly the line
            // order of the written file.
            AdicioneRegistros(listaDeRegistros);
            // AdicioneTrailler reads the list's count at this point, so nothing may be appended
            // after this call.
            AdicioneTrailler(listaDeRegistros);
            // The caller receives the list itself. Each record object is the same instance that
            // the builders mutated.
            return listaDeRegistros;
        }

        /// <summary>
        /// The order of these calls sets the batch numbers. Each header takes the next number when
        /// it is created, so the first batch written is 1. Reordering the calls renumbers the
        /// batches.
        /// </summary>
        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // A builder that finds no payment of its modalities returns without touching the list
            // or the counter, so only categories that have payments use batch numbers. Example: if
            // only boletos and DARF payments exist, one group each, the boleto batch is 1 and the
            // DARF batch is 2.
            AdicioneLoteERegistrosCreditoEmContaCreditoPoupancaDocTedCipEStr(listaDeRegistros);
            // The modality sets of the eight builders do not overlap, so each payment is written
            // in at most one batch. A payment whose modality is in none of the sets is left out of
            // the file without an error.
            AdicioneLoteERegistrosOrdemDePagamentoADisposicao(listaDeRegistros);
            // Boleto batches come third, after transfers and payment orders, which sets their
            // batch numbers.
            AdicioneLoteERegistrosTitulosBancarios(listaDeRegistros);
            AdicioneLoteERegistrosPagamentoConcessionarias(listaDeRegistros);
            // Barcode taxes come after utility bills. Both produce O segments but use different
            // filters.
            AdicioneLoteERegistrosTributosEImpostosComCodigoDeBarras(listaDeRegistros);
            // FGTS batches come after the other barcode batches. FGTS is absent from the
            // barcode-tax list, so no FGTS payment is written twice.
            AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(listaDeRegistros);
            // DARF without a barcode produces N2 segments, and GPS in the next call produces N1.
            // The two are kept apart by modality.
            AdicioneLoteERegistrosTributosDarfSemCodigoDeBarras(listaDeRegistros);
            AdicioneLoteERegistrosTributosGpsSemCodigoDeBarras(listaDeRegistros);
        }

        /// <summary>
        /// Only groups whose consolidated form is TributoGps become batches. Transactions of this
        /// modality with any other form are left out of the file.
        /// </summary>
        private void AdicioneLoteERegistrosTributosGpsSemCodigoDeBarras(List<object> listaDeRegistros)
        {
            // Only this one modality is collected. The form check further down narrows which of
            // its groups become batches.
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro = { EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts };

            // Filtering keeps the order of ListaDePagamentos. That order then fixes the order of
            // the N1 segments inside each batch.
            List<TransacaoDePagamento> listaDeTransacoesDePagamentoDesseRegistro = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            // This return comes before any header is built, so no batch number is consumed when no
            // such payment exists.
            if (!listaDeTransacoesDePagamentoDesseRegistro.Any())
                return;

            // SegmentoDeBoleto is part of the key, so transactions that differ only in it go into
            // separate batches.
            var listaDeTransacoesAgrupadas = listaDeTransacoesDePagamentoDesseRegistro
                .GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado })
                .ToList();

            // The list has one element, so the Contains below works as an equality test against
            // TributoGps. Adding forms here would admit more groups into these batches.
            List<EnumFormaDePagamentoBancoPadraoConsolidado> tributoGps = new List<EnumFormaDePagamentoBancoPadraoConsolidado>() { EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps };

            // Groups are filtered before their header is built. Groups with another form therefore
            // take no batch number and leave no gap in the numbering.
            foreach (var transacoesAgrupadas in listaDeTransacoesAgrupadas.Where(c=> tributoGps.Contains(c.Key.FormaDePagamentoBancoPadraoConsolidado)))
            {
                // ConverterParaLancamento maps this modality to the TributoGps form of entry. This
                // call also takes the next shared batch number.
                Tornevio240HeaderLote headerDoLote = ObterRegistroHeaderDoLote(transacoesAgrupadas.Key.ModalidadeDePagamento, transacoesAgrupadas.Key.TipoDePagamento, transacoesAgrupadas.Key.FormaDePagamentoBancoPadraoConsolidado);
                // The service type is forced to 22 after the header is built. This replaces
                // whatever the payment type mapped to.
                headerDoLote.LayoutDoLote = "012";
                // The assignment after construction replaces the value that
                // ConverteParaTipoDeServico computed inside ObterRegistroHeaderDoLote.
                headerDoLote.TipoDeServico = "22".To<int>();
                // The header goes in before its details, so this batch reads header, details,
                // trailer in the file.
                listaDeRegistros.Add(headerDoLote);

                // Sequence numbers start again at 1 in every batch.
                int numeroSequencialDoLote = 1;
                // Starts at 1 to count the batch header. The trailer builder adds one more for the
                // trailer itself.
                var quantidadeDeRegistrosNoLote = 1;
                // Only ValorDoPagamento is summed. The principal, fine and late amounts written
                // into N1 do not add to the trailer total.
                decimal somatorioDeValoresDoLote = 0;

                // Materialises the group. LINQ grouping keeps the source order of elements within
                // a group, so details follow the order of ListaDePagamentos.
                List<TransacaoDePagamento> dAjustadosParaExtrairICMSSunset = transacoesAgrupadas.ToList();


                // Each payment yields exactly one N1 record, with no optional second segment.
                foreach (TransacaoDePagamento p in dAjustadosParaExtrairICMSSunset)
                {
                    // The counter value is passed before it is incremented. The first N1 gets 1,
                    // the second gets 2, and so on.
                    var registroDeSegmento = ObterRegistroDeSegmentoN1Gps(headerDoLote, numeroSequencialDoLote, p);
                    // The segment goes into the shared list right away, so it sits between this
                    // batch's header and its trailer.
                    listaDeRegistros.Add(registroDeSegmento);

                    // Records and sequence numbers rise together here because each payment has no
                    // second segment.
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    // Example: payments of 100.00 and 20.50 leave the sum at 120.50 for the
                    // trailer.
                    somatorioDeValoresDoLote += p.ValorDoPagamento;
                }

                // Example: three payments leave the count at 4, the header plus three N1, and the
                // trailer builder reports 5. LoteDeServico is read from the header, so the trailer
                // matches its batch.
                var registroDeTrailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.LoteDeServico, quantidadeDeRegistrosNoLote, somatorioDeValoresDoLote);
                // The trailer closes the batch before the loop moves to the next group and takes a
                // new batch number.
                listaDeRegistros.Add(registroDeTrailerDoLote);
            }
        }

        /// <summary>
        /// One N1 detail per GPS payment. The taxpayer name is always the account holder, not the
        /// payee.
        /// </summary>
        private object ObterRegistroDeSegmentoN1Gps(Tornevio240HeaderLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // The fine goes into the other-entity amount and the late interest into the monetary
            // update. ValorDoTributo takes ValorPrincipal, while ValorDoPagamento is the amount
            // summed in the trailer. Competencia comes from DataReferencia.
            return new Tornevio240SegmentoN1Gps
            {
                CodigoDoLote = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),                
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                NumeroDocAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero,
                CodigoDaReceita = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
                TipoDaInscricaoDaEmpresa = ObterTipoInscricaoTributosGps(transacaoDePagamento),
                NumeroDaInscricaoDaEmpresa = ObterInscricaoInscricaoTributosGps(transacaoDePagamento),
                NumeroaDocAtribuidoPeloBanco = transacaoDePagamento.NumeroDoDocumento.NoSimbols(),
                Contribuinte = ContaCorrente.Sacado.Nome.NoAccents().NoSimbols(), 
                ValorDoTributo = transacaoDePagamento.ValorPrincipal,
                ValorOutraEntidade = transacaoDePagamento.ValorDaMulta,
                ValorAtualizacaoMonetaria = transacaoDePagamento.ValorDaMora,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                Competencia = transacaoDePagamento.DataReferencia
            };
        }

        /// <summary>
        /// A filled NumeroParcelaNotificacao always wins as the registration number. Otherwise
        /// identification 0 uses the holder's CNPJ/CPF and 4 uses the holder's CEI. Any other value
        /// throws.
        /// </summary>
        private string ObterInscricaoInscricaoTributosGps(TransacaoDePagamento transacaoDePagamento)
        {
            // When this branch is taken the identification value is not checked here. The type
            // field still goes through ObterTipoInscricaoTributosGps, which throws on values other
            // than 0 and 4.
            if (!string.IsNullOrEmpty(transacaoDePagamento.NumeroParcelaNotificacao))
                return transacaoDePagamento.NumeroParcelaNotificacao.RemovaSimbolos();
            else if (transacaoDePagamento.IdentificacaoContribuite == 0)
            {
                // A null CnpjCpf yields null through the ?. chain instead of throwing.
                return ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos();
            }
            else if (transacaoDePagamento.IdentificacaoContribuite == 4)
            {
                // The CEI code is returned as stored, without removing symbols or spaces, unlike
                // the CNPJ/CPF branch.
                return ContaCorrente.Sacado.CodigoCei;
            }
            else
            {
                // Nothing in this class catches this exception, so one payment with an unsupported
                // identification stops the whole list from being built.
                throw new Exception($"Identificação do contribuinte  [{transacaoDePagamento.IdentificacaoContribuite}] inválida!");
            }
        }

        /// <summary>
        /// The type uses the tax mapping, where CPF is 2 and CNPJ is 1. Identification 4 is written
        /// literally as "4".
        /// </summary>
        private string ObterTipoInscricaoTributosGps(TransacaoDePagamento transacaoDePagamento)
        {
            // The type comes from the account holder, matching the number taken from
            // ContaCorrente.Sacado in the sibling method. Example: a CNPJ holder gives "1".
            if (transacaoDePagamento.IdentificacaoContribuite == 0)
                return ObterTipoDeInscricaoContribuinteTributo(ContaCorrente.Sacado.TipoDeInscricao).ToString();
            else if (transacaoDePagamento.IdentificacaoContribuite == 4)
            {
                // Identification 4 pairs with the CEI number that
                // ObterInscricaoInscricaoTributosGps returns for the same value.
                return 4.ToString();
            }
            else
            {
                // For a payment whose identification is neither 0 nor 4, the type field fails
                // here. This happens even when the number field was taken from
                // NumeroParcelaNotificacao.
                throw new Exception($"Identificação do contribuinte  [{transacaoDePagamento.IdentificacaoContribuite}] inválida!");
            }
        }

        // Fgts GFIP
        private void AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(List<object> listaDeRegistros)
        {
            // Only FGTS payments come here. Other barcode taxes use a separate builder.
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro = { EnumModalidadesDePagamentoGenerico.Fgts };

            // The filter keeps the source order, which becomes the order of O segments in each
            // FGTS batch.
            List<TransacaoDePagamento> listaDeTransacoesDePagamentoDesseRegistro = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            // With no FGTS payments there is no header and no batch number is used.
            if (!listaDeTransacoesDePagamentoDesseRegistro.Any())
                return;

            // FGTS groups also split on SegmentoDeBoleto. Each group becomes its own batch of O
            // segments.
            var listaDeTransacoesAgrupadas = listaDeTransacoesDePagamentoDesseRegistro
                .GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.SegmentoDeBoleto, c.FormaDePagamentoBancoPadraoConsolidado})
                .ToList();

            // Unlike the GPS builder, this one has no form filter, so every group becomes a batch.
            foreach (var transacoesAgrupadas in listaDeTransacoesAgrupadas)
            {
                // ConverterParaLancamento places Fgts under the barcode payment form of entry. The
                // service type comes from the group's TipoDePagamento, so Tributos gives 22 and
                // Salarios gives 30.
                Tornevio240HeaderLote headerDoLote = ObterRegistroHeaderDoLote(transacoesAgrupadas.Key.ModalidadeDePagamento, transacoesAgrupadas.Key.TipoDePagamento, transacoesAgrupadas.Key.FormaDePagamentoBancoPadraoConsolidado);
                // This batch keeps the service type that ConverteParaTipoDeServico gave. The other
                // tax batches force 22.
                headerDoLote.LayoutDoLote = "012";
                // LayoutDoLote is set before the Add, but the list holds the same object, so later
                // changes would also reach the file.
                listaDeRegistros.Add(headerDoLote);

                // Sequence numbers restart at 1 in each FGTS batch.
                int numeroSequencialDoLote = 1;
                // The count starts at 1 for the header. ObterRegistroTrailerDoLote adds the
                // trailer.
                var quantidadeDeRegistrosNoLote = 1;
                decimal somatorioDeValoresDoLote = 0;

                List<TransacaoDePagamento> dAjustadosParaExtrairICMSSunset = transacoesAgrupadas.ToList();


                foreach (TransacaoDePagamento p in dAjustadosParaExtrairICMSSunset)
                {
                    // FGTS details are O segments. ObterNomeConcessionaria gives them an empty
                    // name, and the barcode must have at least 44 characters after symbol removal.
                    var registroDeSegmento = ObterRegistroDeSegmentoO(headerDoLote, numeroSequencialDoLote, p);

                    listaDeRegistros.Add(registroDeSegmento);

                    // Each O segment is one record and one sequence step.
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    // Example: two FGTS payments of 100.00 and 50.25 give a trailer sum of 150.25.
                    somatorioDeValoresDoLote += p.ValorDoPagamento;
                }

                // Example: two payments leave the count at 3, and the trailer reports 4.
                var registroDeTrailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.LoteDeServico, quantidadeDeRegistrosNoLote, somatorioDeValoresDoLote);
                listaDeRegistros.Add(registroDeTrailerDoLote);
            }
        }

        /// <summary>
        /// Builds a W segment from the batch header's company registration. The tax identifier is
        /// fixed at "01".
        /// </summary>
        private Tornevio240SegmentoW ObterComposicaoFgtsGfip(Tornevio240HeaderLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // CodigoDaReceita is copied as it stands here, while the N segments strip its symbols.
            // The registration type and number come from the batch header, not directly from
            // ContaCorrente.
            return new Tornevio240SegmentoW
            {
                CodigoDoLote = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                IdentificadorDoFgts = transacaoDePagamento.IdentificadorFgts,
                TipoDaInscricaoDaEmpresa = headerDoLote.TipoDeInscricaoDaEmpresa,
                NumeroDaInscricaoDaEmpresa = headerDoLote.NumeroInscricaooDaEmpresa,
                IdentificacaoDoTributo = "01", 
                CodigoDaReceita = transacaoDePagamento.CodigoDaReceita
            };
        }

        // DARF
        private void AdicioneLoteERegistrosTributosDarfSemCodigoDeBarras(List<object> listaDeRegistros)
        {
            // DARF payments without a barcode go into N2 batches, one per modality, type and form.
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro = { EnumModalidadesDePagamentoGenerico.DarfNormal };

            // Only DarfNormal is collected. DarfSimples belongs to the barcode-tax builder.
            List<TransacaoDePagamento> listaDeTransacoesDePagamentoDesseRegistro = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            // With no DARF payments the method returns before a header exists, so no batch number
            // is taken.
            if (!listaDeTransacoesDePagamentoDesseRegistro.Any())
                return;

            // This key has no SegmentoDeBoleto, so DARF payments that differ only in that field
            // share one batch.
            var listaDeTransacoesAgrupadas = listaDeTransacoesDePagamentoDesseRegistro
                .GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado })
                .ToList();

            // Every group becomes a batch. There is no form filter like the one in the GPS
            // builder.
            foreach (var transacoesAgrupadas in listaDeTransacoesAgrupadas)
            {
                // DarfNormal maps to the TributoDarfNormal form of entry in
                // ConverterParaLancamento.
                Tornevio240HeaderLote headerDoLote = ObterRegistroHeaderDoLote(transacoesAgrupadas.Key.ModalidadeDePagamento, transacoesAgrupadas.Key.TipoDePagamento, transacoesAgrupadas.Key.FormaDePagamentoBancoPadraoConsolidado);
                headerDoLote.LayoutDoLote = "012";
                // This overrides the type from ConverteParaTipoDeServico. A DARF group whose
                // TipoDePagamento is Salarios still carries 22.
                headerDoLote.TipoDeServico = "22".To<int>();
                listaDeRegistros.Add(headerDoLote);

                // Each batch gets fresh counters: the sequence starts at 1, the record count
                // starts at 1 for the header, and the sum starts at zero.
                int numeroSequencialDoLote = 1;
                var quantidadeDeRegistrosNoLote = 1;
                decimal somatorioDeValoresDoLote = 0;

                // Materialising the group keeps source order for the N2 segments.
                List<TransacaoDePagamento> dAjustadosParaExtrairICMSSunset = transacoesAgrupadas.ToList();

                
                foreach (TransacaoDePagamento p in dAjustadosParaExtrairICMSSunset)
                {
                    // Each DARF payment becomes exactly one N2 record.
                    var registroDeSegmento = ObterRegistroDeSegmentoN2DarfNormal(headerDoLote, numeroSequencialDoLote, p);
                    listaDeRegistros.Add(registroDeSegmento);

                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    // Only ValorDoPagamento enters the sum. ValorPrincipal, ValorDaMulta and
                    // ValorDaMora are written into N2 but are not added.
                    somatorioDeValoresDoLote += p.ValorDoPagamento;
                }

                // Example: four DARF payments leave the count at 5, and the trailer reports 6.
                var registroDeTrailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.LoteDeServico, quantidadeDeRegistrosNoLote, somatorioDeValoresDoLote);
                listaDeRegistros.Add(registroDeTrailerDoLote);
            }
        }

        /// <summary>
        /// Company type and number come from the account holder, using the tax mapping where CPF is
        /// 2 and CNPJ is 1. The tax code is fixed at "16".
        /// </summary>
        private Tornevio240SegmentoN2Darf ObterRegistroDeSegmentoN2DarfNormal(Tornevio240HeaderLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // The type uses the tax mapping and is written as a string, so a CPF holder writes
            // "2". The contributor name is uppercased here, which the N1 builder does not do. The
            // fine goes to ValorDeMulta, late interest goes to ValorDeJuros, and DataReferencia
            // becomes the calculation period.
            return new Tornevio240SegmentoN2Darf
            {
                CodigoDoLote = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                NumeroDocAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero,
                CodigoDaReceita = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
                DataVencimento = transacaoDePagamento.DataDeVencimento,
                TipoDaInscricaoDaEmpresa = ObterTipoDeInscricaoContribuinteTributo(ContaCorrente.Sacado.TipoDeInscricao).ToString(),
                NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                PeriodoDeApuracao = transacaoDePagamento.DataReferencia,
                NumeroDeReferencia = transacaoDePagamento.NumeroDoDocumento.NoSimbols(),
                Contribuinte = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo().NoSimbols(),
                ValorPrincipal = transacaoDePagamento.ValorPrincipal,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                ValorDeMulta = transacaoDePagamento.ValorDaMulta,
                ValorDeJuros = transacaoDePagamento.ValorDaMora,
                Tributo = "16"
            };
        }

        /// <summary>
        /// Pre-increment, so the first batch is numbered 1 and each new header gets the next
        /// number.
        /// </summary>
        private int ObterProximoNumeroDeLoteDeServico()
        {
            // Only ObterRegistroHeaderDoLote calls this, once per header. Batch numbers therefore
            // follow the order in which headers are created.
            return ++_codigoSequencialParaLoteDeServico;
        }

        /// <summary>
        /// Adds exactly one file header. CrieListaDeRegistros calls this first, so the header is
        /// the first line.
        /// </summary>
        private void AdicioneHeader(ICollection<object> listaDeRegistros)
        {
            // If the holder's registration type is unsupported, the build throws while the list is
            // still empty.
            var registroHeaderArquivo = ObterRegistroHeaderArquivo();

            listaDeRegistros.Add(registroHeaderArquivo);
        }

        /// <summary>
        /// The date and the time fields are both filled from the same DataEHoraDaRemessa value.
        /// </summary>
        private Tornevio240HeaderArquivo ObterRegistroHeaderArquivo()
        {
            // The registration type uses the bank mapping, so a CPF holder writes 1 and a CNPJ
            // holder writes 2. The company name has accents removed but is not uppercased, unlike
            // in the batch header. CodigoDaRemessaOuRetorno is the remittance file type converted
            // to int.
            var registroHeaderArquivo = new Tornevio240HeaderArquivo
            {
                TipoDeInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroInscricaooDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                CodigoDoConvenioNoBanco = ContaCorrente.NumeroDoConvenio.RemovaSimbolos().RemovaEspacos(),
                Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos(),
                AgenciaDigito = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos().RemovaEspacos(),
                Conta = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos().RemovaEspacos(),
                DacConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos().RemovaEspacos(),
                NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos(),

                CodigoDaRemessaOuRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                DataDeGeracao = ContaCorrente.DataEHoraDaRemessa,
                HoraDaGeracao = ContaCorrente.DataEHoraDaRemessa,
                NumeroSequencialDoArquivo = ContaCorrente.NumeroDaRemessa,
            };
            return registroHeaderArquivo;
        }

        /// <summary>
        /// The trailer counts every record already in the list, plus itself. Example: file header,
        /// one batch header, two details and a batch trailer make 5 records, so the trailer reports
        /// 6. The batch count is the number of batch headers, here 1.
        /// </summary>
        private static void AdicioneTrailler(ICollection<object> listaDeRegistros)
        {
            // Only batch headers are counted, so each batch counts once whatever its size. The
            // file header and the trailers are not counted.
            var quantidadeDeLotes = listaDeRegistros.OfType<Tornevio240HeaderLote>().Count();

            // Counts every element so far: the file header, batch headers, segments and batch
            // trailers.
            var quantidadeDeDetalhes = listaDeRegistros.Count();

            quantidadeDeDetalhes++; // Inclui o trailler do arquivo

            // Both totals arrive ready, and the trailer builder does no counting of its own.
            var registroTraillerArquivo = ObterRegistroTrailerDoArquivo(quantidadeDeLotes, quantidadeDeDetalhes);

            // The trailer is added last, so it is the record that the increment above accounted
            // for.
            listaDeRegistros.Add(registroTraillerArquivo);
        }

        /// <summary>
        /// Copies the two totals into the trailer record and changes neither of them.
        /// </summary>
        private static Tornevio240TrailerDoArquivo ObterRegistroTrailerDoArquivo(int quantidadeDeLotes, int quantidadeDeDetalhes)
        {
            return new Tornevio240TrailerDoArquivo
            {
                QuantidadeDeLotesNoArquivo = quantidadeDeLotes,
                QuantidadeDeRegistrosNoArquivo = quantidadeDeDetalhes
            };
        }

        /// <summary>
        /// When BeneficiarioTerceiro is set, the third party's type is used instead of the
        /// cedente's. Types other than CPF or CNPJ throw.
        /// </summary>
        private int ObterTipoInscricaoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            // Uses the bank mapping, CPF 1 and CNPJ 2, which the B and J52 segments carry. An
            // unsupported type throws ArgumentOutOfRangeException.
            return transacaoDePagamento.BeneficiarioTerceiro
                ? ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro)
                : ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao);
        }

        /// <summary>
        /// Symbols are removed, and null passes through as null.
        /// </summary>
        private static string ObterInscricaoDoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            // Only symbols are stripped. Spaces are not removed here, unlike the holder's CnpjCpf
            // in the headers.
            return transacaoDePagamento.BeneficiarioTerceiro
                ? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos()
                : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos();
        }

        /// <summary>
        /// Transfers, credits and cheques all go into A batches with layout 045. Each transaction
        /// is written as an A segment, optionally followed by a B segment.
        /// </summary>
        private void AdicioneLoteERegistrosCreditoEmContaCreditoPoupancaDocTedCipEStr(ICollection<object> listaDeRegistros)
        {
            // Seven modalities share this builder. The grouping below still gives each modality
            // its own batches.
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro = { EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente, 
                EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca, 
                EnumModalidadesDePagamentoGenerico.DocCompe,
                EnumModalidadesDePagamentoGenerico.TedCip,
                EnumModalidadesDePagamentoGenerico.TedStr,
                EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento
            };

            // The filtered list keeps source order, which sets the A/B order inside each batch.
            List<TransacaoDePagamento> listaDeTransacoesDePagamentoDesseRegistro = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            // With no transfers or credits there is no 045 batch and no batch number is used.
            if (!listaDeTransacoesDePagamentoDesseRegistro.Any())
                return;

            // Example: two TedStr payments and one DocCompe payment, all with the same type and
            // form, give two batches, because modality is part of the key.
            var listaDeTransacoesAgrupadas = listaDeTransacoesDePagamentoDesseRegistro
                .GroupBy(c => new {c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado})
                .ToList();

            foreach (var transacoesAgrupadas in listaDeTransacoesAgrupadas)
            {
                // For TedCip and TedStr the form of entry depends on the group's consolidated
                // form, so that form is part of the grouping key.
                var headerDoLote = ObterRegistroHeaderDoLote(transacoesAgrupadas.Key.ModalidadeDePagamento, transacoesAgrupadas.Key.TipoDePagamento, transacoesAgrupadas.Key.FormaDePagamentoBancoPadraoConsolidado);
                headerDoLote.LayoutDoLote = "045";
                listaDeRegistros.Add(headerDoLote);

                // Salary batches carry a fixed notice text. The header is already in the list, but
                // it is the same object, so the change still reaches the file.
                if (transacoesAgrupadas.Key.TipoDePagamento == EnumTipoDePagamentoGenerico.Salarios)
                {
                    // Only salary groups get this text. Other groups leave MensagemAviso1
                    // unassigned here.
                    headerDoLote.MensagemAviso1 =  "FOLHA DE PAGAMENTO";
                }



                // Sequence restarts at 1 for every transfer batch.
                int numeroSequencialDoLote = 1;
                var quantidadeDeRegistrosNoLote = 1;
                decimal somatorioDeValoresDoLote = 0;

                List<TransacaoDePagamento> dAjustadosParaExtrairICMSSunset = transacoesAgrupadas.ToList();


                foreach (var p in dAjustadosParaExtrairICMSSunset)
                {
                    // The A segment carries the payee bank fields, the clearing house code and the
                    // DOC/TED purpose fields. The payee name loses accents and symbols.
                    var registroDeSegmento = ObterRegistroDeSegmentoA(headerDoLote, numeroSequencialDoLote, p);
                    listaDeRegistros.Add(registroDeSegmento);

                    numeroSequencialDoLote++;
                    quantidadeDeRegistrosNoLote++;
                    // The sum adds ValorDoPagamento once per payment and never the B segment's
                    // document amount.
                    somatorioDeValoresDoLote += p.ValorDoPagamento;

                    // The A segment is already counted. Skipping B leaves the sum unchanged,
                    // because only the A segment contributes the payment value.
                    if (p.NaoGerarSegmentoB)
                        continue;
                    
                    // B takes the sequence number after its A. Example: A is 1, B is 2, and the
                    // next A is 3.
                    var registroDeSegmentoBTitulo = ObterRegistroDeSegmentoB(headerDoLote, numeroSequencialDoLote, p);
                    // B repeats the batch number from the header, so both lines belong to the same
                    // batch.
                    listaDeRegistros.Add(registroDeSegmentoBTitulo);
                    // B adds a record but no value, so the count and the sum can diverge per
                    // payment.
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                }

                // Example: two payments, one with B and one without, leave the count at 4 (header,
                // A, B, A), and the trailer reports 5.
                var registroDeTrailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.LoteDeServico, quantidadeDeRegistrosNoLote, somatorioDeValoresDoLote);
                listaDeRegistros.Add(registroDeTrailerDoLote);
            }
        }

        /// <summary>
        /// Payment orders left at disposal use A segments without payee bank account fields, plus
        /// an optional B.
        /// </summary>
        private void AdicioneLoteERegistrosOrdemDePagamentoADisposicao(ICollection<object> listaDeRegistros)
        {
            // Only payment orders at disposal come here. They use the shorter A variant.
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro = { EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição };

            List<TransacaoDePagamento> listaDeTransacoesDePagamentoDesseRegistro = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            // With no payment orders, the method returns and no batch number is used.
            if (!listaDeTransacoesDePagamentoDesseRegistro.Any())
                return;

            // Same key as the transfers builder, without SegmentoDeBoleto.
            var listaDeTransacoesAgrupadas = listaDeTransacoesDePagamentoDesseRegistro
                .GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado })
                .ToList();

            foreach (var transacoesAgrupadas in listaDeTransacoesAgrupadas)
            {
                // ConverterParaLancamento maps this modality to OrdemDePagamento, and the clearing
                // house code for it is 0.
                var headerDoLote = ObterRegistroHeaderDoLote(transacoesAgrupadas.Key.ModalidadeDePagamento, transacoesAgrupadas.Key.TipoDePagamento, transacoesAgrupadas.Key.FormaDePagamentoBancoPadraoConsolidado);
                // Same 045 layout as the transfers builder. No salary notice is set in these
                // batches.
                headerDoLote.LayoutDoLote = "045";

                listaDeRegistros.Add(headerDoLote);

                // The counters restart for each order batch, as in the other builders.
                int numeroSequencialDoLote = 1;
                var quantidadeDeRegistrosNoLote = 1;
                decimal somatorioDeValoresDoLote = 0;

                List<TransacaoDePagamento> dAjustadosParaExtrairICMSSunset = transacoesAgrupadas.ToList();


                foreach (var p in dAjustadosParaExtrairICMSSunset)
                {
                    // This variant leaves the payee bank, branch and account fields unset. It
                    // still reads ContaFavorecido for NumeroVerificadorDaAgenciaConta, so that
                    // object must be present.
                    var registroDeSegmento = ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(headerDoLote, numeroSequencialDoLote, p);
                    listaDeRegistros.Add(registroDeSegmento);

                    numeroSequencialDoLote++;
                    quantidadeDeRegistrosNoLote++;
                    // Only the order's ValorDoPagamento enters the batch total.
                    somatorioDeValoresDoLote += p.ValorDoPagamento;

                    // Same B rule as for transfers: skipping B keeps the A counted and its value
                    // summed.
                    if (p.NaoGerarSegmentoB)
                        continue;

                    // B follows its A with the next sequence number, read from the already
                    // advanced counter.
                    var registroDeSegmentoBTitulo = ObterRegistroDeSegmentoB(headerDoLote, numeroSequencialDoLote, p);
                    listaDeRegistros.Add(registroDeSegmentoBTitulo);
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                }

                // Example: one order without B leaves the count at 2, and the trailer reports 3.
                var registroDeTrailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.LoteDeServico, quantidadeDeRegistrosNoLote, somatorioDeValoresDoLote);
                listaDeRegistros.Add(registroDeTrailerDoLote);
            }
        }

        /// <summary>
        /// Adds one for the trailer itself. The count passed in already includes the header.
        /// Example: header plus 3 A and 3 B segments gives 7, so 8 is reported.
        /// </summary>
        private static Tornevio240TrailerDoLote ObterRegistroTrailerDoLote(int loteDeServico, int quantidadeRegistrosNoLote, decimal somatarioDeRegistrosDoLote)
        {
            // This is the only place that adds 1, so callers must not count the trailer
            // themselves.
            return new Tornevio240TrailerDoLote
            {
                LoteDeServico = loteDeServico,
                QuantidadeDeRegistrosDeLote = quantidadeRegistrosNoLote + 1,
                SomatarioDeValores = somatarioDeRegistrosDoLote
            };
        }

        /// <summary>
        /// The address fields always come from the cedente, even when the registration number
        /// belongs to a third party.
        /// </summary>
        private Tornevio240SegmentoB ObterRegistroDeSegmentoB(Tornevio240HeaderLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // The registration comes from the third party when BeneficiarioTerceiro is set. The
            // amounts are copied one by one and none of them enter the batch sum. The CEP has
            // symbols removed but keeps any spaces.
            return new Tornevio240SegmentoB
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                TipoDeInscricaooDoFavorecido = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                InscriacaoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento),
                LogradouroDoFavorecido = transacaoDePagamento.Cedente.Endereco.RemovaAcentos().EmMaisculo(),
                NumeroDoLocalDoFavorecido = transacaoDePagamento.Cedente.NumeroDoEndereco.EmMaisculo(),
                
                ComplementoDoLocalDoFavorecido = transacaoDePagamento.Cedente.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
                BairroDoFavorecido = transacaoDePagamento.Cedente.BairroDoFavorecido.RemovaAcentos().EmMaisculo(),
                CidadeDoFavorecido = transacaoDePagamento.Cedente.Cidade.RemovaAcentos().EmMaisculo(),
                CepDoFavorecido = transacaoDePagamento.Cedente.Cep.RemovaSimbolos().EmMaisculo(),
                EstadoDoFavorecido = transacaoDePagamento.Cedente.Uf.RemovaAcentos().EmMaisculo(),
                DataDeVencimento = transacaoDePagamento.DataDeVencimento,
                ValorDoDocumento = transacaoDePagamento.ValorDoDocumento,
                ValorDoAbatimento = transacaoDePagamento.ValorDoAbatimento,
                ValorDoDesconto = transacaoDePagamento.ValorDoDesconto,
                ValorDaMora = transacaoDePagamento.ValorDaMora,
                ValorDaMulta = transacaoDePagamento.ValorDaMulta
            };
        }

        /// <summary>
        /// Builds a full A segment for account credits, DOC and TED. Example: a TedCip payment with
        /// purpose "12345-ALUGUEL" gets zero in FinalidadeDoc, "12345" in FinalidadeTed, "ALUGUEL"
        /// in FinalidadeComplementar, and clearing house code 18.
        /// </summary>
        private Tornevio240SegmentoA ObterRegistroDeSegmentoA(Tornevio240HeaderLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            return new Tornevio240SegmentoA
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoCamaraCompensacao = ObterCodigoDaCamaraCompensacao(transacaoDePagamento.ModalidadeDePagamento),
                BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                AgenciaDoFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia.RemovaSimbolos(),
                DigitoVerificadorDaAgenciaDoFavorecido = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgencia,
                ContaCorrenteDoFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaConta.RemovaSimbolos(),
                DigitoVerificadorDaContaDoFavorecido = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta,
                NomeDoFavorecido = transacaoDePagamento.NomeDoFavorecido.NoAccents().NoSimbols(),
                NumeroDoDocumentoNaEmpresa = transacaoDePagamento.SeuNumero,
                DataDePagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                FinalidadeDoc = ObterFinalidadeDoc(transacaoDePagamento),
                FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
                FinalidadeComplementar = ObterFinalidadeComplementar(transacaoDePagamento),
                NumeroVerificadorDaAgenciaConta = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgenciaEConta
            };
        }

        /// <summary>
        /// Variant for payment orders left at disposal. The movement, clearing-house and purpose
        /// fields match the full A segment, but the payee bank, branch and account fields are not
        /// assigned.
        /// </summary>
        private Tornevio240SegmentoA ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(Tornevio240HeaderLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            return new Tornevio240SegmentoA
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoCamaraCompensacao = ObterCodigoDaCamaraCompensacao(transacaoDePagamento.ModalidadeDePagamento),
                NomeDoFavorecido = transacaoDePagamento.NomeDoFavorecido.NoAccents().NoSimbols(),
                NumeroDoDocumentoNaEmpresa = transacaoDePagamento.SeuNumero,
                DataDePagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                FinalidadeDoc = ObterFinalidadeDoc(transacaoDePagamento),
                FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
                FinalidadeComplementar = ObterFinalidadeComplementar(transacaoDePagamento),
                NumeroVerificadorDaAgenciaConta = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgenciaEConta
            };
        }

        /// <summary>
        /// Non-DOC payments get zero. A purpose made only of digits is returned whole, without
        /// truncation. Otherwise the part before the first hyphen must be numeric and is cut to 2
        /// digits. Example: "1234-ABC" gives "12".
        /// </summary>
        private static string ObterFinalidadeDoc(TransacaoDePagamento transacaoDePagamento)
        {
            // Every non-DOC payment takes this branch, so TED and credit A segments carry zero in
            // the DOC field.
            if (transacaoDePagamento.ModalidadeDePagamento != EnumModalidadesDePagamentoGenerico.DocCompe)
                return decimal.Zero.To<string>();

            // A purpose made only of digits skips both the split and the 2-digit limit.
            if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
                return transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.To<string>();

            // Split always returns at least one element, so an empty purpose produces one empty
            // part.
            var finalidadeCompleta = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);

            if(finalidadeCompleta.Length <= 0)
                throw new Exception("Finalidade [" + transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco + "] do Documento [" + transacaoDePagamento.SeuNumero + "] não permitida!");

            // Example: "AB-12" throws because the part before the hyphen, "AB", is not numeric.
            // The message names the purpose and SeuNumero.
            if (!finalidadeCompleta[0].EhSomenteNumeros())
                throw new Exception("Finalidade [" + transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco + "] do Documento [" + transacaoDePagamento.SeuNumero + "] não permitida!");
     
            var subStringDaFinalidade = finalidadeCompleta[0];

            // Example: "7-X" gives "7", kept whole because it is within the limit.
            return subStringDaFinalidade.Length > TamanhoFinalidadeLayout
                ? subStringDaFinalidade.Substring(0, TamanhoFinalidadeLayout).To<string>()
                : subStringDaFinalidade.To<string>();
        }

        /// <summary>
        /// Same rule as for DOC, but only for TED CIP or STR, with a 5-digit limit. Example:
        /// "1234567-X" gives "12345".
        /// </summary>
        private static string ObterFinalidadeTed(TransacaoDePagamento transacaoDePagamento)
        {
            // Both TED modalities pass this check. Every other modality, DOC included, gets zero
            // here.
            if (transacaoDePagamento.ModalidadeDePagamento != EnumModalidadesDePagamentoGenerico.TedCip && transacaoDePagamento.ModalidadeDePagamento != EnumModalidadesDePagamentoGenerico.TedStr)
                return decimal.Zero.To<string>();

            // A digits-only purpose is returned whole, even when it has more than 5 digits.
            if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
                return transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.To<string>();

            var finalidadeCompleta = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);

            if (finalidadeCompleta.Length <= 0)
                throw new Exception("Finalidade [" + transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco + "] do Documento [" + transacaoDePagamento.SeuNumero + "] não permitida!");

            // Example: "TED-1" throws, since "TED" is not numeric.
            if (!finalidadeCompleta[0].EhSomenteNumeros())
                throw new Exception("Finalidade [" + transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco + "] do Documento [" + transacaoDePagamento.SeuNumero + "] não permitida!");

            var subStringDaFinalidade = finalidadeCompleta[0];

            // Example: "123-ABC" gives "123", which is shorter than the limit and left as it is.
            return subStringDaFinalidade.Length > TamanhoFinalidadeTedLayout
                ? subStringDaFinalidade.Substring(0, TamanhoFinalidadeTedLayout).To<string>()
                : subStringDaFinalidade.To<string>();
        }

        /// <summary>
        /// Returns the text between the first and second hyphen, or empty when there is no hyphen.
        /// Example: "10-ALUGUEL" gives "ALUGUEL". This runs for every A segment, so a null purpose
        /// throws here whatever the modality.
        /// </summary>
        private static  string ObterFinalidadeComplementar(TransacaoDePagamento transacaoDePagamento)
        {
            // This runs for DOC, TED and credit payments alike, and also for payment orders at
            // disposal.
            var finalidadeCompleta = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen); 

            // Anything after a second hyphen is dropped, so "10-ALUGUEL-MAIO" gives "ALUGUEL".
            // "10-" gives an empty second part.
            return finalidadeCompleta.Length > 1 ? finalidadeCompleta[1] : "";
        }

        /// <summary>
        /// The result follows the order of ListaDePagamentos. The segment order inside each batch
        /// comes from this.
        /// </summary>
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
        {
            // Array Contains scans the whole array, so listing a modality twice in a caller's
            // array has no effect on the result.
            return ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();
        }

        /// <summary>
        /// Builds a batch header from the account holder and takes a new batch number. Calling this
        /// without writing the header leaves a gap in the numbering.
        /// </summary>
        private Tornevio240HeaderLote ObterRegistroHeaderDoLote(EnumModalidadesDePagamentoGenerico modalidadesDePagamentoGenerico,
            EnumTipoDePagamentoGenerico tipoDePagamentoGenerico,  EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            // The operation type is fixed to "C", and IndicaFormaDePagamento is fixed for every
            // batch. The service type and form of entry are derived per group, and the caller may
            // overwrite them afterwards. The registration number is uppercased but spaces are not
            // removed, unlike in the file header.
            Tornevio240HeaderLote headerDoLote = new Tornevio240HeaderLote
            {
                LoteDeServico = ObterProximoNumeroDeLoteDeServico(),
                TipoDeOperacao = "C",
                TipoDeServico = ConverteParaTipoDeServico(tipoDePagamentoGenerico).To<int>(),
                FormaDeLancamento = ConverterParaLancamento(modalidadesDePagamentoGenerico, formaDePagamentoBancoPadraoConsolidado).To<int>(),
                TipoDeInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroInscricaooDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                CodigoDoConvenioNoBanco = ContaCorrente.NumeroDoConvenio.RemovaSimbolos(),
                Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
                AgenciaDigito = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos(),
                Conta = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
                DacConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos(),
                DacAgenciaConta = string.Empty,
                NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                Endereco = ContaCorrente.Sacado.Endereco.RemovaAcentos().EmMaisculo(),
                Complemento = ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
                Cep = ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
                Numero = ContaCorrente.Sacado.NumeroDoEndereco.RemovaSimbolos(),
                Cidade = ContaCorrente.Sacado.Cidade.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                Uf = ContaCorrente.Sacado.Uf.RemovaSimbolos(),
                IndicaFormaDePagamento = FormaDePagamentoTornevio.DebitoContaCorrente
            };
            return headerDoLote;
        }

        /// <summary>
        /// Boleto payments from this bank and from other banks go into J batches with layout 040.
        /// Each J segment is optionally followed by a J52.
        /// </summary>
        private void AdicioneLoteERegistrosTitulosBancarios(ICollection<object> listaDeRegistros)
        {
            // Own-bank and other-bank boletos both come here. Modality is in the group key, so
            // they stay in separate batches.
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro = { EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco, EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros };

            List<TransacaoDePagamento> listaDeTransacoesDePagamentoDesseRegistro = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            // With no boletos, the method returns before a batch number is taken.
            if (!listaDeTransacoesDePagamentoDesseRegistro.Any())
                return;

            var listaDeTransacoesAgrupadas = listaDeTransacoesDePagamentoDesseRegistro
                .GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado })
                .ToList();

            foreach (var transacoesAgrupadas in listaDeTransacoesAgrupadas)
            {
                // The form of entry is LiquidacaoDeTitulosDoProprioBanco or
                // LiquidacaoDeTitulosDeOutrosBancos, chosen by modality. The service type comes
                // from TipoDePagamento and is not forced here.
                Tornevio240HeaderLote headerDoLote = ObterRegistroHeaderDoLote(transacoesAgrupadas.Key.ModalidadeDePagamento, transacoesAgrupadas.Key.TipoDePagamento, transacoesAgrupadas.Key.FormaDePagamentoBancoPadraoConsolidado);
                headerDoLote.LayoutDoLote = "040";
                listaDeRegistros.Add(headerDoLote);

                // The sequence restarts at 1 for every boleto batch.
                int numeroSequencialDoLote = 1;
                var quantidadeDeRegistrosNoLote = 1;
                decimal somatorioDeValoresDoLote = 0;

                List<TransacaoDePagamento> dAjustadosParaExtrairICMSSunset = transacoesAgrupadas.ToList();

                foreach (var p in dAjustadosParaExtrairICMSSunset)
                {
                    // J carries the barcode, the nominal value, the combined discount and the
                    // combined charges.
                    var registroDeSegmento = ObterRegistroDeSegmentoJ(headerDoLote, numeroSequencialDoLote, p);
                    listaDeRegistros.Add(registroDeSegmento);

                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    // The boleto's ValorDoPagamento is summed, not its nominal value.
                    somatorioDeValoresDoLote += p.ValorDoPagamento;

                    // When J52 is skipped, only the J segment counts toward the records. The value
                    // sum is taken from J alone either way.
                    if (p.NaoGerarSegmentoJ52)
                    {
                        continue;
                    }

                    // J52 takes its batch and sequence from the J just built, not from the
                    // counter. The increment below keeps the counter in step with it.
                    var registroDeSegmentoJ52 = ObterRegistroJ52(p, registroDeSegmento);
                    listaDeRegistros.Add(registroDeSegmentoJ52);
                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                }
                // Example: one boleto with J52 and one without give header, J, J52, J, a count of
                // 4, and the trailer reports 5.
                var registroDeTrailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.LoteDeServico, quantidadeDeRegistrosNoLote, somatorioDeValoresDoLote);
                listaDeRegistros.Add(registroDeTrailerDoLote);
            }
        }

        /// <summary>
        /// The J52 sequence is J's plus one. This matches the counter the caller has already
        /// advanced, so the two must move together.
        /// </summary>
        private Tornevio240SegmentoJ52 ObterRegistroJ52(TransacaoDePagamento transacaoDePagamento, Tornevio240SegmentoJ detalheSegmentoJ)
        {
            // The payer is always the account holder, typed with the bank mapping. The beneficiary
            // and sacador fields come from the helpers below. Example: with no third party, the
            // sacador type is 0 and its number and name are null.
            var registroJ52 = new Tornevio240SegmentoJ52
            {
                CodigoDoLote = detalheSegmentoJ.LoteDeServico,
                NumeroSequencialDoRegistro = detalheSegmentoJ.NumeroSequencialDoRegistroNoLote + 1, //Sequencial adicionado no segmento j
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
        /// The source is chosen by whether InscricaoTerceiro is filled, not by
        /// BeneficiarioTerceiro. Non-CNPJ numbers are zero-padded to 11 and space-padded to 14;
        /// CNPJ is zero-padded to 15. Example: "123" as a CPF gives "00000000123" followed by 3
        /// spaces.
        /// </summary>
        private static string ObterNumeroDeInscricaoDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // Example: CNPJ "12.345.678/0001-99" becomes "012345678000199". PadLeft does not
            // shorten longer values, and a null number stays null.
            return string.IsNullOrEmpty(transacaoDePagamento.InscricaoTerceiro)
                ? transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
                    ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                    : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0')
                : transacaoDePagamento.TipoInscricaoTerceiro != EnumTipoDeInscricaoGenerico.Cnpj
                    ? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                    : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(15, '0');
        }

        /// <summary>
        /// For a third party with a blank name, this falls back to the cedente's name.
        /// </summary>
        private string ObterNomeDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // A name made only of spaces counts as blank after Trim, and then the cedente's name
            // is used.
            return transacaoDePagamento.BeneficiarioTerceiro
                ? string.IsNullOrEmpty(transacaoDePagamento.NomeDoTerceiro?.Trim())
                    ? transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo()
                    : transacaoDePagamento.NomeDoTerceiro?.Trim().RemovaAcentos().EmMaisculo()
                : transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo();
        }

        /// <summary>
        /// The sacador is filled only for third-party beneficiaries, and then it is the cedente.
        /// Otherwise it is 0 or null, which leaves the fields empty.
        /// </summary>
        private int ObterTipoInscricaoSacador(TransacaoDePagamento transacaoDePagamento)
        {
            // Zero here means no sacador. The J52 number and name helpers return null in the same
            // case.
            return transacaoDePagamento.BeneficiarioTerceiro
                ? ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao)
                : 0;
        }

        private string ObterNomeDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // This uppercases before removing accents, the reverse of the order used for the other
            // names.
            return transacaoDePagamento.BeneficiarioTerceiro
                    ? transacaoDePagamento.Cedente.Nome?.EmMaisculo().RemovaAcentos()
                    : null;
        }

        private string ObterNumeroDeInscricaoDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // Applies the same padding rules as the beneficiary number, but to the cedente's
            // registration.
            return transacaoDePagamento.BeneficiarioTerceiro
                    ? transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
                        ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                        : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0')
                    : null;
        }

        /// <summary>
        /// Any payment type not listed falls back to "20", the same value as suppliers.
        /// </summary>
        private string ConverteParaTipoDeServico(EnumTipoDePagamentoGenerico tipoDePagamentoGenerico)
        {
            // Example: Beneficios gives "90". The batch header then converts this string with
            // To<int>().
            switch (tipoDePagamentoGenerico)
            {
                case EnumTipoDePagamentoGenerico.Fornecedores:
                    return "20";
                case EnumTipoDePagamentoGenerico.Tributos:
                    return "22";
                case EnumTipoDePagamentoGenerico.Salarios:
                    return "30";
                case EnumTipoDePagamentoGenerico.Beneficios:
                    return "90";
                default:
                    return "20";
            }
        }

        /// <summary>
        /// Discount plus rebate, and fine plus late interest, are each sent as a single combined
        /// amount.
        /// </summary>
        private Tornevio240SegmentoJ ObterRegistroDeSegmentoJ(Tornevio240HeaderLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // Example: a discount of 10.00 plus a rebate of 5.00 sends 15.00, and a fine of 2.00
            // plus late interest of 1.50 sends 3.50. ValorDoPagamento is copied unchanged, and the
            // currency code is the CodigoMoeda constant.
            return new Tornevio240SegmentoJ
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                NomeDoCedente = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                DataDeVencimento = transacaoDePagamento.DataDeVencimento,
                ValorNominalDoTitulo = transacaoDePagamento.ValorDoDocumento,
                ValorDescontoMaisAbatimento = (transacaoDePagamento.ValorDoDesconto + transacaoDePagamento.ValorDoAbatimento),
                ValorMultaMaisJuros = (transacaoDePagamento.ValorDaMulta + transacaoDePagamento.ValorDaMora),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                CodigoDaMoeda = CodigoMoeda,
                NumeroDoDocumentoCliente = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo()
            };
        }

        /// <summary>
        /// The bank mapping: CPF is 1 and CNPJ is 2. Any other type throws.
        /// </summary>
        private int ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            // Used by the file header, the batch headers, and the B and J52 segments.
            switch (tipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return 1;
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return 2;
                default:
                    throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao, null);
            }
        }

        /// <summary>
        /// The tax mapping is the reverse: CPF is 2 and CNPJ is 1. Do not swap this with
        /// ObterTipoDeInscricao.
        /// </summary>
        private int ObterTipoDeInscricaoContribuinteTributo(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            // Used only by the GPS and DARF tax segments.
            switch (tipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return 2;
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return 1;
                default:
                    throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao, null);
            }
        }
        /// <summary>
        /// Modalities not listed throw. Credit, cheque and payment orders use 0, DOC uses 700, and both TED kinds
        /// use 18.
        /// </summary>
        private int ObterCodigoDaCamaraCompensacao(EnumModalidadesDePagamentoGenerico modalidadeDePagamento)
        {
            // Every A segment calls this, so each modality that reaches an A segment needs a case
            // here.
            switch (modalidadeDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                case EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento:
                case EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição:
                    return 0;
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                    return 700;
                case EnumModalidadesDePagamentoGenerico.TedCip:
                    return 18;
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    return 18;
                default:
                    throw new ArgumentOutOfRangeException(nameof(modalidadeDePagamento), modalidadeDePagamento, null);
            }
        }

        /// <summary>
        /// Authorize and re-authorize both map to "11". Unknown codes throw.
        /// </summary>
        private static string ConverterParaCodigoDeInstrucaoDeMovimento(EnumCodigosDoMovimentoGenerico codigoDeInstrucaoDeMovimento)
        {
            // Unlike the registration mappings, this throws a plain Exception that puts the
            // unconverted code in its message.
            switch (codigoDeInstrucaoDeMovimento)
            {
                case EnumCodigosDoMovimentoGenerico.InclusaoDePagamento:
                    return "00";
                case EnumCodigosDoMovimentoGenerico.AutorizaAgendamento:
                    return "11";
                case EnumCodigosDoMovimentoGenerico.DesautorizaAgendamento:
                    return "10";
                case EnumCodigosDoMovimentoGenerico.ReAutorizarAgendamento:
                    return "11";
                case EnumCodigosDoMovimentoGenerico.ExclusaoDePagamento:
                    return "99";
                default:
                    throw new Exception($"Instrucao de Movimento {codigoDeInstrucaoDeMovimento} não convertida para Instrucao De Movimento do Santander");
            }
        }

        /// <summary>
        /// Virtual, so a subclass can change the movement type used by every A, J, O, N1 and N2
        /// segment built here.
        /// </summary>
        protected virtual int ConverterParaTipoDeMovimento(EnumTiposDeMovimentoGenerico tipoDeMovimento)
        {
            switch (tipoDeMovimento)
            {
                case EnumTiposDeMovimentoGenerico.Alteracao:
                    return TornevioTipoDeMovimento.Alteracao;
                case EnumTiposDeMovimentoGenerico.Exclusao:
                    return TornevioTipoDeMovimento.Exclusao;
                case EnumTiposDeMovimentoGenerico.Inclusao:
                    return TornevioTipoDeMovimento.Inclusao;
                default:
                    throw new Exception($"Tipo de Movimento {tipoDeMovimento} não convertida para Tipo de Movimento do Santander");
            }
        }

        /// <summary>
        /// Both TED kinds depend only on whether the consolidated form is TedOutraTitularidade.
        /// Every barcode tax or bill maps to the same form of entry. Unknown modalities throw.
        /// </summary>
        private EnumFormaPagamentoTornevio? ConverterParaLancamento(EnumModalidadesDePagamentoGenerico modalidadesDePagamento, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            // The return type is nullable, but every case returns a value and the default throws,
            // so the header's To<int>() gets no null from here.
            switch (modalidadesDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
                    return EnumFormaPagamentoTornevio.CreditoEmContaCorrente;
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                    return EnumFormaPagamentoTornevio.CreditoEmContaPoupanca;
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                    return EnumFormaPagamentoTornevio.Doc;
                case EnumModalidadesDePagamentoGenerico.TedCip:
                    // Example: a TedCip group whose consolidated form is TedOutraTitularidade gets
                    // Ted, and any other form gets TedMesmaTitularidade.
                    return formaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade ? EnumFormaPagamentoTornevio.Ted : EnumFormaPagamentoTornevio.TedMesmaTitularidade; 
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    return formaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade ? EnumFormaPagamentoTornevio.Ted : EnumFormaPagamentoTornevio.TedMesmaTitularidade;
                case EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros:
                    return EnumFormaPagamentoTornevio.LiquidacaoDeTitulosDeOutrosBancos;
                case EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição:
                    return EnumFormaPagamentoTornevio.OrdemDePagamento;
                case EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco:
                    return EnumFormaPagamentoTornevio.LiquidacaoDeTitulosDoProprioBanco;
                case EnumModalidadesDePagamentoGenerico.DarfNormal:
                    return EnumFormaPagamentoTornevio.TributoDarfNormal;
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
                    // Twelve modalities share this one form of entry.
                    return EnumFormaPagamentoTornevio.PagamentoDeContasETributosComCodigoDeBarras;
                case EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts:
                    return EnumFormaPagamentoTornevio.TributoGps;
                default:
                    throw new Exception($"Modalidade de Pagamento {modalidadesDePagamento} não convertida para forma de lançamento");
            }
        }

        /// <summary>
        /// The barcode keeps only its first 44 characters after removing symbols. A shorter code
        /// makes Substring throw. The due-date field receives the payment date.
        /// </summary>
        private Tornevio240SegmentoO ObterRegistroDeSegmentoO(Tornevio240HeaderLote headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // Used by the FGTS, barcode-tax and utility builders. Movement and instruction codes
            // go through the same converters as the A and J segments, so unknown codes throw here
            // too.
            return new Tornevio240SegmentoO
            {
                LoteDeServico = headerDoLote.LoteDeServico,
                NumeroSequencialDoRegistroDoLote = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDaInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo().Substring(0,44),
                DataDeVencimento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                NumeroDoDocumentoNaEmpresa = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                NomeDaConcessionaria = ObterNomeConcessionaria(transacaoDePagamento),            
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
            };
        }

        /// <summary>
        /// FGTS gets an empty name. All other payments use the payee name without accents or
        /// symbols.
        /// </summary>
        private string ObterNomeConcessionaria(TransacaoDePagamento transacaoDePagamento)
        {
            // The check is on modality, so this depends on which payment reaches the O builder,
            // not on which builder called it.
            return transacaoDePagamento.ModalidadeDePagamento == EnumModalidadesDePagamentoGenerico.Fgts
                ? string.Empty : transacaoDePagamento.NomeDoFavorecido.NoAccents().NoSimbols();
        }

        /// <summary>
        /// Barcode taxes go into O batches with layout 012 and service type 22. The list has
        /// TributosComCodigoDeBarras twice, but Contains is unaffected.
        /// </summary>
        private void AdicioneLoteERegistrosTributosEImpostosComCodigoDeBarras(ICollection<object> listaDeRegistros)
        {
            // FGTS, DarfNormal and utility bills are absent here because their own builders
            // collect them.
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro = { EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras,
                                                                                EnumModalidadesDePagamentoGenerico.DarfSimples, 
                                                                                EnumModalidadesDePagamentoGenerico.Darj, 
                                                                                EnumModalidadesDePagamentoGenerico.Dpvat, 
                                                                                EnumModalidadesDePagamentoGenerico.DareIcmsSp, 
                                                                                EnumModalidadesDePagamentoGenerico.Gare, 
                                                                                EnumModalidadesDePagamentoGenerico.Gnre,
                                                                                EnumModalidadesDePagamentoGenerico.Gps, 
                                                                                EnumModalidadesDePagamentoGenerico.Ipva,
                                                                                EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras, 
                                                                                EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais
                                                                            };

            List<TransacaoDePagamento> listaDeTransacoesDePagamentoDesseRegistro = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            // With nothing to write, the method returns before a header is built and no number is
            // taken.
            if (!listaDeTransacoesDePagamentoDesseRegistro.Any())
                return;

            // Grouping by modality gives, for example, Ipva and Gare payments separate batches
            // even when type and form match.
            var listaDeTransacoesAgrupadas = listaDeTransacoesDePagamentoDesseRegistro
                .GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado })
                .ToList();

            foreach (var transacoesAgrupadas in listaDeTransacoesAgrupadas)
            {
                // Every modality in this list maps to the barcode form of entry in
                // ConverterParaLancamento.
                Tornevio240HeaderLote headerDoLote = ObterRegistroHeaderDoLote(transacoesAgrupadas.Key.ModalidadeDePagamento, transacoesAgrupadas.Key.TipoDePagamento, transacoesAgrupadas.Key.FormaDePagamentoBancoPadraoConsolidado);
                headerDoLote.LayoutDoLote = "012";
                // Forced to 22, whatever TipoDePagamento produced.
                headerDoLote.TipoDeServico = "22".To<int>();
                listaDeRegistros.Add(headerDoLote);

                int numeroSequencialDoLote = 1;
                var quantidadeDeRegistrosNoLote = 1;
                decimal somatorioDeValoresDoLote = 0;

                List<TransacaoDePagamento> dAjustadosParaExtrairICMSSunset = transacoesAgrupadas.ToList();

                foreach (TransacaoDePagamento p in dAjustadosParaExtrairICMSSunset)
                {
                    // One O segment per payment, with the payee name as NomeDaConcessionaria.
                    var registroDeSegmento = ObterRegistroDeSegmentoO(headerDoLote, numeroSequencialDoLote, p);
                    listaDeRegistros.Add(registroDeSegmento);

                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    somatorioDeValoresDoLote += p.ValorDoPagamento;
                }

                // Example: five payments leave the count at 6, and the trailer reports 7.
                var registroDeTrailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.LoteDeServico, quantidadeDeRegistrosNoLote, somatorioDeValoresDoLote);
                listaDeRegistros.Add(registroDeTrailerDoLote);
            }
        }

        /// <summary>
        /// Utility bills use the same O batch shape as barcode taxes, with service type forced to
        /// 22.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoConcessionarias(ICollection<object> listaDeRegistros)
        {
            // Only PagamentoDeConcessionarias comes here. It is absent from the barcode-tax list.
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro = { EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias };
            List<TransacaoDePagamento> listaDeTransacoesDePagamentoDesseRegistro = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (!listaDeTransacoesDePagamentoDesseRegistro.Any())
                return;

            var listaDeTransacoesAgrupadas = listaDeTransacoesDePagamentoDesseRegistro
                .GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento, c.FormaDePagamentoBancoPadraoConsolidado })
                .ToList();

            foreach (var transacoesAgrupadas in listaDeTransacoesAgrupadas)
            {
                // This modality also maps to the barcode form of entry. These batches differ from
                // barcode-tax batches only in their grouping and their position in the file.
                Tornevio240HeaderLote headerDoLote = ObterRegistroHeaderDoLote(transacoesAgrupadas.Key.ModalidadeDePagamento, transacoesAgrupadas.Key.TipoDePagamento, transacoesAgrupadas.Key.FormaDePagamentoBancoPadraoConsolidado);
                headerDoLote.LayoutDoLote = "012";
                headerDoLote.TipoDeServico = "22".To<int>();
                listaDeRegistros.Add(headerDoLote);

                // The counters restart per utility batch: sequence at 1, count at 1 for the
                // header, sum at zero.
                int numeroSequencialDoLote = 1;
                var quantidadeDeRegistrosNoLote = 1;
                decimal somatorioDeValoresDoLote = 0;

                List<TransacaoDePagamento> dAjustadosParaExtrairICMSSunset = transacoesAgrupadas.ToList();

                foreach (TransacaoDePagamento p in dAjustadosParaExtrairICMSSunset)
                {
                    var registroDeSegmento = ObterRegistroDeSegmentoO(headerDoLote, numeroSequencialDoLote, p);
                    listaDeRegistros.Add(registroDeSegmento);

                    quantidadeDeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    somatorioDeValoresDoLote += p.ValorDoPagamento;
                }

                // Example: two bills give a count of 3, and the trailer reports 4.
                var registroDeTrailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.LoteDeServico, quantidadeDeRegistrosNoLote, somatorioDeValoresDoLote);

                listaDeRegistros.Add(registroDeTrailerDoLote);
            }
        }
    }
}
