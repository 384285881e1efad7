/*
 * Builds a Sicredi CNAB 240 payment remittance as an ordered list of record objects, which the
 * FileHelpers multi-record engine created below then writes out. CrieListaDeRegistros adds the
 * file header first, then one group of lots per payment family in a fixed order, then the file
 * trailer. The trailer's counts are taken from everything already in the list. Each family filters
 * the payments of the inherited ContaCorrente by modality and groups them. For each group it
 * writes a lot header, detail segments with a running sequence number, and a lot trailer holding
 * the record count and the sum of payment values. The only state shared between methods is the
 * instance's lot counter. It is advanced each time a lot header is built, so lot numbers follow
 * the order in which the families are called.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Enumeradores;
using MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros.Lote4;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi
{
    /// <summary>
    /// Turns the payments of the inherited ContaCorrente into Sicredi CNAB 240 records. Every lot,
    /// segment and trailer value is derived from that account and from its ListaDePagamentos at the
    /// moment CrieListaDeRegistros runs.
    /// </summary>
    public class RemessaSicrediCnab240 : BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// Sets the inherited LayoutBancario to the Sicredi CNAB 240 layout for every new
        /// generator, before any list is built.
        /// </summary>
        public RemessaSicrediCnab240()
        {
            LayoutBancario = new SicrediCnab240Layout();
        }

        /// <summary>
        /// Last lot number handed out, starting at zero on a new instance. Nothing in this class
        /// resets it, so the lot numbers of a second CrieListaDeRegistros call on the same instance
        /// continue from the first call's last value.
        /// </summary>
        private int _codigoSequencialParaLoteDeServico;

        /// <summary>
        /// Record types must be registered with the engine that writes them. Any new segment class
        /// placed in the record list therefore has to be added to this constructor call as well.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                    typeof(Sicredi240HeaderArquivo),
                    typeof(Sicredi240TrailerDoArquivo),
                    typeof(Sicredi240TrailerDoLote),
                    typeof(Sicredi240HeaderDoLoteV042),
                    typeof(Sicredi240SegmentoA),
                    typeof(Sicredi240SegmentoB),
                    typeof(Sicredi240SegmentoBChavePix),
                    typeof(Sicredi240SegmentoJ),
                    typeof(Sicredi240SegmentoJ52),
                    typeof(Sicredi240SegmentoO),
                    typeof(Sicredi240SegmentoW),
                    typeof(Sicredi240SegmentoN1Gps),
                    typeof(Sicredi240SegmentoN2Darf),
                    typeof(Sicredi240SegmentoN3DarfSimples),
                    typeof(Sicredi240Segmento5),
                    typeof(Sicredi240SegmentoZ)
                );
        }

        /// <summary>
        /// The pre-increment makes the first lot of a fresh instance number 1, the second number 2,
        /// and so on. Only ObterRegistroHeaderDoLoteVersao042 calls it, so each number belongs to
        /// exactly one lot header.
        /// </summary>
        private int ObterProximoNumeroDeLoteDeServico()
        {
            return ++_codigoSequencialParaLoteDeServico;
        }

        private const char CaractereHifen = '-';
        /// <summary>
        /// Maximum length kept from a DOC or TED purpose code. Longer codes are cut to their first
        /// 5 characters in ObterFinalidadeTed and ObterFinalidadeDoc.
        /// </summary>
        private const int TamanhoFinalidadeLayout = 5;
        /// <summary>
        /// Maximum length kept from the part after the first hyphen of the purpose text.
        /// ObterFinalidadeComplementar cuts that part to 2 characters.
        /// </summary>
        private const int TamanhoFinalidadeComplementar = 2;

        /// <summary>
        /// Fixed density value copied into the file header by ObterRegistroHeaderArquivo; it is the
        /// same for every file.
        /// </summary>
        private readonly string _densidadeDoArquivoMultiPagSicredi = "01600";

        /// <summary>
        /// The order of the three steps is required. The header must come first, and the trailer
        /// must come last because AdicioneTrailler counts the lot headers and records already
        /// present in the list.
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
        /// The call order fixes the order of lots in the file and, through the shared counter,
        /// their lot numbers. For example, if there are credit payments and title payments but
        /// nothing else, the credit lots get the lowest numbers and the title lots follow. A family
        /// with no matching payments adds nothing and consumes no lot number.
        /// </summary>
        private void AdicionaLoteERegistros(List<object> listaDeRegistros)
        {
            AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(listaDeRegistros);
            AdicionaLoteERegistrosTransferenciaPix(listaDeRegistros);
            AdicionaLoteERegistrosOrdemDePagamentoADisposicao(listaDeRegistros);
            AdicioneLoteERegistrosTitulosBancarios(listaDeRegistros);
            AdicioneLoteERegistrosPagamentoConcessionarias(listaDeRegistros);
            AdicioneLoteERegistrosTributosComCodigoDeBarrasSegmentoO(listaDeRegistros);
            AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(listaDeRegistros);
            AdicioneLoteERegistrosTributosDarfNormalSemCodigoDeBarras(listaDeRegistros);
        }

        /// <summary>
        /// Writes one lot of N2 segments per group of DARF Normal payments. Each payment gives
        /// exactly one detail record, with no companion segment.
        /// </summary>
        private void AdicioneLoteERegistrosTributosDarfNormalSemCodigoDeBarras(List<object> listaDeRegistros)
        {
            var listaDeModalidadesDePagamento =
                new[] { EnumModalidadesDePagamentoGenerico.DarfNormal };

            var transacoesFiltradas = FiltrarModalidadeDeTransacoesDePagamento(listaDeModalidadesDePagamento);

            if (!transacoesFiltradas.Any())
                return;

            // One lot per distinct combination of modality, payment type, boleto segment and
            // consolidated form. For example, two DARF payments that differ only in
            // SegmentoDeBoleto land in two separate lots, each with its own header and trailer.
            var loteDeServicoDeTributosDarfNormalSemCodigoBarras = transacoesFiltradas
                .GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.SegmentoDeBoleto,
                    c.FormaDePagamentoBancoPadraoConsolidado
                })
                .ToList();

            foreach (var loteDePagamento in loteDeServicoDeTributosDarfNormalSemCodigoBarras)
            {
                // Building the header draws the next lot number. Every detail and the trailer
                // below copy CodigoDoLote from this header, so they stay bound to it.
                var headerDoLote = ObterRegistroHeaderDoLoteVersao042(
                    loteDePagamento.Key.ModalidadeDePagamento,
                    loteDePagamento.Key.TipoDePagamento,
                    loteDePagamento.Key.SegmentoDeBoleto
                );
                listaDeRegistros.Add(headerDoLote);

                // The sequence numbers the details from 1 within each lot. The record count starts
                // at 1 because the lot header is already counted.
                var numeroSequencialDoLote = 1;
                var quantidadeRegistrosNoLote = 1;
                var somatorioDosDocsNoLote = 0m;

                var registrosDeDetalhe = loteDePagamento.ToList();

                foreach (var detalhe in registrosDeDetalhe)
                {
                    // The current sequence value becomes the segment's NumeroSequencialDoRegistro,
                    // so it must be read before the increment below.
                    var segmentoN = ObterRegistroDeSegmentoN2DarfNormal(headerDoLote, numeroSequencialDoLote, detalhe);
                    listaDeRegistros.Add(segmentoN);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    // The lot total adds ValorDoPagamento once per transaction, whatever number of
                    // segments that transaction produced.
                    somatorioDosDocsNoLote += detalhe.ValorDoPagamento;
                }

                // With three payments the count reaches 1 + 3 = 4. ObterRegistroTrailerDoLote then
                // adds one for the trailer itself and writes 5 records.
                var trailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeRegistrosNoLote,
                    somatorioDosDocsNoLote);
                listaDeRegistros.Add(trailerDoLote);
            }
        }

        /// <summary>
        /// FGTS payments produce two records each: an O segment with the barcode data, then a W
        /// segment with the FGTS composition. Each payment therefore adds 2 to both the sequence
        /// and the record count.
        /// </summary>
        private void AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(List<object> listaDeRegistros)
        {
            var listaDeModalidadesDePagamento =
                new[] { EnumModalidadesDePagamentoGenerico.Fgts };

            var transacoesFiltradas = FiltrarModalidadeDeTransacoesDePagamento(listaDeModalidadesDePagamento);

            if (!transacoesFiltradas.Any())
                return;

            var loteDeServicoDeTributosComCodigoBarrasFgts = transacoesFiltradas
                .GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.SegmentoDeBoleto,
                    c.FormaDePagamentoBancoPadraoConsolidado
                })
                .ToList();

            foreach (var loteDePagamento in loteDeServicoDeTributosComCodigoBarrasFgts)
            {
                var headerDoLote = ObterRegistroHeaderDoLoteVersao042(
                    loteDePagamento.Key.ModalidadeDePagamento,
                    loteDePagamento.Key.TipoDePagamento,
                    loteDePagamento.Key.SegmentoDeBoleto
                );
                listaDeRegistros.Add(headerDoLote);

                var numeroSequencialDoLote = 1;
                var quantidadeRegistrosNoLote = 1;
                var somatorioDosDocsNoLote = 0m;

                var registrosDeDetalhe = loteDePagamento.ToList();

                foreach (var detalhe in registrosDeDetalhe)
                {
                    var segmentoO = ObterRegistroDeSegmentoO(headerDoLote, numeroSequencialDoLote, detalhe);
                    listaDeRegistros.Add(segmentoO);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;

                    // The W segment takes the sequence number right after its O segment. For
                    // example, for the first payment of a lot, O gets 1 and W gets 2.
                    var segmentoW = ObterComposicaoFgtsGfip(headerDoLote, numeroSequencialDoLote, detalhe);
                    listaDeRegistros.Add(segmentoW);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;

                    // The amount is added once per FGTS payment, even though the payment wrote two
                    // records.
                    somatorioDosDocsNoLote += detalhe.ValorDoPagamento;
                }

                var trailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeRegistrosNoLote,
                    somatorioDosDocsNoLote);
                listaDeRegistros.Add(trailerDoLote);
            }
        }

        /// <summary>
        /// Utility bill payments are written as O segments, one per transaction, in lots whose
        /// service type is forced to bill and tax payment.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoConcessionarias(List<object> listaDeRegistros)
        {
            var listaDeModalidadesDePagamento =
                new[] { EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias };

            var transacoesFiltradas = FiltrarModalidadeDeTransacoesDePagamento(listaDeModalidadesDePagamento);

            if (!transacoesFiltradas.Any())
                return;

            var loteDeServicoDePagamentoDeConcessionarias = transacoesFiltradas
                .GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.SegmentoDeBoleto,
                    c.FormaDePagamentoBancoPadraoConsolidado
                })
                .ToList();

            foreach (var loteDePagamento in loteDeServicoDePagamentoDeConcessionarias)
            {
                var headerDoLote = ObterRegistroHeaderDoLoteVersao042(
                    loteDePagamento.Key.ModalidadeDePagamento,
                    loteDePagamento.Key.TipoDePagamento,
                    loteDePagamento.Key.SegmentoDeBoleto
                );
                // This replaces the service type that ObterRegistroHeaderDoLoteVersao042 derived
                // from the payment type. It must happen before the header is added, so the written
                // header carries the forced value.
                headerDoLote.TipoDeServico = EnumTipoDeServicoSicredi.PagamentoDeContaETributos.To<int>();
                listaDeRegistros.Add(headerDoLote);

                var numeroSequencialDoLote = 1;
                var quantidadeRegistrosNoLote = 1;
                var somatorioDosDocsNoLote = 0m;

                var registrosDeDetalhe = loteDePagamento.ToList();

                foreach (var detalhe in registrosDeDetalhe)
                {
                    var segmentoO = ObterRegistroDeSegmentoO(headerDoLote, numeroSequencialDoLote, detalhe);
                    listaDeRegistros.Add(segmentoO);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    somatorioDosDocsNoLote += detalhe.ValorDoPagamento;
                }

                var trailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeRegistrosNoLote,
                    somatorioDosDocsNoLote);
                listaDeRegistros.Add(trailerDoLote);
            }
        }

        /// <summary>
        /// Maps the generic movement instruction to Sicredi's two-character code. Both inclusion
        /// and scheduling authorization give "00", and pending inclusion shares "09" with revoking
        /// authorization. Any value without a case reaches the exception below.
        /// </summary>
        private static string ConverterParaCodigoDeInstrucaoDeMovimento(
            EnumCodigosDoMovimentoGenerico codigoDeInstrucaoDeMovimento)
        {
            switch (codigoDeInstrucaoDeMovimento)
            {
                case EnumCodigosDoMovimentoGenerico.InclusaoDePagamento:
                    return "00";

                case EnumCodigosDoMovimentoGenerico.AutorizaAgendamento:
                    return "00";

                case EnumCodigosDoMovimentoGenerico.DesautorizaAgendamento:
                    return "09"; //Evento 9

                case EnumCodigosDoMovimentoGenerico.ReAutorizarAgendamento:
                    return "11"; //Evento 11

                case EnumCodigosDoMovimentoGenerico.InclusaoDePagamentoPendente:
                    return "09"; // Evento 9

                case EnumCodigosDoMovimentoGenerico.ExclusaoDePagamento:
                    return "99"; // Evento 99
            }

            // Stops generation for an unmapped instruction, so no file is produced with a blank
            // instruction code.
            throw new Exception(
                $"Instrucao de Movimento {codigoDeInstrucaoDeMovimento} não convertida para Instrucao De Movimento do Sicredi"
            );
        }

        /// <summary>
        /// Barcode tax modalities all share O-segment lots. They still split into separate lots per
        /// modality through the grouping key, so, for example, IPVA and GNRE payments never share a
        /// lot.
        /// </summary>
        private void AdicioneLoteERegistrosTributosComCodigoDeBarrasSegmentoO(List<object> listaDeRegistros)
        {
            var listaDeModalidadesDePagamento =
                new[]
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

            var transacoesFiltradas = FiltrarModalidadeDeTransacoesDePagamento(listaDeModalidadesDePagamento);

            if (!transacoesFiltradas.Any())
                return;

            var loteDeServicoDeTributosComCodigoBarras = transacoesFiltradas
                .GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.SegmentoDeBoleto,
                    c.FormaDePagamentoBancoPadraoConsolidado
                })
                .ToList();

            foreach (var loteDePagamento in loteDeServicoDeTributosComCodigoBarras)
            {
                var headerDoLote = ObterRegistroHeaderDoLoteVersao042(
                    loteDePagamento.Key.ModalidadeDePagamento,
                    loteDePagamento.Key.TipoDePagamento,
                    loteDePagamento.Key.SegmentoDeBoleto
                );
                listaDeRegistros.Add(headerDoLote);

                var numeroSequencialDoLote = 1;
                var quantidadeRegistrosNoLote = 1;
                var somatorioDosDocsNoLote = 0m;

                var registrosDeDetalhe = loteDePagamento.ToList();

                foreach (var detalhe in registrosDeDetalhe)
                {
                    var detalheSegmentoO = ObterRegistroDeSegmentoO(headerDoLote, numeroSequencialDoLote, detalhe);

                    listaDeRegistros.Add(detalheSegmentoO);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    somatorioDosDocsNoLote += detalhe.ValorDoPagamento;
                }

                var trailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeRegistrosNoLote,
                    somatorioDosDocsNoLote);
                listaDeRegistros.Add(trailerDoLote);
            }
        }

        /// <summary>
        /// Bank slips from Sicredi itself and from other banks are written as J segments. Each is
        /// optionally followed by a J52 segment with payer, beneficiary and drawer data.
        /// </summary>
        private void AdicioneLoteERegistrosTitulosBancarios(ICollection<object> listaDeRegistros)
        {
            var listaDeModalidadesDePagamento =
                new[]
                {
                    EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco,
                    EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros
                };

            var transacoesFiltradas = FiltrarModalidadeDeTransacoesDePagamento(listaDeModalidadesDePagamento);

            if (!transacoesFiltradas.Any())
                return;

            var loteDeServicoDeTitulosBancario = transacoesFiltradas
                .GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.SegmentoDeBoleto,
                    c.FormaDePagamentoBancoPadraoConsolidado
                })
                .ToList();

            foreach (var loteDePagamento in loteDeServicoDeTitulosBancario)
            {
                var headerDoLote = ObterRegistroHeaderDoLoteVersao042(
                    loteDePagamento.Key.ModalidadeDePagamento,
                    loteDePagamento.Key.TipoDePagamento,
                    loteDePagamento.Key.SegmentoDeBoleto
                );
                // Overrides the derived service type for every title lot, regardless of payment
                // type or boleto segment.
                headerDoLote.TipoDeServico = EnumTipoDeServicoSicredi.BloquetoEletronico.To<int>();
                listaDeRegistros.Add(headerDoLote);

                var numeroSequencialDoLote = 1;
                var quantidadeRegistrosNoLote = 1;
                var somatorioDosDocsNoLote = 0m;

                var registrosDeDetalhe = loteDePagamento.ToList();

                foreach (var detalhe in registrosDeDetalhe)
                {
                    var detalheSegmentoJ = ObterRegistroDeSegmentoJ(headerDoLote, numeroSequencialDoLote, detalhe);

                    listaDeRegistros.Add(detalheSegmentoJ);

                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    somatorioDosDocsNoLote += detalhe.ValorDoPagamento;

                    // When J52 is suppressed, only the J segment's sequence and count increments
                    // apply, and the next payment's J takes the following number.
                    if (detalhe.NaoGerarSegmentoJ52)
                    {
                        continue;
                    }

                    // J52 derives its sequence as the J number plus 1, which equals the already
                    // incremented numeroSequencialDoLote. For example, a J at 3 gives a J52 at 4,
                    // and the next J gets 5.
                    var detalheSegmentoJ52 = ObterRegistroJ52(detalhe, detalheSegmentoJ);

                    listaDeRegistros.Add(detalheSegmentoJ52);

                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                }

                var trailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeRegistrosNoLote,
                    somatorioDosDocsNoLote);
                listaDeRegistros.Add(trailerDoLote);
            }
        }

        /// <summary>
        /// Fills the J52 record from three sources: the company account's Sacado as payer, the
        /// beneficiary chosen by the J52 helpers, and the Cedente as drawer when the beneficiary is
        /// a third party. Its movement code is always "01", unlike J, which uses the converted
        /// instruction.
        /// </summary>
        private Sicredi240SegmentoJ52 ObterRegistroJ52(TransacaoDePagamento transacaoDePagamento,
            Sicredi240SegmentoJ detalheSegmentoJ)
        {
            var detalheR3 = new Sicredi240SegmentoJ52
            {
                CodigoDoLote = detalheSegmentoJ.CodigoDoLote,
                NumeroSequencialDoRegistro = detalheSegmentoJ.NumeroSequencialDoRegistro + 1,
                CodigodeMovimentoDeRemessa = "01",
                TipoDeInscricaoDoPagador = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDeInscricaoDoPagador = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                NomeDoPagador = ContaCorrente.Sacado.Nome.RemovaAcentos(),
                TipoDeInscricaoDoBeneficiario = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumeroDeInscricaoDoBeneficiario = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
                NomeDoBeneficiario = ObterNomeDoBeneficiarioJ52(transacaoDePagamento),
                TipoDeInscricaoDoSacador = ObterTipoInscricaoSacador(transacaoDePagamento),
                NumeroDeInscricaoDoSacador = ObterNumeroDeInscricaoDoSacadorJ52(transacaoDePagamento),
                NomeDoSacador = ObterNomeDoSacadorJ52(transacaoDePagamento)
            };

            return detalheR3;
        }

        /// <summary>
        /// A non-empty InscricaoTerceiro is used whether or not BeneficiarioTerceiro is set;
        /// otherwise the Cedente's document is used. Non-CNPJ values are zero-filled to 11 and
        /// space-filled to 14. For example, a 9-character value becomes two zeros, the 9
        /// characters, then three spaces. CNPJ values are zero-filled on the left to 15.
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
        /// Uses the Cedente name unless the payment has a third-party beneficiary with a non-blank
        /// name. Either way the name is trimmed, stripped of accents and upper-cased.
        /// </summary>
        private string ObterNomeDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            if (!transacaoDePagamento.BeneficiarioTerceiro)
                return transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo();

            return string.IsNullOrEmpty(transacaoDePagamento.NomeDoTerceiro?.Trim())
                ? transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo()
                : transacaoDePagamento.NomeDoTerceiro?.Trim().RemovaAcentos().EmMaisculo();
        }

        /// <summary>
        /// A drawer exists only when the beneficiary is a third party, in which case the Cedente is
        /// the drawer. Otherwise the type is 0 and no inscription mapping is attempted.
        /// </summary>
        private int ObterTipoInscricaoSacador(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro
                ? ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao)
                : 0;
        }

        /// <summary>
        /// A null name is returned when there is no third-party beneficiary, leaving the drawer
        /// name to the record's own handling of null.
        /// </summary>
        private string ObterNomeDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            return !transacaoDePagamento.BeneficiarioTerceiro
                ? null
                : transacaoDePagamento.Cedente.Nome?.EmMaisculo().RemovaAcentos();
        }

        /// <summary>
        /// Same padding rule as the beneficiary number, applied to the Cedente. The result is null
        /// when the beneficiary is not a third party, which matches the type 0 above.
        /// </summary>
        private string ObterNumeroDeInscricaoDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            return !transacaoDePagamento.BeneficiarioTerceiro
                ? null
                : transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
                    ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                    : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
        }

        /// <summary>
        /// Builds the J segment from the barcode, due date and amounts of a bank slip payment. It
        /// converts both the movement type and the instruction, so unmapped values throw here.
        /// </summary>
        private Sicredi240SegmentoJ ObterRegistroDeSegmentoJ(Sicredi240HeaderDoLoteV042 headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // The title value is ValorDoDocumento. Discount plus rebate and fine plus interest are
            // summed into single fields. For example, a discount of 5 and a rebate of 2 write 7.
            var detalheR3 = new Sicredi240SegmentoJ
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento).ToString(),
                InstrucaoParaMovimento =
                    ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                NomeDoFavorecido = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                DataDeVencimento = transacaoDePagamento.DataDeVencimento,
                ValorDoTitulo = transacaoDePagamento.ValorDoDocumento,
                ValorDoDescontoMaisAbatimento = transacaoDePagamento.ValorDoDesconto +
                                                transacaoDePagamento.ValorDoAbatimento,
                ValorDoAcrescimo = transacaoDePagamento.ValorDaMulta + transacaoDePagamento.ValorDaMora,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo()
            };

            return detalheR3;
        }

        /// <summary>
        /// Copies the company inscription type and number from the lot header rather than reading
        /// them again. The W segment then matches the header of the lot it belongs to.
        /// </summary>
        private Sicredi240SegmentoW ObterComposicaoFgtsGfip(Sicredi240HeaderDoLoteV042 headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var detalheSegmentoW = new Sicredi240SegmentoW
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                IdentificadorDoFgts = transacaoDePagamento.IdentificadorFgts,
                TipoDaInscricaoDaEmpresa = headerDoLote.TipoDaInscricaoDaEmpresa,
                NumeroDaInscricaoDaEmpresa = headerDoLote.NumeroDaInscricaoDaEmpresa,
                IdentificacaoDoTributo = EnumTributoSicredi.TributoFgts.To<int>(),
                CodigoDaReceita = transacaoDePagamento.CodigoDaReceita,
                IdentificaUsoDaInformacao = TipoDeInformacaoSicredi.EmpresaBancoNaoValida.To<int>().ToString()
            };

            return detalheSegmentoW;
        }


        /// <summary>
        /// Account credits, DOC, TED, administrative cheques and the other listed transfers are
        /// written as A segments. Each is followed by a B segment with the payee address unless
        /// NaoGerarSegmentoB is set.
        /// </summary>
        private void AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(ICollection<object> listaDeRegistros)
        {
            var listaDeModalidadesDePagamento =
                new[]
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

            var transacoesFiltradas = FiltrarModalidadeDeTransacoesDePagamento(listaDeModalidadesDePagamento);

            if (!transacoesFiltradas.Any())
                return;

            var loteDeServicoDeCreditoEmContaCorrenteDocTed = transacoesFiltradas
                .GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.SegmentoDeBoleto,
                    c.FormaDePagamentoBancoPadraoConsolidado
                })
                .ToList();

            foreach (var loteDePagamento in loteDeServicoDeCreditoEmContaCorrenteDocTed)
            {
                var headerDoLote = ObterRegistroHeaderDoLoteVersao042(loteDePagamento.Key.ModalidadeDePagamento,
                    loteDePagamento.Key.TipoDePagamento, loteDePagamento.Key.SegmentoDeBoleto);

                // Supplier payments get the Sicredi supplier service code. Other payment types
                // keep the value derived in ObterRegistroHeaderDoLoteVersao042.
                if (loteDePagamento.Key.TipoDePagamento == EnumTipoDePagamentoGenerico.Fornecedores)
                    headerDoLote.TipoDeServico = EnumTipoDeServicoSicredi.PagamentoFornecedor.To<int>();

                listaDeRegistros.Add(headerDoLote);

                var numeroSequencialDoLote = 1;
                var quantidadeRegistrosNoLote = 1;
                var somatorioDosDocsNoLote = 0m;

                var registrosDeDetalhe = loteDePagamento.ToList();

                foreach (var detalhe in registrosDeDetalhe)
                {
                    var detalheA = ObterRegistroDeSegmentoCreditoContaCorrente(headerDoLote, numeroSequencialDoLote,
                        detalhe);

                    listaDeRegistros.Add(detalheA);

                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    somatorioDosDocsNoLote += detalhe.ValorDoPagamento;

                    // Skipping B leaves the sequence pointing at the next A. So a lot where every
                    // payment skips B numbers its A segments 1, 2, 3 and so on.
                    if (detalhe.NaoGerarSegmentoB)
                    {
                        continue;
                    }

                    var detalheB = ObterRegistroDeSegmentoB(headerDoLote, numeroSequencialDoLote, detalhe);

                    listaDeRegistros.Add(detalheB);

                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                }

                var trailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeRegistrosNoLote,
                    somatorioDosDocsNoLote);
                listaDeRegistros.Add(trailerDoLote);
            }
        }

        /// <summary>
        /// Pix transfers always produce an A segment followed by a B segment holding the Pix key or
        /// the account fallback. Each transfer therefore adds 2 to the sequence and to the record
        /// count.
        /// </summary>
        private void AdicionaLoteERegistrosTransferenciaPix(ICollection<object> listaDeRegistros)
        {
            var listaDeModalidadesDePagamento =
                new[]
                {
                    EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco,
                    EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco
                };

            var transacoesFiltradas = FiltrarModalidadeDeTransacoesDePagamento(listaDeModalidadesDePagamento);

            if (!transacoesFiltradas.Any())
                return;

            // Unlike the other families, FormaDePagamentoBancoPadraoConsolidado is not part of
            // this key. Pix payments that differ only in that value share one lot.
            var loteDeServicoPixTransferencia = transacoesFiltradas.GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.SegmentoDeBoleto
                })
                .ToList();

            foreach (var loteDePagamento in loteDeServicoPixTransferencia)
            {
                var headerDoLote = ObterRegistroHeaderDoLoteVersao042(loteDePagamento.Key.ModalidadeDePagamento,
                    loteDePagamento.Key.TipoDePagamento, loteDePagamento.Key.SegmentoDeBoleto);

                var registrosDeDetalhe = loteDePagamento.ToList();

                listaDeRegistros.Add(headerDoLote);

                var numeroSequencialDoLote = 1;
                var quantidadeRegistrosNoLote = 1;
                var somatorioDosDocsNoLote = 0m;

                foreach (var detalhe in registrosDeDetalhe)
                {
                    var detalheA = ObterRegistroDeSegmentoATransacaoPix(headerDoLote, numeroSequencialDoLote, detalhe);

                    listaDeRegistros.Add(detalheA);

                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    somatorioDosDocsNoLote += detalhe.ValorDoPagamento;

                    // There is no flag to suppress this B segment here. The key or account data it
                    // carries goes with every Pix A segment.
                    var detalheBChavePix = ObterRegistroDeSegmentoBChavePix(headerDoLote, numeroSequencialDoLote,
                        detalhe);

                    listaDeRegistros.Add(detalheBChavePix);

                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                }

                var trailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeRegistrosNoLote,
                    somatorioDosDocsNoLote);
                listaDeRegistros.Add(trailerDoLote);
            }
        }

        /// <summary>
        /// Payment orders held for withdrawal use the A segment variant without payee bank details.
        /// The B segment follows under the same NaoGerarSegmentoB rule as the credit lots.
        /// </summary>
        private void AdicionaLoteERegistrosOrdemDePagamentoADisposicao(ICollection<object> listaDeRegistros)
        {
            var listaDeModalidadesDePagamento =
                new[]
                {
                    EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição
                };

            var transacoesFiltradas = FiltrarModalidadeDeTransacoesDePagamento(listaDeModalidadesDePagamento);

            if (!transacoesFiltradas.Any())
                return;

            var loteDeServiCreditoEmContaCorrenteDocTed = transacoesFiltradas
                .GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.SegmentoDeBoleto,
                    c.FormaDePagamentoBancoPadraoConsolidado
                })
                .ToList();

            foreach (var loteDePagamento in loteDeServiCreditoEmContaCorrenteDocTed)
            {
                var headerDoLote = ObterRegistroHeaderDoLoteVersao042(loteDePagamento.Key.ModalidadeDePagamento,
                    loteDePagamento.Key.TipoDePagamento, loteDePagamento.Key.SegmentoDeBoleto);

                if (loteDePagamento.Key.TipoDePagamento == EnumTipoDePagamentoGenerico.Fornecedores)
                    headerDoLote.TipoDeServico = EnumTipoDeServicoSicredi.PagamentoFornecedor.To<int>();

                listaDeRegistros.Add(headerDoLote);

                var numeroSequencialDoLote = 1;
                var quantidadeRegistrosNoLote = 1;
                var somatorioDosDocsNoLote = 0m;

                var registrosDeDetalhe = loteDePagamento.ToList();

                foreach (var detalhe in registrosDeDetalhe)
                {
                    var detalheA = ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(headerDoLote,
                        numeroSequencialDoLote, detalhe);

                    listaDeRegistros.Add(detalheA);

                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    somatorioDosDocsNoLote += detalhe.ValorDoPagamento;

                    if (detalhe.NaoGerarSegmentoB)
                    {
                        continue;
                    }

                    var detalheB = ObterRegistroDeSegmentoB(headerDoLote, numeroSequencialDoLote, detalhe);

                    listaDeRegistros.Add(detalheB);

                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                }

                var trailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, quantidadeRegistrosNoLote,
                    somatorioDosDocsNoLote);
                listaDeRegistros.Add(trailerDoLote);
            }
        }

        /// <summary>
        /// Derives the lot header's service type. Supplier payments whose boleto segment is energy
        /// and gas, telecommunications or sanitation become the utilities service. Other supplier
        /// payments stay suppliers, and salaries, benefits and taxes map one to one.
        /// </summary>
        private EnumTipoDeServico ConverterParaTipoDePagamento
        (
            EnumTipoDePagamentoGenerico tipoDePagamentoGenerico,
            EnumSegmentoDeBoletoGenerico segmentoDeBoletoGenerico
        )
        {
            var segmentosDeServico = new List<EnumSegmentoDeBoletoGenerico>
            {
                EnumSegmentoDeBoletoGenerico.EnergiaEletricaEGas,
                EnumSegmentoDeBoletoGenerico.Telecomunicacoes,
                EnumSegmentoDeBoletoGenerico.Saneamento
            };

            switch (tipoDePagamentoGenerico)
            {
                case EnumTipoDePagamentoGenerico.Fornecedores:
                    return segmentosDeServico.Contains(segmentoDeBoletoGenerico)
                        ? EnumTipoDeServico.PagamentoDeConcessionariasSaneamentoEnergiaETelecomunicacoes
                        : EnumTipoDeServico.Fornecedores;

                case EnumTipoDePagamentoGenerico.Salarios:
                    return EnumTipoDeServico.Salarios;

                case EnumTipoDePagamentoGenerico.Beneficios:
                    return EnumTipoDeServico.Beneficios;

                case EnumTipoDePagamentoGenerico.Tributos:
                    return EnumTipoDeServico.Tributos;
            }

            // Any payment type without a case falls back to suppliers instead of throwing.
            return EnumTipoDeServico.Fornecedores;
        }

        /// <summary>
        /// Receives the count of header plus details and adds 1 for the trailer itself. For
        /// example, 4 becomes 5. The total is the ValorDoPagamento sum passed in by the caller.
        /// </summary>
        private static Sicredi240TrailerDoLote ObterRegistroTrailerDoLote(int loteDeServico,
            int quantidadeRegistrosNoLote,
            decimal somatorioDeRegistrosDoLote)
        {
            return new Sicredi240TrailerDoLote
            {
                CodigoDoLote = loteDeServico,
                TotalDaQuantidadeDeRegistrosDoLote = ++quantidadeRegistrosNoLote,
                TotalValorPagos = somatorioDeRegistrosDoLote,
            };
        }

        /// <summary>
        /// Payee document data follows the third-party rule of ObterTipoInscricaoFavorecido and
        /// ObterInscricaoDoFavorecido. The address fields always come from the Cedente, and each is
        /// accent-stripped and upper-cased except the number.
        /// </summary>
        private Sicredi240SegmentoB ObterRegistroDeSegmentoB(Sicredi240HeaderDoLoteV042 headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var detalheB = new Sicredi240SegmentoB
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDaInscricaoDoFavorecido = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumerodaInscricaoDoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento),
                EnderecoDoFavorecido = transacaoDePagamento.Cedente.Endereco.RemovaAcentos().EmMaisculo(),
                NumeroDoFavorecido = transacaoDePagamento.Cedente.NumeroDoEndereco.EmMaisculo(),
                ComplementoDoFavorecido = transacaoDePagamento.Cedente.ComplementoDoEndereco.RemovaAcentos()
                    .EmMaisculo(),
                BairroDoFavorecido = transacaoDePagamento.Cedente.BairroDoFavorecido.RemovaAcentos().EmMaisculo(),
                CidadeDoFavorecido = transacaoDePagamento.Cedente.Cidade.RemovaAcentos().EmMaisculo(),
                CepDoFavorecido = transacaoDePagamento.Cedente.Cep.RemovaAcentos().EmMaisculo(),
                EstadoDoFavorecido = transacaoDePagamento.Cedente.Uf.RemovaAcentos().EmMaisculo()
            };
            return detalheB;
        }

        /// <summary>
        /// Builds the Pix B segment in two modes. If a usable key remains after the checks below,
        /// it is sent as is. Otherwise the record switches to type "05" and carries agency, account
        /// and institution data instead of a key.
        /// </summary>
        private Sicredi240SegmentoBChavePix ObterRegistroDeSegmentoBChavePix(Sicredi240HeaderDoLoteV042 headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // Padding " " on the left to width 5 yields five spaces. These are prefixed to the
            // user information when the account fallback is used.
            var espacoReservado = " ".PadLeft(5);
            var detalheBChavePix = new Sicredi240SegmentoBChavePix
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeInscricaoDoFavorecido = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumeroDeInscricaoDoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento)?.Trim().PadLeft(14, '0'),
                TipoDeChavePix = transacaoDePagamento.TipoChavePix.To<int>().ToString("00"),
                ChavePix = transacaoDePagamento.ChavePix,
            };

            // Phone keys keep only what remains after NoSimbols and NoSpaces. The comparison below
            // therefore sees the cleaned key.
            if (transacaoDePagamento.TipoChavePix == TipoChavePixEnum.ChaveTelefone)
            {
                detalheBChavePix.ChavePix = transacaoDePagamento.ChavePix?.NoSimbols().NoSpaces();
            }

            // A key identical to the padded payee document is dropped to empty. That sends the
            // payment to the account fallback unless the key type is CPF/CNPJ.
            if (detalheBChavePix.ChavePix == detalheBChavePix.NumeroDeInscricaoDoFavorecido)
            {
                detalheBChavePix.ChavePix = string.Empty;
            }

            // For CPF/CNPJ keys the key field is cleared in every case. The document already sits
            // in NumeroDeInscricaoDoFavorecido.
            if (transacaoDePagamento.TipoChavePix == TipoChavePixEnum.ChaveCpfCnpj)
            {
                detalheBChavePix.ChavePix = null;
            }

            // Because && binds tighter than ||, this reads as (key is not the text of NaoDefinido
            // and is not blank) or (type is CPF/CNPJ). Either way the segment is returned with its
            // key fields as set above.
            if (detalheBChavePix.ChavePix != TipoChavePixEnum.NaoDefinido.ToString() &&
                !string.IsNullOrEmpty(detalheBChavePix.ChavePix?.Trim()) ||
                transacaoDePagamento.TipoChavePix == TipoChavePixEnum.ChaveCpfCnpj)
                return detalheBChavePix;
            // Missing agency or account numbers become empty strings, so the concatenation below
            // never inserts the text of a null.
            var numeroDaAgencia = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia ?? "";
            var numeroDaConta = transacaoDePagamento.ContaFavorecido.NumeroDaConta ?? "";

            // Joins the padded payee document, the ISPB code found for the bank code zero-filled
            // to 3 (for example "1" becomes "001"), and the account type as two digits. A failed
            // ISPB lookup yields null through ?., and string concatenation treats that null as
            // empty.
            var informacaoEntreUsuarios = detalheBChavePix.NumeroDeInscricaoDoFavorecido
                                          + BancoIspb.ObterPor(transacaoDePagamento.ContaFavorecido.CodigoDoBanco
                                              ?.PadLeft(3, '0'))?.CodigoIspb
                                          + transacaoDePagamento.ContaFavorecido.TipoConta.To<int>().ToString("00");

            // From here the record describes the account instead of a key. The type is set to
            // "05", the information gets the five-space prefix, and the key field holds agency
            // followed by account with no separator.
            detalheBChavePix.TipoDeChavePix = "05";
            detalheBChavePix.InformacaoEntreUsuarios = espacoReservado + informacaoEntreUsuarios;
            detalheBChavePix.ChavePix = numeroDaAgencia + numeroDaConta;

            return detalheBChavePix;
        }

        /// <summary>
        /// The type comes from the Cedente or from the third party, depending on
        /// BeneficiarioTerceiro. Both go through ObterTipoDeInscricao, which throws for anything
        /// other than CPF or CNPJ.
        /// </summary>
        private int ObterTipoInscricaoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            return !transacaoDePagamento.BeneficiarioTerceiro
                ? ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao)
                : ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro);
        }

        /// <summary>
        /// Returns the document after RemovaSimbolos, from the Cedente or from InscricaoTerceiro,
        /// following the same BeneficiarioTerceiro rule as the type.
        /// </summary>
        private static string ObterInscricaoDoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            return !transacaoDePagamento.BeneficiarioTerceiro
                ? transacaoDePagamento.Cedente.CnpjCpf.RemovaSimbolos()
                : transacaoDePagamento.InscricaoTerceiro.RemovaSimbolos();
        }

        /// <summary>
        /// The A segment for credits, DOC and TED carries the payee's full bank data. Clearing
        /// house and purpose fields are filled only for the forms that use them, and are empty for
        /// the others.
        /// </summary>
        private Sicredi240SegmentoA ObterRegistroDeSegmentoCreditoContaCorrente(
            Sicredi240HeaderDoLoteV042 headerDoLote, int numeroSequencialDoLote,
            TransacaoDePagamento transacaoDePagamento)
        {
            var detalheA = new Sicredi240SegmentoA
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento).ToString(),
                InstrucaoParaMovimento =
                    ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                AgenciaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,
                AgenciaFavorecidoDigito = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgencia,
                ContaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaConta,
                ContaFavorecidoDigito = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta,
                ContaFavorecidoDigitoAgenciaEConta = transacaoDePagamento.ContaFavorecido
                    .DigitoVerificadorDaAgenciaEConta,
                NomeDoFavorecido = transacaoDePagamento.Cedente.Nome,
                SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                Camara = ObterCamaraCompensadoraParaDocTed(transacaoDePagamento),
                FinalidadeDoc = ObterFinalidadeDoc(transacaoDePagamento),
                FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
                FinalidadeComplementar = ObterFinalidadeComplementar(transacaoDePagamento)
            };
            return detalheA;
        }

        /// <summary>
        /// Pix A segments always use clearing house "009" and start with full bank data plus the
        /// account type as two digits. The two checks below then adjust them according to whether a
        /// Pix key is present.
        /// </summary>
        private Sicredi240SegmentoA ObterRegistroDeSegmentoATransacaoPix(Sicredi240HeaderDoLoteV042 headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var detalheA = new Sicredi240SegmentoA
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento).ToString(),
                InstrucaoParaMovimento =
                    ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                NomeDoFavorecido = transacaoDePagamento.Cedente.Nome,
                SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                AgenciaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,
                AgenciaFavorecidoDigito = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgencia,
                ContaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaConta,
                ContaFavorecidoDigito = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta,
                ContaFavorecidoDigitoAgenciaEConta = transacaoDePagamento.ContaFavorecido
                    .DigitoVerificadorDaAgenciaEConta,
                Camara = "009",
                FinalidadeDoc = ObterFinalidadeDoc(transacaoDePagamento),
                FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
                FinalidadeComplementar = ObterFinalidadeComplementar(transacaoDePagamento),
                Informacao2 = transacaoDePagamento.ContaFavorecido.TipoConta.To<int>().ToString("00")
            };

            // With a key, the bank, agency and account fields and their digits are blanked. The
            // account type becomes the addressing-key code, written with ToString() and no
            // two-digit format.
            if (!string.IsNullOrEmpty(transacaoDePagamento.ChavePix))
            {
                detalheA.BancoFavorecido = string.Empty;
                detalheA.AgenciaFavorecido = string.Empty;
                detalheA.ContaFavorecido = string.Empty;
                detalheA.AgenciaFavorecidoDigito = string.Empty;
                detalheA.ContaFavorecidoDigito = string.Empty;
                detalheA.Informacao2 = TipoContaBancariaEnum.ChaveDeEnderecamento.To<int>().ToString();
            }

            // Without a key, an account type of addressing key cannot be sent as it is. It is
            // rewritten as checking account in two-digit form.
            if (string.IsNullOrEmpty(transacaoDePagamento.ChavePix) &&
                transacaoDePagamento.ContaFavorecido.TipoConta == TipoContaBancariaEnum.ChaveDeEnderecamento)
            {
                detalheA.Informacao2 = TipoContaBancariaEnum.ContaCorrente.To<int>().ToString("00");
            }

            return detalheA;
        }

        /// <summary>
        /// Payment orders for withdrawal carry no payee bank or account fields, only name,
        /// reference, date, amount, and the clearing house and purpose values.
        /// </summary>
        private Sicredi240SegmentoA ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(
            Sicredi240HeaderDoLoteV042 headerDoLote, int numeroSequencialDoLote,
            TransacaoDePagamento transacaoDePagamento)
        {
            var detalheA = new Sicredi240SegmentoA
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento).ToString(),
                InstrucaoParaMovimento =
                    ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                NomeDoFavorecido = transacaoDePagamento.Cedente.Nome,
                SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                Camara = ObterCamaraCompensadoraParaDocTed(transacaoDePagamento),
                FinalidadeDoc = ObterFinalidadeDoc(transacaoDePagamento),
                FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
                FinalidadeComplementar = ObterFinalidadeComplementar(transacaoDePagamento)
            };
            return detalheA;
        }

        /// <summary>
        /// Splits the purpose text on hyphens and keeps the second part, cut to 2 characters. For
        /// example, "10-ABC" gives "AB" and "10-X" gives "X". Text with no hyphen gives an empty
        /// string.
        /// </summary>
        private string ObterFinalidadeComplementar(TransacaoDePagamento transacaoDePagamento)
        {
            var codigoDeFinalidadeComplementar = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split('-');

            return codigoDeFinalidadeComplementar.Length > decimal.One
                ? codigoDeFinalidadeComplementar[1].Length > TamanhoFinalidadeComplementar
                    ? codigoDeFinalidadeComplementar[1].Substring(0, TamanhoFinalidadeComplementar)
                    : codigoDeFinalidadeComplementar[1]
                : string.Empty;
        }

        /// <summary>
        /// Applies only to the TED forms and is empty for every other form. The purpose is either
        /// the whole value, when EhSomenteNumeros holds for it, or the part before the first
        /// hyphen, and in both cases it is cut to 5 characters.
        /// </summary>
        private string ObterFinalidadeTed(TransacaoDePagamento transacaoDePagamento)
        {
            var tipoDoLancamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento);

            if (
                tipoDoLancamento != EnumFormaDePagamentoSicredi.TedOutraTitularidade
                && tipoDoLancamento != EnumFormaDePagamentoSicredi.TedMesmaTitularidade
                && tipoDoLancamento != EnumFormaDePagamentoSicredi.TedParaTransferenciaDeConta
            )
                return string.Empty;

            var finalidadeDoDocEDoTed = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;

            // When EhSomenteNumeros holds for the whole value, it is used directly. A 6-character
            // value keeps its first 5 characters.
            if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
            {
                return finalidadeDoDocEDoTed.Length > TamanhoFinalidadeLayout
                    ? finalidadeDoDocEDoTed.Substring(0, TamanhoFinalidadeLayout)
                    : finalidadeDoDocEDoTed;
            }

            // Otherwise the code is expected before the first hyphen. For example, in
            // "00010-Credit" the part "00010" is used.
            var codigoDeFinalidade = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split('-');

            // A value with no hyphen cannot yield a code, so generation stops with the value and
            // the document number in the message.
            if (codigoDeFinalidade.Length <= decimal.One)
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

            // The part before the hyphen must also pass EhSomenteNumeros, or generation stops with
            // the same message.
            if (!codigoDeFinalidade[0].EhSomenteNumeros())
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

            return codigoDeFinalidade[0].Length > TamanhoFinalidadeLayout
                ? codigoDeFinalidade[0].Substring(0, TamanhoFinalidadeLayout)
                : codigoDeFinalidade[0];
        }

        /// <summary>
        /// Same extraction as ObterFinalidadeTed, but only the DOC form gets a purpose. TED forms
        /// get empty here and DOC gets empty in the TED field.
        /// </summary>
        private string ObterFinalidadeDoc(TransacaoDePagamento transacaoDePagamento)
        {
            var tipoDoLancamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento);

            if (tipoDoLancamento != EnumFormaDePagamentoSicredi.DocTed)
                return string.Empty;

            var finalidadeDoDocEDoTed = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;

            if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
            {
                return finalidadeDoDocEDoTed.Length > TamanhoFinalidadeLayout
                    ? finalidadeDoDocEDoTed.Substring(0, TamanhoFinalidadeLayout)
                    : finalidadeDoDocEDoTed;
            }

            var codigoDeFinalidade = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split('-');

            if (codigoDeFinalidade.Length <= decimal.One)
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

            if (!codigoDeFinalidade[0].EhSomenteNumeros())
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

            return codigoDeFinalidade[0].Length > TamanhoFinalidadeLayout
                ? codigoDeFinalidade[0].Substring(0, TamanhoFinalidadeLayout)
                : codigoDeFinalidade[0];
        }

        /// <summary>
        /// DOC gets "700", the three TED forms get "018", and every other form gets an empty
        /// clearing house.
        /// </summary>
        private string ObterCamaraCompensadoraParaDocTed(TransacaoDePagamento transacaoDePagamento)
        {
            var tipoDoLancamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento);

            switch (tipoDoLancamento)
            {
                case EnumFormaDePagamentoSicredi.DocTed:
                    return "700";
                case EnumFormaDePagamentoSicredi.TedOutraTitularidade:
                case EnumFormaDePagamentoSicredi.TedMesmaTitularidade:
                case EnumFormaDePagamentoSicredi.TedParaTransferenciaDeConta:
                    return "018";
            }

            return string.Empty;
        }

        /// <summary>
        /// Shared by the barcode tax, utility and FGTS lots. It converts both the movement type and
        /// the instruction, and carries ValorDoDocumento as the value to pay.
        /// </summary>
        private Sicredi240SegmentoO ObterRegistroDeSegmentoO(Sicredi240HeaderDoLoteV042 headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var detalheR3 = new Sicredi240SegmentoO
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento).ToString(),
                CodigoParaInstrucaoDeMovimento =
                    ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                NomeDaConcessionariaOuOrgao = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                DataDoVencimento = transacaoDePagamento.DataDeVencimento,
                ValorAPagar = transacaoDePagamento.ValorDoDocumento,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                NumeroDocAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero
            };

            return detalheR3;
        }

        /// <summary>
        /// DARF Normal has no barcode, so the segment is built from tax fields: revenue code and
        /// reference number after NoSimbols, the reference date as the assessment period, and
        /// principal, fine, interest and paid values. The taxpayer name comes from the account's
        /// Sacado.
        /// </summary>
        private Sicredi240SegmentoN2Darf ObterRegistroDeSegmentoN2DarfNormal(
            Sicredi240HeaderDoLoteV042 headerDoLote, int numeroSequencialDoLote,
            TransacaoDePagamento transacaoDePagamento)
        {
            var detalheSegmentoN = new Sicredi240SegmentoN2Darf
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento).ToString(),
                CodigoDeInstrucaoParaMovimento =
                    ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                NumeroDocAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero,
                CodigoDaReceita = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
                DataVencimento = transacaoDePagamento.DataDeVencimento,
                TipoDaInscricaoDaEmpresa = ObterTipoInscricaoTributosSemCodigoDeBarras(transacaoDePagamento),
                NumeroDaInscricaoDaEmpresa =
                    ObterInscricaoTributosSemCodigoDeBarras(transacaoDePagamento).RemovaEspacos(),
                PeriodoDeApuracao = transacaoDePagamento.DataReferencia,
                NumeroDeReferencia = transacaoDePagamento.NumeroDoDocumento.NoSimbols(),
                Contribuinte = ContaCorrente.Sacado.Nome.NoAccents().NoSimbols(),
                Tributo = EnumTributoSicredi.TributoDarfNormal.To<int>().ToString(),
                ValorPrincipal =  transacaoDePagamento.ValorPrincipal,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                ValorDeMulta = transacaoDePagamento.ValorDaMulta,
                ValorDeJuros = transacaoDePagamento.ValorDaMora,
            };

            return detalheSegmentoN;
        }

        /// <summary>
        /// Prefers IdentificacaoContribuite unless it holds -1 or -2. Next comes the payment's own
        /// inscription type when it is neither NaoInformado nor Padrao. Last comes the Sacado's
        /// type, mapped with ObterTipoInscricaoParaTributo.
        /// </summary>
        private int ObterTipoInscricaoTributosSemCodigoDeBarras(TransacaoDePagamento transacaoDePagamento)
        {
            if (transacaoDePagamento.IdentificacaoContribuite != -1
                && transacaoDePagamento.IdentificacaoContribuite != -2)
            {
                return transacaoDePagamento.IdentificacaoContribuite;
            }

            // The payment's own type is written through To<int>() directly, while the Sacado
            // fallback goes through the tax mapping, where CPF is 2 and CNPJ is 1.
            return transacaoDePagamento.TipoInscricaoContribuinte != EnumTipoDeInscricaoGenerico.NaoInformado
                   && transacaoDePagamento.TipoInscricaoContribuinte != EnumTipoDeInscricaoGenerico.Padrao
                ? transacaoDePagamento.TipoInscricaoContribuinte.To<int>()
                : ObterTipoInscricaoParaTributo(ContaCorrente.Sacado.TipoDeInscricao);
        }

        /// <summary>
        /// Picks the taxpayer number in priority order: installment or notice number, then the
        /// Sacado's CEI code, then the payment's contributor document, then the Sacado's document.
        /// </summary>
        private string ObterInscricaoTributosSemCodigoDeBarras(TransacaoDePagamento transacaoDePagamento)
        {
            if (!string.IsNullOrEmpty(transacaoDePagamento.NumeroParcelaNotificacao)) return transacaoDePagamento.NumeroParcelaNotificacao;

            // The value 4 here is the same number ObterTipoInscricaoParaTributo returns for CEI.
            // When the identification says CEI, the Sacado's CodigoCei is used in place of a
            // document.
            if (transacaoDePagamento.IdentificacaoContribuite == 4)
            {
                return ContaCorrente.Sacado.CodigoCei;
            }

            // A document that is non-empty after RemovaSimbolos is zero-filled to 14 when its type
            // is informed, or space-filled on the right to 14 when the type is NaoInformado.
            if (!string.IsNullOrEmpty(transacaoDePagamento.InscricaoDoContribuinte?.RemovaSimbolos()))
            {
                return transacaoDePagamento.TipoInscricaoContribuinte != EnumTipoDeInscricaoGenerico.NaoInformado
                    ? transacaoDePagamento.InscricaoDoContribuinte?.RemovaSimbolos().RemovaEspacos().PadLeft(14, '0')
                    : transacaoDePagamento.InscricaoDoContribuinte?.RemovaSimbolos().RemovaEspacos().PadRight(14, ' ');
            }

            // Falls back to the Sacado's document under the same zero-fill or space-fill rule,
            // keyed on the Sacado's inscription type.
            return ContaCorrente.Sacado.TipoDeInscricao != EnumTipoDeInscricaoGenerico.NaoInformado
                ? ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos().PadLeft(14, '0')
                : ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos().PadRight(14, ' ');
        }

        /// <summary>
        /// Maps alteration to 5, exclusion to 9 and inclusion to 0. It is virtual, so a subclass
        /// can supply other codes; unmapped values throw.
        /// </summary>
        protected virtual int ConverterParaTipoDeMovimento(EnumTiposDeMovimentoGenerico tipoDeMovimento)
        {
            switch (tipoDeMovimento)
            {
                case EnumTiposDeMovimentoGenerico.Alteracao:
                    return 5;
                case EnumTiposDeMovimentoGenerico.Exclusao:
                    return 9;
                case EnumTiposDeMovimentoGenerico.Inclusao:
                    return 0;
            }

            throw new Exception($"Tipo de Movimento {tipoDeMovimento} não convertida para Tipo de Movimento do Banco Itaú");
        }

        /// <summary>
        /// Every lot header draws its number from the shared counter and takes all company, agency
        /// and account data from the inherited ContaCorrente. The service type and payment form are
        /// derived from the group key, and some callers overwrite the service type afterwards.
        /// </summary>
        private Sicredi240HeaderDoLoteV042 ObterRegistroHeaderDoLoteVersao042
        (
            EnumModalidadesDePagamentoGenerico modalidadesDePagamento,
            EnumTipoDePagamentoGenerico tipoDePagamentoGenerico,
            EnumSegmentoDeBoletoGenerico segmentoDeBoletoGenerico
        )
        {
            var detalheHeaderDoLote = new Sicredi240HeaderDoLoteV042
            {
                CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
                TipoDeOperacao = "C",
                TipoDeServico =
                    ConverterParaTipoDePagamento(tipoDePagamentoGenerico, segmentoDeBoletoGenerico).To<int>(),
                FormaDePagamento = ConverterParaLancamento(modalidadesDePagamento).To<int>(),
                TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa =
                    ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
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
                CodigoDoConvenio = ContaCorrente.NumeroDoConvenio,
            };

            return detalheHeaderDoLote;
        }

        /// <summary>
        /// Maps each generic modality to the Sicredi payment form used in lot headers and in the
        /// purpose and clearing house choices. Several modalities collapse into one form, for
        /// example both TED modalities give TedOutraTitularidade. Any modality without a case
        /// throws.
        /// </summary>
        private EnumFormaDePagamentoSicredi? ConverterParaLancamento(
            EnumModalidadesDePagamentoGenerico modalidadesDePagamento)
        {
            switch (modalidadesDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                    return EnumFormaDePagamentoSicredi.CreditoEmContaCorrente;
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
                    return EnumFormaDePagamentoSicredi.CreditoEmContaCorrente;
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                    return EnumFormaDePagamentoSicredi.CreditoEmContaPoupanca;
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                    return EnumFormaDePagamentoSicredi.DocTed;
                case EnumModalidadesDePagamentoGenerico.TedCip:
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    return EnumFormaDePagamentoSicredi.TedOutraTitularidade;
                case EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias:
                    return EnumFormaDePagamentoSicredi.PagamentoDeContasETributosComCodigoDeBarras;
                case EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento:
                    return EnumFormaDePagamentoSicredi.ChequePagamentoAdministrativo;
                case EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição:
                    return EnumFormaDePagamentoSicredi.OpDisposicao;
                case EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros:
                    return EnumFormaDePagamentoSicredi.PagamentoDeTitulosDeOutrosBancos;
                case EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco:
                    return EnumFormaDePagamentoSicredi.LiquidacaoTituloProprioBanco;
                case EnumModalidadesDePagamentoGenerico.DarfNormal:
                    return EnumFormaDePagamentoSicredi.TributoDarfNormal;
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
                    return EnumFormaDePagamentoSicredi.PagamentoDeContasETributosComCodigoDeBarras;
                case EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco:
                case EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco:
                    return EnumFormaDePagamentoSicredi.PixTransferencia;
            }

            throw new Exception(
                $"Modalidade de Pagamento {modalidadesDePagamento} não convertida para forma de lançamento"
            );
        }

        /// <summary>
        /// Keeps the account's payments whose modality is in the given array, in their original
        /// order. An empty result makes every caller return without adding a lot.
        /// </summary>
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
        {
            return ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento))
                .ToList();
        }

        /// <summary>
        /// Must run after all lots are added. It counts lot headers by type and takes the list
        /// size, which at this point holds the file header, all lot records and lot trailers.
        /// </summary>
        private static void AdicioneTrailler(ICollection<object> listaDeRegistros)
        {
            var quantidadesDeLote = listaDeRegistros.OfType<Sicredi240HeaderDoLoteV042>().Count();
            var quantidadesDeDetalhes = listaDeRegistros.Count();
            // Adds 1 so the total includes the file trailer itself. For example, a file header
            // plus one lot of 4 records makes 5 list items, so the trailer reports 6.
            quantidadesDeDetalhes++;

            var detalheTrailerDoArquivo = ObterRegistroTrailerDoArquivo(quantidadesDeLote, quantidadesDeDetalhes);
            listaDeRegistros.Add(detalheTrailerDoArquivo);
        }

        /// <summary>
        /// The record total is stored as a string, while the lot total is stored as an int.
        /// </summary>
        private static Sicredi240TrailerDoArquivo ObterRegistroTrailerDoArquivo(int quantidadeDeLotes,
            int quantidadeDeDetalhes)
        {
            var detalheTrailerDoArquivo = new Sicredi240TrailerDoArquivo
            {
                TotalDaQuantidadeDeLotes = quantidadeDeLotes,
                TotalDaQuantidadeDeRegistros = quantidadeDeDetalhes.ToString()
            };
            return detalheTrailerDoArquivo;
        }

        /// <summary>
        /// Called first by CrieListaDeRegistros, so the file header is always the first record in
        /// the list.
        /// </summary>
        private void AdicioneHeader(ICollection<object> listaDeRegistros)
        {
            var detalheHeaderDoArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(detalheHeaderDoArquivo);
        }

        /// <summary>
        /// Fills the file header from the account: company document and bank details with symbols
        /// and spaces removed, the remittance number as the file sequence, the generation time
        /// formatted as HHmmss, and the fixed density value.
        /// </summary>
        private Sicredi240HeaderArquivo ObterRegistroHeaderArquivo()
        {
            var detalheHeaderDoArquivo = new Sicredi240HeaderArquivo
            {
                TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa =
                    ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos(),
                DigitoDaAgencia = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia.RemovaSimbolos()
                    .RemovaEspacos(),
                Conta = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos().RemovaEspacos(),
                DigitoDaConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos().RemovaEspacos(),
                NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos(),
                CodigoDoArquivoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                SequenciaNsa = ContaCorrente.NumeroDaRemessa.ToString(),
                DataDeGeracao = ContaCorrente.DataEHoraDaRemessa,
                HoraDaGeracao = ContaCorrente.DataEHoraDaRemessa.ToString("HHmmss"),
                CodigoDoConvenio = ContaCorrente.NumeroDoConvenio,
                DesidadeDoArquivo = _densidadeDoArquivoMultiPagSicredi
            };
            return detalheHeaderDoArquivo;
        }

        /// <summary>
        /// Only CPF and CNPJ are accepted, giving 1 and 2. Every other inscription type throws,
        /// which stops header and segment building for that payment or account.
        /// </summary>
        private int ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            switch (tipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return 1;
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return 2;
            }

            throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao, null);
        }

        /// <summary>
        /// Tax segments use their own numbering, where CPF is 2, CNPJ is 1 and CEI is 4. Any other
        /// type throws.
        /// </summary>
        private int ObterTipoInscricaoParaTributo(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            switch (tipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return 2;
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return 1;
                case EnumTipoDeInscricaoGenerico.Cei:
                    return 4;
            }

            throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao, null);
        }
    }
}
