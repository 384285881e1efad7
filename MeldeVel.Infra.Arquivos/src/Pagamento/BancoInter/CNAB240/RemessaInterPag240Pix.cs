/*
 * Turns the payments in ContaCorrente.ListaDePagamentos into the ordered records of a CNAB 240
 * remittance file: one file header, then the payment lots, then one file trailer. It overrides two
 * hooks of BaseGeradorDeArquivoDeRemessa: one builds the FileHelpers MultiRecordEngine with the
 * record types it can write, and CrieListaDeRegistros builds the records themselves. Each payment
 * family (TED and credits, Pix transfers, Pix QR codes, titles, utilities, taxes) filters the
 * payments by modality and groups them. Each group becomes one lot of header, detail segments and
 * lot trailer. Lot numbers come from an instance counter shared by every family. The trailer
 * counts are computed from the records already placed in the list, so the order of the steps
 * matters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.BancoInter.CNAB240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.BancoInter.CNAB240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.BancoInter.CNAB240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.BancoInter.CNAB240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.BancoInter.Enumeradores;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoInter.CNAB240
{
    /// <summary>
    ///     Version 107
    /// </summary>
    public class RemessaInterPag240Pix : BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// Holds the last lot number handed out. It starts at 0 and only
        /// ObterProximoNumeroDeLoteDeServico changes it, so the first lot of a file gets 1. Nothing
        /// here resets it, so a second CrieListaDeRegistros call on the same instance continues
        /// from the previous count; use one instance per file.
        /// </summary>
        private int _codigoSequencialParaLoteDeServico;

        /// <summary>
        /// Every instance carries an InterPag240PixLayout in the inherited LayoutBancario property
        /// from construction on, before either generation hook can run.
        /// </summary>
        public RemessaInterPag240Pix() => LayoutBancario = new InterPag240PixLayout();

        /// <summary>
        /// The engine is built with the record classes it may write, and every object that
        /// CrieListaDeRegistros puts in the list must be one of these types. A new record class
        /// produced by this generator has to be added to this list too.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(
            typeof(InterPag240PixHeaderArquivo),
            typeof(InterPag240PixHeaderDoLoteV46),
            typeof(InterPag240PixTrailerDoArquivo),
            typeof(InterPag240PixTrailerDoLote),
            typeof(InterPag240PixSegmentoA),
            typeof(InterPag240PixSegmentoATed),
            typeof(InterPag240PixSegmentoB),
            typeof(InterPag240PixSegmentoBChavePix),
            typeof(InterPag240PixSegmentoC),
            typeof(InterPag240PixSegmentoJ),
            typeof(InterPag240PixSegmentoJ52),
            typeof(InterPag240PixSegmentoJ52ChavePix),
            typeof(InterPag240PixSegmentoO),
            typeof(InterPag240PixSegmentoZ));

        /// <summary>
        /// Builds the records in file order: header, all lots, trailer. The trailer step must stay
        /// last, because it counts lots and records from what is already in the list.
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
        /// Derives the file trailer from the finished list. Lots are counted as lot header records,
        /// and the record total is every record present plus the trailer itself. For example, a
        /// header plus one lot of header, A, B and lot trailer is 5 records, so QuantidadeRegistros
        /// is 6 and QuantidadeLotes is 1.
        /// </summary>
        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var quantidadeDeLotes = listaDeRegistros.OfType<InterPag240PixHeaderDoLoteV46>().Count();
            var quantidadeDeDetalhes = listaDeRegistros.Count();
            // Adds one for the file trailer, which is counted but not yet in the list.
            ++quantidadeDeDetalhes;

            var registroTraillerDoArquivo = ObterRegistroTraillerDoArquivo(quantidadeDeLotes, quantidadeDeDetalhes);

            listaDeRegistros.Add(registroTraillerDoArquivo);
        }

        private InterPag240PixTrailerDoArquivo ObterRegistroTraillerDoArquivo(int quantidadeDeLotes, int quantidadeDeDetalhes) => new InterPag240PixTrailerDoArquivo
        {
            QuantidadeLotes = quantidadeDeLotes,
            QuantidadeRegistros = quantidadeDeDetalhes
        };

        /// <summary>
        /// The order of these calls fixes the order of the lots in the file and their numbers,
        /// because each lot header takes the next value of the shared counter. TED and credit lots
        /// get the lowest numbers and tax lots the highest. A family with no payments takes no
        /// number.
        /// </summary>
        private void AdicionaLoteERegistros(List<object> listaDeRegistros)
        {
            AdicioneLoteERegistrosPagamentoContaCorrenteTed(listaDeRegistros); // DOC, TED, TED-STR, TED-CIP
            AdicioneLoteERegistrosPagamentoContaCorrentePix(listaDeRegistros); // PIX - Transferencia
            AdicioneLoteERegistrosQrCodePix(listaDeRegistros);
            AdicioneLoteERegistrosPagamentoTitulosDeCobranca(listaDeRegistros);
            AdicioneLoteERegistrosPagamentoConcessionarias(listaDeRegistros);
            AdicioneLoteERegistrosPagamentoTributos(listaDeRegistros);
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroHeaderArquivo = ObterRegistroHeaderArquivo();

            listaDeRegistros.Add(registroHeaderArquivo);
        }

        /// <summary>
        /// Fills the file header from the paying account and its holder: agency, account and their
        /// check digits, the holder's CPF/CNPJ without symbols, the holder's name without accents
        /// or symbols, and the remittance number as text. TipoDocumento is fixed at 2, the same
        /// code ObterTipoDeInscricao gives for Cnpj, whatever the holder's inscription type is.
        /// </summary>
        private InterPag240PixHeaderArquivo ObterRegistroHeaderArquivo()
        {
            const string densidadeGravacao = "01600";

            return new InterPag240PixHeaderArquivo
            {
                NomeBanco = "Banco Inter",
                AgenciaEmpresa = ContaCorrente.NumeroDaConta.NumeroDaAgencia,
                TipoDocumento = 2,
                CpfCnpj = ContaCorrente.Sacado.CnpjCpf.RemovaSimbolos(),
                DataDeGeracao = ContaCorrente.DataEHoraDaRemessa,
                HoraDeGeracao = ContaCorrente.DataEHoraDaRemessa.ConverteDataParaString("HHmmss"),
                VersaoLayout = "107",
                NomeEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos(),
                DensidadeGravacao = densidadeGravacao,
                CodigoRemessa = EnumTipoDeArquivo.Remessa.To<int>(),
                DigitoAgencia = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia,
                DigitoConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta,
                NumeroContaCorrente = ContaCorrente.NumeroDaConta.NumeroDaConta,
                NumeroSequencial = ContaCorrente.NumeroDaRemessa.ToString(),
            };
        }

        /// <summary>
        /// Handles the TED, DOC and account-credit family. It selects the payments whose modality
        /// is in the array below and groups them. Each group becomes a lot of one header, then a
        /// TED segment A for each payment, plus a segment B unless that payment opts out, then a
        /// lot trailer.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoContaCorrenteTed(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime,
                EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento,
                EnumModalidadesDePagamentoGenerico.OrdemDePagamentoDeAcerto,
                EnumModalidadesDePagamentoGenerico.CartaoSalario,
                EnumModalidadesDePagamentoGenerico.DocCompe,
                EnumModalidadesDePagamentoGenerico.TedCip,
                EnumModalidadesDePagamentoGenerico.TedStr,
            };

            var pagamentosDesssaModalidade = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            // With no matching payments, the method writes nothing. No lot number is taken either,
            // because the counter only moves when a lot header is built.
            if (!pagamentosDesssaModalidade.Any()) return;

            // Each distinct combination of these four values becomes its own lot. The lot header
            // uses only modality and payment type, so two groups that differ only in form or
            // purpose give two lots with identical header fields apart from the lot number.
            // GroupBy keeps groups in the order their keys first appear, and keeps payments in
            // input order within each group.
            var pagamentosAgrupados =
                pagamentosDesssaModalidade.GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.FormaDePagamentoBancoPadraoConsolidado,
                    c.FinalidadeDocTedTransferenciaPorBanco,
                })
                    .ToList();

            foreach (var agrupamento in pagamentosAgrupados)
            {
                // The segment sequence restarts at 1 in every lot and rises by one for each
                // segment written, A or B alike.
                var numeroSequencialDoRegistro = 1;
                // Starts at 1 so that it already counts the lot header. After the loop it equals
                // header plus segments; the trailer adds itself later.
                var numeroSequencialDoLote = 1;
                var valorTotal = 0M;
                var modalidadeDePagamento = agrupamento.Key.ModalidadeDePagamento;
                var tipoDePagamento = agrupamento.Key.TipoDePagamento;

                // Building the header takes the next lot number. Every segment and the trailer
                // copy LoteServico from this object, so all records of the lot share that number.
                var headerDoLote =
                    ObterRegistroHeaderDoLoteVersao46(modalidadeDePagamento, tipoDePagamento);
                listaDeRegistros.Add(headerDoLote);

                var transacaoDePagamentos = agrupamento.ToList();
                foreach (var transacaoDePagamento in transacaoDePagamentos)
                {
                    var segmentoA = ObterRegistroDeSegmentoATed(
                        headerDoLote,
                        numeroSequencialDoRegistro,
                        transacaoDePagamento);

                    listaDeRegistros.Add(segmentoA);
                    numeroSequencialDoRegistro++;
                    numeroSequencialDoLote++;

                    // The lot total adds ValorDoPagamento, not ValorRealDaEfetivacaoDoPagamento.
                    // Segment B adds no amount.
                    valorTotal += transacaoDePagamento.ValorDoPagamento;

                    // When segment B is skipped, neither counter moves, so the sequence stays
                    // continuous and the trailer count matches the records actually written.
                    if (transacaoDePagamento.NaoGerarSegmentoB) continue;

                    var segmentoB = ObterRegistroDeSegmentoB(
                        headerDoLote,
                        numeroSequencialDoRegistro,
                        transacaoDePagamento);

                    listaDeRegistros.Add(segmentoB);
                    numeroSequencialDoRegistro++;
                    numeroSequencialDoLote++;
                }

                // Passes header plus segments. For example, two payments each with A and B give 5,
                // and ObterRegistroTraillerDoLote adds one for the trailer, giving 6.
                var trillerDoLote = ObterRegistroTraillerDoLote(
                    headerDoLote.LoteServico,
                    numeroSequencialDoLote,
                    valorTotal);

                listaDeRegistros.Add(trillerDoLote);
            }
        }

        /// <summary>
        /// Builds the TED variant of segment A from the payee's account and the payment. Dates are
        /// written as day, month and four-digit year with no separators. The account type is
        /// written as the integer value of its enum. Unlike ObterRegistroDeSegmentoA, it carries
        /// CodigoFinalidadeTed and sets no CpfCnpj or CodigoIspb.
        /// </summary>
        private InterPag240PixSegmentoATed ObterRegistroDeSegmentoATed(
            InterPag240PixHeaderDoLoteV46 headerDoLote,
            int sequencialDetalhe,
            TransacaoDePagamento transacaoDePagamento) => new InterPag240PixSegmentoATed
            {
                LoteServico = headerDoLote.LoteServico,
                SequencialDetalhe = sequencialDetalhe,
                DigitoContaFavorecido = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta,
                CodigoBancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                NumeroContaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaConta,
                AgenciaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia.Split('-')[0],
                DigitoAgenciaFavorecido =
                        transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgencia,
                DigitoAgenciaContaFavorecido =
                        transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgenciaEConta,
                NomeFavorecido = transacaoDePagamento.NomeDoFavorecido.RemovaSimbolos().RemovaAcentos(),
                DataPagamento = transacaoDePagamento.DataDePagamento.ConverteDataParaString("ddMMyyyy"),
                TipoMoeda = "GALTAVEX",
                ValorPagamento = transacaoDePagamento.ValorDoPagamento,
                DataRealPagamento =
                        transacaoDePagamento.DataRealDaEfetivacaoDoPagamento.ConverteDataParaString(
                            "ddMMyyyy"),
                ValorRealPagamento = transacaoDePagamento.ValorRealDaEfetivacaoDoPagamento,
                SeuNumero = transacaoDePagamento.SeuNumero,
                CodigoFinalidadeTed = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco,
                TipoDeConta = transacaoDePagamento.ContaFavorecido.TipoConta.To<int>()
            };

        /// <summary>
        /// Handles Pix transfers to the same bank or another bank. The lot shape matches the TED
        /// family, but segment A is the general ObterRegistroDeSegmentoA, and every payment is
        /// always followed by a Pix key segment B; there is no opt-out flag here. The grouping key
        /// leaves out FormaDePagamentoBancoPadraoConsolidado.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoContaCorrentePix(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco,
                EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco,
            };

            var pagamentosDesssaModalidade = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            // With no Pix transfers, no lot is written and no lot number is taken.
            if (!pagamentosDesssaModalidade.Any()) return;

            var pagamentosAgrupados =
                pagamentosDesssaModalidade.GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.FinalidadeDocTedTransferenciaPorBanco
                }).ToList();

            foreach (var agrupamento in pagamentosAgrupados)
            {
                var numeroSequencialDoRegistro = 1;
                var numeroSequencialDoLote = 1;
                var valorTotal = 0M;
                var modalidadeDePagamento = agrupamento.Key.ModalidadeDePagamento;
                var tipoDePagamento = agrupamento.Key.TipoDePagamento;

                var headerDoLote = ObterRegistroHeaderDoLoteVersao46(modalidadeDePagamento, tipoDePagamento);
                listaDeRegistros.Add(headerDoLote);

                var transacaoDePagamentos = agrupamento.ToList();
                foreach (var transacaoDePagamento in transacaoDePagamentos)
                {
                    var segmentoA = ObterRegistroDeSegmentoA(
                        headerDoLote,
                        numeroSequencialDoRegistro,
                        transacaoDePagamento);

                    listaDeRegistros.Add(segmentoA);
                    // Each payment adds exactly two records. A lot of n payments ends with
                    // numeroSequencialDoLote at 1 + 2n and a trailer count of 2n + 2; for example,
                    // 3 payments give 7 and then 8.
                    numeroSequencialDoLote++;
                    numeroSequencialDoRegistro++;

                    valorTotal += transacaoDePagamento.ValorDoPagamento;

                    // The B segment takes the sequence number after the A segment's, because
                    // numeroSequencialDoRegistro was incremented just above.
                    var segmentoB =
                        ObterRegistroDeSegmentoBChavePix(
                            headerDoLote,
                            numeroSequencialDoRegistro,
                            transacaoDePagamento);

                    listaDeRegistros.Add(segmentoB);
                    numeroSequencialDoRegistro++;
                    numeroSequencialDoLote++;
                }

                var trillerDoLote = ObterRegistroTraillerDoLote(
                    headerDoLote.LoteServico,
                    numeroSequencialDoLote,
                    valorTotal);

                listaDeRegistros.Add(trillerDoLote);
            }
        }

        /// <summary>
        /// Handles titles payable at the same bank or at other banks. Each payment gets a segment
        /// J, followed by a segment J52 from ObterRegistroDeSegmentoJ52 unless the payment opts
        /// out. The lot total is the sum of ValorDoPagamento.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoTitulosDeCobranca(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco,
                EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros,
            };

            var pagamentosDesssaModalidade = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            // With no titles, no lot is written and no lot number is taken.
            if (!pagamentosDesssaModalidade.Any()) return;

            var pagamentosAgrupados =
                pagamentosDesssaModalidade.GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.FinalidadeDocTedTransferenciaPorBanco,
                })
                    .ToList();

            foreach (var agrupamento in pagamentosAgrupados)
            {
                var modalidadeDePagamento = agrupamento.Key.ModalidadeDePagamento;
                var tipoDePagamento = agrupamento.Key.TipoDePagamento;

                var headerDoLote =
                    ObterRegistroHeaderDoLoteVersao46(modalidadeDePagamento, tipoDePagamento);
                listaDeRegistros.Add(headerDoLote);

                var numeroSequencialDoRegistro = 1;
                var numeroSequencialDoLote = 1;
                var valorTotal = 0M;

                var transacaoDePagamentos = agrupamento.ToList();
                foreach (var transacaoDePagamento in transacaoDePagamentos)
                {
                    var segmentoJ = ObterRegistroDeSegmentoJ(
                        headerDoLote,
                        numeroSequencialDoRegistro,
                        transacaoDePagamento);

                    listaDeRegistros.Add(segmentoJ);
                    numeroSequencialDoLote++;
                    numeroSequencialDoRegistro++;

                    valorTotal += transacaoDePagamento.ValorDoPagamento;

                    // Skipping J52 leaves both counters unchanged, so the next payment's J follows
                    // directly and the trailer count stays exact.
                    if (transacaoDePagamento.NaoGerarSegmentoJ52) continue;

                    var segmentoJ52 =
                        ObterRegistroDeSegmentoJ52(
                            headerDoLote,
                            numeroSequencialDoRegistro,
                            transacaoDePagamento);

                    listaDeRegistros.Add(segmentoJ52);
                    numeroSequencialDoLote++;
                    numeroSequencialDoRegistro++;
                }

                var trillerDoLote = ObterRegistroTraillerDoLote(
                    headerDoLote.LoteServico,
                    numeroSequencialDoLote,
                    valorTotal);

                listaDeRegistros.Add(trillerDoLote);
            }
        }

        /// <summary>
        /// Handles Pix QR code payments. The lots have the same shape as title lots, but the second
        /// segment is the Pix variant of J52, which carries LinkUrlPix and TxIdPix. The parameter
        /// is an ICollection, which the List passed by AdicionaLoteERegistros satisfies.
        /// </summary>
        private void AdicioneLoteERegistrosQrCodePix(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.PixQrCodeProprioBanco,
                EnumModalidadesDePagamentoGenerico.PixQrCodeOutroBanco,
            };

            var pagamentosDesssaModalidade = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            // With no QR code payments, no lot is written and no lot number is taken.
            if (!pagamentosDesssaModalidade.Any()) return;

            var pagamentosAgrupados =
                pagamentosDesssaModalidade.GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.FinalidadeDocTedTransferenciaPorBanco,
                })
                    .ToList();

            foreach (var agrupamento in pagamentosAgrupados)
            {
                var modalidadeDePagamento = agrupamento.Key.ModalidadeDePagamento;
                var tipoDePagamento = agrupamento.Key.TipoDePagamento;

                var headerDoLote =
                    ObterRegistroHeaderDoLoteVersao46(modalidadeDePagamento, tipoDePagamento);
                listaDeRegistros.Add(headerDoLote);

                var numeroSequencialDoRegistro = 1;
                var numeroSequencialDoLote = 1;
                var valorTotal = 0M;

                var transacaoDePagamentos = agrupamento.ToList();
                foreach (var transacaoDePagamento in transacaoDePagamentos)
                {
                    var segmentoJ = ObterRegistroDeSegmentoJ(
                        headerDoLote,
                        numeroSequencialDoRegistro,
                        transacaoDePagamento);

                    listaDeRegistros.Add(segmentoJ);
                    numeroSequencialDoLote++;
                    numeroSequencialDoRegistro++;

                    valorTotal += transacaoDePagamento.ValorDoPagamento;

                    // The same NaoGerarSegmentoJ52 flag that controls title lots decides here
                    // whether the Pix J52 variant is written.
                    if (transacaoDePagamento.NaoGerarSegmentoJ52) continue;

                    var segmentoJ52 =
                        ObterRegistroDeSegmentoJ52ChavePix(
                            headerDoLote,
                            numeroSequencialDoRegistro,
                            transacaoDePagamento);

                    listaDeRegistros.Add(segmentoJ52);
                    numeroSequencialDoLote++;
                    numeroSequencialDoRegistro++;
                }

                var trillerDoLote = ObterRegistroTraillerDoLote(
                    headerDoLote.LoteServico,
                    numeroSequencialDoLote,
                    valorTotal);

                listaDeRegistros.Add(trillerDoLote);
            }
        }

        /// <summary>
        /// Handles utility bill payments. It filters the payment list inline, the same way
        /// FiltrarModalidadeDeTransacoesDePagamento does. Each payment produces exactly one segment
        /// O, so a lot of n payments has a trailer count of n + 2; for example, 4 payments give 6.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoConcessionarias(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias,
            };

            var pagamentosDesssaModalidade = ContaCorrente.ListaDePagamentos
                                                          .Where(c => transacoesDesseRegistro.Contains(
                                                                     c.ModalidadeDePagamento))
                                                          .ToList();

            // With no utility payments, no lot is written and no lot number is taken.
            if (!pagamentosDesssaModalidade.Any()) return;

            var pagamentosAgrupados =
                pagamentosDesssaModalidade.GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.FinalidadeDocTedTransferenciaPorBanco,
                })
                    .ToList();

            foreach (var agrupamento in pagamentosAgrupados)
            {
                var modalidadeDePagamento = agrupamento.Key.ModalidadeDePagamento;
                var tipoDePagamento = agrupamento.Key.TipoDePagamento;

                var headerDoLote =
                    ObterRegistroHeaderDoLoteVersao46(modalidadeDePagamento, tipoDePagamento);
                listaDeRegistros.Add(headerDoLote);

                var numeroSequencialDoRegistro = 1;
                var numeroSequencialDoLote = 1;
                var valorTotal = 0M;

                var transacaoDePagamentos = agrupamento.ToList();
                foreach (var transacaoDePagamento in transacaoDePagamentos)
                {
                    var segmentoO = ObterRegistroDeSegmentoO(
                        headerDoLote,
                        numeroSequencialDoRegistro,
                        transacaoDePagamento);

                    listaDeRegistros.Add(segmentoO);
                    numeroSequencialDoLote++;
                    numeroSequencialDoRegistro++;

                    valorTotal += transacaoDePagamento.ValorDoPagamento;
                }

                var trillerDoLote = ObterRegistroTraillerDoLote(
                    headerDoLote.LoteServico,
                    numeroSequencialDoLote,
                    valorTotal);

                listaDeRegistros.Add(trillerDoLote);
            }
        }

        /// <summary>
        /// Handles tax payments, with the same single-segment-O lot shape as utilities. The lot
        /// header needs ConverterParaLancamento to return a form for the group's modality. Among
        /// the modalities listed here, only TributosComCodigoDeBarras and
        /// IptuIssOutrosTributosMunicipais have a case there; any other throws when its lot header
        /// is built.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoTributos(List<object> listaDeRegistros)
        {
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

            var pagamentosDesssaModalidade = ContaCorrente.ListaDePagamentos
                                                          .Where(c => transacoesDesseRegistro.Contains(
                                                                     c.ModalidadeDePagamento))
                                                          .ToList();

            // With no tax payments, no lot is written and no lot number is taken.
            if (!pagamentosDesssaModalidade.Any()) return;

            // Groups by modality, payment type and purpose. Each group becomes its own lot,
            // ordered by first appearance in the payment list.
            var pagamentosAgrupados =
                pagamentosDesssaModalidade.GroupBy(
                                              c => new
                                              {
                                                  c.ModalidadeDePagamento,
                                                  c.TipoDePagamento,
                                                  c.FinalidadeDocTedTransferenciaPorBanco,
                                              })
                                          .ToList();

            foreach (var agrupamento in pagamentosAgrupados)
            {
                var modalidadeDePagamento = agrupamento.Key.ModalidadeDePagamento;
                var tipoDePagamento = agrupamento.Key.TipoDePagamento;

                var headerDoLote =
                    ObterRegistroHeaderDoLoteVersao46(modalidadeDePagamento, tipoDePagamento);
                listaDeRegistros.Add(headerDoLote);

                var numeroSequencialDoRegistro = 1;
                var numeroSequencialDoLote = 1;
                var valorTotal = 0M;

                var transacaoDePagamentos = agrupamento.ToList();
                foreach (var transacaoDePagamento in transacaoDePagamentos)
                {
                    var segmentoO = ObterRegistroDeSegmentoO(
                        headerDoLote,
                        numeroSequencialDoRegistro,
                        transacaoDePagamento);

                    listaDeRegistros.Add(segmentoO);

                    numeroSequencialDoLote++;
                    numeroSequencialDoRegistro++;

                    valorTotal += transacaoDePagamento.ValorDoPagamento;
                }

                var trillerDoLote = ObterRegistroTraillerDoLote(
                    headerDoLote.LoteServico,
                    numeroSequencialDoLote,
                    valorTotal);

                listaDeRegistros.Add(trillerDoLote);
            }
        }

        /// <summary>
        /// Builds segment O for barcode payments. SequencialDetalhe receives the segment position
        /// that the callers pass. The name loses accents and symbols. Due and payment dates become
        /// day, month and four-digit year text. SeuNumero loses symbols, and NossoNumero is copied
        /// as is.
        /// </summary>
        private InterPag240PixSegmentoO ObterRegistroDeSegmentoO(
            InterPag240PixHeaderDoLoteV46 headerDoLote,
            int numeroSequencialDoLote,
            TransacaoDePagamento transacaoDePagamento) => new InterPag240PixSegmentoO
            {
                LoteServico = headerDoLote.LoteServico,
                SequencialDetalhe = numeroSequencialDoLote,
                CodigoDeBarrasPagamento = transacaoDePagamento.CodigoDeBarras,
                NomeConcessionariaPagamento = transacaoDePagamento.NomeDoFavorecido.RemovaAcentos()
                                                                  .RemovaSimbolos(),
                DataDeVencimento = transacaoDePagamento.DataDeVencimento.ConverteDataParaString("ddMMyyyy"),
                DataPagamento = transacaoDePagamento.DataDePagamento.ConverteDataParaString("ddMMyyyy"),
                ValorPagamento = transacaoDePagamento.ValorDoPagamento,
                SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos(),
                NossoNumero = transacaoDePagamento.NossoNumero
            };

        /// <summary>
        /// Builds segment J for titles and Pix QR codes. Unlike segment O, the due and payment
        /// dates are assigned as the transaction's own values, without ConverteDataParaString. The
        /// name loses accents and symbols, and SeuNumero is copied unchanged.
        /// </summary>
        private InterPag240PixSegmentoJ ObterRegistroDeSegmentoJ(InterPag240PixHeaderDoLoteV46 headerDoLote,
                                                                 int numeroSequencialDoLote,
                                                                 TransacaoDePagamento transacaoDePagamento) => new InterPag240PixSegmentoJ
                                                                                                               {
                                                                                                                   LoteServico = headerDoLote.LoteServico,
                                                                                                                   SequencialDetalhe =
                                                                                                                       numeroSequencialDoLote,
                                                                                                                   CodigoDeBarras =
                                                                                                                       transacaoDePagamento.CodigoDeBarras,
                                                                                                                   NomeBeneficiario =
                                                                                                                       transacaoDePagamento.NomeDoFavorecido
                                                                                                                                           .RemovaAcentos()
                                                                                                                                           .RemovaSimbolos(),
                                                                                                                   DataDeVencimento =
                                                                                                                       transacaoDePagamento.DataDeVencimento,
                                                                                                                   DataPagamento =
                                                                                                                       transacaoDePagamento.DataDePagamento,
                                                                                                                   ValorPagamento =
                                                                                                                       transacaoDePagamento.ValorDoPagamento,
                                                                                                                   SeuNumero =
                                                                                                                       transacaoDePagamento.SeuNumero,
                                                                                                               };

        /// <summary>
        /// Builds the Pix variant of J52. The payer's inscription type comes from the account
        /// holder through ObterTipoDeInscricao, which throws for anything other than Cpf or Cnpj.
        /// The beneficiary's type, number and name come from the same helpers the plain J52 uses.
        /// The Pix link and TxId are copied from the payment.
        /// </summary>
        private InterPag240PixSegmentoJ52ChavePix ObterRegistroDeSegmentoJ52ChavePix(
            InterPag240PixHeaderDoLoteV46 headerDoLote,
            int numeroSequencialDoLote,
            TransacaoDePagamento transacaoDePagamento) => new InterPag240PixSegmentoJ52ChavePix
            {
                CodigoDoLote = headerDoLote.LoteServico,
                NumeroSequencial = numeroSequencialDoLote,
                TipoDeInscricaoDoPagador = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDeInscricaoDoPagador = ContaCorrente.Sacado.CnpjCpf.RemovaSimbolos(),
                NomeDoPagador = ContaCorrente.Sacado.Nome.RemovaAcentos(),
                TipoDeInscricaoDoBeneficiario =
                        ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumeroDeInscricaoDoBeneficiario =
                        ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
                NomeDoBeneficiario = ObterNomeDoBeneficiarioJ52(transacaoDePagamento),
                LinkUrlPix = transacaoDePagamento.LinkUrlPix,
                TxId = transacaoDePagamento.TxIdPix,
            };

        /// <summary>
        /// Builds the Pix key segment B. The payee's document type and number depend on
        /// BeneficiarioTerceiro. The key type becomes a two-digit code. ChavePix is filled only for
        /// phone, email and random keys. The bank's ISPB code is looked up from the payee's bank
        /// code.
        /// </summary>
        private InterPag240PixSegmentoBChavePix ObterRegistroDeSegmentoBChavePix(
            InterPag240PixHeaderDoLoteV46 headerDoLote,
            int sequencialDetalhe,
            TransacaoDePagamento transacaoDePagamento)
        {
            var segmentoBChavePix = new InterPag240PixSegmentoBChavePix
            {
                LoteServico = headerDoLote.LoteServico,
                SequencialDetalhe = sequencialDetalhe,
                TipoDocumentoFavorecido = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                CpfCnpj = ObterInscricaoDoFavorecido(transacaoDePagamento)
                                          .RemovaSimbolos(),
                TipoChavePix = ConverterTipoChavePix(transacaoDePagamento),
                TxId = transacaoDePagamento.TxIdPix,
                CodigoIspb = BancoIspb.ObterPor(transacaoDePagamento.ContaFavorecido.CodigoDoBanco?.PadLeft(3, '0'))
                                     ?.CodigoIspb,
            };

            // Must run before the normalization below, which reads the ChavePix that this call
            // assigns.
            PreencherPixSeNecessario(transacaoDePagamento, segmentoBChavePix);

            // For phone, email and random keys, the stored key loses symbols and spaces. Keep
            // these three types the same as the list in PreencherPixSeNecessario, so that only
            // keys actually assigned get normalized.
            if (transacaoDePagamento.TipoChavePix is TipoChavePixEnum.ChaveTelefone
                or TipoChavePixEnum.ChaveEmail
                or TipoChavePixEnum.ChaveAleatoria)
            {
                segmentoBChavePix.ChavePix = segmentoBChavePix.ChavePix.RemovaSimbolos().RemovaEspacos();
            }

            return segmentoBChavePix;
        }

        /// <summary>
        /// Copies the payment's Pix key into the segment only when the key is a phone, email or
        /// random key. For a CPF/CNPJ key, ChavePix is not assigned here; the document still
        /// reaches the segment through its CpfCnpj field.
        /// </summary>
        private void PreencherPixSeNecessario(TransacaoDePagamento transacaoDePagamento,
                                              InterPag240PixSegmentoBChavePix segmentoBChavePix)
        {
            var tiposDoPixParaPreechimento = new List<TipoChavePixEnum>
            {
                TipoChavePixEnum.ChaveTelefone,
                TipoChavePixEnum.ChaveEmail,
                TipoChavePixEnum.ChaveAleatoria,
            };

            var preencherPix = tiposDoPixParaPreechimento.Contains(transacaoDePagamento.TipoChavePix);
            if (!preencherPix) return;

            segmentoBChavePix.ChavePix = transacaoDePagamento.ChavePix;
        }

        /// <summary>
        /// Builds the TED segment B. The payee's inscription type and number depend on
        /// BeneficiarioTerceiro. The address comes from the payment's Cedente: street, number,
        /// city, CEP, state and neighborhood, each uppercased, with accents and, for street and
        /// number, symbols removed. The ISPB lookup pads the bank code the same way as the Pix
        /// segment B.
        /// </summary>
        private InterPag240PixSegmentoB ObterRegistroDeSegmentoB(InterPag240PixHeaderDoLoteV46 headerDoLote,
                                                                 int sequencialDetalhe,
                                                                 TransacaoDePagamento transacaoDePagamento) => new InterPag240PixSegmentoB
                                                                                                               {
                                                                                                                   LoteServico = headerDoLote.LoteServico,
                                                                                                                   SequencialDetalhe =
                                                                                                                       sequencialDetalhe,
                                                                                                                   TipoDocumentoFavorecido =
                                                                                                                       ObterTipoInscricaoFavorecido(transacaoDePagamento),
                                                                                                                   NumeroInscricaoDaEmpresa =
                                                                                                                       ObterInscricaoDoFavorecido(transacaoDePagamento)
                                                                                                                           .RemovaSimbolos(),
                                                                                                                   LogradouroDoFavorecido =
                                                                                                                       transacaoDePagamento.Cedente.Endereco
                                                                                                                                           .RemovaAcentos()
                                                                                                                                           .RemovaSimbolos()
                                                                                                                                           .EmMaisculo(),
                                                                                                                   NumeroDoLocalDoFavorecido =
                                                                                                                       transacaoDePagamento.Cedente.NumeroDoEndereco
                                                                                                                                           .RemovaSimbolos()
                                                                                                                                           .EmMaisculo(),
                                                                                                                   CidadeDoFavorecido =
                                                                                                                       transacaoDePagamento.Cedente.Cidade
                                                                                                                                           .RemovaAcentos()
                                                                                                                                           .EmMaisculo(),
                                                                                                                   CepDoFavorecido =
                                                                                                                       transacaoDePagamento.Cedente.Cep
                                                                                                                                           .RemovaAcentos()
                                                                                                                                           .EmMaisculo(),
                                                                                                                   EstadoDoFavorecido =
                                                                                                                       transacaoDePagamento.Cedente.Uf.RemovaAcentos()
                                                                                                                                           .EmMaisculo(),
                                                                                                                   BairroDoFavorecido =
                                                                                                                       transacaoDePagamento.Cedente.BairroDoFavorecido
                                                                                                                                           .RemovaAcentos()
                                                                                                                                           .EmMaisculo(),
                                                                                                                   CodigoIspb = BancoIspb
                                                                                                                               .ObterPor(transacaoDePagamento
                                                                                                                                        .ContaFavorecido.CodigoDoBanco
                                                                                                                                        ?.PadLeft(3,
                                                                                                                                             '0'))?.CodigoIspb,
                                                                                                               };

        /// <summary>
        /// Builds the segment A used for Pix transfers. Payee account fields, dates and amounts are
        /// filled the same way as in the TED variant. It also sets CpfCnpj to the paying account
        /// holder's document, without symbols and uppercased, plus the payee bank's ISPB code. It
        /// omits CodigoFinalidadeTed.
        /// </summary>
        private InterPag240PixSegmentoA ObterRegistroDeSegmentoA(
            InterPag240PixHeaderDoLoteV46 headerDoLote,
            int sequencialDetalhe,
            TransacaoDePagamento transacaoDePagamento) => new InterPag240PixSegmentoA
            {
                LoteServico = headerDoLote.LoteServico,
                SequencialDetalhe = sequencialDetalhe,
                DigitoContaFavorecido = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta,
                CodigoBancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                NumeroContaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaConta,
                AgenciaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia.Split('-')[0],
                DigitoAgenciaFavorecido =
                        transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgencia,
                DigitoAgenciaContaFavorecido =
                        transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgenciaEConta,
                NomeFavorecido = transacaoDePagamento.NomeDoFavorecido.RemovaSimbolos().RemovaAcentos(),
                DataPagamento = transacaoDePagamento.DataDePagamento.ConverteDataParaString("ddMMyyyy"),
                TipoMoeda = "GALTAVEX",
                ValorPagamento = transacaoDePagamento.ValorDoPagamento,
                DataRealPagamento =
                        transacaoDePagamento.DataRealDaEfetivacaoDoPagamento.ConverteDataParaString(
                            "ddMMyyyy"),
                ValorRealPagamento = transacaoDePagamento.ValorRealDaEfetivacaoDoPagamento,
                SeuNumero = transacaoDePagamento.SeuNumero,
                CpfCnpj = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos()
                                       .EmMaisculo(),
                CodigoIspb = BancoIspb
                            .ObterPor(transacaoDePagamento.ContaFavorecido.CodigoDoBanco?.PadLeft(3, '0'))?
                            .CodigoIspb,
                TipoDeConta = transacaoDePagamento.ContaFavorecido.TipoConta.To<int>(),
            };

        /// <summary>
        /// Builds the title J52 segment. TipoDeInscricaoPagador is fixed at 2 without looking at
        /// the holder's inscription type. The beneficiary type is the integer from
        /// ObterTipoInscricaoFavorecido written as text, "1" or "2", and the beneficiary number and
        /// name come from the J52 helpers.
        /// </summary>
        private InterPag240PixSegmentoJ52 ObterRegistroDeSegmentoJ52(
            InterPag240PixHeaderDoLoteV46 headerDoLote,
            int numeroSequencialDoLote,
            TransacaoDePagamento transacaoDePagamento) => new InterPag240PixSegmentoJ52
            {
                SequencialDetalhe = numeroSequencialDoLote,
                LoteServico = headerDoLote.LoteServico,
                TipoDeInscricaoPagador = 2,
                NumeroDeInscricaoPagador = ContaCorrente.Sacado.CnpjCpf.RemovaSimbolos(),
                NomePagador = ContaCorrente.Sacado.Nome.RemovaAcentos(),
                TipoDeInscricaoBeneficiario =
                        ObterTipoInscricaoFavorecido(transacaoDePagamento).ToString(),
                NumeroDeInscricaoBeneficiario =
                        ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
                NomeBeneficiario = ObterNomeDoBeneficiarioJ52(transacaoDePagamento)
            };

        /// <summary>
        /// Maps the generic payment type to the service type in the lot header. Fornecedores and
        /// Tributos map directly, and every other value falls to Diversos, so this conversion never
        /// throws.
        /// </summary>
        private EnumTipoDeServico ConverterParaTipoDePagamento(
            EnumTipoDePagamentoGenerico tipoDePagamentoGenerico)
        {
            switch (tipoDePagamentoGenerico)
            {
                case EnumTipoDePagamentoGenerico.Fornecedores:
                    return EnumTipoDeServico.Fornecedores;

                case EnumTipoDePagamentoGenerico.Tributos:
                    return EnumTipoDeServico.Tributos;

                default:
                    return EnumTipoDeServico.Diversos;
            }
        }

        /// <summary>
        /// Chooses the J52 beneficiary name. A third-party beneficiary with a non-blank
        /// NomeDoTerceiro uses that name; a name made only of spaces counts as blank, because it is
        /// trimmed before the check. In every other case the Cedente's name is used. The chosen
        /// name is trimmed, has accents removed and is uppercased, and a null Cedente name yields
        /// null.
        /// </summary>
        private string ObterNomeDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento) =>
                transacaoDePagamento.BeneficiarioTerceiro
                        ? string.IsNullOrEmpty(transacaoDePagamento.NomeDoTerceiro?.Trim())
                                ? transacaoDePagamento.Cedente.Nome
                                        ?.Trim()
                                        .RemovaAcentos()
                                        .EmMaisculo()
                                : transacaoDePagamento.NomeDoTerceiro?.Trim()
                                                      .RemovaAcentos()
                                                      .EmMaisculo()
                        : transacaoDePagamento.Cedente.Nome
                                              ?.Trim()
                                              .RemovaAcentos()
                                              .EmMaisculo();


        /// <summary>
        /// Adds one to the count it receives so that the trailer counts itself. The callers already
        /// include the lot header in that count. For example, header plus 3 segments passes 4 and
        /// writes 5.
        /// </summary>
        private InterPag240PixTrailerDoLote ObterRegistroTraillerDoLote(
            int codigoLote,
            int quantidadeDeRegistros,
            decimal valorTotal) => new InterPag240PixTrailerDoLote
            {
                LoteServico = codigoLote,
                QuantidadeRegistros = quantidadeDeRegistros + 1,
                SomatoriaValores = valorTotal
            };

        /// <summary>
        /// Builds a lot header and takes the next lot number on every call, so calling it for
        /// anything other than a new lot would leave gaps in the numbering. The service type comes
        /// from the payment type, and the form of entry comes from the modality. TipoOperacao is
        /// fixed at "C", and TipoDocumento is fixed at 2. The company data comes from the account
        /// holder.
        /// </summary>
        private InterPag240PixHeaderDoLoteV46 ObterRegistroHeaderDoLoteVersao46(
            EnumModalidadesDePagamentoGenerico modalidade,
            EnumTipoDePagamentoGenerico tipoDePagamento) => new InterPag240PixHeaderDoLoteV46
            {
                LoteServico = ObterProximoNumeroDeLoteDeServico(),
                TipoServico = ConverterParaTipoDePagamento(tipoDePagamento).To<int>(),
                TipoOperacao = "C",
                FormaLancamento = ConverterParaLancamento(modalidade).To<int>(),
                TipoDocumento = 2,
                CpfCnpj = ContaCorrente.Sacado.CnpjCpf.RemovaSimbolos(),
                AgenciaEmpresa = ContaCorrente.NumeroDaConta.NumeroDaAgencia,
                DigitoAgencia = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia,
                DigitoConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta,
                NomeEmpresa = ContaCorrente.Sacado.Nome.RemovaSimbolos()
                                           .RemovaAcentos(),
                NumeroContaCorrente = ContaCorrente.NumeroDaConta.NumeroDaConta,
                NumeroEmpresa = ContaCorrente.Sacado.NumeroDoEndereco,
                EnderecoEmpresa = ContaCorrente.Sacado.Endereco.RemovaSimbolos()
                                               .RemovaAcentos(),
                CidadeEmpresa = ContaCorrente.Sacado.Cidade.RemovaSimbolos()
                                             .RemovaAcentos(),
                CepEmpresa = ContaCorrente.Sacado.Cep.Substring(0, 5),
                ComplementoCepEmpresa = ContaCorrente.Sacado.Cep.Substring(5),
                SiglaEstadoEmpresa = ContaCorrente.Sacado.Uf
            };

        /// <summary>
        /// Returns, in their original order, the payments whose modality is in the given array; the
        /// list is empty when none match. The concessionárias and tributos methods repeat the same
        /// filter inline.
        /// </summary>
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro) =>
                    ContaCorrente.ListaDePagamentos
                                 .Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento))
                                 .ToList();

        /// <summary>
        /// Pre-increments, so the value returned is the new one: 1 on the first call, then 2, 3,
        /// and so on.
        /// </summary>
        private int ObterProximoNumeroDeLoteDeServico() => ++_codigoSequencialParaLoteDeServico;

        /// <summary>
        /// Maps the Pix key type to its two-digit code in the segment: phone "01", email "02",
        /// CPF/CNPJ "03", random "04", and any other value "05".
        /// </summary>
        private static string ConverterTipoChavePix(TransacaoDePagamento transacao)
        {
            var codigoPix = transacao.TipoChavePix switch
            {
                TipoChavePixEnum.ChaveTelefone => "01",
                TipoChavePixEnum.ChaveEmail => "02",
                TipoChavePixEnum.ChaveCpfCnpj => "03",
                TipoChavePixEnum.ChaveAleatoria => "04",
                _ => "05",
            };
            return codigoPix;
        }

        /// <summary>
        /// Maps a generic modality to the bank's form of entry for the lot header. Several
        /// modalities share one result: both TED kinds give Ted, both QR code kinds give PixQrCode,
        /// and both Pix transfer kinds give TransferenciaPix. Taxes with barcode, municipal taxes
        /// and utilities all give PagamentoContasETributosComCodigoDeBarras. Any modality without a
        /// case reaches the throw, which ends generation of the whole file.
        /// </summary>
        private EnumFormaDeLancamentoInter
                ConverterParaLancamento(EnumModalidadesDePagamentoGenerico modalidade)
        {
            switch (modalidade)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                    return EnumFormaDeLancamentoInter.CreditoEmContaCorrente;

                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                    return EnumFormaDeLancamentoInter.CreditoEmContaPoupanca;

                case EnumModalidadesDePagamentoGenerico.TedCip:
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    return EnumFormaDeLancamentoInter.Ted;

                case EnumModalidadesDePagamentoGenerico.PixQrCodeProprioBanco:
                case EnumModalidadesDePagamentoGenerico.PixQrCodeOutroBanco:
                    return EnumFormaDeLancamentoInter.PixQrCode;

                case EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco:
                case EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco:
                    return EnumFormaDeLancamentoInter.TransferenciaPix;

                case EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros:
                    return EnumFormaDeLancamentoInter.LiquidacaoTituloOutrosBanco;

                case EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco:
                    return EnumFormaDeLancamentoInter.LiquidacaoTituloProprioBanco;

                case EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras:
                case EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais:
                    return EnumFormaDeLancamentoInter.PagamentoContasETributosComCodigoDeBarras;

                case EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias:
                    return EnumFormaDeLancamentoInter.PagamentoContasETributosComCodigoDeBarras;
            }

            throw new Exception($"Modalidade de Pagamento {modalidade} não utilizada pelo banco");
        }

        /// <summary>
        /// Chooses whose inscription type to use. A third-party beneficiary uses
        /// TipoInscricaoTerceiro, and otherwise the Cedente's type is used. The result is 1 or 2,
        /// or an ArgumentOutOfRangeException from ObterTipoDeInscricao.
        /// </summary>
        private int ObterTipoInscricaoFavorecido(TransacaoDePagamento transacaoDePagamento) =>
                transacaoDePagamento.BeneficiarioTerceiro
                        ? ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro)
                        : ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao);

        /// <summary>
        /// Picks the J52 beneficiary document by whether InscricaoTerceiro is filled, not by the
        /// BeneficiarioTerceiro flag. It removes symbols and spaces, then pads with zeros: a CNPJ
        /// to 15 and anything else to 11. For example, "12.345.678/0001-90" becomes
        /// "12345678000190" and then "012345678000190", while "123.456.789-09" stays at 11 digits
        /// as "12345678909".
        /// </summary>
        private static string ObterNumeroDeInscricaoDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            if (!string.IsNullOrEmpty(transacaoDePagamento.InscricaoTerceiro))
            {
                return transacaoDePagamento.TipoInscricaoTerceiro == EnumTipoDeInscricaoGenerico.Cnpj
                               ? transacaoDePagamento.InscricaoTerceiro.RemovaSimbolos().RemovaEspacos()
                                                     .PadLeft(15, '0')
                               : transacaoDePagamento.InscricaoTerceiro.RemovaSimbolos().RemovaEspacos()
                                                     .PadLeft(11, '0');
            }

            // Without a third-party document, the Cedente's CnpjCpf is used, with the padding
            // chosen by the Cedente's inscription type.
            return transacaoDePagamento.Cedente.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cnpj
                           ? transacaoDePagamento.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos()
                                                 .PadLeft(15, '0')
                           : transacaoDePagamento.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos()
                                                 .PadLeft(11, '0');
        }


        /// <summary>
        /// Maps Cpf to 1 and Cnpj to 2. Any other inscription type throws
        /// ArgumentOutOfRangeException, which stops the file generation.
        /// </summary>
        private int ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao) =>
                tipoDeInscricao switch
                {
                    EnumTipoDeInscricaoGenerico.Cpf => 1,
                    EnumTipoDeInscricaoGenerico.Cnpj => 2,
                    _ => throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao, null)
                };

        /// <summary>
        /// Chooses the payee document by the BeneficiarioTerceiro flag: the Cedente's CnpjCpf for a
        /// direct payee and InscricaoTerceiro for a third party, each without symbols. A missing
        /// document yields null.
        /// </summary>
        private static string ObterInscricaoDoFavorecido(TransacaoDePagamento transacaoDePagamento) =>
                !transacaoDePagamento.BeneficiarioTerceiro
                        ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos()
                        : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos();
    }
}
