/*
 * Builds the ordered records of a payment remittance file for a multi-record FileHelpers engine.
 * CrieListaDeRegistros adds the file header, then each batch family in turn, and last the file
 * trailer, which counts what is already listed. Each family filters
 * ContaCorrente.ListaDePagamentos by modality, groups the matches and emits, per group, a batch
 * header, detail segments and a batch trailer. One instance counter numbers the batches: the batch
 * header increments it, and the details and trailer built after it read it, so they must be built
 * in that order. CorrigirArquivosQuandoNecessario later rewrites the written file without a final
 * line terminator.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc269.CNAB240
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using FileHelpers;
    using MeldeVel.Infra.Arquivos.Arquivos;
    using MeldeVel.Infra.Arquivos.Bancos;
    using MeldeVel.Infra.Arquivos.Manipuladores;
    using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
    using MeldeVel.Infra.Arquivos.Pagamento.Enums;
    using MeldeVel.Infra.Arquivos.Pagamento.Hsbc269.CNAB240.Enumeradores;
    using MeldeVel.Infra.Arquivos.Pagamento.Hsbc269.CNAB240.Registros;
    using MeldeVel.Infra.Arquivos.Pagamento.Hsbc269.CNAB240.Registros.Lote1;
    using MeldeVel.Infra.Arquivos.Pagamento.Hsbc269.CNAB240.Registros.Lote2;
    using MeldeVel.Infra.Arquivos.Pagamento.Hsbc269.CNAB240.Registros.Lote3;
    using MeldeVel.Infra.Arquivos.Pagamento.Hsbc269.CNAB240.Registros.Lote4;
    using MeldeVel.Infra.Tipos.Extensoes;

    /// <summary>
    /// Overrides the base generator's engine factory, record-list and file-correction hooks. Most
    /// builders read ContaCorrente for the paying account, its holder and the list of payments.
    /// </summary>
    public class Hsbc269Cnab240Remessa : BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// Separator for finality texts that carry a description. In a value such as "5-text", only
        /// the part before the first hyphen is read as the number.
        /// </summary>
        private const char CaractereHifen = '-';

        /// <summary>
        /// Fixed code strings. N2DarfNormal fills CodigoDoTributo of the DARF segment, and ZeroUm
        /// and Onze are the values ConvertaEnumeradorDeFinalidadeDoc returns for current account
        /// and savings credits.
        /// </summary>
        public const string N1Gps = "17";
        public const string N2DarfNormal = "16";
        public const string Onze = "11";
        public const string ZeroUm = "01";

        /// <summary>
        /// Assigns LayoutBancario when the instance is created, so it is already set before any
        /// generation method runs.
        /// </summary>
        public Hsbc269Cnab240Remessa()
        {
            LayoutBancario = new Hsbc269Cnab240Layout();
        }

        /// <summary>
        /// Every record object that CrieListaDeRegistros places in the list has one of these types.
        /// The engine writes each object with the layout of its own type, so a new segment class
        /// must also be registered here before a builder can emit it.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                typeof(Hsbc269Cnab240RegistroHeaderArquivo),
                typeof(Hsbc269Cnab240RegistroTrailerDoArquivo),
                typeof(Hsbc269Cnab240RegistroHeaderDoLote),
                typeof(Hsbc269Cnab240RegistroHeaderDoLote1),
                typeof(Hsbc269Cnab240RegistroTrailerDoLote),
                typeof(Hsbc269Cnab240DetalheSegmentoA),
                typeof(Hsbc269Cnab240DetalheSegmentoB),
                typeof(Hsbc269Cnab240DetalheSegmentoJ),
                typeof(Hsbc269Cnab240DetalheSegmentoJ52),
                typeof(Hsbc269Cnab240DetalheSegmentoN1GPS),
                typeof(Hsbc269Cnab240DetalheSegmentoN2DarfNormal),
                typeof(Hsbc269Cnab240DetalheSegmentoW),
                typeof(Hsbc269Cnab240DetalheSegmentoO));
        }

        /// <summary>
        /// Holds zero until the first batch header is built. Only the pre-increment in the batch
        /// header builder changes it; after n batches it holds n.
        /// </summary>
        private int _codigoSequencialParaLoteDeServico = 0;
        /// <summary>
        /// Returns the current batch number without advancing the shared counter. The batch header
        /// builder advances it, so the first batch is "1", and a batch's header, its details and
        /// its trailer all carry the same value. It is never reset inside this class, so a
        /// second generation on the same instance continues from where the first one stopped.
        /// </summary>
        private string ObterProximoNumeroDeLoteDeServico() => _codigoSequencialParaLoteDeServico.ToString();

        /// <summary>
        /// The order is required. The file header must come first and the file trailer last,
        /// because the trailer derives its batch and record counts from the entries already in the
        /// list.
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
        /// The call order fixes both the order of batches in the file and their numbers: the
        /// credit, DOC and TED family comes first, then OrdemDePagamentoADisposição, bank titles,
        /// concessionárias, taxes with barcode, DarfNormal and GPS. A family with no matching
        /// payments returns before building a header, so it adds nothing and takes no batch number.
        /// </summary>
        private void AdicionaLoteERegistros(List<object> listaDeRegistros)
        {
            AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(listaDeRegistros);
            AdicionaLoteERegistrosOrdemDePagamentoADisposicao(listaDeRegistros);
            AdicioneLoteERegistrosTitulosBancarios(listaDeRegistros);
            AdicioneLoteERegistrosPagamentoConcessionarias(listaDeRegistros);
            AdicioneLoteERegistrosTributosComCodigoDeBarras(listaDeRegistros);
            AdicioneLoteERegistrosTributosSemCodigoDeBarrasN2DarfNormal(listaDeRegistros);
            AdicioneLoteERegistroTributosGps(listaDeRegistros);
        }

        /// <summary>
        /// Reads every line, then overwrites the same path as UTF-8 without a byte order mark. Each
        /// line is written with the writer's line terminator except the last, which gets none. For
        /// lines "H", "D", "T" the result is H, newline, D, newline, T, with nothing after the T.
        /// An empty file stays empty.
        /// </summary>
        public override void CorrigirArquivosQuandoNecessario(string caminhoENomeDoArquivo)
        {
            // Hsbc, arquivo deve ter final de linha distinto para ultima linha. 
            // Engine FileHelpers adiciona o fim de linha por consequencia do separator da classe.
            // Forcar criação sem final de linha incorreto na primeira passagem, único jeito taxativo sem mudar a engine.
            // Nota: Outros provedores, o padrao da Engine esta ok

            var linhas = File.ReadAllLines(caminhoENomeDoArquivo, Encoding.UTF8);
            // Passing false for append truncates the file before writing. The whole content
            // therefore lives only in the linhas array while the writer runs, and a failure midway
            // leaves a partly written file.
            using (var streamWriter = new StreamWriter(caminhoENomeDoArquivo, false, new UTF8Encoding(false)))
            {
                var index = 0;
                foreach (var linha in linhas)
                {
                    // With a single line, index 0 is already the last one, so that file ends up
                    // with no terminator at all.
                    if (index == linhas.Length - 1)
                        streamWriter.Write(linha.Replace(Environment.NewLine, "")); // Se a ultima, adicionar sem cr/lf (como esta gerando, substitui)
                    else
                        streamWriter.WriteLine(linha);
                    index++;
                }
            }

        }

        /// <summary>
        /// Writes GPS tax batches with N1 segments for payments of modality
        /// PagamentoDeTributosSemCodigoDeBarrasEFgts. Each N1 adds one record and its
        /// ValorDoPagamento to the batch.
        /// </summary>
        private void AdicioneLoteERegistroTributosGps(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[] { EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts };
            var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (transacoes.Any() == false)
                return;

            // SegmentoDeBoleto is part of the key here. Payments that differ only in it therefore
            // land in separate batches, each with its own header, trailer and batch number.
            var agrupamentos = transacoes
                                .GroupBy(c => new
                                {
                                    c.ModalidadeDePagamento,
                                    c.TipoDePagamento,
                                    c.SegmentoDeBoleto,
                                    c.FormaDePagamentoBancoPadraoConsolidado
                                })
                                .ToList();

            var tributoGps = new List<EnumFormaDePagamentoBancoPadraoConsolidado> { EnumFormaDePagamentoBancoPadraoConsolidado.TributoGps };

            // Only groups whose consolidated form is TributoGps produce a batch. Groups with any
            // other form are skipped, so their payments write no records and take no batch number.
            foreach (var grupo in agrupamentos.Where(c => tributoGps.Contains(c.Key.FormaDePagamentoBancoPadraoConsolidado)))
            {
                var registroHeaderDoLote = Hsbc240ObterRegistroHeaderDoLote(grupo.Key.ModalidadeDePagamento,
                                                                            grupo.Key.FormaDePagamentoBancoPadraoConsolidado,
                                                                            grupo.Key.TipoDePagamento);
                listaDeRegistros.Add(registroHeaderDoLote);

                // The sequence number numbers the details from 1 inside each batch. The record
                // count starts at 1 because the batch header just added belongs to the batch. Both
                // are reset for every group.
                var numeroSequencialDoLote = 1;
                var quantidadeRegistrosNoLote = 1;
                var somatorioDeRegistrosDoLote = 0.00m;

                var grupoDeTransacoes = grupo.ToList();

                foreach (var transacaoDePagamento in grupoDeTransacoes)
                {
                    var detalheSegmentoN1Gps = ObterRegistroDeSegmentoGps(numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(detalheSegmentoN1Gps);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    // The batch total sums ValorDoPagamento. For two payments of 100.00 and 50.25,
                    // the trailer carries 150.25.
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                // The trailer reads the current counter value, so its batch number matches the
                // header's and the N segments'.
                var loteDeServico = ObterProximoNumeroDeLoteDeServico();
                var registroTrailerDoLote = ObterRegistroTrailerDoLote(loteDeServico, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(registroTrailerDoLote);
            }

        }

        /// <summary>
        /// Writes one DARF batch with N2 segments per group of DarfNormal payments. As with GPS,
        /// SegmentoDeBoleto splits groups, but here every group is written, whatever its
        /// consolidated form.
        /// </summary>
        private void AdicioneLoteERegistrosTributosSemCodigoDeBarrasN2DarfNormal(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[] { EnumModalidadesDePagamentoGenerico.DarfNormal };
            var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (transacoes.Any() == false)
                return;

            var agrupamentos = transacoes
                              .GroupBy(c => new
                              {
                                  c.ModalidadeDePagamento,
                                  c.TipoDePagamento,
                                  c.SegmentoDeBoleto,
                                  c.FormaDePagamentoBancoPadraoConsolidado
                              })
                              .ToList();
            foreach (var grupo in agrupamentos)
            {
                var registroHeaderDoLote = Hsbc240ObterRegistroHeaderDoLote(grupo.Key.ModalidadeDePagamento, grupo.Key.FormaDePagamentoBancoPadraoConsolidado, grupo.Key.TipoDePagamento);
                listaDeRegistros.Add(registroHeaderDoLote);

                var numeroSequencialDoLote = 1;
                var quantidadeRegistrosNoLote = 1;
                var somatorioDeRegistrosDoLote = 0.00m;

                var grupoDeTransacoes = grupo.ToList();

                foreach (var transacaoDePagamento in grupoDeTransacoes)
                {
                    var detalheSegmentoN2Darf = ObterRegistroDeSegmentoN2Darf(numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(detalheSegmentoN2Darf);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                var loteDeServico = ObterProximoNumeroDeLoteDeServico();
                var registroTrailerDoLote = ObterRegistroTrailerDoLote(loteDeServico, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(registroTrailerDoLote);
            }

        }

        /// <summary>
        /// Payments of modality PagamentoDeConcessionarias are written as segment O batches. The
        /// key leaves out SegmentoDeBoleto, so batches split only by modality, consolidated form
        /// and payment type.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoConcessionarias(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[] { EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias };
            var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (transacoes.Any() == false)
                return;
            
            var agrupamentos = transacoes
                               .GroupBy(c => new
                               {
                                   c.ModalidadeDePagamento,
                                   c.FormaDePagamentoBancoPadraoConsolidado,
                                   c.TipoDePagamento
                               })
                               .ToList();
            foreach (var grupo in agrupamentos)
            {


                // The header builder runs before any detail of the group, so the details below
                // read the batch number it has just taken.
                var registroHeaderDoLote = Hsbc240ObterRegistroHeaderDoLote(grupo.Key.ModalidadeDePagamento, grupo.Key.FormaDePagamentoBancoPadraoConsolidado, grupo.Key.TipoDePagamento);
                listaDeRegistros.Add(registroHeaderDoLote);

                var numeroSequencialDoLote = 1;
                var quantidadeRegistrosNoLote = 1;
                var somatorioDeRegistrosDoLote = 0.00m;

                var grupoDeTransacoes = grupo.ToList();

                foreach (var transacaoDePagamento in grupoDeTransacoes)
                {
                    var detalheSegmentoO = ObterHsbc240DetalheDoSegmentoO(numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(detalheSegmentoO);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                var loteDeServico = ObterProximoNumeroDeLoteDeServico();
                var registroTrailerDoLote = ObterRegistroTrailerDoLote(loteDeServico, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }




        /// <summary>
        /// Maps the generic payment type to the service type code written in each batch header. The
        /// seven listed types each map to their counterpart.
        /// </summary>
        private Hsbc269EnumTipoDeServico ConverteParaTipoDeServico(EnumTipoDePagamentoGenerico transacaoTipoDePagamento)
        {
            switch (transacaoTipoDePagamento)
            {
                case EnumTipoDePagamentoGenerico.Dividendos:
                    return Hsbc269EnumTipoDeServico.Dividendos;
                case EnumTipoDePagamentoGenerico.Fornecedores:
                    return Hsbc269EnumTipoDeServico.Fornecedores;
                case EnumTipoDePagamentoGenerico.Tributos:
                    return Hsbc269EnumTipoDeServico.Tributos;
                case EnumTipoDePagamentoGenerico.SinistrosDeSeguros:
                    return Hsbc269EnumTipoDeServico.SinistrosDeSeguros;
                case EnumTipoDePagamentoGenerico.DespesasViajanteEmTransito:
                    return Hsbc269EnumTipoDeServico.DespesasViajanteEmTransito;
                case EnumTipoDePagamentoGenerico.RepresentesAutorizados:
                    return Hsbc269EnumTipoDeServico.RepresentantesAutorizados;
                case EnumTipoDePagamentoGenerico.Diversos:
                    return Hsbc269EnumTipoDeServico.Diversos;
                // Any other payment type, including values outside the enum, falls back to
                // Fornecedores rather than throwing.
                default:
                    return Hsbc269EnumTipoDeServico.Fornecedores; 
            }
        }


        /// <summary>
        /// Writes segment O batches for the barcode-based tax modalities listed below. Each
        /// combination of modality, consolidated form and payment type becomes its own batch, so a
        /// Dpvat payment and an Ipva payment never share one.
        /// </summary>
        private void AdicioneLoteERegistrosTributosComCodigoDeBarras(List<object> listaDeRegistros)
        {
            // A modality listed here must not also appear in another family's list, or its
            // payments would be written twice, in two batches.
            var transacoesDesseRegistro = new[]
                                          {
                                              EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras,
                                              EnumModalidadesDePagamentoGenerico.DarfSimples,
                                              EnumModalidadesDePagamentoGenerico.Darj,
                                              EnumModalidadesDePagamentoGenerico.Dpvat,
                                              EnumModalidadesDePagamentoGenerico.DareIcmsSp,
                                              EnumModalidadesDePagamentoGenerico.Gare,
                                              EnumModalidadesDePagamentoGenerico.Gnre,
                                              EnumModalidadesDePagamentoGenerico.Gps,
                                              EnumModalidadesDePagamentoGenerico.Ipva,
                                              EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais,
                                              EnumModalidadesDePagamentoGenerico.Fgts
                                          };
            var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (transacoes.Any() == false)
                return;

            var agrupamentos = transacoes
                               .GroupBy(c => new
                               {
                                   c.ModalidadeDePagamento,
                                   c.FormaDePagamentoBancoPadraoConsolidado,
                                   c.TipoDePagamento
                               })
                               .ToList();

            foreach (var grupo in agrupamentos)
            {
                var registroHeaderDoLote = Hsbc240ObterRegistroHeaderDoLote(grupo.Key.ModalidadeDePagamento,
                                                                            grupo.Key.FormaDePagamentoBancoPadraoConsolidado,
                                                                            grupo.Key.TipoDePagamento);
                listaDeRegistros.Add(registroHeaderDoLote);

                var numeroSequencialDoLote = 1;
                var quantidadeRegistrosNoLote = 1;
                var somatorioDeRegistrosDoLote = 0.00m;

                var grupoDeTransacoes = grupo.ToList();

                // Every transaction adds ValorDoPagamento to the batch total. Segment O itself
                // is filled with the same ValorDoPagamento.
                foreach (var transacaoDePagamento in grupoDeTransacoes)
                {
                    // Segment O uses the current sequence number; then both counters move by one,
                    // so n payments produce sequence numbers 1 to n and a trailer count of n plus
                    // 2.
                    var detalheSegmentoO = ObterHsbc240DetalheDoSegmentoO(numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(detalheSegmentoO);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                var loteDeServico = ObterProximoNumeroDeLoteDeServico();
                var registroTrailerDoLote = ObterRegistroTrailerDoLote(loteDeServico, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Title payments go out as segment J, normally followed by J52 for the same payment. The
        /// batch total adds ValorDoPagamento only once per payment, on J.
        /// </summary>
        private void AdicioneLoteERegistrosTitulosBancarios(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[] { EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco, EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros };
            var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);


            if (transacoes.Any() == false)
                return;

            var agrupamentos = transacoes
                               .GroupBy(c => new
                               {
                                   c.ModalidadeDePagamento,
                                   c.FormaDePagamentoBancoPadraoConsolidado,
                                   c.TipoDePagamento
                               })
                               .ToList();


            foreach (var grupo in agrupamentos)
            {
                var registroHeaderDoLote = Hsbc240ObterRegistroHeaderDoLote(grupo.Key.ModalidadeDePagamento,
                                                                            grupo.Key.FormaDePagamentoBancoPadraoConsolidado,
                                                                            grupo.Key.TipoDePagamento);
                listaDeRegistros.Add(registroHeaderDoLote);

                var numeroSequencialDoLote = 1;
                var quantidadeRegistrosNoLote = 1;


                var somatorioDeRegistrosDoLote = 0.00m;

                var grupoDeTransacoes = grupo.ToList();

                foreach (var transacaoDePagamento in grupoDeTransacoes)
                {
                    // J is built before the counters move, so it carries the current sequence
                    // number and the batch number taken by this group's header.
                    var detalheSegmentoJ = ObterHsbc240DetalheDoSegmentoJ(numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(detalheSegmentoJ);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

                    // When NaoGerarSegmentoJ52 is set, J52 is skipped and neither counter moves.
                    // With two payments and J52 only for the first, the records are J 1, J52 2, J
                    // 3, and the trailer count is 5.
                    if (transacaoDePagamento.NaoGerarSegmentoJ52)
                        continue;

                    // The sequence number was already advanced after J, so J52 gets its own number
                    // rather than sharing the J's.
                    var detalheSegmentoJ52 = ObterRegistroJ52(numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(detalheSegmentoJ52);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                }

                var loteDeServico = ObterProximoNumeroDeLoteDeServico();
                var registroTrailerDoLote = ObterRegistroTrailerDoLote(loteDeServico, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Builds a J segment from one title payment. Dates go as ddMMyyyy text, the nominal value
        /// is ValorDoDocumento and the paid value is ValorDoPagamento, and the barcode, cedente
        /// name and client number are cleaned of symbols or accents and upper-cased.
        /// </summary>
        private Hsbc269Cnab240DetalheSegmentoJ ObterHsbc240DetalheDoSegmentoJ(int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // Discount and rebate are summed into one field, as are fine and late interest:
            // desconto 5.00 with abatimento 2.50 gives 7.50. CodigoDeInstrucaoParaMovimento is
            // filled from the same movement-type conversion as TipoDeMovimento.
            var detalheSegmentoJ = new Hsbc269Cnab240DetalheSegmentoJ()
            {
                LoteDeServico = ObterProximoNumeroDeLoteDeServico(),
                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote.ToString(),
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                NomeDoCedente = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                DataDeVencimento = transacaoDePagamento.DataDeVencimento.ConverteDataParaString("ddMMyyyy"),
                ValorNominalDoTitulo = transacaoDePagamento.ValorDoDocumento,
                ValorDescontoMaisAbatimento = transacaoDePagamento.ValorDoDesconto + transacaoDePagamento.ValorDoAbatimento,
                ValorMultaMaisJuros = transacaoDePagamento.ValorDaMulta + transacaoDePagamento.ValorDaMora,
                DataDoPagamento = transacaoDePagamento.DataDePagamento.ConverteDataParaString("ddMMyyyy"),
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                NumDocCliente = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                CodigoDeInstrucaoParaMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento)
            };
            return detalheSegmentoJ;

        }

        /// <summary>
        /// Builds the J52 that follows a J. The payer is the account holder from
        /// ContaCorrente.Sacado, the beneficiary comes from the third party or the cedente, and the
        /// drawer fields are filled only for third-party beneficiaries.
        /// </summary>
        private Hsbc269Cnab240DetalheSegmentoJ52 ObterRegistroJ52(int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // If the holder is neither CPF nor CNPJ, TipoInscricaoSacado throws
            // ArgumentOutOfRangeException through ObterTipoDeInscricao. That exception leaves
            // CrieListaDeRegistros, and no list is returned.
            var registroDeSegmentoJ52 = new Hsbc269Cnab240DetalheSegmentoJ52()
            {
                CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
                NumeroSequencialDoRegistro = numeroSequencialDoLote.ToString(),
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                TipoInscricaoSacado = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroInscricaoSacado = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                NomeSacado = ContaCorrente.Sacado.Nome.RemovaAcentos(),
                TipoInscricaoCedente = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                NumeroInscricaoCedente = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento),
                NomeCedente = ObterNomeDoBeneficiarioJ52(transacaoDePagamento),
                TipoDeInscricaoDoSacador = ObterTipoInscricaoSacador(transacaoDePagamento),
                NumeroDeInscricaoDoSacador = ObterNumeroDeInscricaoDoSacadorJ52(transacaoDePagamento),
                NomeDoSacador = ObterNomeDoSacadorJ52(transacaoDePagamento)
            };

            return registroDeSegmentoJ52;
        }

        /// <summary>
        /// Prefers InscricaoTerceiro whenever it is non-empty, regardless of BeneficiarioTerceiro,
        /// and otherwise uses the cedente's CnpjCpf. A non-CNPJ number is zero-filled to 11 and
        /// then space-filled to 14, so "123" becomes 00000000123 followed by three spaces. A CNPJ
        /// is zero-filled to 15, so "123" becomes twelve zeros followed by 123.
        /// </summary>
        private static string ObterNumeroDeInscricaoDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {


            // A null or empty InscricaoTerceiro falls to the cedente branch. A null CnpjCpf there
            // yields null through the null-conditional chain, with no padding applied.
            if (!String.IsNullOrEmpty(transacaoDePagamento.InscricaoTerceiro))
            {
                return transacaoDePagamento.TipoInscricaoTerceiro != EnumTipoDeInscricaoGenerico.Cnpj
                           ? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                           : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(15, '0');
            }
            else
            {
                return transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
                           ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                           : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');
            }


        }

        /// <summary>
        /// The third party's name is used only when BeneficiarioTerceiro is set and the trimmed
        /// NomeDoTerceiro is not empty. A blank or whitespace-only name falls back to the cedente's
        /// name. Either way the name is trimmed, stripped of accents and upper-cased, and a null
        /// name yields null.
        /// </summary>
        private string ObterNomeDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {


            if (transacaoDePagamento.BeneficiarioTerceiro)
            {
                return string.IsNullOrEmpty(transacaoDePagamento.NomeDoTerceiro?.Trim())

                           ? transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo():
                           
                              transacaoDePagamento.NomeDoTerceiro?.Trim().RemovaAcentos().EmMaisculo();
            }
            else
            
                return transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo();

        }

        /// <summary>
        /// For a third-party beneficiary, the drawer type is the cedente's inscription code, 1 or
        /// 2; otherwise 0 is written as the type.
        /// </summary>
        private int ObterTipoInscricaoSacador(TransacaoDePagamento transacaoDePagamento) => transacaoDePagamento.BeneficiarioTerceiro ? ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao) : 0;

        /// <summary>
        /// For third-party beneficiaries, the drawer name is the cedente's upper-cased name without
        /// accents; otherwise it is null.
        /// </summary>
        private string ObterNomeDoSacadorJ52(TransacaoDePagamento transacaoDePagamento) => transacaoDePagamento.BeneficiarioTerceiro ? transacaoDePagamento.Cedente.Nome?.EmMaisculo().RemovaAcentos() : null;

        /// <summary>
        /// The drawer number uses the same padding rules as the beneficiary number, applied to the
        /// cedente, and is null when the beneficiary is not a third party.
        /// </summary>
        private string ObterNumeroDeInscricaoDoSacadorJ52(TransacaoDePagamento transacaoDePagamento) => !transacaoDePagamento.BeneficiarioTerceiro
                                                                                              ? null
                                                                                              : transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
                                                                                              ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                                                                                              : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0');

        /// <summary>
        /// Writes one batch per group of credit, DOC, TED and related modalities. Each payment gets
        /// segment A and, unless NaoGerarSegmentoB is set, a segment B right after it with the next
        /// sequence number. Only segment A adds to the batch total.
        /// </summary>
        private void AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
                                          {
                                              // Todas veezs que remover uma, attention pois faz parte do compsite group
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

            if (transacoes.Any() == false)
                return;

            var agrupamentos = transacoes
                                .GroupBy(c => new
                                {
                                    c.ModalidadeDePagamento,
                                    c.FormaDePagamentoBancoPadraoConsolidado,
                                    c.TipoDePagamento
                                })
                                .ToList();

            foreach (var grupo in agrupamentos)
            {
                var registroHeaderDoLote = Hsbc240ObterRegistroHeaderDoLote(grupo.Key.ModalidadeDePagamento,
                                                                            grupo.Key.FormaDePagamentoBancoPadraoConsolidado,
                                                                            grupo.Key.TipoDePagamento);
                listaDeRegistros.Add(registroHeaderDoLote);

                var numeroSequencialDoLote = 1;
                var quantidadeRegistrosNoLote = 1;

                var somatorioDeRegistrosDoLote = 0.00m;

                var grupoDeTransacoes = grupo.ToList();

                foreach (var transacaoDePagamento in grupoDeTransacoes)
                {
                    // A takes the current sequence number before the counters move, so the first
                    // payment of every batch is record 1.
                    var detalheSegmentoA = ObterHsbc240DetalheDoSegmentoA(numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(detalheSegmentoA);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

                    // Skipping B leaves both counters unchanged. With three payments that all skip
                    // B, the details are A 1, A 2 and A 3, and the trailer count is 5.
                    if (transacaoDePagamento.NaoGerarSegmentoB)
                        continue;

                    // B reuses the same payment and is numbered after its A, which keeps each A
                    // and B pair adjacent in the file.
                    var detalheSegmentoB = ObterHsbc240DetalheDoSegmentoB(numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(detalheSegmentoB);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                }

                var loteDeServico = ObterProximoNumeroDeLoteDeServico();
                var registroTrailerDoLote = ObterRegistroTrailerDoLote(loteDeServico, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Orders at disposal follow the same A-plus-optional-B pattern, but their segment A is
        /// built without the favored party's bank account fields.
        /// </summary>
        private void AdicionaLoteERegistrosOrdemDePagamentoADisposicao(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[] { EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição }; // Todas veezs que remover uma, attention pois faz parte do compsite group
            var transacoes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            if (transacoes.Any() == false)
                return;

            var agrupamentos = transacoes
                               .GroupBy(c => new
                               {
                                   c.ModalidadeDePagamento,
                                   c.FormaDePagamentoBancoPadraoConsolidado,
                                   c.TipoDePagamento
                               })
                               .ToList();

            foreach (var grupo in agrupamentos)
            {
                var registroHeaderDoLote = Hsbc240ObterRegistroHeaderDoLote(grupo.Key.ModalidadeDePagamento,
                                                                            grupo.Key.FormaDePagamentoBancoPadraoConsolidado,
                                                                            grupo.Key.TipoDePagamento);
                listaDeRegistros.Add(registroHeaderDoLote);

                var numeroSequencialDoLote = 1;
                var quantidadeRegistrosNoLote = 1;

                var somatorioDeRegistrosDoLote = 0.00m;

                var grupoDeTransacoes = grupo.ToList();

                foreach (var transacaoDePagamento in grupoDeTransacoes)
                {
                    var detalheSegmentoA = ObterHsbc240DetalheDoSegmentoAOrdemDePagamentoADisposicao(numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(detalheSegmentoA);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

                    if (transacaoDePagamento.NaoGerarSegmentoB)
                        continue;

                    var detalheSegmentoB = ObterHsbc240DetalheDoSegmentoB(numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(detalheSegmentoB);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                }

                var loteDeServico = ObterProximoNumeroDeLoteDeServico();
                var registroTrailerDoLote = ObterRegistroTrailerDoLote(loteDeServico, quantidadeRegistrosNoLote, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// QuantidadeDeRegistrosDeLote adds one, for the trailer itself, to a count that already
        /// includes the header. A batch of a header and two A plus two B segments arrives here with
        /// 5 and is written as 6.
        /// </summary>
        private static Hsbc269Cnab240RegistroTrailerDoLote ObterRegistroTrailerDoLote(string loteDeServico, int quantidadeRegistrosNoLote, decimal somatorioDeRegistrosDoLote)
        {
            var registroTrailerDoLote = new Hsbc269Cnab240RegistroTrailerDoLote()
            {
                LoteDeServico = loteDeServico,
                QuantidadeDeRegistrosDeLote = quantidadeRegistrosNoLote + 1,
                SomatarioDeValores = somatorioDeRegistrosDoLote
            };
            return registroTrailerDoLote;
        }

        /// <summary>
        /// Gives the type code of the favored party: the third party's type when
        /// BeneficiarioTerceiro is set, otherwise the cedente's. Both paths throw through
        /// ObterTipoDeInscricao for anything but CPF or CNPJ.
        /// </summary>
        private int ObterTipoInscricaoFavorecido(TransacaoDePagamento transacaoDePagamento) => transacaoDePagamento.BeneficiarioTerceiro
                                                                           ? ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro)
                                                                           : ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao);

        /// <summary>
        /// Chooses the favored party number by the same BeneficiarioTerceiro flag and strips
        /// symbols, but does not pad it, unlike the J52 numbers.
        /// </summary>
        private static string ObterInscricaoDoFavorecido(TransacaoDePagamento transacaoDePagamento) => !transacaoDePagamento.BeneficiarioTerceiro ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos() : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos();

        /// <summary>
        /// Builds segment B from the cedente's address whatever BeneficiarioTerceiro says; only the
        /// inscription type and number switch to the third party. Street, complement, district and
        /// city drop accents and symbols and are upper-cased, while the address number and CEP are
        /// not upper-cased.
        /// </summary>
        private Hsbc269Cnab240DetalheSegmentoB ObterHsbc240DetalheDoSegmentoB(int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var detalheSegmentoB = new Hsbc269Cnab240DetalheSegmentoB()
            {
                LoteDeServico = ObterProximoNumeroDeLoteDeServico(),
                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote.ToString(),
                TipoInscricaoDoFavorecido = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                InscricaoDoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento),
                FavorecidoEndereco = transacaoDePagamento.Cedente.Endereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                FavorecidoNumero = transacaoDePagamento.Cedente.NumeroDoEndereco.RemovaSimbolos(),
                FavorecidoComplemento = transacaoDePagamento.Cedente.ComplementoDoEndereco.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                FavorecidoBairro = transacaoDePagamento.Cedente.BairroDoFavorecido.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                FavorecidoCidade = transacaoDePagamento.Cedente.Cidade.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                FavorecidoCep = transacaoDePagamento.Cedente.Cep.RemovaAcentos().RemovaSimbolos(),
                FavorecidoUf = transacaoDePagamento.Cedente.Uf.RemovaAcentos().RemovaSimbolos().EmMaisculo()
            };


            return detalheSegmentoB;
        }

        /// <summary>
        /// Builds the GPS N1 segment, identifying the account holder, not the payment, as company
        /// and contributor. The competence is DataReferencia as MMyyyy. The expected INSS value is
        /// ValorPrincipal minus ValorOutrasEntidade, so 1000.00 and 150.00 give 850.00, with the
        /// 150.00 reported in its own field.
        /// </summary>
        private Hsbc269Cnab240DetalheSegmentoN1GPS ObterRegistroDeSegmentoGps(int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroDeSegmentoN1Gps = new Hsbc269Cnab240DetalheSegmentoN1GPS()
            {
                LoteDeServico = ObterProximoNumeroDeLoteDeServico(),
                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote.ToString(),
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                DataDePagamento = transacaoDePagamento.DataDePagamento.ConverteDataParaString("ddMMyyyy"),
                NumeroDocumentoCliente = transacaoDePagamento.SeuNumero,
                CodigoDeReceitaDoTributo = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
                TipoDeInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroInscricaooDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                MesAnoCompetencia = transacaoDePagamento.DataReferencia.ConverteDataParaString("MMyyyy"),
                NumeroDocumentoBanco = transacaoDePagamento.NumeroDoDocumento.NoSimbols(),
                NomeDoContribuinte = ContaCorrente.Sacado.Nome.NoAccents().NoSimbols().EmMaisculo(),
                ValorPrevistoINSS = transacaoDePagamento.ValorPrincipal - transacaoDePagamento.ValorOutrasEntidade,
                ValorOutrasEntidades = transacaoDePagamento.ValorOutrasEntidade,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento
            };


            return registroDeSegmentoN1Gps;
        }

        /// <summary>
        /// Builds the N2 DARF segment. Like N1, it names the account holder as contributor, but the
        /// reference period is a full ddMMyyyy date, CodigoDoTributo is the fixed N2DarfNormal
        /// code, and principal, fine and interest are sent separately next to ValorDoPagamento.
        /// </summary>
        private Hsbc269Cnab240DetalheSegmentoN2DarfNormal ObterRegistroDeSegmentoN2Darf(int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var registroDeSegmentoN2Darf = new Hsbc269Cnab240DetalheSegmentoN2DarfNormal()
            {
                LoteDeServico = ObterProximoNumeroDeLoteDeServico(),
                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote.ToString(),
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeInstrucaoParaMovimento = ConverterParaCodigoDeInstrucaoDeMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                DataDePagamento = transacaoDePagamento.DataDePagamento.ConverteDataParaString("ddMMyyyy"),
                NumeroDocumentoCliente = transacaoDePagamento.SeuNumero,
                CodigoDeReceitaDoTributo = transacaoDePagamento.CodigoDaReceita.NoSimbols(),
                TipoDeInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroInscricaooDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                PeridoDeApuracao = transacaoDePagamento.DataReferencia.ConverteDataParaString("ddMMyyyy"),
                NumeroDocumentoBanco = transacaoDePagamento.NumeroDoDocumento.NoSimbols(),
                NomeDoContribuinte = ContaCorrente.Sacado.Nome.NoAccents().NoSimbols().EmMaisculo(),
                CodigoDoTributo = N2DarfNormal,
                ValorPrincipal = transacaoDePagamento.ValorPrincipal,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                ValorDeMulta = transacaoDePagamento.ValorDaMulta,
                ValorJurosEEncargos = transacaoDePagamento.ValorDaMora,
                DataDeVencimento = transacaoDePagamento.DataDeVencimento.ConverteDataParaString("ddMMyyyy"),
            };
            return registroDeSegmentoN2Darf;
        }

        /// <summary>
        /// Only inclusion and exclusion are converted. Any other instruction throws, so a single
        /// such payment in an N1 or N2 batch stops the whole record list from being built.
        /// </summary>
        private int ConverterParaCodigoDeInstrucaoDeMovimento(EnumCodigosDoMovimentoGenerico codigoDeInstrucaoDeMovimento)
        {
            switch (codigoDeInstrucaoDeMovimento)
            {
                case EnumCodigosDoMovimentoGenerico.InclusaoDePagamento:
                    return Hsbc269EnumCodigoInstrucaoMovimento.Inclusao.To<int>();
                case EnumCodigosDoMovimentoGenerico.ExclusaoDePagamento:
                    return Hsbc269EnumCodigoInstrucaoMovimento.Exclusao.To<int>();
                default:
                    throw new Exception($"Instrucao de Movimento {codigoDeInstrucaoDeMovimento} não convertida para Instrucao De Movimento do Hsbc");

            }
        }


        /// <summary>
        /// Builds segment A for credit, DOC and TED payments. The favored party's bank, branch,
        /// account and check digit come from ContaFavorecido with symbols removed, and
        /// DataDePagamento is passed as a date rather than as preformatted text. The finality
        /// converters parse the finality text for every payment, so an unparsable text throws even
        /// for a plain account credit.
        /// </summary>
        private Hsbc269Cnab240DetalheSegmentoA ObterHsbc240DetalheDoSegmentoA(int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var detalheSegmentoA = new Hsbc269Cnab240DetalheSegmentoA()
            {
                LoteDeServico = ObterProximoNumeroDeLoteDeServico(),
                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote.ToString(),
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),

                FavorecidoBanco = transacaoDePagamento.ContaFavorecido.CodigoDoBanco.RemovaSimbolos(),
                FavorecidoAgencia = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia.RemovaSimbolos(),
                FavorecidoConta = transacaoDePagamento.ContaFavorecido.NumeroDaConta.RemovaSimbolos(),
                FavorecidoContaDigito = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta.RemovaSimbolos(),

                NomeDoFavorecido = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo().RemovaSimbolos(),
                NumeroDocumentoCliente = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                DataDePagamento = transacaoDePagamento.DataDePagamento,
                ValorPagamento = transacaoDePagamento.ValorDoPagamento,
                CodigoDeInstrucaoParaMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                FinalidadeTed = ConvertaEnumeradorDeFinalidadeTed(transacaoDePagamento),
                FinalidadeComplementar = ConvertaEnumeradorDeFinalidadeComplementar(transacaoDePagamento),
                CodigoCamaraCompensacao = ObterCodigoCamaraCentralizadora(transacaoDePagamento.ModalidadeDePagamento)
            };
            return detalheSegmentoA;

        }

        /// <summary>
        /// Same as the regular segment A builder but without the ContaFavorecido fields. For
        /// OrdemDePagamentoADisposição, both finality converters return empty strings and the
        /// clearing house code is 0, though the finality text is still parsed and can still throw.
        /// </summary>
        private Hsbc269Cnab240DetalheSegmentoA ObterHsbc240DetalheDoSegmentoAOrdemDePagamentoADisposicao(int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var detalheSegmentoA = new Hsbc269Cnab240DetalheSegmentoA()
            {
                LoteDeServico = ObterProximoNumeroDeLoteDeServico(),
                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote.ToString(),
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                NomeDoFavorecido = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo().RemovaSimbolos(),
                NumeroDocumentoCliente = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                DataDePagamento = transacaoDePagamento.DataDePagamento,
                ValorPagamento = transacaoDePagamento.ValorDoPagamento,
                CodigoDeInstrucaoParaMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                FinalidadeTed = ConvertaEnumeradorDeFinalidadeTed(transacaoDePagamento),
                FinalidadeComplementar = ConvertaEnumeradorDeFinalidadeComplementar(transacaoDePagamento),
                CodigoCamaraCompensacao = ObterCodigoCamaraCentralizadora(transacaoDePagamento.ModalidadeDePagamento)
            };
            return detalheSegmentoA;

        }

        /// <summary>
        /// Chooses the clearing house code by modality: current account credit, TED (both CIP and
        /// STR) and DOC each map to their named code. Any other modality, savings credit included,
        /// gets 0.
        /// </summary>
        private int ObterCodigoCamaraCentralizadora(EnumModalidadesDePagamentoGenerico modalidadeDePagamento)
        {
            switch (modalidadeDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                    return Hsbc269EnumCodigoCamaraCompensadora.CodigoCamara000.To<int>();
                case EnumModalidadesDePagamentoGenerico.TedCip:
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    return Hsbc269EnumCodigoCamaraCompensadora.CodigoCamara018.To<int>();
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                    return Hsbc269EnumCodigoCamaraCompensadora.CodigoCamara700.To<int>();
                default:
                    return 0m.To<int>();

            }
        }

        /// <summary>
        /// Derives a two-digit DOC finality. The text is parsed first: when EhSomenteNumeros
        /// accepts it, it is cast directly; "n-text" uses n; a hyphenated text with a non-numeric
        /// first part keeps CreditoEmContaCorrente; text with no hyphen that is not accepted as
        /// numeric throws.
        /// </summary>
        public static string ConvertaEnumeradorDeFinalidadeDoc(TransacaoDePagamento transacaoDePagamento)
        {
            var finalidade = EnumFinalidadesDocCompeTedGenerico.CreditoEmContaCorrente;
            if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
            {
                finalidade =
                  (EnumFinalidadesDocCompeTedGenerico)transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco
                                                                          .To<int>();
            }
            else
            {
                var valores = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);

                // A hyphen is what separates a valid coded text from an invalid one. "7-text"
                // parses to 7, "A-text" keeps the default, and "text" alone reaches the throw
                // below.
                if (valores.Length > 1)
                {
                    if (valores[0].EhSomenteNumeros())
                        finalidade = (EnumFinalidadesDocCompeTedGenerico)valores[0].To<int>();
                }
                else
                {
                    throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layou!");
                }

            }

            // The switch runs only after parsing, so a text that makes the parse throw fails even
            // for modalities whose result ignores the finality.
            switch (transacaoDePagamento.ModalidadeDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                    return ZeroUm;
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                    return Onze;
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                case EnumModalidadesDePagamentoGenerico.TedCip:
                case EnumModalidadesDePagamentoGenerico.TedStr:

                    // DOC and TED get the parsed value as two digits through ToString("00"), so 7
                    // is written as 07. Other modalities return the fixed codes above or an empty
                    // string.
                    return ((EnumFinalidadeDoDoc)finalidade).To<int>().ToString("00");
                default:
                    return string.Empty;

            }
        }
        /// <summary>
        /// Derives the TED finality for segment A. Parsing is the same as in
        /// ConvertaEnumeradorDeFinalidadeDoc and can throw the same way. Every modality not covered
        /// by the switch below gets an empty string.
        /// </summary>
        public static string ConvertaEnumeradorDeFinalidadeTed(TransacaoDePagamento transacaoDePagamento)
        {
            var finalidade = EnumFinalidadesDocCompeTedGenerico.CreditoEmContaCorrente;

            if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
            {
                finalidade =
                  (EnumFinalidadesDocCompeTedGenerico)transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco
                                                                          .To<int>();
            }
            else
            {
                var valores = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);

                if (valores.Length > 1)
                {
                    if (valores[0].EhSomenteNumeros())
                        finalidade = (EnumFinalidadesDocCompeTedGenerico)valores[0].To<int>();
                }
                else
                {
                    throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");
                }

            }
            switch (transacaoDePagamento.ModalidadeDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros:
                case EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco:
                    // Titles return FinalidadeDocTedTransferenciaPorBanco exactly as stored,
                    // hyphen and description included, without using the parsed value.
                    return transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;
                case EnumModalidadesDePagamentoGenerico.TedCip:
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    // TED CIP and TED STR get the parsed value padded to five digits, so 10 is
                    // written as 00010.
                    return ((EnumFinalidadeDoDoc)finalidade).To<int>().ToString("00000");
                default:
                    return string.Empty;

            }
        }
        /// <summary>
        /// Derives the complementary finality: CC for current account credit and PP for savings.
        /// For DOC it is PP only when the parsed finality is DocCompeTedParaPoupanca, otherwise CC.
        /// TED and all other modalities get an empty string.
        /// </summary>
        public static string ConvertaEnumeradorDeFinalidadeComplementar(TransacaoDePagamento transacaoDePagamento)
        {
            var finalidade = EnumFinalidadesDocCompeTedGenerico.CreditoEmContaCorrente;

            if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
            {
                finalidade =
                  (EnumFinalidadesDocCompeTedGenerico)transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco
                                                                          .To<int>();
            }
            else
            {
                var valores = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);

                if (valores.Length > 1)
                {
                    if (valores[0].EhSomenteNumeros())
                        finalidade = (EnumFinalidadesDocCompeTedGenerico)valores[0].To<int>();
                }
                else
                {
                    throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layou!");
                }

            }
            switch (transacaoDePagamento.ModalidadeDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                    return "CC";
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                    return "PP";
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                    // This is the only place the parsed value is used. With a hyphenated text
                    // whose first part is not numeric, the default CreditoEmContaCorrente is
                    // compared, which gives CC.
                    switch (finalidade)
                    {
                        case EnumFinalidadesDocCompeTedGenerico.DocCompeTedParaPoupanca:
                            return "PP";
                        default:
                            return "CC";
                    }
                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// The barcode is sent with symbols removed and upper-cased. The amount sent is
        /// ValorDoPagamento.
        /// </summary>
        private Hsbc269Cnab240DetalheSegmentoO ObterHsbc240DetalheDoSegmentoO(int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // NumeroDocumentoBanco takes NossoNumero and NumeroDocumentoCliente takes SeuNumero
            // unchanged, while the organ name drops accents and symbols. The instruction field
            // repeats the converted movement type.
            var detalheSegmentoA = new Hsbc269Cnab240DetalheSegmentoO()
            {
                LoteDeServico = ObterProximoNumeroDeLoteDeServico(),
                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote.ToString(),
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                CodigoDeBarras = transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                NomeDoOrgao = transacaoDePagamento.Cedente.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                DataDeVencimento = transacaoDePagamento.DataDeVencimento.ConverteDataParaString("ddMMyyyy"),
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                DataDePagamento = transacaoDePagamento.DataDePagamento.ConverteDataParaString("ddMMyyyy"),
                NumeroDocumentoBanco = transacaoDePagamento.NossoNumero,
                NumeroDocumentoCliente = transacaoDePagamento.SeuNumero,
                CodigoDeInstrucaoParaMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
            };
            return detalheSegmentoA;

        }

        /// <summary>
        /// Maps generic movement types to the bank's codes: exclusion becomes ExclusaoAgendamento
        /// and inclusion becomes Inclusao, and anything else throws. The method is virtual, so a
        /// subclass can change the mapping for every segment here that sets TipoDeMovimento, which
        /// is all of them except B.
        /// </summary>
        protected virtual int ConverterParaTipoDeMovimento(EnumTiposDeMovimentoGenerico tipoDeMovimento)
        {
            switch (tipoDeMovimento)
            {
                case EnumTiposDeMovimentoGenerico.Exclusao:
                    return Hsbc269EnumTipoMovimento.ExclusaoAgendamento.To<int>();
                case EnumTiposDeMovimentoGenerico.Inclusao:
                    return Hsbc269EnumTipoMovimento.Inclusao.To<int>();
                default:
                    throw new Exception($"Tipo de Movimento {tipoDeMovimento} não convertida para Tipo de Movimento do Banco HSBC");
            }
        }

        /// <summary>
        /// Fills the batch header from the account and its holder in ContaCorrente. The service
        /// type comes from the group's payment type, and the launch form from its modality and
        /// consolidated form. Address and city also pass through RemovaEspacos, and
        /// CodigoDoConvenioNoBanco takes NumeroDoConvenio unchanged.
        /// </summary>
        private Hsbc269Cnab240RegistroHeaderDoLote Hsbc240ObterRegistroHeaderDoLote(EnumModalidadesDePagamentoGenerico modalidadesDePagamentoGenerico, 
                                                                                    EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado, 
                                                                                    EnumTipoDePagamentoGenerico tipoDePagamentoGenerico)
        {

            // The header advances the counter, and its details and trailer reuse the same batch
            // number. The operation type is always "C".
            var registroDeHeaderDoLote = new Hsbc269Cnab240RegistroHeaderDoLote()
            {
                LoteDeServico = (++_codigoSequencialParaLoteDeServico).ToString(),
                TipoDeOperacao = "C",
                TipoDeServico = ConverteParaTipoDeServico(tipoDePagamentoGenerico).To<int>(),
                FormaDeLancamento = ConverterParaLancamento(modalidadesDePagamentoGenerico, formaDePagamentoBancoPadraoConsolidado).To<int>(),
                TipoDeInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroInscricaooDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                EmpresaAgenciaNumero = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
                EmpresaContaNumero = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
                EmpresaContaDigito = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos(),
                NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                Endereco = ContaCorrente.Sacado.Endereco.RemovaAcentos().RemovaSimbolos().RemovaEspacos().EmMaisculo(),
                Complemento = ContaCorrente.Sacado.ComplementoDoEndereco.RemovaSimbolos().RemovaAcentos().EmMaisculo(),
                Cep = ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
                Numero = ContaCorrente.Sacado.NumeroDoEndereco.RemovaSimbolos(),
                Cidade = ContaCorrente.Sacado.Cidade.RemovaAcentos().RemovaSimbolos().RemovaEspacos().EmMaisculo(),
                Uf = ContaCorrente.Sacado.Uf.RemovaSimbolos(),
                CodigoDoConvenioNoBanco = ContaCorrente.NumeroDoConvenio
            };

            return registroDeHeaderDoLote;
        }

        /// <summary>
        /// Maps the modality to the launch form written in the batch header. DocCompe maps to
        /// TedMesmaTitularidade, PagamentoDeTributosSemCodigoDeBarrasEFgts and Gps share
        /// GpsSemCodigoDeBarras, and the barcode tax modalities share
        /// PagamentoDeContasETributosComCodigoDeBarras.
        /// </summary>
        private Hsbc269EmumFormaDePagamento? ConverterParaLancamento(EnumModalidadesDePagamentoGenerico modalidadesDePagamento, 
                                                   EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            switch (modalidadesDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
                    return Hsbc269EmumFormaDePagamento.CreditoEmContaCorrenteDoProprioBanco;
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                    return Hsbc269EmumFormaDePagamento.TedMesmaTitularidade;
                case EnumModalidadesDePagamentoGenerico.TedCip:
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    // A TED is sent as other ownership only when the consolidated form says so.
                    // Every other form is sent as same ownership.
                    return formaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade
                               ? Hsbc269EmumFormaDePagamento.TedOutraTitularidade
                               : Hsbc269EmumFormaDePagamento.TedMesmaTitularidade;
                // Third-party titles and own-bank titles map to different launch forms, which is
                // one reason the title family groups by modality.
                case EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros:
                    return Hsbc269EmumFormaDePagamento.LiquidacaoDeTitulosDeOutrosBancos;
                case EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco:
                    return Hsbc269EmumFormaDePagamento.LiquidacaoDeTitulosEmCarteiraDeCobrançaProprioBanco;
                case EnumModalidadesDePagamentoGenerico.PagamentoDeTributosSemCodigoDeBarrasEFgts:
                case EnumModalidadesDePagamentoGenerico.Gps:
                    return Hsbc269EmumFormaDePagamento.GpsSemCodigoDeBarras;
                case EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras:
                    return Hsbc269EmumFormaDePagamento.PagamentoDeContasETributosComCodigoDeBarras;
                case EnumModalidadesDePagamentoGenerico.DarfNormal:
                    return Hsbc269EmumFormaDePagamento.PagamentoDarfDoNormalSemCodigoDeBarras;
                case EnumModalidadesDePagamentoGenerico.DarfSimples:
                case EnumModalidadesDePagamentoGenerico.DareIcmsSp:
                case EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais:
                case EnumModalidadesDePagamentoGenerico.Darj:
                case EnumModalidadesDePagamentoGenerico.Gare:
                case EnumModalidadesDePagamentoGenerico.Ipva:
                case EnumModalidadesDePagamentoGenerico.Dpvat:
                case EnumModalidadesDePagamentoGenerico.Fgts:
                case EnumModalidadesDePagamentoGenerico.Gnre:
                    return Hsbc269EmumFormaDePagamento.PagamentoDeContasETributosComCodigoDeBarras;
                // Any modality without a case throws here, from inside the batch header builder,
                // after that header has already taken the next batch number.
                default:
                    throw new Exception($"Modalidade de Pagamento {modalidadesDePagamento} não convertida para forma de lançamento no Banco HSBC");
            }
        }

        /// <summary>
        /// Keeps the payments whose modality is in the given array, in their ListaDePagamentos
        /// order; GroupBy later keeps that order for groups and for the payments inside them. A
        /// payment whose modality is in no family's array is never written.
        /// </summary>
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
        {
            return ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();
        }

        /// <summary>
        /// Counts batches by the batch header objects already in the list, and counts records as
        /// the list size plus one for the trailer being added. A file header plus one batch made of
        /// a header, two details and a trailer holds 5 entries, so the trailer reports 1 batch and
        /// 6 records.
        /// </summary>
        private static void AdicioneTrailler(ICollection<object> listaDeRegistros)
        {
            // OfType matches only objects of the batch header type, so each batch counts once,
            // however many details it holds.
            var quantidadeTotalDeLotes = listaDeRegistros.OfType<Hsbc269Cnab240RegistroHeaderDoLote>().Count();
            var quantidadeTotalDeRegistros = listaDeRegistros.Count;
            quantidadeTotalDeRegistros++;

            var registroTrailerDoArquivo = ObterRegistroTrailerDoArquivo(quantidadeTotalDeLotes, quantidadeTotalDeRegistros);
            listaDeRegistros.Add(registroTrailerDoArquivo);
        }

        /// <summary>
        /// Writes both counts as text. The parameter named quantidadeDeDetalhes receives the total
        /// of all records, headers and trailers included.
        /// </summary>
        private static Hsbc269Cnab240RegistroTrailerDoArquivo ObterRegistroTrailerDoArquivo(int quantidadeDeLotes, int quantidadeDeDetalhes)
        {
            var registroTrailerDoArquivo = new Hsbc269Cnab240RegistroTrailerDoArquivo()
            {
                QuantidadeLotesDoArquivo = quantidadeDeLotes.ToString(),
                QuantidadeRegistrosDoArquivo = quantidadeDeDetalhes.ToString()
            };
            return registroTrailerDoArquivo;
        }

        /// <summary>
        /// Adds the file header as the first entry, so it counts toward the file trailer's record
        /// total.
        /// </summary>
        private void AdicioneHeader(ICollection<object> listaDeRegistros)
        {
            var header = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(header);
        }

        /// <summary>
        /// Builds the file header from the account and its holder. Inscription and account fields
        /// drop symbols and spaces, the name drops accents and symbols, DataEHoraDaRemessa gives
        /// both the date (ddMMyyyy) and the time (HHmmss), and NumeroDaRemessa becomes the file
        /// sequence number.
        /// </summary>
        private Hsbc269Cnab240RegistroHeaderArquivo ObterRegistroHeaderArquivo()
        {
            var registroHeaderArquivo = new Hsbc269Cnab240RegistroHeaderArquivo()
            {
                TipoDeInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroInscricaooDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                EmpresaAgenciaNumero = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos(),
                EmpresaContaNumero = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos().RemovaEspacos(),
                EmpresaContaDigito = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos().RemovaEspacos(),
                EmpresaNome = ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos().EmMaisculo(),
                CodigoDaRemessaOuRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                CodigoDoConvenioNoBanco = ContaCorrente.NumeroDoConvenio,
                DataDeGeracao = ContaCorrente.DataEHoraDaRemessa.ConverteDataParaString("ddMMyyyy"),
                HoraDaGeracao = ContaCorrente.DataEHoraDaRemessa.ConverteDataParaString("HHmmss"),
                NumeroSequencialDoArquivo = ContaCorrente.NumeroDaRemessa.ToString()
            };
            return registroHeaderArquivo;
        }

        /// <summary>
        /// CPF is written as 1 and CNPJ as 2. Any other value throws ArgumentOutOfRangeException,
        /// which every header and segment that calls this method passes on to its caller.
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
                    throw new ArgumentOutOfRangeException(nameof(tipoDeInscricao), tipoDeInscricao, null);
            }
        }


    }
}
