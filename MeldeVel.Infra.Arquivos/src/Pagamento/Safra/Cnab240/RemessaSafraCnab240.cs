/*
 * Builds, in order, the record objects of a Safra CNAB 240 payment remittance file; the base
 * generator writes them out through the multi-record engine created here. CrieListaDeRegistros
 * adds one file header, then the lots grouped by payment modality, then one file trailer. Each lot
 * method filters the account's payments by its own modalities and groups them. For each group it
 * writes a lot header, one or more detail segments per transaction, and a lot trailer holding the
 * record count and the summed ValorDoPagamento. Lot numbers come from a single instance counter
 * that every lot-header builder advances, and the file trailer is computed by counting what the
 * list already holds.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Enumeradores;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240.Lote4;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240
{
    /// <summary>
    /// ContaCorrente supplies the paying company (Sacado), its account, the agreement number, the
    /// remittance date and number, and the list of payments. Every builder below reads it, so it
    /// must be populated before CrieListaDeRegistros runs.
    /// </summary>
    public class RemessaSafraCnab240 : BaseGeradorDeArquivoDeRemessa
    {
        public RemessaSafraCnab240()
        {
            // Assigns the Safra 240 layout to the inherited LayoutBancario property as soon as the
            // generator is constructed.
            LayoutBancario = new SafraCnab240Layout();
        }

        /// <summary>
        /// Holds the last lot number handed out. It starts at 0 and is advanced only by
        /// ObterProximoNumeroDeLoteDeServico, so the first lot is 1 and numbers run consecutively
        /// across all lot kinds in the order the lots are added. Nothing in this class resets it,
        /// so a second CrieListaDeRegistros call on the same instance continues from the previous
        /// last number.
        /// </summary>
        private int _codigoSequencialParaLoteDeServico;

        /// <summary>
        /// Registers every record class the list can contain, including lot headers and segments
        /// that no method here adds. For FileHelpers to write a record object, its type has to be
        /// registered in this engine, so a new segment class must be added to this list as well.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new(typeof(Safra240HeaderArquivo), typeof(Safra240TrailerDoArquivo), typeof(Safra240TrailerDoLote), typeof(Safra240HeaderDoLoteV040), typeof(Safra240HeaderDoLoteV045), typeof(Safra240HeaderDoLoteV012), typeof(Safra240SegmentoA), typeof(Safra240SegmentoB), typeof(Safra240SegmentoC), typeof(Safra240SegmentoJ), typeof(Safra240SegmentoJ52), typeof(Safra240SegmentoO), typeof(Safra240SegmentoW), typeof(Safra240SegmentoN1Gps), typeof(Safra240SegmentoN2Darf), typeof(Safra240SegmentoN3DarfSimples), typeof(Safra240SegmentoN4GareSp), typeof(Safra240SegmentoN5Ipva), typeof(Safra240SegmentoN6Dpvat), typeof(Safra240SegmentoN7Licenc), typeof(Safra240SegmentoN8DarJ), typeof(Safra240SegmentoZ));

        /// <summary>
        /// The pre-increment returns the new value, so the counter and the returned lot number
        /// always match. For example, with the field at 2 the call stores and returns 3.
        /// </summary>
        private int ObterProximoNumeroDeLoteDeServico() => ++_codigoSequencialParaLoteDeServico;

        /// <summary>
        /// Order matters. The file header goes first, and the trailer goes last because
        /// AdicioneTrailler derives its totals from the records already in the list.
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
        /// Lot kinds are emitted in this fixed order, which also fixes their lot numbers. For
        /// example, if only one credit lot and one FGTS lot exist, the credit lot gets 1 and the
        /// FGTS lot gets 2. A kind with no matching transactions returns early, adds nothing and
        /// consumes no number.
        /// </summary>
        private void AdicionaLoteERegistros(List<object> listaDeRegistros)
        {
            // Credit, DOC, TED and related modalities: V045 lot header, Segment A plus an optional
            // Segment B per transaction.
            AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(listaDeRegistros);
            // Payment orders held for withdrawal also use a V045 header with Segment A and an
            // optional Segment B. Their Segment A carries no payee account data.
            AdicionaLoteERegistrosOrdemDePagamentoADisposicao(listaDeRegistros);
            // Bank slips use a V040 header, with Segment J plus an optional J52 for each
            // transaction.
            AdicioneLoteERegistrosTitulosBancarios(listaDeRegistros);
            // The remaining four kinds all use a V012 header. Utilities and barcode taxes write
            // Segment O, FGTS writes O followed by W, and DARF without barcode writes N2.
            AdicioneLoteERegistrosPagamentoConcessionarias(listaDeRegistros);
            AdicioneLoteERegistrosTributosComCodigoDeBarrasSegmentoO(listaDeRegistros);
            AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(listaDeRegistros);
            AdicioneLoteERegistrosTributosDarfSemCodigoDeBarras(listaDeRegistros);
        }

        /// <summary>
        /// Each FGTS transaction produces two detail records, Segment O followed by Segment W. The
        /// payment value is still added to the lot total once per transaction.
        /// </summary>
        private void AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.Fgts
            };

            // Keeps only the payments whose ModalidadeDePagamento is in the array above, in their
            // original order.
            var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            // With no FGTS payments, nothing is written and no lot number is taken from the
            // counter.
            if (!transacoes.Any()) return;

            // Each distinct combination of the four key fields becomes its own lot, with its own
            // header and number. For example, two FGTS payments that differ only in
            // FormaDePagamentoBancoPadraoConsolidado yield two lots, numbered n and n+1. GroupBy
            // keeps groups in the order their first member appears.
            var lotes =
                transacoes.GroupBy(c =>
                        new
                        {
                            c.ModalidadeDePagamento,
                            c.TipoDePagamento,
                            c.SegmentoDeBoleto,
                            c.FormaDePagamentoBancoPadraoConsolidado
                        })
                    .ToList();

            foreach (var lote in lotes)
            {
                // Taking the header first reserves the next lot number. Its CodigoDoLote is then
                // copied into every segment and into the trailer of this lot.
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV012
                (
                    lote.Key.ModalidadeDePagamento,
                    lote.Key.TipoDePagamento,
                    lote.Key.SegmentoDeBoleto,
                    lote.Key.FormaDePagamentoBancoPadraoConsolidado
                );

                listaDeRegistros.Add(headerDoLote);

                // Sequence number for the next detail record within the lot. Details start at 1,
                // and the header itself is not numbered by this counter.
                var numeroDeRegistroNoLote = 1;

                // Starts at 1 so the lot header is counted. The trailer builder adds one more for
                // the trailer itself.
                var quantidadeDeRegistrosNoLote = 1;

                var somatorioDeRegistrosDoLote = default(decimal);

                foreach (var transacaoDePagamento in lote.ToList())
                {
                    // Segment O takes the current sequence number and the shared lot number from
                    // the header.
                    var segmentoO = ObterRegistroDeSegmentoO
                    (
                        headerDoLote,
                        numeroDeRegistroNoLote,
                        transacaoDePagamento
                    );

                    listaDeRegistros.Add(segmentoO);

                    quantidadeDeRegistrosNoLote++;

                    numeroDeRegistroNoLote++;

                    // Segment W takes the number after its Segment O. With two transactions the
                    // numbers are O=1, W=2, O=3, W=4.
                    var segmentoW = ObterComposicaoFgtsGfip
                    (
                        headerDoLote,
                        numeroDeRegistroNoLote,
                        transacaoDePagamento
                    );

                    listaDeRegistros.Add(segmentoW);

                    quantidadeDeRegistrosNoLote++;

                    numeroDeRegistroNoLote++;

                    // Added once per transaction, so the lot total covers payments, not segments.
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                // With two FGTS transactions the count reaches 1 + 4 = 5, and the trailer builder
                // reports 6 records.
                var trailer = ObterRegistroTrailerDoLote
                (
                    headerDoLote.CodigoDoLote,
                    quantidadeDeRegistrosNoLote,
                    somatorioDeRegistrosDoLote
                );

                listaDeRegistros.Add(trailer);
            }
        }

        /// <summary>
        /// DARF payments without a barcode share the V012 lot flow, writing exactly one Segment N2
        /// per transaction.
        /// </summary>
        private void AdicioneLoteERegistrosTributosDarfSemCodigoDeBarras(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.DarfNormal
            };

            var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            // With no DARF payments the method returns early, so no lot is written and no lot
            // number is consumed.
            if (!transacoes.Any()) return;

            // Groups by the same four fields as every other lot kind, so payments differing in any
            // of them go to separate lots.
            var lotes =
                transacoes.GroupBy(c =>
                        new
                        {
                            c.ModalidadeDePagamento,
                            c.TipoDePagamento,
                            c.SegmentoDeBoleto,
                            c.FormaDePagamentoBancoPadraoConsolidado
                        })
                    .ToList();

            foreach (var lote in lotes)
            {
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV012
                (
                    lote.Key.ModalidadeDePagamento,
                    lote.Key.TipoDePagamento,
                    lote.Key.SegmentoDeBoleto,
                    lote.Key.FormaDePagamentoBancoPadraoConsolidado
                );

                listaDeRegistros.Add(headerDoLote);

                var numeroDeRegistroNoLote = 1;

                var quantidadeDeRegistrosNoLote = 1;

                var somatorioDeRegistrosDoLote = default(decimal);

                foreach (var transacaoDePagamento in lote.ToList())
                {
                    // N2 records are numbered 1, 2, 3… in the order the transactions appear within
                    // the group.
                    var generica = ObterRegistroDeSegmentoN2DarfNormal
                    (
                        headerDoLote,
                        numeroDeRegistroNoLote,
                        transacaoDePagamento
                    );

                    listaDeRegistros.Add(generica);

                    quantidadeDeRegistrosNoLote++;

                    numeroDeRegistroNoLote++;

                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                // With three DARFs the count is 1 + 3 = 4, and the trailer reports 5 records with
                // the sum of the three ValorDoPagamento values.
                var trailer = ObterRegistroTrailerDoLote
                (
                    headerDoLote.CodigoDoLote,
                    quantidadeDeRegistrosNoLote,
                    somatorioDeRegistrosDoLote
                );

                listaDeRegistros.Add(trailer);
            }
        }

        /// <summary>
        /// Utility payments (concessionárias) get a V012 header and one Segment O each. The flow
        /// matches the barcode tax lots; only the modality filter differs.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoConcessionarias(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias
            };

            var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            // No utility payments means no lot and no lot number used.
            if (!transacoes.Any()) return;

            var lotes =
                transacoes.GroupBy(c =>
                        new
                        {
                            c.ModalidadeDePagamento,
                            c.TipoDePagamento,
                            c.SegmentoDeBoleto,
                            c.FormaDePagamentoBancoPadraoConsolidado
                        })
                    .ToList();

            foreach (var lote in lotes)
            {
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV012
                (
                    lote.Key.ModalidadeDePagamento,
                    lote.Key.TipoDePagamento,
                    lote.Key.SegmentoDeBoleto,
                    lote.Key.FormaDePagamentoBancoPadraoConsolidado
                );

                listaDeRegistros.Add(headerDoLote);

                var numeroDeRegistroNoLote = 1;

                var quantidadeDeRegistrosNoLote = 1;

                var somatorioDeRegistrosDoLote = default(decimal);

                foreach (var transacaoDePagamento in lote.ToList())
                {
                    // One Segment O per transaction, numbered from 1 within the lot.
                    var segmentoO = ObterRegistroDeSegmentoO
                    (
                        headerDoLote,
                        numeroDeRegistroNoLote,
                        transacaoDePagamento
                    );

                    listaDeRegistros.Add(segmentoO);

                    quantidadeDeRegistrosNoLote++;

                    numeroDeRegistroNoLote++;

                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                // The count passed is the header plus one per Segment O. The trailer adds its own
                // record to that count.
                var trailer = ObterRegistroTrailerDoLote
                (
                    headerDoLote.CodigoDoLote,
                    quantidadeDeRegistrosNoLote,
                    somatorioDeRegistrosDoLote
                );

                listaDeRegistros.Add(trailer);
            }
        }

        /// <summary>
        /// Converts the generic movement instruction into the Safra detail instruction code.
        /// InclusaoDePagamento and AutorizaAgendamento both map to the released inclusion code. Any
        /// value not listed throws an Exception naming that value. Segments A, J, O and N2 all call
        /// this, so one unmapped code on any transaction stops the whole record list from being
        /// built.
        /// </summary>
        private static string ConverterParaCodigoDeInstrucaoDeMovimento(EnumCodigosDoMovimentoGenerico codigoDeInstrucaoDeMovimento)
        {
            return codigoDeInstrucaoDeMovimento switch
            {
                EnumCodigosDoMovimentoGenerico.InclusaoDePagamento or EnumCodigosDoMovimentoGenerico.AutorizaAgendamento => CodigoDeInstrucaoParaMovimento.InclusaoDeRegistroDetalheLiberado,
                EnumCodigosDoMovimentoGenerico.InclusaoDePagamentoPendente => CodigoDeInstrucaoParaMovimento.InclusaoDeRegistroDetalheBloqueado,
                EnumCodigosDoMovimentoGenerico.DesautorizaAgendamento => CodigoDeInstrucaoParaMovimento.AlteracaoDoPagamentoLiberadoParaBloqueado,
                EnumCodigosDoMovimentoGenerico.ReAutorizarAgendamento => CodigoDeInstrucaoParaMovimento.AlteracaoDoPagamentoBloqueadoParaLiberado,
                EnumCodigosDoMovimentoGenerico.ExclusaoDePagamento => CodigoDeInstrucaoParaMovimento.ExclusaoDoRegistroDetalheIncluidoAnteriormente,
                _ => throw new Exception($"Instrucao de Movimento {codigoDeInstrucaoDeMovimento} não convertida para Instrucao De Movimento do Banco Safra")
            };
        }

        /// <summary>
        /// Ten tax modalities share this method. Because ModalidadeDePagamento is part of the
        /// grouping key, each modality still gets its own lot. For example, one GPS and one IPVA
        /// payment produce two V012 lots with consecutive numbers.
        /// </summary>
        private void AdicioneLoteERegistrosTributosComCodigoDeBarrasSegmentoO(List<object> listaDeRegistros)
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
                EnumModalidadesDePagamentoGenerico.Ipva
            };

            var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            // No matching tax payments means nothing is written for this kind.
            if (!transacoes.Any()) return;

            var lotes =
                transacoes.GroupBy(c =>
                        new
                        {
                            c.ModalidadeDePagamento,
                            c.TipoDePagamento,
                            c.SegmentoDeBoleto,
                            c.FormaDePagamentoBancoPadraoConsolidado
                        })
                    .ToList();

            foreach (var lote in lotes)
            {
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV012
                (
                    lote.Key.ModalidadeDePagamento,
                    lote.Key.TipoDePagamento,
                    lote.Key.SegmentoDeBoleto,
                    lote.Key.FormaDePagamentoBancoPadraoConsolidado
                );

                listaDeRegistros.Add(headerDoLote);

                var numeroDeRegistroNoLote = 1;

                var quantidadeDeRegistrosNoLote = 1;

                var somatorioDeRegistrosDoLote = default(decimal);

                foreach (var transacaoDePagamento in lote.ToList())
                {
                    // Every tax modality here is written as a plain Segment O. No N-type segment
                    // is produced by this path.
                    var generica = ObterRegistroDeSegmentoO
                    (
                        headerDoLote,
                        numeroDeRegistroNoLote,
                        transacaoDePagamento
                    );

                    listaDeRegistros.Add(generica);

                    quantidadeDeRegistrosNoLote++;

                    numeroDeRegistroNoLote++;

                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                // The count is the header plus one per Segment O, and the total is the sum of
                // ValorDoPagamento across the lot.
                var trailer = ObterRegistroTrailerDoLote
                (
                    headerDoLote.CodigoDoLote,
                    quantidadeDeRegistrosNoLote,
                    somatorioDeRegistrosDoLote
                );

                listaDeRegistros.Add(trailer);
            }
        }

        /// <summary>
        /// Bank slips, both own-bank and other-bank, go into V040 lots. Each transaction writes
        /// Segment J and, unless NaoGerarSegmentoJ52 is set, a J52 right after it.
        /// </summary>
        private void AdicioneLoteERegistrosTitulosBancarios(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco,
                EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros
            };

            var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            // No slip payments means no V040 lot and no lot number used.
            if (!transacoes.Any()) return;

            var lotes =
                transacoes.GroupBy(c =>
                        new
                        {
                            c.ModalidadeDePagamento,
                            c.TipoDePagamento,
                            c.SegmentoDeBoleto,
                            c.FormaDePagamentoBancoPadraoConsolidado
                        })
                    .ToList();

            foreach (var lote in lotes)
            {
                // The V040 header is the only header type passed to ObterRegistroDeSegmentoJ,
                // which accepts no other.
                var headerDoLote = ObterRegistroHeaderDoLoteVersaoV040
                (
                    lote.Key.ModalidadeDePagamento,
                    lote.Key.TipoDePagamento,
                    lote.Key.SegmentoDeBoleto,
                    lote.Key.FormaDePagamentoBancoPadraoConsolidado
                );

                listaDeRegistros.Add(headerDoLote);

                var numeroDeRegistroNoLote = 1;

                var quantidadeDeRegistrosNoLote = 1;

                var somatorioDeRegistrosDoLote = default(decimal);

                foreach (var transacaoDePagamento in lote.ToList())
                {
                    // J takes the current sequence number. J52 later derives its own number from
                    // this J record.
                    var segmentoJ = ObterRegistroDeSegmentoJ
                    (
                        headerDoLote,
                        numeroDeRegistroNoLote,
                        transacaoDePagamento
                    );

                    listaDeRegistros.Add(segmentoJ);

                    quantidadeDeRegistrosNoLote++;

                    numeroDeRegistroNoLote++;

                    // The value is added before the J52 check, so a transaction that skips J52
                    // still counts toward the lot total.
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

                    // Skipping J52 also skips the counter increments, so the sequence stays
                    // gapless. Take two slips, the first with J52 and the second without: the
                    // numbers run J=1, J52=2, J=3, the count is 4, and the trailer reports 5.
                    if (transacaoDePagamento.NaoGerarSegmentoJ52) continue;

                    // J52 needs the J just built, because it copies its lot number, sequence
                    // number and movement type from it.
                    var segmentoJ52 = ObterRegistroJ52(transacaoDePagamento, segmentoJ);
                    listaDeRegistros.Add(segmentoJ52);

                    quantidadeDeRegistrosNoLote++;

                    numeroDeRegistroNoLote++;
                }

                var trailer = ObterRegistroTrailerDoLote
                (
                    headerDoLote.CodigoDoLote,
                    quantidadeDeRegistrosNoLote,
                    somatorioDeRegistrosDoLote
                );

                listaDeRegistros.Add(trailer);
            }
        }

        /// <summary>
        /// Builds the V040 lot header from the paying company's data in ContaCorrente and reserves
        /// the next lot number. Apart from its type, it fills the same fields as the V012 builder,
        /// with the same clean-up.
        /// </summary>
        private Safra240HeaderDoLoteV040 ObterRegistroHeaderDoLoteVersaoV040(EnumModalidadesDePagamentoGenerico modalidadeDePagamento, EnumTipoDePagamentoGenerico tipoDePagamento,
            EnumSegmentoDeBoletoGenerico segmentoDeBoleto, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            var lotDeServico = new Safra240HeaderDoLoteV040
            {
                CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
                TipoDeOperacao = "C",
                TipoDeServico = ConverterParaTipoDePagamento(tipoDePagamento, segmentoDeBoleto).To<int>(),
                FormaDePagamento = ConverterParaLancamento(modalidadeDePagamento, formaDePagamentoBancoPadraoConsolidado).To<int>(),
                TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
                DigitoDaAgencia = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos(),
                Conta = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
                DigitoDaConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos(),
                DigitoAgenciaEConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgenciaEConta.RemovaSimbolos(),
                NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                EnderecoDaEmpresa = ContaCorrente.Sacado.Endereco.RemovaAcentos().EmMaisculo(),
                Complemento = ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
                Cep = ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
                Numero = ContaCorrente.Sacado.NumeroDoEndereco.RemovaSimbolos(),
                Cidade = ContaCorrente.Sacado.Cidade.RemovaSimbolos().RemovaEspacos().EmMaisculo(),
                Estado = ContaCorrente.Sacado.Uf.RemovaSimbolos(),
                CodigoDoConvenio = ContaCorrente.NumeroDoConvenio
            };

            return lotDeServico;
        }

        /// <summary>
        /// Pairs with the Segment J passed in. It reuses that record's lot, its sequence number
        /// plus one, and its movement type as the remittance movement code. The payer is always the
        /// company in ContaCorrente.Sacado. The beneficiary is the third party or the Cedente, and
        /// the sacador fields are filled only for third-party beneficiaries.
        /// </summary>
        private Safra240SegmentoJ52 ObterRegistroJ52(TransacaoDePagamento transacaoDePagamento, Safra240SegmentoJ detalheSegmentoJ)
        {
            var segmentoJ52 = new Safra240SegmentoJ52
            {
                CodigoDoLote = detalheSegmentoJ.CodigoDoLote,
                NumeroSequencialDoRegistro = detalheSegmentoJ.NumeroSequencialDoRegistro + 1,
                CodigodeMovimentoDeRemessa = detalheSegmentoJ.TipoDeMovimento,
                TipoDeInscricaoDoPagador = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDeInscricaoDoPagador = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                NomeDoPagador = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                TipoDeInscricaoDoBeneficiario = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumeroDeInscricaoDoBeneficiario = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
                NomeDoBeneficiario = ObterNomeDoBeneficiarioJ52(transacaoDePagamento),
                TipoDeInscricaoDoSacador = ObterTipoInscricaoSacador(transacaoDePagamento),
                NumeroDeInscricaoDoSacador = ObterNumeroDeInscricaoDoSacadorJ52(transacaoDePagamento),
                NomeDoSacador = ObterNomeDoSacadorJ52(transacaoDePagamento),
            };

            return segmentoJ52;
        }

        /// <summary>
        /// For a third-party beneficiary it uses TipoInscricaoTerceiro, otherwise the Cedente's
        /// inscription type. Either way the result is 1 or 2, or ObterTipoDeInscricao throws.
        /// </summary>
        private int ObterTipoInscricaoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro
                ? ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro)
                : ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao);
        }

        /// <summary>
        /// Chooses between the third party and the Cedente using the BeneficiarioTerceiro flag. The
        /// null-conditional yields null when the chosen inscription is null.
        /// </summary>
        private static string ObterInscricaoDoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro
                ? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos()
                : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos();
        }

        /// <summary>
        /// The choice here depends on whether InscricaoTerceiro is non-empty, not on the
        /// BeneficiarioTerceiro flag. A non-CNPJ value is left-padded with zeros to 11 and then
        /// right-padded with spaces to 14. A CNPJ is left-padded with zeros to 15.
        /// </summary>
        private static string ObterNumeroDeInscricaoDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            if (!string.IsNullOrEmpty(transacaoDePagamento.InscricaoTerceiro))
            {
                // Example: the CPF digits 12345678901 stay 11 characters and gain three trailing
                // spaces, and 14 CNPJ digits gain one leading zero. Padding never truncates, so
                // longer input passes through unchanged.
                return transacaoDePagamento.TipoInscricaoTerceiro != EnumTipoDeInscricaoGenerico.Cnpj
                    ? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                    : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(15, '0');
            }

            return transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
            ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
        }

        /// <summary>
        /// For a third-party beneficiary, the trimmed NomeDoTerceiro is used when it is not blank,
        /// and the Cedente's name otherwise. Non-third-party payments always use the Cedente's
        /// name. In both cases accents are removed and the result is upper-cased.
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
        /// Without a third-party beneficiary, no sacador exists and the type is 0. With one, the
        /// Cedente becomes the sacador.
        /// </summary>
        private int ObterTipoInscricaoSacador(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro
                ? ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao)
                : 0;
        }

        /// <summary>
        /// Null unless a third-party beneficiary is present. In that case the Cedente's name is
        /// used, upper-cased with accents removed.
        /// </summary>
        private string ObterNomeDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro
                ? transacaoDePagamento.Cedente.Nome?.EmMaisculo().RemovaAcentos()
                : null;
        }

        /// <summary>
        /// Returns null when there is no third party. Otherwise it pads the Cedente's inscription
        /// with the same 11/14 and 15 rule used for the beneficiary number.
        /// </summary>
        private string ObterNumeroDeInscricaoDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            if (!transacaoDePagamento.BeneficiarioTerceiro) return null;

            return transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
                ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
        }

        /// <summary>
        /// Combined amounts. Discount plus rebate goes into one field, and fine plus late interest
        /// into another. For example, a discount of 5 and a rebate of 2 give 7, and a fine of 1.50
        /// with interest of 0.30 gives 1.80. The title amount comes from ValorDoDocumento, while
        /// the amount paid and the lot total use ValorDoPagamento. Either movement conversion can
        /// throw for unmapped values.
        /// </summary>
        private Safra240SegmentoJ ObterRegistroDeSegmentoJ(Safra240HeaderDoLoteV040 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento) => new Safra240SegmentoJ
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

        /// <summary>
        /// Segment W copies the lot number and company inscription from the V012 header, so they
        /// always match the header of their lot. IdentificacaoDoTributo is the fixed integer 11 on
        /// every W record. The FGTS identifier and revenue code come from the transaction.
        /// </summary>
        private Safra240SegmentoW ObterComposicaoFgtsGfip(Safra240HeaderDoLoteV012 headerDoLote, int numeroSequencialDoLote,
            TransacaoDePagamento transacaoDePagamento) => new()
        {
            CodigoDoLote = headerDoLote.CodigoDoLote,
            NumeroSequencialDoRegistro = numeroSequencialDoLote,
            IdentificadorDoFgts = transacaoDePagamento.IdentificadorFgts,
            TipoDaInscricaoDaEmpresa = headerDoLote.TipoDaInscricaoDaEmpresa,
            NumeroDaInscricaoDaEmpresa = headerDoLote.NumeroDaInscricaoDaEmpresa,
            IdentificacaoDoTributo = "11".To<int>(),
            CodigoDaReceita = transacaoDePagamento.CodigoDaReceita
        };

        /// <summary>
        /// Nine credit and transfer modalities share V045 lots. Each transaction writes Segment A
        /// carrying the payee's account, then a Segment B unless NaoGerarSegmentoB is set.
        /// </summary>
        private void AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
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

            var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            // No matching payments means no V045 lot for this group of modalities.
            if (!transacoes.Any()) return;

            var lotes = transacoes.GroupBy(c => new
            {
                c.ModalidadeDePagamento,
                c.TipoDePagamento,
                c.SegmentoDeBoleto,
                c.FormaDePagamentoBancoPadraoConsolidado
            }).ToList();

            foreach (var lote in lotes)
            {
                // The V045 header reserves the lot number that Segment A, Segment B and the
                // trailer reuse.
                var headerDoLoteVersao045 = ObterRegistroHeaderDoLoteVersao045(lote.Key.ModalidadeDePagamento, lote.Key.TipoDePagamento,
                    lote.Key.SegmentoDeBoleto, lote.Key.FormaDePagamentoBancoPadraoConsolidado);

                listaDeRegistros.Add(headerDoLoteVersao045);

                var numeroDeRegistroNoLote = 1;

                var quantidadeDeRegistrosNoLote = 1;

                decimal somatorioDeRegistrosDoLote = default;

                foreach (var transacaoDePagamento in lote.ToList())
                {
                    // Segment A takes the current sequence number, and the counters advance only
                    // after it has been added.
                    var segmentoA = ObterRegistroDeSegmentoCreditoContaCorrente(headerDoLoteVersao045, numeroDeRegistroNoLote, transacaoDePagamento);
                    listaDeRegistros.Add(segmentoA);
                    quantidadeDeRegistrosNoLote++;
                    numeroDeRegistroNoLote++;

                    // Added before the Segment B check, so payments without a Segment B still
                    // count in the lot total.
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

                    // Skipping B also skips its increments, keeping the numbers gapless. With
                    // three transactions and one lacking a B, the count reaches 1 + 5 = 6, and the
                    // trailer reports 7.
                    if (transacaoDePagamento.NaoGerarSegmentoB) continue;

                    var segmentoB = ObterRegistroDeSegmentoB(headerDoLoteVersao045, numeroDeRegistroNoLote, transacaoDePagamento);
                    listaDeRegistros.Add(segmentoB);
                    quantidadeDeRegistrosNoLote++;
                    numeroDeRegistroNoLote++;
                }

                var trailer = ObterRegistroTrailerDoLote(headerDoLoteVersao045.CodigoDoLote, quantidadeDeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(trailer);
            }
        }

        /// <summary>
        /// Payment orders for withdrawal follow the same A and optional B flow as credits, but
        /// their Segment A has no payee bank account.
        /// </summary>
        private void AdicionaLoteERegistrosOrdemDePagamentoADisposicao(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição
            };

            var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            // When there are no such orders, nothing is added and the counter stays unchanged.
            if (!transacoes.Any()) return;

            var lotes = transacoes.GroupBy(c => new
            {
                c.ModalidadeDePagamento,
                c.TipoDePagamento,
                c.SegmentoDeBoleto,
                c.FormaDePagamentoBancoPadraoConsolidado
            }).ToList();

            foreach (var lote in lotes)
            {
                var headerDoLote = ObterRegistroHeaderDoLoteVersao045
                (
                    lote.Key.ModalidadeDePagamento,
                    lote.Key.TipoDePagamento,
                    lote.Key.SegmentoDeBoleto,
                    lote.Key.FormaDePagamentoBancoPadraoConsolidado
                );

                listaDeRegistros.Add(headerDoLote);

                var numeroDeRegistroNoLote = 1;

                var quantidadeDeRegistrosNoLote = 1;

                decimal somatorioDeRegistrosDoLote = default;

                foreach (var transacaoDePagamento in lote.ToList())
                {
                    // A different Segment A builder is used here. It fills only identification,
                    // movement, name, reference, date and value.
                    var segmentoA = ObterRegistroDeSegmentoOrdemDePagamentoADisposicao
                    (
                        headerDoLote,
                        numeroDeRegistroNoLote,
                        transacaoDePagamento
                    );

                    listaDeRegistros.Add(segmentoA);
                    quantidadeDeRegistrosNoLote++;
                    numeroDeRegistroNoLote++;

                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

                    // As with credits, the value is already summed before the optional Segment B
                    // is skipped.
                    if (transacaoDePagamento.NaoGerarSegmentoB) continue;

                    var segmentoB = ObterRegistroDeSegmentoB(headerDoLote, numeroDeRegistroNoLote, transacaoDePagamento);

                    listaDeRegistros.Add(segmentoB);

                    quantidadeDeRegistrosNoLote++;

                    numeroDeRegistroNoLote++;
                }

                // The lot's count covers the header, every A, and every B that was written.
                var trailer = ObterRegistroTrailerDoLote
                (
                    headerDoLote.CodigoDoLote,
                    quantidadeDeRegistrosNoLote,
                    somatorioDeRegistrosDoLote
                );

                listaDeRegistros.Add(trailer);
            }
        }

        /// <summary>
        /// Maps the generic payment type to the Safra service type. Fornecedores becomes Tributos
        /// when the boleto segment is Prefeituras, Saneamento, EnergiaEletricaEGas or
        /// Telecomunicacoes, and stays Fornecedores for any other segment. For example,
        /// Fornecedores with Saneamento gives Tributos, while Salarios ignores the segment.
        /// Unlisted types fall back to Fornecedores, so this method never throws.
        /// </summary>
        private EnumTipoDeServico ConverterParaTipoDePagamento(EnumTipoDePagamentoGenerico tipoDePagamentoGenerico, EnumSegmentoDeBoletoGenerico segmentoDeBoleto)
        {
            return tipoDePagamentoGenerico switch
            {
                EnumTipoDePagamentoGenerico.Fornecedores => segmentoDeBoleto switch
                {
                    EnumSegmentoDeBoletoGenerico.Prefeituras or EnumSegmentoDeBoletoGenerico.Saneamento or EnumSegmentoDeBoletoGenerico.EnergiaEletricaEGas or EnumSegmentoDeBoletoGenerico.Telecomunicacoes => EnumTipoDeServico.Tributos,
                    _ => EnumTipoDeServico.Fornecedores
                },
                EnumTipoDePagamentoGenerico.Salarios => EnumTipoDeServico.Salarios,
                EnumTipoDePagamentoGenerico.Beneficios => EnumTipoDeServico.Beneficios,
                EnumTipoDePagamentoGenerico.Tributos => EnumTipoDeServico.Tributos,
                _ => EnumTipoDeServico.Fornecedores
            };
        }

        /// <summary>
        /// Callers pass a count that already includes the lot header. The +1 adds the trailer
        /// itself, so a lot with a header and two details reports 4.
        /// </summary>
        private static Safra240TrailerDoLote ObterRegistroTrailerDoLote(int loteDeServico, int quantidadeRegistrosNoLote, decimal somatorioDeRegistrosDoLote) => new()
        {
            CodigoDoLote = loteDeServico,
            TotalDaQuantidadeDeRegistrosDoLote = quantidadeRegistrosNoLote + 1,
            TotalValorPagos = somatorioDeRegistrosDoLote
        };

        /// <summary>
        /// Segment B takes the favorecido inscription from the third-party-aware helpers. The
        /// address fields always come from the Cedente, even when the beneficiary is a third party.
        /// </summary>
        private Safra240SegmentoB ObterRegistroDeSegmentoB(Safra240HeaderDoLoteV045 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento) => new Safra240SegmentoB
        {
            CodigoDoLote = headerDoLote.CodigoDoLote,
            NumeroSequencialDoRegistro = numeroSequencialDoLote,
            TipoDaInscricaoDoFavorecido = ObterTipoInscricaoFavorecido(transacaoDePagamento),
            NumerodaInscricaoDoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento),
            EnderecoDoFavorecido = transacaoDePagamento.Cedente.Endereco.RemovaAcentos().EmMaisculo(),
            NumeroDoFavorecido = transacaoDePagamento.Cedente.NumeroDoEndereco.EmMaisculo(),
            ComplementoDoFavorecido = transacaoDePagamento.Cedente.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
            BairroDoFavorecido = transacaoDePagamento.Cedente.BairroDoFavorecido.RemovaAcentos().EmMaisculo(),
            CidadeDoFavorecido = transacaoDePagamento.Cedente.Cidade.RemovaAcentos().EmMaisculo(),
            CepDoFavorecido = transacaoDePagamento.Cedente.Cep.RemovaAcentos().EmMaisculo(),
            EstadoDoFavorecido = transacaoDePagamento.Cedente.Uf.RemovaAcentos().EmMaisculo(),
            ValorDoDocumento = transacaoDePagamento.ValorDoDocumento,
            DataDoVencimento = transacaoDePagamento.DataDePagamento
        };

        /// <summary>
        /// The payee's bank, agency, account and check digits are copied from ContaFavorecido
        /// unchanged, with no symbol removal. The clearing code depends on the transaction's own
        /// consolidated form rather than on the group key alone.
        /// </summary>
        private Safra240SegmentoA ObterRegistroDeSegmentoCreditoContaCorrente(Safra240HeaderDoLoteV045 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento) => new()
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
            NomeDoFavorecido = transacaoDePagamento.Cedente.Nome.RemovaAcentos().ToUpper().EmMaisculo(),
            SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
            DataDoPagamento = transacaoDePagamento.DataDePagamento,
            ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
            Camara = ObterCodigoCamaraCompensadora(transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado),
        };

        /// <summary>
        /// Returns the integer value of the clearing-house enum as text. Salary and savings
        /// credits, and any form not listed, give the Cc code. DocTed gives the Doc code, and the
        /// three TED forms give the TedCip code. For example, TedMesmaTitularidade yields the
        /// TedCip value as a string.
        /// </summary>
        private string ObterCodigoCamaraCompensadora(EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            switch (formaDePagamentoBancoPadraoConsolidado)
            {
                case EnumFormaDePagamentoBancoPadraoConsolidado.CreditoEmContaCorrenteSalario:
                case EnumFormaDePagamentoBancoPadraoConsolidado.CreditoEmContaPoupança:
                    return EnumDeCodigoCamaraCompensacao.Cc.To<int>().ToString();
                case EnumFormaDePagamentoBancoPadraoConsolidado.DocTed:
                    return EnumDeCodigoCamaraCompensacao.Doc.To<int>().ToString();
                case EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade:
                case EnumFormaDePagamentoBancoPadraoConsolidado.TedMesmaTitularidade:
                case EnumFormaDePagamentoBancoPadraoConsolidado.TedParaTransferenciaDeContaInvestimento:
                    return EnumDeCodigoCamaraCompensacao.TedCip.To<int>().ToString();
                default:
                    return EnumDeCodigoCamaraCompensacao.Cc.To<int>().ToString();
            }
        }

        /// <summary>
        /// Sets no payee account fields. The name is passed as given, without accent removal or
        /// upper-casing, unlike the credit Segment A.
        /// </summary>
        private Safra240SegmentoA ObterRegistroDeSegmentoOrdemDePagamentoADisposicao(Safra240HeaderDoLoteV045 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento) => new()
        {
            CodigoDoLote = headerDoLote.CodigoDoLote,
            NumeroSequencialDoRegistro = numeroSequencialDoLote,
            TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
            InstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
            NomeDoFavorecido = transacaoDePagamento.Cedente.Nome,
            SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
            DataDoPagamento = transacaoDePagamento.DataDePagamento,
            ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
        };

        /// <summary>
        /// Segment O for utilities, barcode taxes and FGTS. The barcode has symbols removed and is
        /// upper-cased. The company document number is SeuNumero as given, and the amount due is
        /// ValorDoDocumento.
        /// </summary>
        private Safra240SegmentoO ObterRegistroDeSegmentoO(Safra240HeaderDoLoteV012 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento) => new()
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

        /// <summary>
        /// Fills N2 for DARF without a barcode. The contributor and its inscription are the paying
        /// company from ContaCorrente.Sacado, not the Cedente. Tributo is the fixed string "02" on
        /// every record, and the principal, fine and interest come straight from the transaction.
        /// </summary>
        private Safra240SegmentoN2Darf ObterRegistroDeSegmentoN2DarfNormal(Safra240HeaderDoLoteV012 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento) => new()
        {
            CodigoDoLote = headerDoLote.CodigoDoLote,
            NumeroSequencialDoRegistro = numeroSequencialDoLote,
            TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
            CodigoDeInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
            DataDoPagamento = transacaoDePagamento.DataDePagamento,
            NumeroDocAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero,
            CodigoDaReceita = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
            DataVencimento = transacaoDePagamento.DataDeVencimento,
            TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
            NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
            PeriodoDeApuracao = transacaoDePagamento.DataReferencia,
            NumeroDeReferencia = transacaoDePagamento.NumeroDoDocumento.NoSimbols(),
            Contribuinte = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo().NoSimbols(),
            ValorPrincipal = transacaoDePagamento.ValorPrincipal,
            ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
            ValorDeMulta = transacaoDePagamento.ValorDaMulta,
            ValorDeJuros = transacaoDePagamento.ValorDaMora,
            Tributo = "02"
        };

        /// <summary>
        /// Passes Alteracao, Exclusao and Inclusao through as the integer values of the same
        /// generic enum, and throws for anything else. Because the method is virtual, a derived
        /// generator can supply different codes.
        /// </summary>
        protected virtual int ConverterParaTipoDeMovimento(EnumTiposDeMovimentoGenerico tipoDeMovimento)
        {
            return tipoDeMovimento switch
            {
                EnumTiposDeMovimentoGenerico.Alteracao => EnumTiposDeMovimentoGenerico.Alteracao.To<int>(),
                EnumTiposDeMovimentoGenerico.Exclusao => EnumTiposDeMovimentoGenerico.Exclusao.To<int>(),
                EnumTiposDeMovimentoGenerico.Inclusao => EnumTiposDeMovimentoGenerico.Inclusao.To<int>(),
                _ => throw new Exception($"Tipo de Movimento {tipoDeMovimento} não convertida para Tipo de Movimento do Banco Itaú")
            };
        }

        /// <summary>
        /// The V012 header used by tax, utility, FGTS and DARF lots. It takes the next lot number
        /// and repeats the V040 field set and clean-up exactly.
        /// </summary>
        private Safra240HeaderDoLoteV012 ObterRegistroHeaderDoLoteVersaoV012(EnumModalidadesDePagamentoGenerico modalidadesDePagamento, EnumTipoDePagamentoGenerico tipoDePagamentoGenerico,
            EnumSegmentoDeBoletoGenerico segmentoDeBoleto, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            var registroDeCabecalhoSegmentoJV012 = new Safra240HeaderDoLoteV012
            {
                CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
                TipoDeOperacao = "C",
                TipoDeServico = ConverterParaTipoDePagamento(tipoDePagamentoGenerico, segmentoDeBoleto).To<int>(),
                FormaDePagamento = ConverterParaLancamento(modalidadesDePagamento, formaDePagamentoBancoPadraoConsolidado).To<int>(),
                TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
                DigitoDaAgencia = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos(),
                Conta = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
                DigitoDaConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos(),
                DigitoAgenciaEConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgenciaEConta.RemovaSimbolos(),
                NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                EnderecoDaEmpresa = ContaCorrente.Sacado.Endereco.RemovaAcentos().EmMaisculo(),
                Complemento = ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
                Cep = ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
                Numero = ContaCorrente.Sacado.NumeroDoEndereco.RemovaSimbolos(),
                Cidade = ContaCorrente.Sacado.Cidade.RemovaSimbolos().RemovaEspacos().EmMaisculo(),
                Estado = ContaCorrente.Sacado.Uf.RemovaSimbolos(),
                CodigoDoConvenio = ContaCorrente.NumeroDoConvenio
            };

            return registroDeCabecalhoSegmentoJV012;
        }

        /// <summary>
        /// Builds the V045 header for credit and payment-order lots. Unlike the V040 and V012
        /// builders, it passes the agency and account check digits through without RemovaSimbolos.
        /// </summary>
        private Safra240HeaderDoLoteV045 ObterRegistroHeaderDoLoteVersao045(EnumModalidadesDePagamentoGenerico modalidadesDePagamento, EnumTipoDePagamentoGenerico tipoDePagamentoGenerico,
            EnumSegmentoDeBoletoGenerico segmentoDeBoleto, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            var registroDeCabecalhoLoteVersao045 = new Safra240HeaderDoLoteV045
            {
                CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
                TipoDeOperacao = "C",
                TipoDeServico = ConverterParaTipoDePagamento(tipoDePagamentoGenerico, segmentoDeBoleto).To<int>(),
                FormaDePagamento = ConverterParaLancamento(modalidadesDePagamento, formaDePagamentoBancoPadraoConsolidado).To<int>(),
                TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
                DigitoDaAgencia = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia,
                Conta = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
                DigitoDaConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta,
                DigitoAgenciaEConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgenciaEConta,
                NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                EnderecoDaEmpresa = ContaCorrente.Sacado.Endereco.RemovaAcentos().EmMaisculo(),
                Complemento = ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
                Cep = ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
                Numero = ContaCorrente.Sacado.NumeroDoEndereco.RemovaSimbolos(),
                Cidade = ContaCorrente.Sacado.Cidade.RemovaSimbolos().RemovaEspacos().EmMaisculo(),
                Estado = ContaCorrente.Sacado.Uf.RemovaSimbolos(),
                CodigoDoConvenio = ContaCorrente.NumeroDoConvenio
            };

            return registroDeCabecalhoLoteVersao045;
        }

        /// <summary>
        /// Maps the modality to the Safra form of payment. Both TedCip and TedStr become
        /// TedOutroTitular only when the consolidated form is TedOutraTitularidade, and
        /// TedMesmoTitutlar for any other form. For example, TedStr with TedMesmaTitularidade gives
        /// TedMesmoTitutlar. Every listed modality yields a value, and any other modality throws,
        /// stopping the whole list from being built.
        /// </summary>
        private EnumFormaDePagamento? ConverterParaLancamento(EnumModalidadesDePagamentoGenerico modalidadesDePagamento, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            return modalidadesDePagamento switch
            {
                EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente or EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime => EnumFormaDePagamento.CreditoEmContaCorrenteDoProprioBanco,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca=> EnumFormaDePagamento.CreditoEmContaPoupanca,
                EnumModalidadesDePagamentoGenerico.DocCompe => EnumFormaDePagamento.TransferenciasOutrosBancos,
                EnumModalidadesDePagamentoGenerico.TedCip => formaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade
                    ? EnumFormaDePagamento.TedOutroTitular
                    : EnumFormaDePagamento.TedMesmoTitutlar,
                EnumModalidadesDePagamentoGenerico.TedStr => formaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade
                    ? EnumFormaDePagamento.TedOutroTitular
                    : EnumFormaDePagamento.TedMesmoTitutlar,
                EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias => EnumFormaDePagamento.PagamentoDeContasETributosComCodigoDeBarras,
                EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento => EnumFormaDePagamento.ChequePagamentoAdministrativo,
                EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição => EnumFormaDePagamento.OrdemDePagamento,
                EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros => EnumFormaDePagamento.LiquidacaoDeTitulosDeOutrosBancos,
                EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco => EnumFormaDePagamento.LiquidacaoDeTitulosEmCarteiraDeCobrançaProprioBanco,
                EnumModalidadesDePagamentoGenerico.DarfNormal => EnumFormaDePagamento.DarfNormal,
                EnumModalidadesDePagamentoGenerico.Gps or EnumModalidadesDePagamentoGenerico.DarfSimples or EnumModalidadesDePagamentoGenerico.DareIcmsSp or EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras or EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais or EnumModalidadesDePagamentoGenerico.Darj or EnumModalidadesDePagamentoGenerico.Gare or EnumModalidadesDePagamentoGenerico.Ipva or EnumModalidadesDePagamentoGenerico.Dpvat or EnumModalidadesDePagamentoGenerico.Fgts or EnumModalidadesDePagamentoGenerico.Gnre => EnumFormaDePagamento.PagamentoDeContasETributosComCodigoDeBarras,
                _ => throw new Exception($"Modalidade de Pagamento {modalidadesDePagamento} não convertida para forma de lançamento")
            };
        }

        /// <summary>
        /// The result keeps ListaDePagamentos order and is materialized once, so the Any check and
        /// the GroupBy in each caller read the same snapshot.
        /// </summary>
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro) => ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();

        /// <summary>
        /// The file trailer has to be computed last, since it counts what the list already
        /// contains.
        /// </summary>
        private static void AdicioneTrailler(ICollection<object> listaDeRegistros)
        {
            // Each lot adds exactly one header of one of these three types, so their sum is the
            // number of lots.
            var cabecalhosJV012 = listaDeRegistros.OfType<Safra240HeaderDoLoteV012>().Count();
            var cabecalhosJV040 = listaDeRegistros.OfType<Safra240HeaderDoLoteV040>().Count();
            var cabecalhosV045 = listaDeRegistros.OfType<Safra240HeaderDoLoteV045>().Count();

            var totalDeCabecalhos = cabecalhosJV012 + cabecalhosJV040 + cabecalhosV045;

            // The list already holds the file header and every lot record. The +1 counts this
            // trailer. For example, a file header plus one lot with a header, two details and a
            // trailer makes 5 items, so 6 is reported.
            var quantidadeDeRegistros = listaDeRegistros.Count();
            quantidadeDeRegistros++;

            var registroTrailler = ObterRegistroTrailerDoArquivo(totalDeCabecalhos, quantidadeDeRegistros);
            listaDeRegistros.Add(registroTrailler);
        }

        /// <summary>
        /// The first argument becomes the lot total and the second the record total, which
        /// AdicioneTrailler has already computed including the trailer.
        /// </summary>
        private static Safra240TrailerDoArquivo ObterRegistroTrailerDoArquivo(int quantidadeDeLotes, int quantidadeDeDetalhes) => new()
        {
            TotalDaQuantidadeDeLotes = quantidadeDeLotes,
            TotalDaQuantidadeDeRegistros = quantidadeDeDetalhes
        };

        /// <summary>
        /// Adds the single file header. It must be called first so that the trailer's record count
        /// includes it.
        /// </summary>
        private void AdicioneHeader(ICollection<object> listaDeRegistros)
        {
            var registroDeCabecalho = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroDeCabecalho);
        }

        /// <summary>
        /// Every account field goes through symbol and space removal. The company name is
        /// upper-cased and then stripped of accents. DataDeGeracao and HoraDaGeracao both receive
        /// DataEHoraDaRemessa, and the NSA sequence is NumeroDaRemessa converted to text.
        /// </summary>
        private Safra240HeaderArquivo ObterRegistroHeaderArquivo() => new()
        {
            TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
            NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
            Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos(),
            DigitoDaAgencia = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos().RemovaEspacos(),
            Conta = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos().RemovaEspacos(),
            DigitoDaConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos().RemovaEspacos(),
            DigitoAgenciaEConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgenciaEConta.RemovaSimbolos().RemovaEspacos(),
            NomeDaEmpresa = ContaCorrente.Sacado.Nome.ToUpper().RemovaAcentos(),
            CodigoDoArquivoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
            DataDeGeracao = ContaCorrente.DataEHoraDaRemessa,
            HoraDaGeracao = ContaCorrente.DataEHoraDaRemessa,
            CodigoDoConvenio = ContaCorrente.NumeroDoConvenio,
            SequenciaNsa = ContaCorrente.NumeroDaRemessa.ToString()
        };

        /// <summary>
        /// CPF maps to 1 and CNPJ to 2; any other type throws ArgumentOutOfRangeException. The file
        /// header, every lot header, J52, B and N2 call this method, so an unsupported inscription
        /// type on the company or on a beneficiary stops generation.
        /// </summary>
        private int ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            return tipoDeInscricao switch
            {
                EnumTipoDeInscricaoGenerico.Cpf => 1,
                EnumTipoDeInscricaoGenerico.Cnpj => 2,
                _ => throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao, null)
            };
        }
    }
}
