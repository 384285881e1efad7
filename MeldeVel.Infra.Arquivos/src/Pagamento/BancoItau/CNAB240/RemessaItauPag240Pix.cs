/*
 * Builds, in memory, the ordered list of fixed-width records that a FileHelpers MultiRecordEngine
 * writes as an Itaú CNAB 240 payment remittance: one file header, then lots of payments, then one
 * file trailer. The payments come from ContaCorrente.ListaDePagamentos. Each lot method filters
 * them by modality, groups them, and writes for each group a lot header, the detail segments and a
 * lot trailer. Lots whose details are segment A records (credit, PIX transfer, payment order,
 * invoice) use the V40 header, and all others use V30. Two pieces of state are shared: the lot
 * counter, advanced once per lot header, and the growing list. The GPS, GARE and DARF lot trailers
 * and the file trailer scan that list, so the file header must go in first and the file trailer
 * last.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote4;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240
{
    /// <summary>
    ///     Gera arquivo de remessa de pagamento no padrão do banco Itaú
    /// </summary>
    public class RemessaItauPag240Pix : BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// Last lot number handed out. It starts at zero, so the first lot gets 1. Only
        /// ObterProximoNumeroDeLoteDeServico advances it, and nothing in this class sets it back.
        /// Lot numbers therefore keep climbing across every lot built by one instance, in the order
        /// the lot headers are created.
        /// </summary>
        private int _codigoSequencialParaLoteDeServico;

        /// <summary>
        ///     Construtor da classe
        /// </summary>
        public RemessaItauPag240Pix()
        {
            // Installs the Itaú PIX layout on the inherited LayoutBancario property as soon as the
            // object is created, so it is already in place before any generation method runs.
            this.LayoutBancario = new ItauPag240PixLayout();
        }

        /// <summary>
        ///     Cria o engine de geração do arquivo do banco Itaú
        /// </summary>
        /// <returns>Engine de geração do arquivo</returns>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() =>
            new MultiRecordEngine(typeof(ItauPag240PixHeaderArquivo),
                typeof(ItauPag240PixTrailerDoArquivo),
                typeof(ItauPag240PixHeaderDoLoteV30),
                typeof(ItauPag240PixHeaderDoLoteV40),
                typeof(ItauPag240PixTrailerDoLote),
                typeof(ItauPag240PixSegmentoA),
                typeof(ItauPag240PixSegmentoANotaFiscal),
                typeof(ItauPag240PixDarf),
                typeof(ItauPag240PixDarfSimp),
                typeof(ItauPag240PixDarj),
                typeof(ItauPag240PixFgtsGfip),
                typeof(ItauPag240PixGareIcms),
                typeof(ItauPag240PixGps),
                typeof(ItauPag240PixIpvaDpvat),
                typeof(ItauPag240PixSegmentoB),
                typeof(ItauPag240PixSegmentoBChavePix),
                typeof(ItauPag240PixSegmentoC),
                typeof(ItauPag240PixSegmentoJ),
                typeof(ItauPag240PixSegmentoJ52),
                typeof(ItauPag240PixSegmentoJ52ChavePix),
                typeof(ItauPag240PixSegmentoO),
                typeof(ItauPag240PixSegmentoW),
                typeof(ItauPag240PixSegmentoZ),
                typeof(ItauPag240PixSegmentoF),
                typeof(ItauPag240PixTrailerDoLoteN));

        /// <summary>
        ///     Escolhe o número sequencial para o lote
        /// </summary>
        /// <returns>Próximo número de lote de serviço</returns>
        private int ObterProximoNumeroDeLoteDeServico()
        {
            // Pre-increment returns the new value: with the counter at 0 the first call yields 1,
            // the next 2, and so on. Each lot header builder calls this exactly once. The lot code
            // in a header, in its details and in its trailer therefore all come from a single
            // call.
            return ++this._codigoSequencialParaLoteDeServico;
        }

        /// <summary>
        ///     Cria os registros que comporão o arquivo de remessa provenientes do banco de dados
        /// </summary>
        /// <returns>Lista de registros do arquivo</returns>
        protected override IEnumerable CrieListaDeRegistros()
        {
            // A plain List<object> is used because the engine receives records of many unrelated
            // types. The order of elements in this list is the order in which the records are
            // written.
            List<object> listaDeRegistros = new List<object>();
            // Order matters: the file header first, then every lot, then the file trailer.
            // AdicioneTrailler counts everything already in the list, including this header, to
            // fill its totals, so it must run last.
            this.AdicioneHeader(listaDeRegistros);
            this.AdicionaLoteERegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);
            // Returned as the non-generic IEnumerable that the override signature requires. The
            // engine tells the records apart by their runtime types, all of which are registered
            // in CrieEngineDeGeracaoDoArquivo.
            return (IEnumerable) listaDeRegistros;
        }

        /// <summary>
        /// Adiciona os lotes e registros na estrutura do arquivo.
        /// </summary>
        /// <param name="listaDeRegistros">Lista de registros que compõe o arquivo</param>
        private void AdicionaLoteERegistros(List<object> listaDeRegistros)
        {
            // Lots are appended in this fixed sequence, so lot numbers follow it too: credit, DOC
            // and TED lots get the lowest codes and GARE lots the highest. A method whose filter
            // finds no payment returns before building a header, so it adds nothing and consumes
            // no lot number. Reordering these calls renumbers the lots without changing their
            // contents.
            this.AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(listaDeRegistros);
            this.AdicionaLoteERegistrosTransferenciaPix(listaDeRegistros);
            this.AdicionaLoteERegistrosOrdemDePagamentoADisposicao(listaDeRegistros);
            this.AdicionaLoteERegistrosNotaFiscal(listaDeRegistros);
            this.AdicioneLoteERegistrosTitulosBancarios(listaDeRegistros);
            this.AdicioneLoteERegistrosQrCodePix(listaDeRegistros);
            this.AdicioneLoteERegistrosPagamentoConcessionarias(listaDeRegistros);
            this.AdicioneLoteERegistrosTributosComCodigoDeBarrasSegmentoO(listaDeRegistros);
            this.AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(listaDeRegistros);
            this.AdicioneLoteERegistrosTributosSemCodigoDeBarrasSegmentoN(listaDeRegistros);
            this.AdicioneLoteERegistrosTributosSemCodigoDeBarrasGps(listaDeRegistros);
            this.AdicioneLoteERegistroTributosSemCodigoDeBarrasGare(listaDeRegistros);
        }

        /// <summary>
        /// Adiciona tributos sem codigo de barras pagamento tipo GARE
        /// </summary>
        /// <param name="listaDeRegistros">Lista de registros que compõe o arquivo</param>
        private void AdicioneLoteERegistroTributosSemCodigoDeBarrasGare(List<object> listaDeRegistros)
        {
            // GARE and GPS both select the same generic modality,
            // PagamentoDeTributosSemCodigoDeBarrasEFgts, and split afterwards on
            // FormaDePagamentoBancoPadraoConsolidado. Payments with TributoGareSpIcms become lots
            // here, and those with TributoGps in the GPS method. Any other consolidated form
            // produces no lot in either method.
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro =
                new EnumModalidadesDePagamentoGenerico[1]
                {
                    EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts
                };
            List<TransacaoDePagamento> transacoes =
                this.FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoes.Any<TransacaoDePagamento>())
                return;
            // Unlike the other groupings, this key also includes SegmentoDeBoleto. GARE payments
            // that differ only in that field therefore go into separate lots, each with its own
            // header and trailer. GroupBy keeps groups in the order their first element appears in
            // the filtered list.
            var groups = transacoes.GroupBy(c => new
            {
                c.ModalidadeDePagamento,
                c.TipoDePagamento,
                c.SegmentoDeBoleto,
                c.FormaDePagamentoBancoPadraoConsolidado
            });
            List<EnumFormaDePagamentoBancoPadraoConsolidado> tributosGare = new List<EnumFormaDePagamentoBancoPadraoConsolidado>
            {
                EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpIcms
            };
            // Only groups whose consolidated form is in tributosGare become lots. Because the
            // Where runs before any header is built, skipped groups consume no lot number.
            foreach (var item in groups.Where(c  => tributosGare.Contains(c.Key.FormaDePagamentoBancoPadraoConsolidado)))
            {
                // The header's FormaDePagamento comes from ConverterParaLancamento. For this
                // modality it delegates to ConverterFormaDePagamentoTributoBanco, which yields the
                // GARE form for the groups that pass the filter above.
                ItauPag240PixHeaderDoLoteV30 detalheHeaderDoLote =
                    this.ObterRegistroHeaderDoLoteVersao30(item.Key.ModalidadeDePagamento, item.Key.TipoDePagamento,
                        item.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add((object) detalheHeaderDoLote);
                // NumeroSequencialDoRegistro numbers only the main detail records and starts at 1
                // in every lot. quantidadeRegistrosNoLote starts at 1 to count the lot header and
                // grows with every detail and segment F. The trailer then adds one more for
                // itself.
                int NumeroSequencialDoRegistro = 1;
                int quantidadeRegistrosNoLote = 1;
                List<TransacaoDePagamento> list = item.ToList<TransacaoDePagamento>();
                foreach (TransacaoDePagamento transacaoDePagamento in list)
                {
                    // The GARE record takes its contributor type from the favored party through
                    // ObterTipoInscricaoFavorecido. It takes the contributor number, name and
                    // state inscription from the payer. Payment and due dates are formatted
                    // ddMMyyyy and the reference month MMyyyy.
                    ItauPag240PixGareIcms registroGare =
                        this.ObterRegistroDeSegmentoNGare(detalheHeaderDoLote, NumeroSequencialDoRegistro, transacaoDePagamento);
                    listaDeRegistros.Add((object) registroGare);
                    ++quantidadeRegistrosNoLote;
                    ++NumeroSequencialDoRegistro;
                    // A segment F is written only when the first invoice of the payment has a
                    // non-empty number and GerarSegmentoF is set. Through the null-conditional
                    // chain, a null or empty NotasFiscais collection behaves like a missing
                    // number.
                    if (!string.IsNullOrEmpty(transacaoDePagamento.NotasFiscais?.FirstOrDefault<INotaFiscal>()?.Numero) &&
                        transacaoDePagamento.GerarSegmentoF)
                    {
                        // Segment F reuses the sequence number of the GARE record it follows
                        // instead of taking a new one. The counter has already been advanced by
                        // this point, so the number is read from the record rather than from the
                        // counter.
                        ItauPag240PixSegmentoF registroDeSegmentoF = this.ObterRegistroDeSegmentoF(detalheHeaderDoLote.CodigoDoLote, registroGare.NumeroSequencialDoRegistro, transacaoDePagamento);
                        listaDeRegistros.Add((object) registroDeSegmentoF);
                        ++quantidadeRegistrosNoLote;
                    }
                }

                // The trailer is built only after all of this lot's records are in the list,
                // because ObterRegistroTrailerDoLoteSegmentoNGare sums the GARE records it finds
                // there for this lot code. Building it earlier would leave out records.
                ItauPag240PixTrailerDoLoteN logo =
                    ObterRegistroTrailerDoLoteSegmentoNGare(detalheHeaderDoLote.CodigoDoLote, quantidadeRegistrosNoLote,
                        listaDeRegistros);
                listaDeRegistros.Add((object) logo);
            }
        }

        /// <summary>
        /// Obter o registro de segmento N gare ICMS
        /// </summary>
        /// <param name="headerDoLote">Header do lote</param>
        /// <param name="numeroSequencialDoLote">Número sequencial do registro</param>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <returns>Registro de segmento Gare</returns>
        private ItauPag240PixGareIcms ObterRegistroDeSegmentoNGare(ItauPag240PixHeaderDoLoteV30 headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento) =>
            new ItauPag240PixGareIcms
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                TipoDaInscricaoDoContribuinte = this.ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumeroDaInscricaoDoContribuinte = this.ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                NomeDoContribuinte = this.ContaCorrente.Sacado.Nome.NoAccents().NoSimbols(),
                DataDoPagamento = transacaoDePagamento.DataDePagamento.ConverteDataParaString("ddMMyyyy"),
                NumeroDocAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero,
                CodigoDaReceita = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
                Referencia = transacaoDePagamento.DataReferencia.ConverteDataParaString("MMyyyy"),
                DataDeVencimento = transacaoDePagamento.DataDeVencimento.ConverteDataParaString("ddMMyyyy"),
                ValorDaReceita = transacaoDePagamento.ValorPrincipal,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                ValorDaMulta = transacaoDePagamento.ValorDaMulta,
                ValorDosJuros = transacaoDePagamento.ValorDaMora,
                NumeroDaParcelaNotificacao = transacaoDePagamento.NumeroParcelaNotificacao.RemovaSimbolos(),
                DividaAtiva = transacaoDePagamento.DividaAtivaEtiqueta.ToString(),
                NumeroDaInscricaoEstadual = this.ContaCorrente.Sacado.InscricaoEstadual?.RemovaSimbolos().RemovaEspacos()
            };


        /// <summary>
        /// Adiciona tributos sem codigo de barras segmento N GPS
        /// </summary>
        /// <param name="listaDeRegistros">Lista de registros que compõe o arquivo</param>
        private void AdicioneLoteERegistrosTributosSemCodigoDeBarrasGps(List<object> listaDeRegistros)
        {
            // Same selection as the GARE method. The groups are narrowed below to consolidated
            // form TributoGps before any header is built.
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro =
                new EnumModalidadesDePagamentoGenerico[1]
                {
                    EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts
                };
            List<TransacaoDePagamento> transacoes =
                this.FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoes.Any<TransacaoDePagamento>())
                return;
            // This key leaves out SegmentoDeBoleto, so all GPS payments that share modality,
            // payment type and consolidated form end up in a single lot.
            var groups = transacoes.GroupBy(c => new
            {
                c.ModalidadeDePagamento,
                c.TipoDePagamento,
                c.FormaDePagamentoBancoPadraoConsolidado
            });
            foreach (var item in groups.Where(c
                => c.Key.FormaDePagamentoBancoPadraoConsolidado ==
                   EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps))
            {
                ItauPag240PixHeaderDoLoteV30 detalheHeaderDoLote =
                    this.ObterRegistroHeaderDoLoteVersao30(item.Key.ModalidadeDePagamento, item.Key.TipoDePagamento,
                        item.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add((object) detalheHeaderDoLote);
                int NumeroSequencialDoRegistro = 1;
                int quantidadeRegistrosNoLote = 1;
                List<TransacaoDePagamento> list = item.ToList<TransacaoDePagamento>();
                foreach (TransacaoDePagamento transacaoDePagamento in list)
                {
                    // Each payment becomes one segment N GPS record whose ValorDoTributo is
                    // ValorPrincipal minus ValorOutrasEntidade, for example 1000 - 200 = 800. The
                    // contributor identification may throw, and that exception propagates out of
                    // CrieListaDeRegistros.
                    ItauPag240PixGps pixGps =
                        this.ObterRegistroDeSegmentoNGps(detalheHeaderDoLote, NumeroSequencialDoRegistro,
                            transacaoDePagamento);
                    listaDeRegistros.Add((object) pixGps);
                    ++quantidadeRegistrosNoLote;
                    ++NumeroSequencialDoRegistro;
                    // Same segment F rule as the other lots: a non-empty first invoice number and
                    // GerarSegmentoF are both required, and the F carries the sequence number of
                    // the GPS record.
                    if (!string.IsNullOrEmpty(transacaoDePagamento.NotasFiscais?.FirstOrDefault<INotaFiscal>()?.Numero) &&
                        transacaoDePagamento.GerarSegmentoF)
                    {
                        ItauPag240PixSegmentoF registroDeSegmentoF =
                            this.ObterRegistroDeSegmentoF(detalheHeaderDoLote.CodigoDoLote, pixGps.NumeroSequencialDoRegistro,
                                transacaoDePagamento);
                        listaDeRegistros.Add((object) registroDeSegmentoF);
                        ++quantidadeRegistrosNoLote;
                    }
                }

                // The totals for this trailer are recomputed from the GPS records already in the
                // list rather than accumulated in the loop. They therefore reflect the amounts
                // exactly as written, with ValorDoTributo already net of other entities.
                ItauPag240PixTrailerDoLoteN logo =
                    ObterRegistroTrailerDoLoteSegmentoNGps(detalheHeaderDoLote.CodigoDoLote, quantidadeRegistrosNoLote,
                        listaDeRegistros);
                listaDeRegistros.Add((object) logo);
            }
        }

        /// <summary>
        /// Obter o registro de segmento N GPS
        /// </summary>
        /// <param name="headerDoLote">Header do lote</param>
        /// <param name="numeroSequencialDoLote">Número sequencial do registro</param>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <returns>Registro de segmento GPS</returns>
        private ItauPag240PixGps ObterRegistroDeSegmentoNGps(ItauPag240PixHeaderDoLoteV30 headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento) =>
            new ItauPag240PixGps
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                DataDaArrecadacao = transacaoDePagamento.DataDePagamento.ConverteDataParaString("ddMMyyyy"),
                NumeroDocAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero,
                CodigoDePagamento = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
                IdentificadorDoContribuinte = ObterIdentificacaoDoContribuinte(transacaoDePagamento),
                NumeroaDocAtribuidoPeloBanco = transacaoDePagamento.NumeroDoDocumento.NoSimbols(), 
                Contribuinte = this.ContaCorrente.Sacado.Nome.NoAccents().NoSimbols(),
                ValorDoTributo = transacaoDePagamento.ValorPrincipal - transacaoDePagamento.ValorOutrasEntidade,
                ValorOutraEntidade = transacaoDePagamento.ValorOutrasEntidade,
                ValorAtualizacaoMonetaria = transacaoDePagamento.ValorDaMora,
                ValorArrecadado = transacaoDePagamento.ValorDoPagamento,
                Competencia = transacaoDePagamento.DataReferencia.ConverteDataParaString("MMyyyy")
            };

        /// <summary>
        /// Obter identificação do contribuinte
        /// </summary>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <returns>Identificador do contribuinte</returns>
        /// <exception cref="Exception">Identificação do contribuinte inválido excessão.</exception>
        private string ObterIdentificacaoDoContribuinte(TransacaoDePagamento transacaoDePagamento)
        {   
            // A non-empty NumeroParcelaNotificacao wins over every other source and is returned
            // with symbols removed. Only when it is null or empty does IdentificacaoContribuite
            // decide. For a non-identified contributor the payer's CNPJ/CPF is used, and a null
            // CnpjCpf gives null.
            if (!string.IsNullOrEmpty(transacaoDePagamento.NumeroParcelaNotificacao))
                return transacaoDePagamento.NumeroParcelaNotificacao.RemovaSimbolos();
            else if (transacaoDePagamento.IdentificacaoContribuite == (int)EnumIdentificadorDoContribuinteNatodo.ContribuinteNaoIdentificado)
                return this.ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos();
            // For the remaining identification values, CodigoCei returns the payer's CEI code as
            // stored, with no symbol removal. Any other value throws, with the value named in the
            // message.
            switch (transacaoDePagamento.IdentificacaoContribuite)
            {
                case (int)EnumIdentificadorDoContribuinteNatodo.CodigoCei:
                    return this.ContaCorrente.Sacado.CodigoCei;
                default:
                    throw new Exception(
                        $"Identificação do contribuinte  [{transacaoDePagamento.IdentificacaoContribuite}] inválida!");
            }
        }

        /// <summary>
        /// Obter o registro trailler do lote Gps segmento N
        /// </summary>
        /// <param name="loteDeServico">Lote de serviço</param>
        /// <param name="quantidadeRegistrosNoLote">Quantidade de registro no lote</param>
        /// <param name="listaDeRegistros">Lista de registros que compõe o arquivo</param>
        /// <returns>Registro trailler lote servico Gps</returns>
        private static ItauPag240PixTrailerDoLoteN ObterRegistroTrailerDoLoteSegmentoNGps(int loteDeServico,
            int quantidadeRegistrosNoLote, List<object> listaDeRegistros)
        {
            // Scans the whole file list, not just this lot, and keeps objects whose exact runtime
            // type is ItauPag240PixGps; the GetType comparison skips subclasses. It then narrows
            // to records carrying this lot code. Lot codes are unique within one instance, so the
            // second filter isolates the current lot.
            List<ItauPag240PixGps> list = listaDeRegistros
                .Where<object>((Func<object, bool>)(r => r.GetType() == typeof(ItauPag240PixGps))).Cast<ItauPag240PixGps>()
                .ToList<ItauPag240PixGps>();
            list = list.Where<ItauPag240PixGps>((Func<ItauPag240PixGps, bool>)(l => l.CodigoDoLote == loteDeServico))
                .ToList<ItauPag240PixGps>();
            // Example: two GPS records with ValorDoTributo 800 and 100, ValorOutraEntidade 200 and
            // 0, ValorAtualizacaoMonetaria 10 and 0, and ValorArrecadado 1010 and 100. They give
            // principal 900, other entities 200, additions 10 and collected 1110. The record count
            // adds 1 for this trailer to a figure that already includes the header.
            ItauPag240PixTrailerDoLoteN gpsDoLote = new ItauPag240PixTrailerDoLoteN
            {
                CodigoDoLote = loteDeServico,
                TotalDaQuantidadeDeRegistrosDoLote = quantidadeRegistrosNoLote + 1,
                TotalValorPrincipal = list.Sum<ItauPag240PixGps>((Func<ItauPag240PixGps, Decimal>)(l => l.ValorDoTributo)),
                TotalOutrasEntidades = list.Sum<ItauPag240PixGps>((Func<ItauPag240PixGps, Decimal>)(l => l.ValorOutraEntidade)),
                TotalValorAcrescimo = list.Sum<ItauPag240PixGps>((Func<ItauPag240PixGps, Decimal>)(l => l.ValorAtualizacaoMonetaria)),
                TotalValorArrecadacao = list.Sum<ItauPag240PixGps>((Func<ItauPag240PixGps, Decimal>)(l => l.ValorArrecadado))
            };
            return gpsDoLote;
        }

        /// <summary>
        /// Obter o registro trailler do lote Gare segmento N
        /// </summary>
        /// <param name="loteDeServico">Lote de serviço</param>
        /// <param name="quantidadeRegistrosNoLote">Quantidade de registro no lote</param>
        /// <param name="listaDeRegistros">Lista de registros que compõe o arquivo</param>
        /// <returns>Registro trailler lote servico Gare</returns>
        private static ItauPag240PixTrailerDoLoteN ObterRegistroTrailerDoLoteSegmentoNGare(int loteDeServico,
            int quantidadeRegistrosNoLote, List<object> listaDeRegistros)
        {
            // Same two-step scan as the GPS trailer: exact-type match on ItauPag240PixGareIcms
            // across the whole list, then restricted to this lot code.
            List<ItauPag240PixGareIcms> list = listaDeRegistros
                .Where<object>((Func<object, bool>)(r => r.GetType() == typeof(ItauPag240PixGareIcms))).Cast<ItauPag240PixGareIcms>()
                .ToList<ItauPag240PixGareIcms>();
            list = list.Where<ItauPag240PixGareIcms>((Func<ItauPag240PixGareIcms, bool>)(l => l.CodigoDoLote == loteDeServico))
                .ToList<ItauPag240PixGareIcms>();
            // Additions are fine plus interest for each record, and TotalOutrasEntidades is not
            // assigned, so it keeps its default. Example: receita 500 and 300, multa 10 and 0,
            // juros 5 and 2, pagamento 515 and 302. These give principal 800, additions 17 and
            // collected 817.
            ItauPag240PixTrailerDoLoteN gpsDoLote = new ItauPag240PixTrailerDoLoteN
            {
                CodigoDoLote = loteDeServico,
                TotalDaQuantidadeDeRegistrosDoLote = quantidadeRegistrosNoLote + 1,
                TotalValorPrincipal = list.Sum<ItauPag240PixGareIcms>((Func<ItauPag240PixGareIcms, Decimal>)(l => l.ValorDaReceita)),
                TotalValorAcrescimo = list.Sum<ItauPag240PixGareIcms>((Func<ItauPag240PixGareIcms, Decimal>)(l => l.ValorDaMulta + l.ValorDosJuros)),
                TotalValorArrecadacao = list.Sum<ItauPag240PixGareIcms>((Func<ItauPag240PixGareIcms, Decimal>)(l => l.ValorDoPagamento))
            };
            return gpsDoLote;
        }

        /// <summary>
        /// Adiciona tributos com código de barras no segmento O FGTS
        /// </summary>
        /// <param name="listaDeRegistros">Lista de registros que compõe o arquivo</param>
        private void AdicioneLoteERegistrosTributosComCodigoDeBarrasFgts(List<object> listaDeRegistros)
        {
            // FGTS lots use only the Fgts modality. Their details are ItauPag240PixFgtsGfip
            // records, and the trailer is the segment N style one, fed by a running sum rather
            // than a scan of the list.
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro =
                new EnumModalidadesDePagamentoGenerico[1]
                {
                    EnumModalidadesDePagamentoGenerico.Fgts
                };
            List<TransacaoDePagamento> transacoes =
                this.FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoes.Any<TransacaoDePagamento>())
                return;
            var groups = transacoes.GroupBy(c => new
            {
                c.ModalidadeDePagamento,
                c.TipoDePagamento,
                c.FormaDePagamentoBancoPadraoConsolidado
            });
            // Every FGTS group becomes a lot. There is no filter on the consolidated form here,
            // unlike the GPS and GARE methods.
            foreach (var item in groups)
            {
                ItauPag240PixHeaderDoLoteV30 detalheHeaderDoLote = this.ObterRegistroHeaderDoLoteVersao30(item.Key.ModalidadeDePagamento, item.Key.TipoDePagamento, item.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add((object) detalheHeaderDoLote);
                int NumeroSequencialDoRegistro = 1;
                int quantidadeRegistrosNoLote = 1;
                // Running total of ValorDoPagamento for the lot; new Decimal() starts it at zero.
                Decimal somatorioDeRegistrosDoLote = new Decimal();
                List<TransacaoDePagamento> list = item.ToList<TransacaoDePagamento>();
                foreach (TransacaoDePagamento transacaoDePagamento in list)
                {

                    ItauPag240PixFgtsGfip registroDeSegmentoO = this.ObterComposicaoFgtsGfip(detalheHeaderDoLote, NumeroSequencialDoRegistro, transacaoDePagamento);
                    listaDeRegistros.Add((object) registroDeSegmentoO);
                    ++quantidadeRegistrosNoLote;
                    ++NumeroSequencialDoRegistro;
                    // VerificarTipoDeMovimentoExclusao is true for 999, 519 and 517, and the extra
                    // test lets 517 back in. Only 999 and 519 are therefore left out of the sum.
                    // Example: payments of 100 with code 0, 50 with code 517 and 30 with code 999
                    // add up to 150.
                    if (!VerificarTipoDeMovimentoExclusao(registroDeSegmentoO.TipoDeMovimento) || registroDeSegmentoO.TipoDeMovimento == 517)
                        somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                    if (!string.IsNullOrEmpty(transacaoDePagamento.NotasFiscais?.FirstOrDefault<INotaFiscal>()?.Numero) && transacaoDePagamento.GerarSegmentoF)
                    {
                        ItauPag240PixSegmentoF registroDeSegmentoF = this.ObterRegistroDeSegmentoF(detalheHeaderDoLote.CodigoDoLote, registroDeSegmentoO.NumeroSequencialDoRegistro, transacaoDePagamento);
                        listaDeRegistros.Add((object) registroDeSegmentoF);
                        ++quantidadeRegistrosNoLote;
                    }
                }
                // ObterRegistroTrailerDoLoteSegmentoN puts the running sum into both the principal
                // and collected totals and sets the other two to zero. The GPS, GARE and DARF
                // trailers instead sum their own records.
                ItauPag240PixTrailerDoLoteN logo = ObterRegistroTrailerDoLoteSegmentoN(detalheHeaderDoLote.CodigoDoLote, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add((object) logo);
            }
        }

        /// <summary>
        /// Adiciona notas fiscais ao lote de serviço
        /// </summary>
        /// <param name="listaDeRegistros">Lista de registros que compõe o arquivo</param>
        private void AdicionaLoteERegistrosNotaFiscal(List<object> listaDeRegistros)
        {
            // Invoice lots use the V40 header and one ItauPag240PixSegmentoANotaFiscal per
            // payment. They are closed with the ordinary lot trailer, which carries the summed
            // payment value.
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro = new EnumModalidadesDePagamentoGenerico[1] { EnumModalidadesDePagamentoGenerico.NotaFiscal };
            List<TransacaoDePagamento> transacoes = this.FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoes.Any<TransacaoDePagamento>())
                return;
            var groups = transacoes.GroupBy(c => new
            {
                c.ModalidadeDePagamento,
                c.TipoDePagamento,
                c.FormaDePagamentoBancoPadraoConsolidado
            });
            foreach (var item in groups)
            {
                // Each group consumes one lot number here. ConverterParaLancamento maps the
                // NotaFiscal modality to the invoice form of payment.
                ItauPag240PixHeaderDoLoteV40 detalheHeaderDoLote = this.ObterRegistroHeaderDoLoteVersao40(item.Key.ModalidadeDePagamento, item.Key.TipoDePagamento, item.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add((object) detalheHeaderDoLote);
                int NumeroSequencialDoRegistro = 1;
                int quantidadeRegistrosNoLote = 1;
                Decimal somatorioDeRegistrosDoLote = new Decimal();
                List<TransacaoDePagamento> list = item.ToList<TransacaoDePagamento>();
                foreach (TransacaoDePagamento transacaoDePagamento in list)
                {
                    ItauPag240PixSegmentoANotaFiscal registroDeSegmentoO = this.ObterRegistroDeSegmentoNotaFiscal(detalheHeaderDoLote, NumeroSequencialDoRegistro, transacaoDePagamento);
                    listaDeRegistros.Add((object) registroDeSegmentoO);
                    // Here the sum is updated before the counters move, whereas most other lots
                    // update it after. The result is the same, since the sum does not depend on
                    // the counters.
                    if (!VerificarTipoDeMovimentoExclusao(registroDeSegmentoO.TipoDeMovimento) || registroDeSegmentoO.TipoDeMovimento == 517)
                        somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                    ++quantidadeRegistrosNoLote;
                    ++NumeroSequencialDoRegistro;
                    if (!string.IsNullOrEmpty(transacaoDePagamento.NotasFiscais?.FirstOrDefault<INotaFiscal>()?.Numero) && transacaoDePagamento.GerarSegmentoF)
                    {
                        ItauPag240PixSegmentoF registroDeSegmentoF = this.ObterRegistroDeSegmentoF(detalheHeaderDoLote.CodigoDoLote, registroDeSegmentoO.NumeroSequencialDoRegistro, transacaoDePagamento);
                        listaDeRegistros.Add((object) registroDeSegmentoF);
                        ++quantidadeRegistrosNoLote;
                    }
                }
                ItauPag240PixTrailerDoLote logo = ObterRegistroTrailerDoLote(detalheHeaderDoLote.CodigoDoLote, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add((object) logo);
            }
        }

        /// <summary>
        /// Adiciona os pagamentos de concessionárias no lote de serviço e registro
        /// </summary>
        /// <param name="listaDeRegistros">Lista de registros que compõe o arquivo</param>
        private void AdicioneLoteERegistrosPagamentoConcessionarias(List<object> listaDeRegistros)
        {
            // Utility payments become segment O records under a V30 header. The loop body matches
            // the tax-with-bar-code lot, except that nothing here alters the header for individual
            // payments.
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro =
                new EnumModalidadesDePagamentoGenerico[1]
                {
                    EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias
                };
            List<TransacaoDePagamento> transacoes =
                this.FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoes.Any<TransacaoDePagamento>())
                return;
            var groups = transacoes.GroupBy(c => new
            {
                c.ModalidadeDePagamento,
                c.TipoDePagamento,
                c.FormaDePagamentoBancoPadraoConsolidado
            });
            foreach (var item in groups)
            {
                ItauPag240PixHeaderDoLoteV30 detalheHeaderDoLote =
                    this.ObterRegistroHeaderDoLoteVersao30(item.Key.ModalidadeDePagamento, item.Key.TipoDePagamento,
                        item.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add((object) detalheHeaderDoLote);
                int NumeroSequencialDoRegistro = 1;
                int quantidadeRegistrosNoLote = 1;
                Decimal somatorioDeRegistrosDoLote = new Decimal();
                List<TransacaoDePagamento> list = item.ToList<TransacaoDePagamento>();
                foreach (TransacaoDePagamento transacaoDePagamento in list)
                {
                    ItauPag240PixSegmentoO registroDeSegmentoO = this.ObterRegistroDeSegmentoO(detalheHeaderDoLote, NumeroSequencialDoRegistro, transacaoDePagamento);
                    listaDeRegistros.Add((object) registroDeSegmentoO);
                    // The exclusion flag is computed once and used twice. It keeps 999 and 519 out
                    // of the total, and it copies NossoNumero into the bank-assigned document
                    // number of the record already added. The list holds the record object itself,
                    // so an assignment made after Add still changes what is written.
                    var tempTransacaoExclusao = VerificarTipoDeMovimentoExclusao(registroDeSegmentoO.TipoDeMovimento);

                    if (!tempTransacaoExclusao || registroDeSegmentoO.TipoDeMovimento == 517)
                        somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

                    if (tempTransacaoExclusao)
                        registroDeSegmentoO.NumeroaDocAtribuidoPeloBanco = transacaoDePagamento.NossoNumero;

                    ++quantidadeRegistrosNoLote;
                    ++NumeroSequencialDoRegistro;
                    if (!string.IsNullOrEmpty(transacaoDePagamento.NotasFiscais?.FirstOrDefault<INotaFiscal>()?.Numero) && transacaoDePagamento.GerarSegmentoF)
                    {
                        ItauPag240PixSegmentoF registroDeSegmentoF = this.ObterRegistroDeSegmentoF(detalheHeaderDoLote.CodigoDoLote, registroDeSegmentoO.NumeroSequencialDoRegistro, transacaoDePagamento);
                        listaDeRegistros.Add((object) registroDeSegmentoF);
                        ++quantidadeRegistrosNoLote;
                    }
                }
                ItauPag240PixTrailerDoLote logo = ObterRegistroTrailerDoLote(detalheHeaderDoLote.CodigoDoLote, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add((object) logo);
            }
        }

        /// <summary>
        /// Adiciona tributos com código de barras no segmento O 
        /// </summary>
        /// <param name="listaDeRegistros">Lista de registros que compõe o arquivo</param>
        private void AdicioneLoteERegistrosTributosComCodigoDeBarrasSegmentoO(List<object> listaDeRegistros)
        {
            // Ten bar-code tax modalities share this method. Each distinct combination of
            // modality, payment type and consolidated form becomes its own lot, so mixing, for
            // example, DARF Simples and IPVA payments yields at least two lots.
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro = new EnumModalidadesDePagamentoGenerico[10]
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
            List<TransacaoDePagamento> transacoes =
                this.FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoes.Any<TransacaoDePagamento>())
                return;
            var groups = transacoes.GroupBy(c => new
            {
                c.ModalidadeDePagamento,
                c.TipoDePagamento,
                c.FormaDePagamentoBancoPadraoConsolidado
            });
            foreach (var item in groups)
            {
                // The V30 header built here is the one the traffic-fine check below may later
                // alter. All segment O records of the group take their lot code from it.
                ItauPag240PixHeaderDoLoteV30 detalheHeaderDoLote =
                    this.ObterRegistroHeaderDoLoteVersao30(item.Key.ModalidadeDePagamento, item.Key.TipoDePagamento,
                        item.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add((object) detalheHeaderDoLote);
                int NumeroSequencialDoRegistro = 1;
                int quantidadeRegistrosNoLote = 1;
                Decimal somatorioDeRegistrosDoLote = new Decimal();
                List<TransacaoDePagamento> list = item.ToList<TransacaoDePagamento>();
                foreach (TransacaoDePagamento transacaoDePagamento in list)
                {
                    // A traffic-fine payment changes the lot header itself, setting the service
                    // type to Tributos and the form to IptuIssOutrosTributosMunicipais. The header
                    // is already in the list, so the change is written. It applies to the whole
                    // lot, including records added before it, and stays in place for the rest of
                    // the group even if later payments are not fines.
                    if (transacaoDePagamento.SegmentoDeBoleto == EnumSegmentoDeBoletoGenerico.MultasDeTransito)
                    {
                        detalheHeaderDoLote.TipoDePagamento = EnumTipoDeServico.Tributos.To<int>();
                        detalheHeaderDoLote.FormaDePagamento = EnumFormaDePagamento.IptuIssOutrosTributosMunicipais.To<int>();
                    }

                    ItauPag240PixSegmentoO registroDeSegmentoO = this.ObterRegistroDeSegmentoO(detalheHeaderDoLote, NumeroSequencialDoRegistro, transacaoDePagamento);
                    listaDeRegistros.Add((object) registroDeSegmentoO);
                    // As in the utility lot, an exclusion keeps its value out of the total unless
                    // its code is 517, and it receives NossoNumero as the bank document number.
                    var tempTransacaoExclusao = VerificarTipoDeMovimentoExclusao(registroDeSegmentoO.TipoDeMovimento);

                    if (!tempTransacaoExclusao || registroDeSegmentoO.TipoDeMovimento == 517)
                        somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

                    if (tempTransacaoExclusao)
                        registroDeSegmentoO.NumeroaDocAtribuidoPeloBanco = transacaoDePagamento.NossoNumero;

                    ++quantidadeRegistrosNoLote;
                    ++NumeroSequencialDoRegistro;
                    if (!string.IsNullOrEmpty(transacaoDePagamento.NotasFiscais?.FirstOrDefault<INotaFiscal>()?.Numero) && transacaoDePagamento.GerarSegmentoF)
                    {
                        ItauPag240PixSegmentoF registroDeSegmentoF = this.ObterRegistroDeSegmentoF(detalheHeaderDoLote.CodigoDoLote, registroDeSegmentoO.NumeroSequencialDoRegistro, transacaoDePagamento);
                        listaDeRegistros.Add((object) registroDeSegmentoF);
                        ++quantidadeRegistrosNoLote;
                    }
                }
                ItauPag240PixTrailerDoLote logo = ObterRegistroTrailerDoLote(detalheHeaderDoLote.CodigoDoLote, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add((object) logo);
            }
        }

        /// <summary>
        /// Adiciona tributos sem código de barras no segmento N DARF normal
        /// </summary>
        /// <param name="listaDeRegistros">Lista de registros que compõe o arquivo</param>
        private void AdicioneLoteERegistrosTributosSemCodigoDeBarrasSegmentoN(List<object> listaDeRegistros)
        {
            // DARF normal lots write one ItauPag240PixDarf per payment and close with a segment N
            // trailer whose totals are computed from the DARF records in the list.
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro =
                new EnumModalidadesDePagamentoGenerico[1]
                {
                    EnumModalidadesDePagamentoGenerico.DarfNormal
                };
            List<TransacaoDePagamento> transacoes =
                this.FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoes.Any<TransacaoDePagamento>())
                return;
            var groups = transacoes.GroupBy(c => new
            {
                c.ModalidadeDePagamento,
                c.TipoDePagamento,
                c.FormaDePagamentoBancoPadraoConsolidado
            });
            foreach (var item in groups)
            {
                ItauPag240PixHeaderDoLoteV30 detalheHeaderDoLote =
                    this.ObterRegistroHeaderDoLoteVersao30(item.Key.ModalidadeDePagamento, item.Key.TipoDePagamento,
                        item.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add((object) detalheHeaderDoLote);
                int NumeroSequencialDoRegistro = 1;
                int quantidadeRegistrosNoLote = 1;
                List<TransacaoDePagamento> list = item.ToList<TransacaoDePagamento>();
                foreach (TransacaoDePagamento transacaoDePagamento in list)
                {
                    // The DARF record gets the contributor type and number from
                    // ObterTipoDeInscricaoContribuinte and ObterNumeroInscricaoContribuinte. Both
                    // fall back from the notification number, to the contributor inscription, to
                    // the payer's own document.
                    ItauPag240PixDarf registroDarf =
                        this.ObterRegistroDeSegmentoNDarfNormal(detalheHeaderDoLote, NumeroSequencialDoRegistro,
                            transacaoDePagamento);
                    listaDeRegistros.Add((object) registroDarf);
                    ++quantidadeRegistrosNoLote;
                    ++NumeroSequencialDoRegistro;
                    if (!string.IsNullOrEmpty(transacaoDePagamento.NotasFiscais?.FirstOrDefault<INotaFiscal>()?.Numero) &&
                        transacaoDePagamento.GerarSegmentoF)
                    {
                        ItauPag240PixSegmentoF registroDeSegmentoF =
                            this.ObterRegistroDeSegmentoF(detalheHeaderDoLote.CodigoDoLote, registroDarf.NumeroSequencialDoRegistro,
                                transacaoDePagamento);
                        listaDeRegistros.Add((object) registroDeSegmentoF);
                        ++quantidadeRegistrosNoLote;
                    }
                }

                // Built after the loop so that the scan sees every DARF record of this lot.
                ItauPag240PixTrailerDoLoteN logo =
                    ObterRegistroTrailerDoLoteSegmentoNDarf(detalheHeaderDoLote.CodigoDoLote, quantidadeRegistrosNoLote,
                        listaDeRegistros);
                listaDeRegistros.Add((object) logo);
            }
        }

        /// <summary>
        /// Adiciona os títulos bancários no lote de serviço e registro
        /// </summary>
        /// <param name="listaDeRegistros">Lista de registros que compõe o arquivo</param>
        private void AdicioneLoteERegistrosTitulosBancarios(ICollection<object> listaDeRegistros)
        {
            // Bank slip lots cover slips of this bank and of other banks. Each payment writes a
            // segment J, normally followed by a J52, and optionally a segment F.
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro =
                new EnumModalidadesDePagamentoGenerico[2]
                {
                    EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco,
                    EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros
                };
            List<TransacaoDePagamento> transacoes =
                this.FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoes.Any<TransacaoDePagamento>())
                return;
            var groups = transacoes.GroupBy(c => new
            {
                c.ModalidadeDePagamento,
                c.TipoDePagamento,
                c.FormaDePagamentoBancoPadraoConsolidado
            });
            foreach (var item in groups)
            {
                ItauPag240PixHeaderDoLoteV30 detalheHeaderDoLote =
                    this.ObterRegistroHeaderDoLoteVersao30(item.Key.ModalidadeDePagamento, item.Key.TipoDePagamento,
                        item.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add((object) detalheHeaderDoLote);
                int NumeroSequencialDoRegistro = 1;
                int quantidadeRegistrosNoLote = 1;
                Decimal somatorioDeRegistrosDoLote = new Decimal();
                List<TransacaoDePagamento> list = item.ToList<TransacaoDePagamento>();
                foreach (TransacaoDePagamento transacaoDePagamento in list)
                {
                    // Read once up front because both segment F branches below test it.
                    string numeroDaNota = transacaoDePagamento.NotasFiscais?.FirstOrDefault<INotaFiscal>()?.Numero;
                    ItauPag240PixSegmentoJ registroDeSegmentoJ = this.ObterRegistroDeSegmentoJ(detalheHeaderDoLote, NumeroSequencialDoRegistro, transacaoDePagamento);
                    listaDeRegistros.Add((object) registroDeSegmentoJ);
                    // Same total rule as the other lots: every value counts except those of
                    // movements 999 and 519.
                    if (!VerificarTipoDeMovimentoExclusao(registroDeSegmentoJ.TipoDeMovimento) || registroDeSegmentoJ.TipoDeMovimento == 517)
                        somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                    ++quantidadeRegistrosNoLote;
                    ++NumeroSequencialDoRegistro;

                    // When J52 is suppressed, the F goes straight after the J. Otherwise this
                    // branch is skipped and the F is written after the J52, so a payment never
                    // receives more than one F.
                    if (!string.IsNullOrEmpty(numeroDaNota) && transacaoDePagamento.GerarSegmentoF && transacaoDePagamento.NaoGerarSegmentoJ52)
                    {
                        ItauPag240PixSegmentoF registroDeSegmentoF = this.ObterRegistroDeSegmentoF(detalheHeaderDoLote.CodigoDoLote, registroDeSegmentoJ.NumeroSequencialDoRegistro, transacaoDePagamento);
                        listaDeRegistros.Add((object) registroDeSegmentoF);
                        ++quantidadeRegistrosNoLote;
                    }

                    // With NaoGerarSegmentoJ52 set, the payment ends here. Otherwise a J52 follows
                    // with the same lot code, sequence number and movement type as its J. It is
                    // counted in the lot but does not advance the sequence.
                    if (transacaoDePagamento.NaoGerarSegmentoJ52) continue;

                    ItauPag240PixSegmentoJ52 registroJ52 = this.ObterRegistroJ52(transacaoDePagamento, registroDeSegmentoJ);
                    listaDeRegistros.Add((object) registroJ52);
                    ++quantidadeRegistrosNoLote;
                    // The segment F after the J52 only checks the invoice number and
                    // GerarSegmentoF, because the J52 condition has already been settled above.
                    if (!string.IsNullOrEmpty(numeroDaNota) && transacaoDePagamento.GerarSegmentoF)
                    {
                        ItauPag240PixSegmentoF registroDeSegmentoF = this.ObterRegistroDeSegmentoF(detalheHeaderDoLote.CodigoDoLote, registroDeSegmentoJ.NumeroSequencialDoRegistro, transacaoDePagamento);
                        listaDeRegistros.Add((object) registroDeSegmentoF);
                        ++quantidadeRegistrosNoLote;
                    }
                }
                ItauPag240PixTrailerDoLote logo = ObterRegistroTrailerDoLote(detalheHeaderDoLote.CodigoDoLote, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add((object) logo);
            }
        }

        /// <summary>
        /// Adiciona os pagamentos PIX QR Code no lote de serviço e registro
        /// </summary>
        /// <param name="listaDeRegistros">Lista de registros que compõe o arquivo</param>
        private void AdicioneLoteERegistrosQrCodePix(ICollection<object> listaDeRegistros)
        {
            // PIX QR Code lots write a J and a J52 carrying PIX data for every payment, then an
            // optional F. The J is filled from the document, discount, rebate, fine and interest
            // values rather than from a bar code.
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro =
                new EnumModalidadesDePagamentoGenerico[2]
                {
                    EnumModalidadesDePagamentoGenerico.PixQrCodeProprioBanco,
                    EnumModalidadesDePagamentoGenerico.PixQrCodeOutroBanco
                };
            List<TransacaoDePagamento> transacoes =
                this.FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoes.Any<TransacaoDePagamento>())
                return;
            var groups = transacoes.GroupBy(c => new
            {
                c.ModalidadeDePagamento,
                c.TipoDePagamento,
                c.FormaDePagamentoBancoPadraoConsolidado
            });
            foreach (var item in groups)
            {
                ItauPag240PixHeaderDoLoteV30 detalheHeaderDoLote =
                    this.ObterRegistroHeaderDoLoteVersao30(item.Key.ModalidadeDePagamento, item.Key.TipoDePagamento,
                        item.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add((object) detalheHeaderDoLote);
                int NumeroSequencialDoRegistro = 1;
                int quantidadeRegistrosNoLote = 1;
                Decimal somatorioDeRegistrosDoLote = new Decimal();
                List<TransacaoDePagamento> list = item.ToList<TransacaoDePagamento>();
                foreach (TransacaoDePagamento transacaoDePagamento in list)
                {
                    // Discount here is ValorDoDesconto plus ValorDoAbatimento, and the addition is
                    // ValorDaMulta plus ValorDaMora. The title value is ValorDoDocumento as given.
                    ItauPag240PixSegmentoJ registroDeSegmentoJ = this.ObterRegistroDeSegmentoJPixQrCode(detalheHeaderDoLote, NumeroSequencialDoRegistro, transacaoDePagamento);
                    listaDeRegistros.Add((object) registroDeSegmentoJ);
                    if (!VerificarTipoDeMovimentoExclusao(registroDeSegmentoJ.TipoDeMovimento) || registroDeSegmentoJ.TipoDeMovimento == 517)
                        somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                    ++quantidadeRegistrosNoLote;
                    ++NumeroSequencialDoRegistro;

                    // No flag suppresses this J52. It carries LinkUrlPix and TxId and shares the
                    // sequence number of the J it follows.
                    ItauPag240PixSegmentoJ52ChavePix registroJ52ChavePix = this.ObterRegistroJ52ChavePix(transacaoDePagamento, registroDeSegmentoJ);
                    listaDeRegistros.Add((object) registroJ52ChavePix);
                    ++quantidadeRegistrosNoLote;

                    // The F is written after the J52 under the usual invoice and GerarSegmentoF
                    // rule.
                    if (!string.IsNullOrEmpty(transacaoDePagamento.NotasFiscais?.FirstOrDefault<INotaFiscal>()?.Numero) && transacaoDePagamento.GerarSegmentoF)
                    {
                        ItauPag240PixSegmentoF registroDeSegmentoF = this.ObterRegistroDeSegmentoF(detalheHeaderDoLote.CodigoDoLote, registroDeSegmentoJ.NumeroSequencialDoRegistro, transacaoDePagamento);
                        listaDeRegistros.Add((object) registroDeSegmentoF);
                        ++quantidadeRegistrosNoLote;
                    }
                }
                ItauPag240PixTrailerDoLote logo = ObterRegistroTrailerDoLote(detalheHeaderDoLote.CodigoDoLote, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add((object) logo);
            }
        }

        /// <summary>
        /// Obter o registro de segmento J52 do título
        /// </summary>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <param name="detalheSegmentoJ">Segmento J ao qual o registro pertence</param>
        /// <returns>Registro de segmento J52</returns>
        private ItauPag240PixSegmentoJ52 ObterRegistroJ52(TransacaoDePagamento transacaoDePagamento,
            ItauPag240PixSegmentoJ detalheSegmentoJ) =>
            new ItauPag240PixSegmentoJ52
            {
                CodigoDoLote = detalheSegmentoJ.CodigoDoLote,
                NumeroSequencialDoRegistro = detalheSegmentoJ.NumeroSequencialDoRegistro,
                TipoDeMovimento = detalheSegmentoJ.TipoDeMovimento,
                TipoDeInscricaoDoPagador = this.ObterTipoDeInscricao(this.ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDeInscricaoDoPagador = this.ContaCorrente.Sacado.CnpjCpf.RemovaSimbolos(),
                NomeDoPagador = this.ContaCorrente.Sacado.Nome.RemovaAcentos(),
                TipoDeInscricaoDoBeneficiario = this.ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumeroDeInscricaoDoBeneficiario = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
                NomeDoBeneficiario = this.ObterNomeDoBeneficiarioJ52(transacaoDePagamento),
                TipoDeInscricaoDoSacador = this.ObterTipoInscricaoSacador(transacaoDePagamento),
                NumeroDeInscricaoDoSacador = this.ObterNumeroDeInscricaoDoSacadorJ52(transacaoDePagamento),
                NomeDoSacador = this.ObterNomeDoSacadorJ52(transacaoDePagamento)
            };

        /// <summary>
        /// Obter o registro de segmento J52 do PIX QR Code
        /// </summary>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <param name="detalheSegmentoJ">Segmento J ao qual o registro pertence</param>
        /// <returns>Registro de segmento J52 PIX</returns>
        private ItauPag240PixSegmentoJ52ChavePix ObterRegistroJ52ChavePix(TransacaoDePagamento transacaoDePagamento,
            ItauPag240PixSegmentoJ detalheSegmentoJ) =>
            new ItauPag240PixSegmentoJ52ChavePix
            {
                CodigoDoLote = detalheSegmentoJ.CodigoDoLote,
                NumeroSequencialDoRegistro = detalheSegmentoJ.NumeroSequencialDoRegistro,
                TipoDeMovimento = detalheSegmentoJ.TipoDeMovimento,
                TipoDeInscricaoDoPagador = this.ObterTipoDeInscricao(this.ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDeInscricaoDoPagador = this.ContaCorrente.Sacado.CnpjCpf.RemovaSimbolos(),
                NomeDoPagador = this.ContaCorrente.Sacado.Nome.RemovaAcentos(),
                TipoDeInscricaoDoBeneficiario = this.ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumeroDeInscricaoDoBeneficiario = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
                NomeDoBeneficiario = this.ObterNomeDoBeneficiarioJ52(transacaoDePagamento),
                LinkUrlPix = transacaoDePagamento.LinkUrlPix,
                TxId = transacaoDePagamento.TxIdPix
            };

        /// <summary>
        /// Obter o tipo de inscrição do sacador
        /// </summary>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <returns>Tipo de inscrição do sacador, ou zero quando não há terceiro</returns>
        private int ObterTipoInscricaoSacador(TransacaoDePagamento transacaoDePagamento) =>
            transacaoDePagamento.BeneficiarioTerceiro
                ? this.ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao)
                : 0;

        /// <summary>
        /// Obter o nome do sacador para o segmento J52
        /// </summary>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <returns>Nome do sacador</returns>
        private string ObterNomeDoSacadorJ52(TransacaoDePagamento transacaoDePagamento) =>
            transacaoDePagamento.BeneficiarioTerceiro
                ? transacaoDePagamento.Cedente.Nome?.EmMaisculo().RemovaAcentos()
                : null;

        /// <summary>
        /// Obter o número de inscrição do sacador para o segmento J52
        /// </summary>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <returns>Número de inscrição do sacador</returns>
        private string ObterNumeroDeInscricaoDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // Without a third-party beneficiary the drawer number is null. This matches
            // ObterTipoInscricaoSacador returning 0 and ObterNomeDoSacadorJ52 returning null in
            // the same case.
            if (!transacaoDePagamento.BeneficiarioTerceiro)
                return null;

            // Any type other than CNPJ is treated like a CPF: left-padded with zeros to 11, then
            // right-padded with spaces to 14. A CNPJ is left-padded with zeros to 15. Example:
            // '12345678901' gains three trailing spaces, and '12345678000199' gains one leading
            // zero. Padding never shortens a value, and a null CnpjCpf gives null.
            return transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
                ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
        }

        /// <summary>
        /// Obter o nome do beneficiário para o segmento J52
        /// </summary>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <returns>Nome do beneficiário</returns>
        private string ObterNomeDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento) =>
            transacaoDePagamento.BeneficiarioTerceiro
                ? string.IsNullOrEmpty(transacaoDePagamento.NomeDoTerceiro?.Trim())
                    ? transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo()
                    : transacaoDePagamento.NomeDoTerceiro?.Trim().RemovaAcentos().EmMaisculo()
                : transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo();

        /// <summary>
        /// Obter o número de inscrição do beneficiário para o segmento J52
        /// </summary>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <returns>Número de inscrição do beneficiário</returns>
        private static string ObterNumeroDeInscricaoDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            // A third party's inscription takes precedence over the cedente's. In both cases a
            // non-CNPJ number is zero-padded to 11 and a CNPJ to 15, with no trailing spaces,
            // unlike the drawer number. Example: '12345678' becomes '00012345678'.
            if (transacaoDePagamento.BeneficiarioTerceiro)
                return transacaoDePagamento.TipoInscricaoTerceiro != EnumTipoDeInscricaoGenerico.Cnpj
                    ? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(11, '0')
                    : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(15, '0');

            return transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
                ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0')
                : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
        }

        /// <summary>
        /// Obter o registro de segmento J para títulos bancários
        /// </summary>
        /// <param name="headerDoLote">Cabeçalho do lote</param>
        /// <param name="numeroSequencialDoLote">Número sequencial para o lote</param>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <returns>Registro de segmento J</returns>
        private ItauPag240PixSegmentoJ ObterRegistroDeSegmentoJ(ItauPag240PixHeaderDoLoteV30 headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // The title value is read from the bar code: the ten characters starting at index 9 go
            // through ConvertTo2Decimal. A bar code shorter than 19 characters makes Substring
            // throw ArgumentOutOfRangeException. Without a bar code the payment value is used.
            decimal valorDoTitulo = !string.IsNullOrEmpty(transacaoDePagamento.CodigoDeBarras)
                ? transacaoDePagamento.CodigoDeBarras.Substring(9, 10).ConvertTo2Decimal()
                : transacaoDePagamento.ValorDoPagamento;
            // A result of zero or less also falls back to the payment value, which makes both the
            // discount and the addition below zero.
            if (valorDoTitulo <= decimal.Zero)
                valorDoTitulo = transacaoDePagamento.ValorDoPagamento;

            // The gap between title and payment becomes either a discount or an addition, never
            // both. Example: title 150.00 and payment 140.00 give discount 10.00 and addition 0. A
            // payment of 160.00 would give discount 0 and addition 10.00, and equal values give 0
            // and 0.
            decimal valorDoDesconto = valorDoTitulo > transacaoDePagamento.ValorDoPagamento
                ? valorDoTitulo - transacaoDePagamento.ValorDoPagamento
                : decimal.Zero;
            decimal valorDoAcrescimo = valorDoTitulo < transacaoDePagamento.ValorDoPagamento
                ? transacaoDePagamento.ValorDoPagamento - valorDoTitulo
                : decimal.Zero;

            return new ItauPag240PixSegmentoJ
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = this.ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                NomeDoFavorecido = this.ObterNomeDoBeneficiarioFavorecido(transacaoDePagamento),
                DataDeVencimento = transacaoDePagamento.DataDeVencimento.ConverteDataParaString("ddMMyyyy"),
                ValorDoTitulo = valorDoTitulo,
                ValorDoDescontoMaisAbatimento = valorDoDesconto,
                ValorDoAcrescimo = valorDoAcrescimo,
                DataDoPagamento = transacaoDePagamento.DataDePagamento.ConverteDataParaString("ddMMyyyy"),
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                NossoNumero = transacaoDePagamento.NossoNumero
            };
        }

        /// <summary>
        /// Obter o registro de segmento J para PIX QR Code
        /// </summary>
        /// <param name="headerDoLote">Cabeçalho do lote</param>
        /// <param name="numeroSequencialDoLote">Número sequencial para o lote</param>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <returns>Registro de segmento J</returns>
        private ItauPag240PixSegmentoJ ObterRegistroDeSegmentoJPixQrCode(ItauPag240PixHeaderDoLoteV30 headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento) =>
            new ItauPag240PixSegmentoJ
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = this.ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras?.RemovaSimbolos().EmMaisculo(),
                NomeDoFavorecido = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                DataDeVencimento = transacaoDePagamento.DataDeVencimento.ConverteDataParaString("ddMMyyyy"),
                ValorDoTitulo = transacaoDePagamento.ValorDoDocumento,
                ValorDoDescontoMaisAbatimento = transacaoDePagamento.ValorDoDesconto + transacaoDePagamento.ValorDoAbatimento,
                ValorDoAcrescimo = transacaoDePagamento.ValorDaMulta + transacaoDePagamento.ValorDaMora,
                DataDoPagamento = transacaoDePagamento.DataDePagamento.ConverteDataParaString("ddMMyyyy"),
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                NossoNumero = transacaoDePagamento.NossoNumero
            };

        /// <summary>
        /// Obter a composição do registro FGTS GFIP
        /// </summary>
        /// <param name="headerDoLote">Cabeçalho do lote</param>
        /// <param name="numeroSequencialDoLote">Número sequencial para o lote</param>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <returns>Registro FGTS GFIP</returns>
        private ItauPag240PixFgtsGfip ObterComposicaoFgtsGfip(ItauPag240PixHeaderDoLoteV30 headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // The record starts with the payer (ContaCorrente.Sacado) as contributor and the name
            // taken from the cedente. The two blocks below may then replace the contributor
            // fields.
            var registroFgts = new ItauPag240PixFgtsGfip
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = this.ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                NomeDoContribuinte = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                DataDoPagamento = transacaoDePagamento.DataDePagamento.ConverteDataParaString("ddMMyyyy"),
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                NumeroDocAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                TipoDaInscricaoDoContribuinte = this.ObterTipoInscricaoContribuinte(this.ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDoContribuinte = this.ContaCorrente.Sacado.CnpjCpf.RemovaSimbolos().RemovaAcentos().RemovaEspacos(),
                CodigoDeReceita = transacaoDePagamento.CodigoDaReceita,
                IdentificadorDoFgts = transacaoDePagamento.IdentificadorFgts
            };

            // A third-party beneficiary takes precedence. Type, number and name all come from the
            // third-party fields, and the method returns without looking at
            // InscricaoDoContribuinte.
            if (transacaoDePagamento.BeneficiarioTerceiro)
            {
                registroFgts.TipoDaInscricaoDoContribuinte = this.ObterTipoInscricaoContribuinte(transacaoDePagamento.TipoInscricaoTerceiro);
                registroFgts.NumeroDaInscricaoDoContribuinte = transacaoDePagamento.InscricaoTerceiro?.RemovaAcentos().RemovaEspacos().RemovaSimbolos();
                registroFgts.NomeDoContribuinte = transacaoDePagamento.NomeDoTerceiro?.RemovaAcentos().EmMaisculo();
                return registroFgts;
            }

            // Otherwise, a contributor inscription on the payment replaces the payer's type and
            // number but leaves the cedente's name. When it is null or empty, the payer's values
            // stay.
            if (string.IsNullOrEmpty(transacaoDePagamento.InscricaoDoContribuinte)) return registroFgts;

            registroFgts.TipoDaInscricaoDoContribuinte = this.ObterTipoInscricaoContribuinte(transacaoDePagamento.TipoInscricaoContribuinte);
            registroFgts.NumeroDaInscricaoDoContribuinte = transacaoDePagamento.InscricaoDoContribuinte.RemovaSimbolos().RemovaEspacos();
            return registroFgts;
        }

        /// <summary>
        /// Obter o tipo de inscrição do contribuinte para o FGTS
        /// </summary>
        /// <param name="tipoDeInscricao">Tipo da inscrição</param>
        /// <returns>Tipo de inscrição do contribuinte válido para o banco</returns>
        /// <exception cref="ArgumentOutOfRangeException">Formatação inválida para tipo de inscrição</exception>
        private int ObterTipoInscricaoContribuinte(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            // These are the codes for the FGTS record: CPF gives 2 and CNPJ gives 1.
            // ObterTipoDeInscricao, used by headers and the other segments, gives 1 and 2. Any
            // other inscription type throws ArgumentOutOfRangeException.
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
        /// Adiciona cheques, créditos em conta, DOC e TED no lote de serviço e registro
        /// </summary>
        /// <param name="listaDeRegistros">Lista de registros que compõe o arquivo</param>
        private void AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(ICollection<object> listaDeRegistros)
        {
            // Nine credit, DOC, TED, cheque and related modalities share one method and one record
            // shape: segment A, an optional segment B and an optional segment F.
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro = new EnumModalidadesDePagamentoGenerico[9]
            {
                EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime,
                EnumModalidadesDePagamentoGenerico.DocCompe,
                EnumModalidadesDePagamentoGenerico.TedCip,
                EnumModalidadesDePagamentoGenerico.TedStr,
                EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento,
                EnumModalidadesDePagamentoGenerico.CartaoSalario,
                EnumModalidadesDePagamentoGenerico.OrdemDePagamentoDeAcerto
            };
            List<TransacaoDePagamento> transacoes =
                this.FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoes.Any<TransacaoDePagamento>())
                return;
            // The key adds TipoPagamento and EhMesmaTitularidade to the usual three. Transfers
            // between accounts of the same owner are therefore kept apart from other payments and
            // can receive their own header form below.
            var groups = transacoes.GroupBy(c => new
            {
                c.ModalidadeDePagamento,
                c.TipoDePagamento,
                c.FormaDePagamentoBancoPadraoConsolidado,
                c.TipoPagamento,
                c.EhMesmaTitularidade
            });
            foreach (var item in groups)
            {
                // V40 header. Its FormaDePagamento comes from ConverterParaLancamento, which
                // throws for any modality it does not map.
                ItauPag240PixHeaderDoLoteV40 detalheHeaderDoLote =
                    this.ObterRegistroHeaderDoLoteVersao40(item.Key.ModalidadeDePagamento, item.Key.TipoDePagamento,
                        item.Key.FormaDePagamentoBancoPadraoConsolidado);
                // For a same-owner transfer between accounts whose modality is the enum's zero
                // value, the header's FormaDePagamento is replaced by 6 after
                // ConverterParaLancamento has already run. This happens before the header is
                // added, and it covers the whole group because the condition is part of the key.
                if (item.Key.TipoPagamento == TiposDeMeioPagamentoRemessa.TransferenciaEntreContas &&
                    item.Key.ModalidadeDePagamento == 0 && item.Key.EhMesmaTitularidade)
                    detalheHeaderDoLote.FormaDePagamento = 6;
                listaDeRegistros.Add((object) detalheHeaderDoLote);
                int NumeroSequencialDoRegistro = 1;
                int quantidadeRegistrosNoLote = 1;
                Decimal somatorioDeRegistrosDoLote = new Decimal();
                List<TransacaoDePagamento> list = item.ToList<TransacaoDePagamento>();
                foreach (TransacaoDePagamento transacaoDePagamento in list)
                {
                    string numeroDaNota = transacaoDePagamento.NotasFiscais?.FirstOrDefault<INotaFiscal>()?.Numero;
                    ItauPag240PixSegmentoA registroDeSegmentoA = this.ObterRegistroDeSegmentoCreditoContaCorrente(detalheHeaderDoLote, NumeroSequencialDoRegistro, transacaoDePagamento);
                    listaDeRegistros.Add((object) registroDeSegmentoA);
                    // TipoDeMovimento here comes from ObterTipoDeMovimento, which may yield 999
                    // for an exclusion or 1, 2 or 3 from the owner-validation path. Of these, only
                    // 999 counts as an exclusion, so payments carrying validation codes are
                    // summed.
                    var tempTransacaoExclusao = VerificarTipoDeMovimentoExclusao(registroDeSegmentoA.TipoDeMovimento);

                    if (!tempTransacaoExclusao || registroDeSegmentoA.TipoDeMovimento == 517)
                        somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

                    ++quantidadeRegistrosNoLote;
                    ++NumeroSequencialDoRegistro;

                    // When segment B is suppressed, the F follows the A directly and reuses the
                    // A's sequence number.
                    if (!string.IsNullOrEmpty(numeroDaNota) && transacaoDePagamento.GerarSegmentoF && transacaoDePagamento.NaoGerarSegmentoB)
                    {
                        ItauPag240PixSegmentoF registroDeSegmentoF = this.ObterRegistroDeSegmentoF(detalheHeaderDoLote.CodigoDoLote, registroDeSegmentoA.NumeroSequencialDoRegistro, transacaoDePagamento);
                        listaDeRegistros.Add((object) registroDeSegmentoF);
                        ++quantidadeRegistrosNoLote;
                    }

                    // Segment B is skipped both when NaoGerarSegmentoB is set and when the
                    // movement is an exclusion. For an exclusion with NaoGerarSegmentoB false,
                    // neither a B nor an F is written for the payment.
                    if (transacaoDePagamento.NaoGerarSegmentoB || tempTransacaoExclusao) continue;

                    // Segment B repeats the A's sequence number and carries the cedente's address,
                    // with each part stripped of accents and upper-cased.
                    ItauPag240PixSegmentoB registroDeSegmentoB = this.ObterRegistroDeSegmentoB(detalheHeaderDoLote, registroDeSegmentoA.NumeroSequencialDoRegistro, transacaoDePagamento);
                    listaDeRegistros.Add((object) registroDeSegmentoB);
                    ++quantidadeRegistrosNoLote;
                    if (!string.IsNullOrEmpty(numeroDaNota) && transacaoDePagamento.GerarSegmentoF)
                    {
                        ItauPag240PixSegmentoF registroDeSegmentoF = this.ObterRegistroDeSegmentoF(detalheHeaderDoLote.CodigoDoLote, registroDeSegmentoA.NumeroSequencialDoRegistro, transacaoDePagamento);
                        listaDeRegistros.Add((object) registroDeSegmentoF);
                        ++quantidadeRegistrosNoLote;
                    }
                }
                // The lot trailer counts the header, every A, B and F, and itself, and it carries
                // the summed payment value.
                ItauPag240PixTrailerDoLote logo = ObterRegistroTrailerDoLote(detalheHeaderDoLote.CodigoDoLote, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add((object) logo);
            }
        }

        /// <summary>
        /// Adiciona as transferências PIX no lote de serviço e registro
        /// </summary>
        /// <param name="listaDeRegistros">Lista de registros que compõe o arquivo</param>
        private void AdicionaLoteERegistrosTransferenciaPix(ICollection<object> listaDeRegistros)
        {
            // PIX transfers to this bank and to other banks share one method. Each payment writes
            // a segment A, then a segment B with key data, then an optional F. No flag drops the
            // B, and exclusions still receive one.
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro = new EnumModalidadesDePagamentoGenerico[2]
            {
                EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco,
                EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco
            };
            List<TransacaoDePagamento> transacoes =
                this.FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoes.Any<TransacaoDePagamento>())
                return;
            // Same five-part key as the credit lot. The same-owner header override, however, is
            // applied only in the credit method.
            var groups = transacoes.GroupBy(c => new
            {
                c.ModalidadeDePagamento,
                c.TipoDePagamento,
                c.FormaDePagamentoBancoPadraoConsolidado,
                c.TipoPagamento,
                c.EhMesmaTitularidade
            });
            foreach (var item in groups)
            {
                ItauPag240PixHeaderDoLoteV40 detalheHeaderDoLote =
                    this.ObterRegistroHeaderDoLoteVersao40(item.Key.ModalidadeDePagamento, item.Key.TipoDePagamento,
                        item.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add((object) detalheHeaderDoLote);
                int NumeroSequencialDoRegistro = 1;
                int quantidadeRegistrosNoLote = 1;
                Decimal somatorioDeRegistrosDoLote = new Decimal();
                List<TransacaoDePagamento> list = item.ToList<TransacaoDePagamento>();
                foreach (TransacaoDePagamento transacaoDePagamento in list)
                {
                    string numeroDaNota = transacaoDePagamento.NotasFiscais?.FirstOrDefault<INotaFiscal>()?.Numero;
                    // When a PIX key is present, the A record builder blanks the bank, agency and
                    // account fields, so the key carried in the B takes the place of account data.
                    ItauPag240PixSegmentoA registroDeSegmentoA = this.ObterRegistroDeSegmentoATransacaoPix(detalheHeaderDoLote, NumeroSequencialDoRegistro, transacaoDePagamento);
                    listaDeRegistros.Add((object) registroDeSegmentoA);
                    // Same total rule as the other lots: every value counts except those of
                    // movements 999 and 519.
                    if (!VerificarTipoDeMovimentoExclusao(registroDeSegmentoA.TipoDeMovimento) || registroDeSegmentoA.TipoDeMovimento == 517)
                        somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                    ++quantidadeRegistrosNoLote;
                    ++NumeroSequencialDoRegistro;

                    ItauPag240PixSegmentoBChavePix registroDeSegmentoB = this.ObterRegistroDeSegmentoBChavePix(detalheHeaderDoLote, registroDeSegmentoA.NumeroSequencialDoRegistro, transacaoDePagamento);
                    listaDeRegistros.Add((object) registroDeSegmentoB);
                    ++quantidadeRegistrosNoLote;

                    // Here the F always follows the B, since the B is written unconditionally.
                    if (!string.IsNullOrEmpty(numeroDaNota) && transacaoDePagamento.GerarSegmentoF)
                    {
                        ItauPag240PixSegmentoF registroDeSegmentoF = this.ObterRegistroDeSegmentoF(detalheHeaderDoLote.CodigoDoLote, registroDeSegmentoA.NumeroSequencialDoRegistro, transacaoDePagamento);
                        listaDeRegistros.Add((object) registroDeSegmentoF);
                        ++quantidadeRegistrosNoLote;
                    }
                }
                ItauPag240PixTrailerDoLote logo = ObterRegistroTrailerDoLote(detalheHeaderDoLote.CodigoDoLote, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add((object) logo);
            }
        }

        /// <summary>
        /// Adiciona as ordens de pagamento à disposição no lote de serviço e registro
        /// </summary>
        /// <param name="listaDeRegistros">Lista de registros que compõe o arquivo</param>
        private void AdicionaLoteERegistrosOrdemDePagamentoADisposicao(ICollection<object> listaDeRegistros)
        {
            // Payment orders use V40 headers and segment A, B and F like the credit lots. They
            // group only on the usual three keys and never alter the header form.
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro = new EnumModalidadesDePagamentoGenerico[1]
            {
                EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição
            };
            List<TransacaoDePagamento> transacoes =
                this.FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoes.Any<TransacaoDePagamento>())
                return;
            var groups = transacoes.GroupBy(c => new
            {
                c.ModalidadeDePagamento,
                c.TipoDePagamento,
                c.FormaDePagamentoBancoPadraoConsolidado
            });
            foreach (var item in groups)
            {
                ItauPag240PixHeaderDoLoteV40 detalheHeaderDoLote =
                    this.ObterRegistroHeaderDoLoteVersao40(item.Key.ModalidadeDePagamento, item.Key.TipoDePagamento,
                        item.Key.FormaDePagamentoBancoPadraoConsolidado);
                listaDeRegistros.Add((object) detalheHeaderDoLote);
                int NumeroSequencialDoRegistro = 1;
                int quantidadeRegistrosNoLote = 1;
                Decimal somatorioDeRegistrosDoLote = new Decimal();
                List<TransacaoDePagamento> list = item.ToList<TransacaoDePagamento>();
                foreach (TransacaoDePagamento transacaoDePagamento in list)
                {
                    string numeroDaNota = transacaoDePagamento.NotasFiscais?.FirstOrDefault<INotaFiscal>()?.Numero;
                    // The segment A for a payment order sets SeuNumero directly and passes the
                    // inscription without trimming or padding.
                    ItauPag240PixSegmentoA registroDeSegmentoA = this.ObterRegistroDeSegmentoOrdemDerPagamentoADisposicao(detalheHeaderDoLote, NumeroSequencialDoRegistro, transacaoDePagamento);
                    listaDeRegistros.Add((object) registroDeSegmentoA);
                    var tempTransacaoExclusao = VerificarTipoDeMovimentoExclusao(registroDeSegmentoA.TipoDeMovimento);

                    if (!tempTransacaoExclusao || registroDeSegmentoA.TipoDeMovimento == 517)
                        somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

                    ++quantidadeRegistrosNoLote;
                    ++NumeroSequencialDoRegistro;

                    // B and F are placed as in the credit lot: the F comes right after the A when
                    // B is suppressed, after the B otherwise, and not at all for an exclusion with
                    // B allowed.
                    if (!string.IsNullOrEmpty(numeroDaNota) && transacaoDePagamento.GerarSegmentoF && transacaoDePagamento.NaoGerarSegmentoB)
                    {
                        ItauPag240PixSegmentoF registroDeSegmentoF = this.ObterRegistroDeSegmentoF(detalheHeaderDoLote.CodigoDoLote, registroDeSegmentoA.NumeroSequencialDoRegistro, transacaoDePagamento);
                        listaDeRegistros.Add((object) registroDeSegmentoF);
                        ++quantidadeRegistrosNoLote;
                    }

                    if (transacaoDePagamento.NaoGerarSegmentoB || tempTransacaoExclusao) continue;

                    ItauPag240PixSegmentoB registroDeSegmentoB = this.ObterRegistroDeSegmentoB(detalheHeaderDoLote, registroDeSegmentoA.NumeroSequencialDoRegistro, transacaoDePagamento);
                    listaDeRegistros.Add((object) registroDeSegmentoB);
                    ++quantidadeRegistrosNoLote;
                    if (!string.IsNullOrEmpty(numeroDaNota) && transacaoDePagamento.GerarSegmentoF)
                    {
                        ItauPag240PixSegmentoF registroDeSegmentoF = this.ObterRegistroDeSegmentoF(detalheHeaderDoLote.CodigoDoLote, registroDeSegmentoA.NumeroSequencialDoRegistro, transacaoDePagamento);
                        listaDeRegistros.Add((object) registroDeSegmentoF);
                        ++quantidadeRegistrosNoLote;
                    }
                }
                ItauPag240PixTrailerDoLote logo = ObterRegistroTrailerDoLote(detalheHeaderDoLote.CodigoDoLote, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add((object) logo);
            }
        }

        /// <summary>
        /// Verificar se o tipo é um tipo de exclusão de transação
        /// </summary>
        /// <param name="tipoMovimento">Tipo de movimento</param>
        /// <returns>True caso o tipo de movimento esteja entre os de exclusão</returns>
        private bool VerificarTipoDeMovimentoExclusao(int tipoMovimento)
        {
            // Codes treated as exclusion. 517 is also the code ConverterParaTipoDeMovimento gives
            // to Alteracao, which is why every sum in this class adds a separate 517 test to let
            // altered payments count.
            List<int> TransacoesExclusao = new()
            {
                999,
                519,
                517
            };
            
            return TransacoesExclusao.Contains(tipoMovimento);
        }

        /// <summary>
        /// Converter para o tipo de serviço do banco
        /// </summary>
        /// <param name="tipoDePagamentoGenerico">Tipo de pagamento</param>
        /// <returns>Tipo de serviço</returns>
        private EnumTipoDeServico ConverterParaTipoDePagamento(EnumTipoDePagamentoGenerico tipoDePagamentoGenerico)
        {
            // Four generic payment types map to the bank service types of the same name. Any other
            // value falls through the switch to Fornecedores instead of throwing.
            switch (tipoDePagamentoGenerico)
            {
                case EnumTipoDePagamentoGenerico.Fornecedores:
                    return EnumTipoDeServico.Fornecedores;
                case EnumTipoDePagamentoGenerico.Salarios:
                    return EnumTipoDeServico.Salarios;
                case EnumTipoDePagamentoGenerico.Beneficios:
                    return EnumTipoDeServico.Beneficios;
                case EnumTipoDePagamentoGenerico.Tributos:
                    return EnumTipoDeServico.Tributos;
            }

            return EnumTipoDeServico.Fornecedores;
        }

        /// <summary>
        /// Obter o registro trailer do lote.
        /// </summary>
        /// <param name="loteDeServico">Lote de serviço</param>
        /// <param name="quantidadeRegistrosNoLote">Quantidade de registro no lote</param>
        /// <param name="somatorioDeRegistrosDoLote">Somatório dos registros do lote</param>
        /// <returns>Registro trailer do lote</returns>
        private static ItauPag240PixTrailerDoLote ObterRegistroTrailerDoLote(int loteDeServico,
            int quantidadeRegistrosNoLote, Decimal somatorioDeRegistrosDoLote) =>
            new ItauPag240PixTrailerDoLote
            {
                CodigoDoLote = loteDeServico,
                TotalDaQuantidadeDeRegistrosDoLote = quantidadeRegistrosNoLote + 1,
                TotalValorPagos = somatorioDeRegistrosDoLote
            };

        /// <summary>
        /// Obter registro trailler do lote tributos FGTS segmento N
        /// </summary>
        /// <param name="loteDeServico">Lote de serviço</param>
        /// <param name="quantidadeRegistrosNoLote">Quantidade de registro no lote</param>
        /// <param name="somatorioDeRegistrosDoLote">Somatório dos registros do lote</param>
        /// <returns>Registro trailler lote servico FGTS segmento N</returns>
        private static ItauPag240PixTrailerDoLoteN ObterRegistroTrailerDoLoteSegmentoN(int loteDeServico,
            int quantidadeRegistrosNoLote, Decimal somatorioDeRegistrosDoLote) =>
            new ItauPag240PixTrailerDoLoteN
            {
                CodigoDoLote = loteDeServico,
                TotalDaQuantidadeDeRegistrosDoLote = quantidadeRegistrosNoLote + 1,
                TotalValorPrincipal = somatorioDeRegistrosDoLote,
                TotalOutrasEntidades = default,
                TotalValorAcrescimo = default,
                TotalValorArrecadacao = somatorioDeRegistrosDoLote
            };

        /// <summary>
        /// Obter o registro trailler do lote darf normal segmento N
        /// </summary>
        /// <param name="loteDeServico">Lote de serviço</param>
        /// <param name="quantidadeRegistrosNoLote">Quantidade de registro no lote</param>
        /// <param name="listaDeRegistros">Lista de registros que compõe o arquivo</param>
        /// <returns>Registro trailler lote servico darf normal</returns>
        private static ItauPag240PixTrailerDoLoteN ObterRegistroTrailerDoLoteSegmentoNDarf(int loteDeServico,
            int quantidadeRegistrosNoLote, List<object> listaDeRegistros)
        {
            // Exact-type scan of the whole list for ItauPag240PixDarf records, then restricted to
            // this lot code.
            List<ItauPag240PixDarf> list = listaDeRegistros
                .Where<object>((Func<object, bool>)(r => r.GetType() == typeof(ItauPag240PixDarf))).Cast<ItauPag240PixDarf>()
                .ToList<ItauPag240PixDarf>();
            list = list.Where<ItauPag240PixDarf>((Func<ItauPag240PixDarf, bool>)(l => l.CodigoDoLote == loteDeServico))
                .ToList<ItauPag240PixDarf>();
            // Example: DARFs with principal 100 and 200, multa 5 and 0, juros 3 and 2, and total
            // 108 and 202. They give principal 300, additions 10 and collected 310. Other entities
            // is left at its default.
            ItauPag240PixTrailerDoLoteN darfDoLote = new ItauPag240PixTrailerDoLoteN
            {
                CodigoDoLote = loteDeServico,
                TotalDaQuantidadeDeRegistrosDoLote = quantidadeRegistrosNoLote + 1,
                TotalValorPrincipal = list.Sum<ItauPag240PixDarf>((Func<ItauPag240PixDarf, Decimal>)(l => l.ValorPrincipal)),
                TotalOutrasEntidades = default,
                TotalValorAcrescimo = list.Sum<ItauPag240PixDarf>((Func<ItauPag240PixDarf, Decimal>)(l => l.ValorDosJurosEncargos + l.ValorDaMulta)),
                TotalValorArrecadacao = list.Sum<ItauPag240PixDarf>((Func<ItauPag240PixDarf, Decimal>)(l => l.ValorTotal))
            };
            return darfDoLote;
        }

        /// <summary>
        /// Criando segmento B com os dados do favorecido.
        /// </summary>
        /// <param name="headerDoLote">Cabeçalho do lote</param>
        /// <param name="numeroSequencialDoLote">Número sequencial para o lote</param>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <returns>Registro de segmento B</returns>
        private ItauPag240PixSegmentoB ObterRegistroDeSegmentoB(
            ItauPag240PixHeaderDoLoteV40 headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento) => new ItauPag240PixSegmentoB
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDaInscricaoDaEmpresa = this.ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumerodaInscricaoDoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento),
                EnderecoDoFavorecido = transacaoDePagamento.Cedente.Endereco.RemovaAcentos().EmMaisculo(),
                NumeroDoFavorecido = transacaoDePagamento.Cedente.NumeroDoEndereco.EmMaisculo(),
                ComplementoDoFavorecido = transacaoDePagamento.Cedente.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
                BairroDoFavorecido = transacaoDePagamento.Cedente.BairroDoFavorecido.RemovaAcentos().EmMaisculo(),
                CidadeDoFavorecido = transacaoDePagamento.Cedente.Cidade.RemovaAcentos().EmMaisculo(),
                CepDoFavorecido = transacaoDePagamento.Cedente.Cep.RemovaAcentos().EmMaisculo(),
                EstadoDoFavorecido = transacaoDePagamento.Cedente.Uf.RemovaAcentos().EmMaisculo()
            };

        /// <summary>
        /// Criando segmento B de PIX
        /// </summary>
        /// <param name="headerDoLote">Cabeçalho do lote</param>
        /// <param name="numeroSequencialDoLote">Número sequencial para o lote</param>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <returns>Registro de segmento B com a chave PIX</returns>
        private ItauPag240PixSegmentoBChavePix ObterRegistroDeSegmentoBChavePix(
            ItauPag240PixHeaderDoLoteV40 headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // NumerodaInscricaoDoFavorecido is trimmed and zero-padded to 14, so an 11-digit CPF
            // gains three leading zeros. TipoChavePix is the enum's integer written in two digits,
            // for example 3 becomes '03'.
            var itauPag240PixSegmentoBChavePix = new ItauPag240PixSegmentoBChavePix
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDaInscricaoDaEmpresa = this.ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumerodaInscricaoDoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento)?.Trim().PadLeft(14, '0'),
                TipoChavePix = transacaoDePagamento.TipoChavePix.To<int>().ToString("00"),
                ChavePix = transacaoDePagamento.ChavePix,
            };

            // Phone and CPF/CNPJ keys have symbols and spaces removed. All other key types are
            // sent exactly as given.
            if (transacaoDePagamento.TipoChavePix == TipoChavePixEnum.ChaveTelefone ||
                transacaoDePagamento.TipoChavePix == TipoChavePixEnum.ChaveCpfCnpj)
                itauPag240PixSegmentoBChavePix.ChavePix = transacaoDePagamento.ChavePix?.NoSimbols().NoSpaces();

            // Returns here unless the key type is ChaveAleatoria and the key is blank or null.
            // Only that case falls through and rewrites the type and the key.
            if (transacaoDePagamento.TipoChavePix != TipoChavePixEnum.ChaveAleatoria ||
                !string.IsNullOrEmpty(transacaoDePagamento.ChavePix?.Trim())) return itauPag240PixSegmentoBChavePix;

            // With no random key to send, the type becomes '05' and the key field carries the
            // favored account type code in two digits. A zero type or ChaveDeEnderecamento is
            // replaced by ContaCorrente's code.
            itauPag240PixSegmentoBChavePix.TipoChavePix = "05";
            itauPag240PixSegmentoBChavePix.ChavePix = transacaoDePagamento.ContaFavorecido.TipoConta == 0 ||
                                                    transacaoDePagamento.ContaFavorecido.TipoConta ==
                                                    TipoContaBancariaEnum.ChaveDeEnderecamento
                ? TipoContaBancariaEnum.ContaCorrente.To<int>().ToString("00")
                : transacaoDePagamento.ContaFavorecido.TipoConta.To<int>().ToString("00");

            return itauPag240PixSegmentoBChavePix;
        }

        /// <summary>
        /// Obter o tipo de inscrição do favorecido
        /// </summary>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <returns>Identificador do tipo de inscrição</returns>
        private int ObterTipoInscricaoFavorecido(TransacaoDePagamento transacaoDePagamento) =>
            transacaoDePagamento.BeneficiarioTerceiro
                ? this.ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro)
                : this.ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao);

        /// <summary>
        /// Obter o número de inscrição do favorecido
        /// </summary>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <returns>Número de inscrição sem símbolos</returns>
        private static string ObterInscricaoDoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            // Third-party inscription when BeneficiarioTerceiro is set, otherwise the cedente's
            // CNPJ/CPF. In both cases symbols are removed and no padding is applied; callers pad
            // as their layout needs.
            return transacaoDePagamento.BeneficiarioTerceiro
                ? transacaoDePagamento.InscricaoTerceiro.RemovaSimbolos()
                : transacaoDePagamento.Cedente.CnpjCpf.RemovaSimbolos();
        }

        /// <summary>
        /// Obter o registro de segmento A conta corrente.
        /// </summary>
        /// <param name="headerDoLote">Cabeçalho do lote</param>
        /// <param name="numeroSequencialDoLote">Número sequencial para o lote</param>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <returns>Registro de segmento A</returns>
        private ItauPag240PixSegmentoA ObterRegistroDeSegmentoCreditoContaCorrente(
            ItauPag240PixHeaderDoLoteV40 headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // Fills segment A for account credits, DOC and TED. TipoDeMovimento may be an
            // owner-validation code rather than a movement code, and FinalidadeTed stays empty
            // unless the payment maps to a TED form.
            var itauPag240PixSegmentoA = new ItauPag240PixSegmentoA
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = this.ObterTipoDeMovimento(transacaoDePagamento),
                BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                Agencia = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,
                AgenciaFavorecidoDigito = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgencia,
                ContaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaConta,
                ContaFavorecidoDigito = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta,
                NumeroNota = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                NomeDoFavorecido = this.ObterNomeDoBeneficiarioFavorecido(transacaoDePagamento),
                DataDoPagamento = transacaoDePagamento.DataDePagamento.ConverteDataParaString("ddMMyyyy"),
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                NumeroDeInscricao = this.ObterNumeroDeInscricao(transacaoDePagamento)?.Trim(),
                FinalidadeDocStatusFuncionario = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco,
                NossoNumero = transacaoDePagamento.NossoNumero,
                FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
                FinalidadeDetalhe = transacaoDePagamento.IdentificadorTedJudicial
            };

            // Without PermitirRiscoSacado the record is returned as built, with SeuNumero unset
            // and NumeroNota holding the cleaned SeuNumero.
            if (!transacaoDePagamento.PermitirRiscoSacado) return itauPag240PixSegmentoA;

            // With it, SeuNumero receives the cleaned value zero-padded to 10, and NumeroNota
            // switches to the first invoice number with its leading zeros trimmed, so '000123'
            // becomes '123'. With no invoices, NumeroNota becomes null.
            itauPag240PixSegmentoA.SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo().PadLeft(10, '0');
            itauPag240PixSegmentoA.NumeroNota = transacaoDePagamento.NotasFiscais?.FirstOrDefault()?.Numero
                ?.TrimStart('0');

            return itauPag240PixSegmentoA;
        }

        /// <summary>
        /// Obter o nome do beneficiário
        /// </summary>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <returns>Nome do beneficiário</returns>
        private string ObterNomeDoBeneficiarioFavorecido(TransacaoDePagamento transacaoDePagamento) =>
            transacaoDePagamento.BeneficiarioTerceiro
                ? string.IsNullOrEmpty(transacaoDePagamento.NomeDoTerceiro?.Trim())
                    ? transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo()
                    : transacaoDePagamento.NomeDoTerceiro?.Trim().RemovaAcentos().EmMaisculo()
                : transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo();

        /// <summary>
        /// Obter o registro de segmento A de transferência PIX
        /// </summary>
        /// <param name="headerDoLote">Cabeçalho do lote</param>
        /// <param name="numeroSequencialDoLote">Número sequencial para o lote</param>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <returns>Registro de segmento A</returns>
        private ItauPag240PixSegmentoA ObterRegistroDeSegmentoATransacaoPix(
            ItauPag240PixHeaderDoLoteV40 headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // Same base fields as the credit segment A, plus Camara '009', a PIX account type from
            // ObterTiposDeConta, and an inscription trimmed and zero-padded to 14.
            var itauPag240PixSegmentoA = new ItauPag240PixSegmentoA
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = this.ObterTipoDeMovimento(transacaoDePagamento),
                BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                Agencia = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,
                AgenciaFavorecidoDigito = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgencia,
                ContaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaConta,
                ContaFavorecidoDigito = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta,
                NomeDoFavorecido = this.ObterNomeDoBeneficiarioFavorecido(transacaoDePagamento),
                NumeroNota = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                DataDoPagamento = transacaoDePagamento.DataDePagamento.ConverteDataParaString("ddMMyyyy"),
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                NumeroDeInscricao = ObterNumeroDeInscricao(transacaoDePagamento)?.Trim().PadLeft(14, '0'),
                Camara = "009",
                TipoDeContaPix = this.ObterTiposDeConta(transacaoDePagamento.ContaFavorecido.TipoConta),
                NossoNumero = transacaoDePagamento.NossoNumero,
                FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento)
            };

            // When a PIX key is present, the bank, agency and account fields are emptied and the
            // account type becomes ChaveDeEnderecamento's integer as plain text, without the
            // two-digit format used elsewhere.
            if (!string.IsNullOrEmpty(transacaoDePagamento.ChavePix))
            {
                itauPag240PixSegmentoA.BancoFavorecido = string.Empty;
                itauPag240PixSegmentoA.Agencia = string.Empty;
                itauPag240PixSegmentoA.AgenciaFavorecidoDigito = string.Empty;
                itauPag240PixSegmentoA.ContaFavorecido = string.Empty;
                itauPag240PixSegmentoA.ContaFavorecidoDigito = string.Empty;
                itauPag240PixSegmentoA.TipoDeContaPix = TipoContaBancariaEnum.ChaveDeEnderecamento.To<int>().ToString();
            }

            // Without a key, an account typed ChaveDeEnderecamento has its type replaced by
            // ContaCorrente's code in two digits, overriding the '04' that ObterTiposDeConta gave
            // it.
            if (string.IsNullOrEmpty(transacaoDePagamento.ChavePix) &&
                transacaoDePagamento.ContaFavorecido.TipoConta == TipoContaBancariaEnum.ChaveDeEnderecamento)
            {
                itauPag240PixSegmentoA.TipoDeContaPix = TipoContaBancariaEnum.ContaCorrente.To<int>().ToString("00");
            }

            // The risk-drawer handling below runs after the key handling, so it only touches
            // SeuNumero and NumeroNota.
            if (!transacaoDePagamento.PermitirRiscoSacado) return itauPag240PixSegmentoA;

            // Same as the credit segment, except that the trimmed invoice number is padded back to
            // 10 digits: '000123' becomes '0000000123'.
            itauPag240PixSegmentoA.SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo().PadLeft(10, '0');
            itauPag240PixSegmentoA.NumeroNota = transacaoDePagamento.NotasFiscais?.FirstOrDefault()?.Numero
                ?.TrimStart('0').PadLeft(10, '0');

            return itauPag240PixSegmentoA;
        }

        /// <summary>
        /// Obter o tipo de conta conforme o banco
        /// </summary>
        /// <param name="enumTipoDeConta">Enum de tipo de conta</param>
        /// <returns>Tipo da conta do favorecido</returns>
        private string ObterTiposDeConta(TipoContaBancariaEnum enumTipoDeConta) =>
            enumTipoDeConta switch
            {
                TipoContaBancariaEnum.ContaPoupanca => "03",
                TipoContaBancariaEnum.ContaPagamento => "PG",
                TipoContaBancariaEnum.ContaCorrente => "01",
                TipoContaBancariaEnum.ChaveDeEnderecamento => "04",
                _ => "01"
            };

        /// <summary>
        /// Obter o registro de segmento A de Ordem de pagamento à disposição.
        /// </summary>
        /// <param name="headerDoLote">Cabeçalho do lote</param>
        /// <param name="numeroSequencialDoLote">Número sequencial para o lote</param>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <returns>Registro de segmento A</returns>
        private ItauPag240PixSegmentoA ObterRegistroDeSegmentoOrdemDerPagamentoADisposicao(
            ItauPag240PixHeaderDoLoteV40 headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento) => new ItauPag240PixSegmentoA
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = this.ObterTipoDeMovimento(transacaoDePagamento),
                BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                Agencia = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,
                AgenciaFavorecidoDigito = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgencia,
                ContaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaConta,
                ContaFavorecidoDigito = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta,
                NomeDoFavorecido = this.ObterNomeDoBeneficiarioFavorecido(transacaoDePagamento),
                SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                DataDoPagamento = transacaoDePagamento.DataDePagamento.ConverteDataParaString("ddMMyyyy"),
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                NumeroDeInscricao = ObterNumeroDeInscricao(transacaoDePagamento),
                FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento)
            };

        /// <summary>
        /// Derives the TED purpose code. Non-TED payments get an empty string, and a purely numeric
        /// purpose is cut to its first five characters. Otherwise the text must have the form
        /// 'code-description' with a numeric code, and the code part, cut to five characters, is
        /// returned. Examples: '123456' gives '12345', '10-Salary' gives '10', and 'ABC' throws.
        /// </summary>
        private string ObterFinalidadeTed(TransacaoDePagamento transacaoDePagamento)
        {
            // ConverterParaLancamento runs again for each payment. For modalities outside its
            // switch it throws before the TED check is reached.
            var lancamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento,
                transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);
            
            if (lancamento is not (EnumFormaDePagamento.TedOutroTitular or EnumFormaDePagamento.TedMesmoTitutlar))
                return string.Empty;

            var finalidadeTed = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;
            
            if (finalidadeTed.EhSomenteNumeros())
            {
                var finalidadeTedPagamento = finalidadeTed.Length > 5 ? finalidadeTed.Substring(0, 5) : finalidadeTed;
                return finalidadeTedPagamento;
            }

            var finalidadeTedCodigoDescricao =
                transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split('-');

            // Fewer than two parts, meaning no '-' at all, or a non-numeric first part throws an
            // exception naming the purpose and the SeuNumero.
            if (finalidadeTedCodigoDescricao.Length <= 1 ||
                !finalidadeTedCodigoDescricao[0].EhSomenteNumeros())
                throw new Exception(
                    $"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");
            
            // Only the first part is kept, so 'code-description-more' still yields just the code,
            // cut to five characters.
            var finalidadeTedPagamentoComCodigoDescricao = finalidadeTedCodigoDescricao[0].Length > 5
                ? finalidadeTedCodigoDescricao[0].Substring(0, 5)
                : finalidadeTedCodigoDescricao[0];
            
            return finalidadeTedPagamentoComCodigoDescricao;
        }

        /// <summary>
        /// Validar transferência mesmo banco
        /// </summary>
        /// <param name="modalidade">Tipo de modalidade de pagamento</param>
        /// <returns>True ou False caso seja uma transferência interna mesmo banco.</returns>
        private bool ValidarTransferenciaMesmoBanco(EnumModalidadesDePagamentoGenerico modalidade) =>
            new List<EnumModalidadesDePagamentoGenerico>
            {
                EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime,
                EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco
            }.Contains(modalidade);

        /// <summary>
        /// Obter o tipo de movimento
        /// </summary>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <returns>Tipo de movimento válido para o banco</returns>
        private int ObterTipoDeMovimento(TransacaoDePagamento transacaoDePagamento)
        {
            // An exclusion always maps to 999. Otherwise, if owner validation is requested and the
            // modality is a same-bank transfer, the code comes from the owner's inscription type
            // (1, 2 or 3). In every other case ConverterParaTipoDeMovimento gives 517 for
            // alteration or 0 for inclusion.
            return transacaoDePagamento.TipoDeMovimento == EnumTiposDeMovimentoGenerico.Exclusao
                ? 999
                : transacaoDePagamento.TipoValidacaoInscricsoTitularNoBancoEnum !=
                EnumTipoValidacaoInscricsoTitularNoBanco.NaoValidar && ValidarTransferenciaMesmoBanco(transacaoDePagamento.ModalidadeDePagamento)
                    ? ConverterParaInscricaoDoTitular(ObterTipoInscricaoTitular(transacaoDePagamento),
                        transacaoDePagamento.TipoValidacaoInscricsoTitularNoBancoEnum)
                    : ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento);
        }

        /// <summary>
        /// Obter o tipo de inscrição do favorecido
        /// </summary>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <returns>Tipo de inscrição válido para o banco</returns>
        private static EnumTipoDeInscricaoGenerico ObterTipoInscricaoTitular(TransacaoDePagamento transacaoDePagamento) =>
            transacaoDePagamento.BeneficiarioTerceiro
                ? transacaoDePagamento.TipoInscricaoTerceiro
                : transacaoDePagamento.Cedente.TipoDeInscricao;

        /// <summary>
        /// Obter o número de inscrição
        /// </summary>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <returns>Número de inscrição válido do beneficiário</returns>
        private string ObterNumeroDeInscricao(TransacaoDePagamento transacaoDePagamento)
        {
            // Thin wrapper over ObterInscricaoDoFavorecido. The segment A builders trim or pad its
            // result themselves.
            return ObterInscricaoDoFavorecido(transacaoDePagamento);
        }

        /// <summary>
        /// Converter para o tipo de inscrição válido para o banco
        /// </summary>
        /// <param name="tipoInscricao">Tipo de inscrição</param>
        /// <param name="tipoValidacaoInscricsoTitularNoBanco">Tipo de validação da inscrição do titular no banco</param>
        /// <returns>Tipo de inscrição do titular válido para o banco</returns>
        /// <exception cref="Exception">Tipo de inscrição não encontrado excessão.</exception>
        private int ConverterParaInscricaoDoTitular(EnumTipoDeInscricaoGenerico tipoInscricao,
            EnumTipoValidacaoInscricsoTitularNoBanco tipoValidacaoInscricsoTitularNoBanco)
        {
            // CPF yields 1. CNPJ yields 2 when full CNPJ validation is requested and 3 for any
            // other validation mode. Any other inscription type throws.
            switch (tipoInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return 1;
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return tipoValidacaoInscricsoTitularNoBanco == EnumTipoValidacaoInscricsoTitularNoBanco.ValidarCnpjCompleto
                        ? 2
                        : 3;
                default:
                    throw new Exception(
                        "$Tipo de inscrição não convertida para Tipo de Inscrição do Banco Itaú. Somente Tipos de Inscrição CPF e CNPJ são válidos para essa conversão.");
            }
        }

        /// <summary>
        /// Obter o registro de segmento A Nota Fiscal.
        /// </summary>
        /// <param name="headerDoLote">Cabeçalho do lote</param>
        /// <param name="numeroSequencialDoLote">Número sequencial para o lote</param>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <returns>Registro de segmento A</returns>
        private ItauPag240PixSegmentoANotaFiscal ObterRegistroDeSegmentoNotaFiscal(
            ItauPag240PixHeaderDoLoteV40 headerDoLote, int numeroSequencialDoLote,
            TransacaoDePagamento transacaoDePagamento) => new ItauPag240PixSegmentoANotaFiscal
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = this.ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                Agencia = transacaoDePagamento.NumeroDaConta.NumeroDaAgencia,
                NomeDoFavorecido = this.ObterNomeDoBeneficiarioFavorecido(transacaoDePagamento),
                SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                DataDoPagamento = transacaoDePagamento.DataDePagamento.ConverteDataParaString("ddMMyyyy"),
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                NumeroDeInscricao = transacaoDePagamento.Cedente.CnpjCpf.RemovaSimbolos(),
                TipoDeIdentificacao =
                    this.ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao).To<string>()
            };

        /// <summary>
        /// Obter o registro de segmento O para títulos de convênios
        /// </summary>
        /// <param name="headerDoLote">Cabeçalho do lote</param>
        /// <param name="numeroSequencialDoLote">Número sequencial para o lote</param>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <returns>Registro de segmento O</returns>
        private ItauPag240PixSegmentoO ObterRegistroDeSegmentoO(ItauPag240PixHeaderDoLoteV30 headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento) => new ItauPag240PixSegmentoO
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = this.ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                Nome = this.ObterNomeDoBeneficiarioFavorecido(transacaoDePagamento),
                DataDoVencimento = transacaoDePagamento.DataDeVencimento,
                ValorAPagar = transacaoDePagamento.ValorDoDocumento,
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                NumeroDocAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero
            };

        /// <summary>
        /// Obter o registro de segmento N normal.
        /// </summary>
        /// <param name="headerDoLote">Cabeçalho do lote</param>
        /// <param name="numeroSequencialDoLote">Número sequencial para o lote</param>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <returns>Registro de segmento N</returns>
        private ItauPag240PixDarf ObterRegistroDeSegmentoNDarfNormal(ItauPag240PixHeaderDoLoteV30 headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento) => new ItauPag240PixDarf
            {
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = this.ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                NomeDoContribuinte =  this.ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                DataDeVencimento = transacaoDePagamento.DataDeVencimento.ConverteDataParaString("ddMMyyyy"),
                ValorTotal = transacaoDePagamento.ValorDoDocumento,
                DataDoPagamento = transacaoDePagamento.DataDePagamento.ConverteDataParaString("ddMMyyyy"),
                NumeroDocAtribuidoPelaEmpresa = transacaoDePagamento.SeuNumero,
                CodigoDeReceita = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
                NumeroDeReferencia = transacaoDePagamento.NumeroDoDocumento.NoSimbols(),
                PeriodoDeApuracao = transacaoDePagamento.DataReferencia.ConverteDataParaString("ddMMyyyy"),
                TipoDaInscricaoDoContribuinte = this.ObterTipoDeInscricaoContribuinte(transacaoDePagamento),
                NumeroDaInscricaoDoContribuinte =  this.ObterNumeroInscricaoContribuinte(transacaoDePagamento),
                ValorPrincipal = transacaoDePagamento.ValorPrincipal,
                ValorDaMulta = transacaoDePagamento.ValorDaMulta,
                ValorDosJurosEncargos = transacaoDePagamento.ValorDaMora
            };

        /// <summary>
        /// Obter o tipo da inscrição do contribuinte Pessoa Física ou Pessoa Jurídica
        /// </summary>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <returns>Identificador do tipo de inscrição</returns>
        private int ObterTipoDeInscricaoContribuinte(TransacaoDePagamento transacaoDePagamento)
        {
            // && binds tighter than ||, so this branch applies when IdentificacaoContribuite is 0,
            // or when it is 1 with a non-blank notification number. It then maps 0 to PessoaFisica
            // and 1 to PessoaJuridica.
            if (transacaoDePagamento.IdentificacaoContribuite == 0 ||
                transacaoDePagamento.IdentificacaoContribuite == 1 &&
                !string.IsNullOrEmpty(transacaoDePagamento.NumeroParcelaNotificacao?.Trim()))
                return transacaoDePagamento.IdentificacaoContribuite == 0
                    ? (int) EnumTipoDeContribuinte.PessoaFisica
                    : (int) EnumTipoDeContribuinte.PessoaJuridica;

            // Otherwise a non-empty contributor inscription decides by its own type, and failing
            // that the payer's type decides. In both cases the enum's zero value means
            // PessoaFisica and any other value PessoaJuridica.
            return !string.IsNullOrEmpty(transacaoDePagamento.InscricaoDoContribuinte)
                ? transacaoDePagamento.TipoInscricaoContribuinte == 0
                    ? (int) EnumTipoDeContribuinte.PessoaFisica
                    : (int) EnumTipoDeContribuinte.PessoaJuridica
                : this.ContaCorrente.Sacado.TipoDeInscricao == 0
                    ? (int) EnumTipoDeContribuinte.PessoaFisica
                    : (int) EnumTipoDeContribuinte.PessoaJuridica;
        }

        /// <summary>
        /// Obter o número da inscrição do contribuinte
        /// </summary>
        /// <param name="transacaoDePagamento">Transação de pagamento</param>
        /// <returns>Número da inscrição do contribuinte</returns>
        /// <remarks>Sem parcela/notificação e sem inscrição do contribuinte, é usada a inscrição do sacado</remarks>
        private string ObterNumeroInscricaoContribuinte(TransacaoDePagamento transacaoDePagamento)
        {
            // A non-blank notification number is used first. Symbols and spaces are removed, then
            // the value is left-padded with zeros to 14 when IdentificacaoContribuite is non-zero,
            // or right-padded with spaces to 14 when it is zero. Example: '12345' gives
            // '00000000012345' or '12345' followed by nine spaces.
            if (!string.IsNullOrEmpty(transacaoDePagamento.NumeroParcelaNotificacao?.Trim()))
            {
                return transacaoDePagamento.IdentificacaoContribuite != 0
                    ? transacaoDePagamento.NumeroParcelaNotificacao?.Trim().RemovaSimbolos().RemovaEspacos()
                        .PadLeft(14, '0')
                    : transacaoDePagamento.NumeroParcelaNotificacao?.Trim().RemovaSimbolos().RemovaEspacos()
                        .PadRight(14, ' ');
            }


            // Next comes the contributor inscription, padded in the same two ways according to
            // TipoInscricaoContribuinte. The final fallback pads the payer's CnpjCpf according to
            // the payer's type.
            if (!string.IsNullOrEmpty(transacaoDePagamento.InscricaoDoContribuinte?.Trim().RemovaSimbolos()))
                return transacaoDePagamento.TipoInscricaoContribuinte != 0
                    ? transacaoDePagamento.InscricaoDoContribuinte?.RemovaSimbolos().RemovaEspacos().PadLeft(14, '0')
                    : transacaoDePagamento.InscricaoDoContribuinte?.RemovaSimbolos().RemovaEspacos().PadRight(14, ' ');

            return this.ContaCorrente.Sacado.TipoDeInscricao != 0
                ? this.ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos().PadLeft(14, '0')
                : this.ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos().PadRight(14, ' ');
        }

        /// <summary>
        /// Converter tipo de movimento, de generico para banco
        /// </summary>
        /// <param name="tipoDeMovimento">Tipo de movimento</param>
        /// <returns>Tipo de movimento válido para o banco</returns>
        /// <exception cref="Exception">Formatação invalida excessão.</exception>
        protected virtual int ConverterParaTipoDeMovimento(EnumTiposDeMovimentoGenerico tipoDeMovimento)
        {
            // Virtual, so a derived generator can remap the codes. Inclusion is 0, alteration 517
            // and exclusion 999; these are the values that VerificarTipoDeMovimentoExclusao and
            // the lot sums test. Any other generic value throws.
            switch (tipoDeMovimento)
            {
                case EnumTiposDeMovimentoGenerico.Alteracao:
                    return 517;
                case EnumTiposDeMovimentoGenerico.Exclusao:
                    return 999;
                case EnumTiposDeMovimentoGenerico.Inclusao:
                    return 0;
                default:
                    throw new Exception(
                        $"Tipo de Movimento {tipoDeMovimento} não convertida para Tipo de Movimento do Banco Itaú");
            }
        }

        /// <summary>
        /// Obter o registro tipo header de lote disponibilidade de pagamento
        /// </summary>
        /// <param name="modalidadesDePagamento">Enum tipo de modalidades de pagamento</param>
        /// <param name="tipoDePagamentoGenerico">Enum tipo de pagamento generico</param>
        /// <param name="formaDePagamento">Forma de pagamento consolidada</param>
        /// <returns>Registro header do lote</returns>
        private ItauPag240PixHeaderDoLoteV30 ObterRegistroHeaderDoLoteVersao30(
            EnumModalidadesDePagamentoGenerico modalidadesDePagamento,
            EnumTipoDePagamentoGenerico tipoDePagamentoGenerico, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamento) =>
            new ItauPag240PixHeaderDoLoteV30
            {
                CodigoDoLote = this.ObterProximoNumeroDeLoteDeServico(),
                TipoDeOperacao = "C",
                TipoDePagamento = this.ConverterParaTipoDePagamento(tipoDePagamentoGenerico).To<int>(),
                FormaDePagamento = this.ConverterParaLancamento(modalidadesDePagamento, formaDePagamento).To<int>(),
                TipoDaInscricaoDaEmpresa = this.ObterTipoDeInscricao(this.ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa = this.ContaCorrente.Sacado.CnpjCpf.RemovaSimbolos().EmMaisculo(),
                Agencia = this.ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
                Conta = this.ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
                Dac = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos(),
                NomeDaEmpresa = this.ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                EnderecoDaEmpresa = this.ContaCorrente.Sacado.Endereco.RemovaAcentos().EmMaisculo(),
                Complemento = this.ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
                Cep = this.ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
                Numero = this.ContaCorrente.Sacado.NumeroDoEndereco.RemovaSimbolos(),
                Cidade = this.ContaCorrente.Sacado.Cidade.RemovaAcentos().EmMaisculo(),
                Estado = this.ContaCorrente.Sacado.Uf.RemovaSimbolos()
            };

        /// <summary>
        /// Obter o registro tipo header de lote disponibilidade de pagamento
        /// </summary>
        /// <param name="modalidadesDePagamento">Enum tipo de modalidades de pagamento</param>
        /// <param name="tipoDePagamentoGenerico">Enum tipo de pagamento generico</param>
        /// <param name="formaDePagamento">Forma de pagamento consolidada</param>
        /// <returns>Registro header do lote</returns>
        private ItauPag240PixHeaderDoLoteV40 ObterRegistroHeaderDoLoteVersao40(
            EnumModalidadesDePagamentoGenerico modalidadesDePagamento,
            EnumTipoDePagamentoGenerico tipoDePagamentoGenerico, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamento) =>
            new ItauPag240PixHeaderDoLoteV40
            {
                CodigoDoLote = this.ObterProximoNumeroDeLoteDeServico(),
                TipoDeOperacao = "C",
                TipoDePagamento = this.ConverterParaTipoDePagamento(tipoDePagamentoGenerico).To<int>(),
                FormaDePagamento = this.ConverterParaLancamento(modalidadesDePagamento, formaDePagamento).To<int>(),
                TipoDaInscricaoDaEmpresa = this.ObterTipoDeInscricao(this.ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa = this.ContaCorrente.Sacado.CnpjCpf.RemovaSimbolos().EmMaisculo(),
                Agencia = this.ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
                Conta = this.ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
                Dac = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos(),
                NomeDaEmpresa = this.ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                EnderecoDaEmpresa = this.ContaCorrente.Sacado.Endereco.RemovaAcentos().EmMaisculo(),
                Complemento = this.ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().EmMaisculo(),
                Cep = this.ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
                Numero = this.ContaCorrente.Sacado.NumeroDoEndereco.RemovaSimbolos(),
                Cidade = this.ContaCorrente.Sacado.Cidade.RemovaAcentos().EmMaisculo(),
                Estado = this.ContaCorrente.Sacado.Uf.RemovaSimbolos()
            };

        /// <summary>
        /// Obter registro de segmento F para informações complementares
        /// </summary>
        /// <param name="codigoDoLote">Código do lote na escrituração</param>
        /// <param name="numeroSequencialDoRegistro">Numero sequencial do registro em ordem e crescente</param>
        /// <param name="transacaoDePagamento">Transação a ser realizada</param>
        /// <returns>Registro de segmento F para informações complementares</returns>
        private ItauPag240PixSegmentoF ObterRegistroDeSegmentoF(int codigoDoLote, int numeroSequencialDoRegistro,
            TransacaoDePagamento transacaoDePagamento) =>
            new ItauPag240PixSegmentoF
            {
                CodigoDoLote = codigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoRegistro,
                Mensagem = transacaoDePagamento.NotasFiscais?.FirstOrDefault()?.Numero ?? ""
            };

        /// <summary>
        /// Converter forma de pagamento de banco generico para Itaú
        /// </summary>
        /// <param name="modalidadesDePagamento">Enum modalidades de pagamento</param>
        /// <param name="formaDePagamentoBancoPadraoConsolidado">Forma de pagamento consolidada</param>
        /// <returns>Forma de lançamento válida para o banco</returns>
        /// <exception cref="Exception">Formatação invalida para forma de pagamento excessão.</exception>
        private EnumFormaDePagamento? ConverterParaLancamento(EnumModalidadesDePagamentoGenerico modalidadesDePagamento, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            // Maps the generic modality to the bank's form of payment. The consolidated form only
            // matters for current-account credit, TED and taxes without bar code. Modalities
            // absent from the switch throw, and because the header builders call this, the throw
            // happens while a lot header is being built.
            switch (modalidadesDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                    // A current-account credit is same-owner only when the consolidated form says
                    // so. Every other consolidated value gives the other-owner form.
                    return formaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.CreditoEmContaCorrenteDeMesmaTitularidade
                        ? EnumFormaDePagamento.ContaCorrenteDoMesmoTitular
                        : EnumFormaDePagamento.ContaCorrenteDeOutroTitular;
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
                    return EnumFormaDePagamento.CreditoEmContaCorrenteDoProprioBanco;
                case EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco:
                case EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco:
                    return EnumFormaDePagamento.PixTransferencia;
                case EnumModalidadesDePagamentoGenerico.NotaFiscal:
                    return EnumFormaDePagamento.NotaFiscal;
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                    return EnumFormaDePagamento.CreditoEmContaPoupanca;
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                    return EnumFormaDePagamento.TransferenciasOutrosBancos;
                case EnumModalidadesDePagamentoGenerico.TedCip:
                    // For TED CIP and TED STR, only TedOutraTitularidade gives the other-owner
                    // form, and any other consolidated value is treated as same owner.
                    // ObterFinalidadeTed tests for exactly these two results.
                    return formaDePagamentoBancoPadraoConsolidado ==  EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade ? EnumFormaDePagamento.TedOutroTitular : EnumFormaDePagamento.TedMesmoTitutlar;
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    return formaDePagamentoBancoPadraoConsolidado ==  EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade ? EnumFormaDePagamento.TedOutroTitular : EnumFormaDePagamento.TedMesmoTitutlar;
                case EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias:
                    return EnumFormaDePagamento.PagamentoDeConcessionarias;
                case EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento:
                    return EnumFormaDePagamento.ChequePagamentoAdministrativo;
                case EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição:
                    return EnumFormaDePagamento.OrdemDePagamento;
                case EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros:
                    return EnumFormaDePagamento.LiquidacaoDeTitulosDeOutrosBancos;
                case EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco:
                    return EnumFormaDePagamento.LiquidacaoDeTitulosEmCarteiraDeCobrançaProprioBanco;
                case EnumModalidadesDePagamentoGenerico.PixQrCodeProprioBanco:
                case EnumModalidadesDePagamentoGenerico.PixQrCodeOutroBanco:
                    return EnumFormaDePagamento.PixQrCode;
                case EnumModalidadesDePagamentoGenerico.DarfSimples:
                case EnumModalidadesDePagamentoGenerico.DareIcmsSp:
                case EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras:
                case EnumModalidadesDePagamentoGenerico.Darj:
                case EnumModalidadesDePagamentoGenerico.Gare:
                case EnumModalidadesDePagamentoGenerico.Ipva:
                case EnumModalidadesDePagamentoGenerico.Dpvat:
                case EnumModalidadesDePagamentoGenerico.Gnre:
                    return EnumFormaDePagamento.GnreETributosComCodigoDeBarras;
                case EnumModalidadesDePagamentoGenerico.Gps:
                    return EnumFormaDePagamento.Gps;
                case EnumModalidadesDePagamentoGenerico.DarfNormal:
                    return EnumFormaDePagamento.DarfNormal;
                case EnumModalidadesDePagamentoGenerico.Fgts:
                    return EnumFormaDePagamento.Fgts;
                case EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais:
                    return EnumFormaDePagamento.IptuIssOutrosTributosMunicipais;
                // Taxes without bar code are resolved by their consolidated form instead, so GPS
                // and GARE lots get different forms even though they share this modality.
                case EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts:
                    return ConverterFormaDePagamentoTributoBanco(formaDePagamentoBancoPadraoConsolidado);
                default:
                    throw new Exception(
                        $"Modalidade de Pagamento {modalidadesDePagamento} não convertida para forma de lançamento");
            }
        }

        /// <summary>
        /// Converter forma de pagamento de banco generico para Itaú
        /// </summary>
        /// <param name="formaDePagamentoBancoPadraoConsolidado">Forma de pagamento para tributos</param>
        /// <returns>Forma de lançamento válida para o banco</returns>
        /// <exception cref="Exception">Formatação invalida para forma de pagamento excessão.</exception>
        private EnumFormaDePagamento? ConverterFormaDePagamentoTributoBanco(
            EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            // Only TributoGps and TributoGareSpIcms are supported. Any other form throws, which
            // the GPS and GARE lot methods avoid by filtering on these two before building a
            // header.
            switch (formaDePagamentoBancoPadraoConsolidado)
            {
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps:
                    return EnumFormaDePagamento.Gps;
                case EnumFormaDePagamentoBancoPadraoConsolidado.TributoGareSpIcms:
                    return EnumFormaDePagamento.Gare;
                default:
                    throw new Exception(
                        $"Forma de Pagamento {formaDePagamentoBancoPadraoConsolidado} não convertida para forma de pagamento banco");
            }
        }

        /// <summary>
        /// Filtrar transações de pagamento
        /// </summary>
        /// <param name="transacoesDesseRegistro">Transações desse registro</param>
        /// <returns>Lista de ordens de pagamento a ser realizada</returns>
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro) =>
            this.ContaCorrente.ListaDePagamentos
                .Where((c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento))).ToList();

        /// <summary>
        /// Adiciona o trailler do arquivo
        /// </summary>
        /// <param name="listaDeRegistros">Lista de registros que compõe o arquivo</param>
        private static void AdicioneTrailler(ICollection<object> listaDeRegistros)
        {
            // Lots are counted by their headers of both versions; OfType also matches subclasses.
            // Each lot method writes exactly one header per lot, so this count equals the number
            // of lots.
            int quantidadeDeLotes = listaDeRegistros.OfType<ItauPag240PixHeaderDoLoteV30>().Count<ItauPag240PixHeaderDoLoteV30>();

            quantidadeDeLotes += listaDeRegistros.OfType<ItauPag240PixHeaderDoLoteV40>().Count<ItauPag240PixHeaderDoLoteV40>();

            // Total record count: everything already in the list (file header, lot headers,
            // details, segment F records and lot trailers) plus one for the file trailer about to
            // be added. Example: a file header, one lot header, two A, two B and one lot trailer
            // make 7, so 8 is reported.
            int quantidadeDeDetalhes = listaDeRegistros.Count<object>() + 1;
            ItauPag240PixTrailerDoArquivo trailerDoArquivo =
                ObterRegistroTrailerDoArquivo(quantidadeDeLotes, quantidadeDeDetalhes);
            listaDeRegistros.Add((object) trailerDoArquivo);
        }

        /// <summary>
        /// Obter registro tipo trailler do arquivo
        /// </summary>
        /// <param name="quantidadeDeLotes">Quantidade de lotes do arquivo</param>
        /// <param name="quantidadeDeDetalhes">Quantidade total de registros do arquivo</param>
        /// <returns>Registro tipo trailler do arquivo</returns>
        private static ItauPag240PixTrailerDoArquivo ObterRegistroTrailerDoArquivo(int quantidadeDeLotes,
            int quantidadeDeDetalhes) =>
            new ItauPag240PixTrailerDoArquivo
            {
                TotalDaQuantidadeDeLotes = quantidadeDeLotes,
                TotalDaQuantidadeDeRegistros = quantidadeDeDetalhes
            };

        /// <summary>
        /// Adiciona o header do arquivo
        /// </summary>
        /// <param name="listaDeRegistros">Lista de registros que compõe o arquivo</param>
        private void AdicioneHeader(ICollection<object> listaDeRegistros)
        {
            // Called first by CrieListaDeRegistros. The file header takes no lot number, so it
            // leaves the lot counter untouched.
            ItauPag240PixHeaderArquivo pixHeaderArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add((object) pixHeaderArquivo);
        }

        /// <summary>
        /// Obter o registro header arquivo
        /// </summary>
        /// <returns>Registro header do arquivo</returns>
        private ItauPag240PixHeaderArquivo ObterRegistroHeaderArquivo() => new ItauPag240PixHeaderArquivo
        {
            TipoDaInscricaoDaEmpresa = this.ObterTipoDeInscricao(this.ContaCorrente.Sacado.TipoDeInscricao),
            NumeroDaInscricaoDaEmpresa = this.ContaCorrente.Sacado.CnpjCpf
                .RemovaSimbolos().RemovaEspacos(),
            Agencia = this.ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos(),
            ContaCorrente = this.ContaCorrente.NumeroDaConta.NumeroDaConta
                .RemovaSimbolos().RemovaEspacos(),
            Dac = this.ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos().RemovaEspacos(),
            NomeDaEmpresa = this.ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().ToUpper(),
            CodigoDoArquivoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
            DataDeGeracao = this.ContaCorrente.DataEHoraDaRemessa.ConverteDataParaString("ddMMyyyy"),
            HoraDaGeracao = this.ContaCorrente.DataEHoraDaRemessa.ConverteDataParaString("HHmmss")
        };

        /// <summary>
        /// Obter o tipo de inscrição conforme o banco
        /// </summary>
        /// <param name="tipoDeInscricao">Tipo da inscrição</param>
        /// <returns>Tipo de inscrição válida para o banco</returns>
        /// <exception cref="ArgumentOutOfRangeException">Formatação inválida para tipo de inscrição</exception>
        private int ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            // These codes are used by the file header, the lot headers and most segments: CPF
            // gives 1 and CNPJ gives 2. Any other value throws ArgumentOutOfRangeException, so a
            // payer or beneficiary with another inscription type stops the list from being built.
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
    }
}
