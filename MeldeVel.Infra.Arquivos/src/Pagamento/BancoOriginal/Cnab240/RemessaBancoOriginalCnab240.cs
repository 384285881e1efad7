/*
 * Turns the payments in ContaCorrente.ListaDePagamentos into the ordered record list of a CNAB 240
 * remittance file, along with the FileHelpers MultiRecordEngine that knows every record class in
 * it. CrieListaDeRegistros adds the file header first. It then adds lots for credit, DOC and TED
 * modalities, then for payment orders at disposal, then for bank bills, and ends with the file
 * trailer. Each lot has a header that takes the next code from a counter shared by all lots, one
 * detail (segment A or J) per payment, and optionally a B or J52 after it. A lot trailer closes
 * each lot with a record count and the sum of paid amounts. The file trailer counts what is
 * already in the list, so it must be added last. Helpers map the generic enums to bank codes and
 * format names, registration numbers and purpose codes, and they throw on values they cannot map.
 */
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.BancoOriginal.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.BancoOriginal.Cnab240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.BancoOriginal.Cnab240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;

using EnumFormaDePagamento = MeldeVel.Infra.Arquivos.Pagamento.CNAB240.EnumFormaDePagamento;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoOriginal.Cnab240
{
    /// <summary>
    /// Implements the two protected overrides of BaseGeradorDeArquivoDeRemessa,
    /// CrieEngineDeGeracaoDoArquivo and CrieListaDeRegistros. The only mutable state it adds is the
    /// lot counter; account, payer and payment data are read from ContaCorrente.
    /// </summary>
    public class RemessaBancoOriginalCnab240 : BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// Last lot code handed out. It starts at 0, so the first lot header gets 1, and all three
        /// lot families share it, so their codes do not repeat. Nothing in this class resets it, so
        /// calling CrieListaDeRegistros again on the same instance continues from the last code.
        /// </summary>
        private int _codigoSequencialParaLoteDeServico;
        /// <summary>
        /// Separator between a purpose code and its complement in
        /// FinalidadeDocTedTransferenciaPorBanco, as in 12345-AB.
        /// </summary>
        private const char CaractereHifen = '-';
        /// <summary>
        /// Maximum characters kept for the DOC and TED purpose codes; longer values are cut to
        /// their first five.
        /// </summary>
        private const int TamanhoFinalidadeLayout = 5;
        /// <summary>
        /// Maximum characters kept for the complementary purpose taken after the hyphen.
        /// </summary>
        private const int TamanhoFinalidadeComplementar = 2;
        /// <summary>
        /// Assigns LayoutBancario at construction, so the layout is in place before any generation
        /// method runs.
        /// </summary>
        public RemessaBancoOriginalCnab240()
        {
            LayoutBancario = new BancoOriginalCnab240Layout();
        }

        /// <summary>
        /// Registers every record class this generator can add to the list, so the multi-record
        /// engine can handle each of them. The order of the types here does not set the order of
        /// lines in the file; that order comes from the list built by CrieListaDeRegistros.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(typeof(BancoOriginal240HeaderArquivo), typeof(BancoOriginal240TrailerDoArquivo), typeof(BancoOriginal240TrailerDoLote), // Header do arquivo // Trailler do Arquivo // Trailler do Lote
                                         typeof(BancoOriginal240HeaderDoLoteV045), //Header do Lote
                                         typeof(BancoOriginal240SegmentoA), // Detalhe do Lote 1
                                         typeof(BancoOriginal240SegmentoB),
                                         typeof(BancoOriginal240SegmentoZ),
                                         typeof(BancoOriginal240SegmentoJ), // Detalhe do Lote 2 - Título Bancario
                                         typeof(BancoOriginal240SegmentoJ52) //Detalhe do Lote 2 -  Título Bancario
                                         );
        }

        /// <summary>
        /// Pre-increments the shared counter and returns the new value, giving 1, 2, 3 to
        /// successive lot headers. Only ObterRegistroHeaderDoLoteVersao045 calls it, so each header
        /// consumes exactly one code.
        /// </summary>
        private int ObterProximoNumeroDeLoteDeServico()
        {
            return ++_codigoSequencialParaLoteDeServico;
        }

        /// <summary>
        /// Builds records in file order: header first, all lots next, trailer last. The order
        /// matters because AdicioneTrailler counts the lot headers and records already in the list,
        /// so anything added after it would be missing from its totals.
        /// </summary>
        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);
            AdicionaLoteERegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        /// <summary>
        /// Lot families are emitted in a fixed order, and each lot header draws the next code as it
        /// is built, so this order sets the lot codes. For example, two credit groups, no
        /// payment-order group and one bill group get codes 1 and 2 for credit and 3 for the bills.
        /// </summary>
        private void AdicionaLoteERegistros(List<object> listaDeRegistros)
        {
            AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(listaDeRegistros);
            AdicionaLoteERegistrosOrdemDePagamentoADisposicao(listaDeRegistros);
            AdicioneLoteERegistrosTitulosBancarios(listaDeRegistros);
        }

        /// <summary>
        /// Writes one lot per group of bank-bill payments, own bank or third-party bank. Each
        /// payment gets a segment J and, unless skipped, a segment J52 right after it, with payer,
        /// beneficiary and drawer identification.
        /// </summary>
        private void AdicioneLoteERegistrosTitulosBancarios(ICollection<object> listaDeRegistros)
        {
            //Formas de transacoes que usam esse registro
            var transacoesDesseRegistro = new[]
            {

                EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco,
                EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros
            };

            // Only payments whose modality is in the array above are taken, in the order they
            // appear in ContaCorrente.ListaDePagamentos.
            var transacoesDePagamentoDesseRegistro = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            // With no matching payment, no lot header or trailer is written and no lot code is
            // consumed.
            if (!transacoesDePagamentoDesseRegistro.Any()) return;

            // Each distinct combination of modality, payment type and consolidated form becomes
            // its own lot, since the lot header carries the service type and payment form derived
            // from those keys. LINQ to Objects GroupBy keeps keys in order of first appearance and
            // keeps payments in their original order inside each group.
            var agrupamentos =
                transacoesDePagamentoDesseRegistro.GroupBy(c => new
                                                                              {
                                                                                  c.ModalidadeDePagamento,
                                                                                  c.TipoDePagamento,
                                                                                  c.FormaDePagamentoBancoPadraoConsolidado
                                                                              }).ToList();

            foreach (var agrupamento in agrupamentos)
            {
                //Header de Lote 
                var headerDoLote = ObterRegistroHeaderDoLoteVersao045(agrupamento.Key.ModalidadeDePagamento,
                                         agrupamento.Key.TipoDePagamento,
                                         agrupamento.Key.FormaDePagamentoBancoPadraoConsolidado);

                // Added before its details so the header precedes them; its CodigoDoLote is then
                // copied into every segment and into the trailer of this lot.
                listaDeRegistros.Add(headerDoLote);

                var numeroDoRegistro = 1;  //Registro deve ser incrementado a cada registro de detalhe no lote que não seja Segmento Z
                // Position written into each detail segment; the first detail gets 1. It moves in
                // step with numeroDoRegistro, but only numeroDoRegistro is passed to the trailer.
                var numeroSequencialDoRegistro = 1;
                // Running total of ValorDoPagamento over this lot's payments, reported as
                // TotalValorPagos in the lot trailer.
                var somatorioDeRegistrosDoLote = 0m;
                foreach (var transacaoDePagamento in agrupamento.ToList())
                {
                    //Segmento J
                    var detalheSegmentoJ = ObterRegistroDeSegmentoJ(headerDoLote, numeroSequencialDoRegistro, transacaoDePagamento);
                    
                    listaDeRegistros.Add(detalheSegmentoJ);
                    numeroDoRegistro++;
                    numeroSequencialDoRegistro++;
                    // Only the J adds to the total; the J52 describes the same payment and adds
                    // nothing, so the lot sum does not depend on how many J52 are written.
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

                    // A payment flagged NaoGerarSegmentoJ52 keeps only its J. The counters and the
                    // sum were already advanced for that J, so the next payment's J still gets the
                    // right sequence.
                    if (transacaoDePagamento.NaoGerarSegmentoJ52) continue;
               
                    // When the account's bank code is "084", no J52 is written for any payment in
                    // the lot, with the same effect on the counters as the flag above.
                    if (ContaCorrente.CodigoDoBanco == "084") continue;

                    //Segmento J52
                    var segmentoJ52 = ObterRegistroJ52(transacaoDePagamento, detalheSegmentoJ);
                    
                    // ObterRegistroJ52 set the J52 sequence to the J's plus one, which equals
                    // numeroSequencialDoRegistro after the increment above. Advancing both
                    // counters here puts the next J one past this J52.
                    listaDeRegistros.Add(segmentoJ52);
                    numeroDoRegistro++;
                    numeroSequencialDoRegistro++;
                }

                //Trailler de Lote 
                var traillerDoLote = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, numeroDoRegistro, somatorioDeRegistrosDoLote);
                // Example: two payments, each writing J and J52, leave numeroDoRegistro at 5 (1
                // plus four details), and the trailer reports 6 because ObterRegistroTrailerDoLote
                // adds one for itself.
                listaDeRegistros.Add(traillerDoLote);
            }
        }

        /// <summary>
        /// Builds the J52 from the J just created: lot code and movement type are copied from it,
        /// and the sequence is the J's plus one, so the J must be built first. The payer comes from
        /// ContaCorrente.Sacado; beneficiary and drawer fields switch on the third-party data, as
        /// the helpers below show.
        /// </summary>
        private object ObterRegistroJ52(TransacaoDePagamento transacaoDePagamento, BancoOriginal240SegmentoJ detalheSegmentoJ)
        {                        
            var segmentoJ52 = new BancoOriginal240SegmentoJ52()
                                       {
                                           CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                                           CodigoDoLote = detalheSegmentoJ.CodigoDoLote,
                                           NumeroSequencialDoRegistro = detalheSegmentoJ.NumeroSequencialDoRegistro + 1,
                                           CodigodeMovimentoDeRemessa = detalheSegmentoJ.TipoDeMovimento,
                                           TipoDeInscricaoDoPagador = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                                           NumeroDeInscricaoDoPagador = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                                           NomeDoPagador = ContaCorrente.Sacado.Nome.RemovaAcentos(),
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
        /// For a third-party beneficiary, uses NomeDoTerceiro unless it is null, empty or only
        /// spaces, in which case it falls back to the Cedente name; without a third party it always
        /// uses the Cedente name. The chosen name is trimmed, has accents removed and is
        /// upper-cased, and a null Cedente name yields null through the ?. chain.
        /// </summary>
        private string ObterNomeDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro ? 
                (string.IsNullOrEmpty(transacaoDePagamento.NomeDoTerceiro?.Trim()) ? transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo() : transacaoDePagamento.NomeDoTerceiro?.Trim().RemovaAcentos().EmMaisculo())
                : transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo();
        }

        /// <summary>
        /// The drawer type is filled only for third-party payments, where the Cedente becomes the
        /// drawer; otherwise it is 0, a value ObterTipoDeInscricao itself never returns.
        /// </summary>
        private int ObterTipoInscricaoSacador(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro ? ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao) : 0;
        }

        /// <summary>
        /// Null when the payment is not for a third party, so no drawer name is set; otherwise the
        /// Cedente name, upper-cased and without accents.
        /// </summary>
        private string ObterNomeDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro ? transacaoDePagamento.Cedente.Nome?.EmMaisculo().RemovaAcentos() : null;            
        }

        /// <summary>
        /// Null unless BeneficiarioTerceiro is set. A non-CNPJ number is zero-padded on the left to
        /// 11 and space-padded on the right to 14, so 987654321 becomes 00987654321 followed by
        /// three spaces. A CNPJ is zero-padded to 15, so 12345678000199 becomes 012345678000199.
        /// PadLeft and PadRight never shorten, so a longer value keeps its own length.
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
        /// Beneficiary type is the third party's TipoInscricaoTerceiro when BeneficiarioTerceiro is
        /// set, else the Cedente's. Either goes through ObterTipoDeInscricao, so anything but CPF
        /// or CNPJ throws. Both J52 and segment B use it.
        /// </summary>
        private int ObterTipoInscricaoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro ? ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro) : ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao);
        }

        /// <summary>
        /// Segment B registration is the Cedente's CnpjCpf or, for third-party payments,
        /// InscricaoTerceiro. Symbols are removed but no padding is applied, unlike in the J52
        /// helpers.
        /// </summary>
        private static string ObterInscricaoDoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            return !transacaoDePagamento.BeneficiarioTerceiro ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos() : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos();
        }

        /// <summary>
        /// Chooses by whether InscricaoTerceiro holds text, not by BeneficiarioTerceiro. A filled
        /// third-party number is formatted by TipoInscricaoTerceiro; otherwise the Cedente's number
        /// is formatted by its own type. Padding follows the same rule as the drawer number: 14
        /// with spaces or 15 with zeros.
        /// </summary>
        private static string ObterNumeroDeInscricaoDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            return !string.IsNullOrEmpty(transacaoDePagamento.InscricaoTerceiro) 
                    ? (transacaoDePagamento.TipoInscricaoTerceiro != EnumTipoDeInscricaoGenerico.Cnpj
                        ? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                        : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(15, '0'))
                    : ((transacaoDePagamento.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj
                        ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ')
                        : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0')));
        }

        /// <summary>
        /// Builds the bill detail for one payment. Discount and rebate are summed into one field,
        /// and fine plus late interest into another; for example, 10.00 discount and 5.00 rebate
        /// give 15.00. The favored name is always the Cedente's, even for third-party payments, and
        /// the bar code and SeuNumero are stripped of symbols and upper-cased.
        /// </summary>
        private BancoOriginal240SegmentoJ ObterRegistroDeSegmentoJ(BancoOriginal240HeaderDoLoteV045 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var segmentoJ = new BancoOriginal240SegmentoJ
                                {
                                    CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                                    CodigoDoLote = headerDoLote.CodigoDoLote,
                                    NumeroSequencialDoRegistro = numeroSequencialDoLote,
                                    TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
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
        /// Writes one lot per group of account-credit, savings, DOC, TED, cheque, salary-card and
        /// order-adjustment payments. Each payment gives a segment A with the favored account and,
        /// unless NaoGerarSegmentoB is set, a segment B with the Cedente's address.
        /// </summary>
        private void AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(ICollection<object> listaDeRegistros)
        {
            //Formas de transacoes que usam esse registro
            var transacoesDesseRegistro = new []
            {
                EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca,
                EnumModalidadesDePagamentoGenerico.DocCompe,
                EnumModalidadesDePagamentoGenerico.TedCip, 
                EnumModalidadesDePagamentoGenerico.TedStr,
                EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento,
                EnumModalidadesDePagamentoGenerico.CartaoSalario,
                EnumModalidadesDePagamentoGenerico.OrdemDePagamentoDeAcerto,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime,
            };

            var transacoesDePagamentoDesseRegistro = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            // No matching payment means no lot and no lot code used.
            if (!transacoesDePagamentoDesseRegistro.Any()) return;

            // Same grouping as the bill lots. For TED modalities, the consolidated form splits
            // same-holder and other-holder transfers into separate lots, because
            // ConverterParaLancamento gives them different payment forms in the header.
            var agrupamentos =
                transacoesDePagamentoDesseRegistro.GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.FormaDePagamentoBancoPadraoConsolidado
                }).ToList();

            foreach (var agrupamento in agrupamentos)
            {
                //Header de Lote 
                var headerDoLote = ObterRegistroHeaderDoLoteVersao045(agrupamento.Key.ModalidadeDePagamento,
                                         agrupamento.Key.TipoDePagamento,
                                         agrupamento.Key.FormaDePagamentoBancoPadraoConsolidado);

                listaDeRegistros.Add(headerDoLote);

                var numeroDoRegistro = 1;  //Registro deve ser incrementado a cada registro de detalhe no lote que não seja Segmento Z
                var numeroSequencialDoRegistro = 1;
                var somatorioDeRegistrosDoLote = 0m;
                foreach (var transacaoDePagamento in agrupamento.ToList())
                {
                    // Segment A takes the current sequence; for the first payment of the lot that
                    // is 1.
                    var detalheSegmentoA = ObterRegistroDeSegmentoCreditoContaCorrente(headerDoLote, numeroSequencialDoRegistro, transacaoDePagamento);

                    listaDeRegistros.Add(detalheSegmentoA);
                    numeroDoRegistro++;
                    numeroSequencialDoRegistro++;
                    // The paid amount is summed once per payment, on A; segment B adds no value.
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

                    // When B is skipped, the sequence has already moved past A.
                    if (transacaoDePagamento.NaoGerarSegmentoB) continue;

                    // B reuses the lot header and gets the sequence already advanced past A, so an
                    // A at 3 is followed by its B at 4.
                    var detalheSegmentoB = ObterRegistroDeSegmentoB(headerDoLote, numeroSequencialDoRegistro, transacaoDePagamento);

                    listaDeRegistros.Add(detalheSegmentoB);
                    numeroDoRegistro++;
                    // B advances the detail sequence again, after A.
                    numeroSequencialDoRegistro++;
                }

                //Trailler de Lote 
                var traillerDoLote = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, numeroDoRegistro, somatorioDeRegistrosDoLote);
                // Example: three payments, two with B and one without, leave numeroDoRegistro at 6
                // (1 plus five details); the trailer then reports 7.
                listaDeRegistros.Add(traillerDoLote);
            }
        }

        /// <summary>
        /// Handles the payment-order-at-disposal modality the same way as the credit lots, except
        /// that segment A is built without the favored account's bank, branch and account fields.
        /// </summary>
        private void AdicionaLoteERegistrosOrdemDePagamentoADisposicao(ICollection<object> listaDeRegistros)
        {
            //Formas de transacoes que usam esse registro
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição
            };

            var transacoesDePagamentoDesseRegistro = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            // Returns without a lot when no payment has this modality, so bill lots take the next
            // code directly after the credit lots.
            if (!transacoesDePagamentoDesseRegistro.Any()) return;

            var agrupamentos =
                transacoesDePagamentoDesseRegistro.GroupBy(c => new
                {
                    c.ModalidadeDePagamento,
                    c.TipoDePagamento,
                    c.FormaDePagamentoBancoPadraoConsolidado
                }).ToList();

            foreach (var agrupamento in agrupamentos)
            {
                //Header de Lote 
                var headerDoLote = ObterRegistroHeaderDoLoteVersao045(agrupamento.Key.ModalidadeDePagamento,
                                         agrupamento.Key.TipoDePagamento,
                                         agrupamento.Key.FormaDePagamentoBancoPadraoConsolidado);

                listaDeRegistros.Add(headerDoLote);

                var numeroDoRegistro = 1;  //Registro deve ser incrementado a cada registro de detalhe no lote que não seja Segmento Z
                var numeroSequencialDoRegistro = 1;
                var somatorioDeRegistrosDoLote = 0m;
                foreach (var transacaoDePagamento in agrupamento.ToList())
                {
                    // Uses the A variant that leaves the favored account fields unset.
                    var detalheSegmentoA = ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(headerDoLote, numeroSequencialDoRegistro, transacaoDePagamento);

                    listaDeRegistros.Add(detalheSegmentoA);
                    numeroDoRegistro++;
                    numeroSequencialDoRegistro++;
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

                    // Skipping B here affects the counters the same way as in the credit lots.
                    if (transacaoDePagamento.NaoGerarSegmentoB) continue;

                    var detalheSegmentoB = ObterRegistroDeSegmentoB(headerDoLote, numeroSequencialDoRegistro, transacaoDePagamento);

                    listaDeRegistros.Add(detalheSegmentoB);
                    numeroDoRegistro++;
                    numeroSequencialDoRegistro++;
                }

                //Trailler de Lote 
                var traillerDoLote = ObterRegistroTrailerDoLote(headerDoLote.CodigoDoLote, numeroDoRegistro, somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(traillerDoLote);
            }
        }

        /// <summary>
        /// Maps the generic payment type to the lot header's service type. Suppliers become the
        /// utilities service only when the bill segment is energy and gas, telecommunications or
        /// sanitation. Salaries, benefits and taxes map one to one, and any other type falls back
        /// to Fornecedores instead of throwing.
        /// </summary>
        private EnumTipoDeServico ConverterParaTipoDePagamento(EnumTipoDePagamentoGenerico tipoDePagamentoGenerico, EnumSegmentoDeBoletoGenerico segmentoDeBoletoGenerico)
        {
            // Bill segments that turn a supplier payment into the utilities service.
            var canalPagamentoEnergiaGas = new List<EnumSegmentoDeBoletoGenerico>
                                    {
                                        EnumSegmentoDeBoletoGenerico.EnergiaEletricaEGas,                                   
                                        EnumSegmentoDeBoletoGenerico.Telecomunicacoes,
                                        EnumSegmentoDeBoletoGenerico.Saneamento,
                                    };

            switch (tipoDePagamentoGenerico)
            {
                case EnumTipoDePagamentoGenerico.Fornecedores: return canalPagamentoEnergiaGas.Contains(segmentoDeBoletoGenerico) ? EnumTipoDeServico.PagamentoDeConcessionariasSaneamentoEnergiaETelecomunicacoes : EnumTipoDeServico.Fornecedores;
                case EnumTipoDePagamentoGenerico.Salarios: return EnumTipoDeServico.Salarios;
                case EnumTipoDePagamentoGenerico.Beneficios: return EnumTipoDeServico.Beneficios;
                case EnumTipoDePagamentoGenerico.Tributos: return EnumTipoDeServico.Tributos;
                default: return EnumTipoDeServico.Fornecedores;
            }
        }

        /// <summary>
        /// quantidadeRegistrosNoLote arrives already counting the lot header and the details, and
        /// one more is added for this trailer. A lot with a header, two details and this trailer
        /// therefore reports 4.
        /// </summary>
        private BancoOriginal240TrailerDoLote ObterRegistroTrailerDoLote(int loteDeServico, int quantidadeRegistrosNoLote, decimal somatorioDeRegistrosDoLote)
        {
            var segmentoTrailerDoLote = new BancoOriginal240TrailerDoLote
                                            {
                                                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                                                CodigoDoLote = loteDeServico,
                                                TotalDaQuantidadeDeRegistrosDoLote = quantidadeRegistrosNoLote + 1,
                                                TotalValorPagos = somatorioDeRegistrosDoLote,
                                            };
            return segmentoTrailerDoLote;
        }

        /// <summary>
        /// Builds segment B from the Cedente's address, even for third-party payments, while the
        /// registration type and number follow BeneficiarioTerceiro through the shared helpers.
        /// Text fields are stripped of symbols and accents and upper-cased; the e-mail is only
        /// upper-cased, so its symbols stay.
        /// </summary>
        private BancoOriginal240SegmentoB ObterRegistroDeSegmentoB(BancoOriginal240HeaderDoLoteV045 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var segmentoB = new BancoOriginal240SegmentoB
                                {
                                    CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                                    CodigoDoLote = headerDoLote.CodigoDoLote,
                                    NumeroSequencialDoRegistro = numeroSequencialDoLote,
                                    TipoDaInscricaoDaEmpresa = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                                    NumerodaInscricaoDoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento),
                                    EnderecoDoFavorecido = transacaoDePagamento.Cedente.Endereco.RemovaSimbolos().RemovaAcentos().EmMaisculo(),
                                    NumeroDoFavorecido = transacaoDePagamento.Cedente.NumeroDoEndereco.RemovaSimbolos().EmMaisculo(),//Apenas numeros
                                    ComplementoDoFavorecido = transacaoDePagamento.Cedente.ComplementoDoEndereco.RemovaSimbolos().RemovaAcentos().EmMaisculo(),
                                    BairroDoFavorecido = transacaoDePagamento.Cedente.BairroDoFavorecido.RemovaSimbolos().RemovaAcentos().EmMaisculo(),
                                    CidadeDoFavorecido = transacaoDePagamento.Cedente.Cidade.RemovaAcentos().EmMaisculo(),
                                    CepDoFavorecido = transacaoDePagamento.Cedente.Cep.RemovaAcentos().EmMaisculo(),
                                    EstadoDoFavorecido = transacaoDePagamento.Cedente.Uf.RemovaAcentos().EmMaisculo(),
                                    EmailFavorecido = transacaoDePagamento.Cedente.EnderecoDeEmail.EmMaisculo(),
                                };
            return segmentoB;
        }

        /// <summary>
        /// Segment A for account credits, DOC and TED. It copies the favored account's bank,
        /// branch, account and check digits as given, strips and upper-cases SeuNumero, and uses
        /// the Cedente name unchanged. The three purpose fields are computed per payment, and the
        /// DOC and TED ones are empty when they do not apply to the payment's form.
        /// </summary>
        private BancoOriginal240SegmentoA ObterRegistroDeSegmentoCreditoContaCorrente(BancoOriginal240HeaderDoLoteV045 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var segmentoA = new BancoOriginal240SegmentoA()
                {
                    CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                    CodigoDoLote = headerDoLote.CodigoDoLote,
                    NumeroSequencialDoRegistro = numeroSequencialDoLote,
                    TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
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
                    FinalidadeDoc = ObterFinalidadeDoc(transacaoDePagamento),
                    FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
                    FinalidadeComplementar = ObterFinalidadeComplementar(transacaoDePagamento)
                };
            return segmentoA;
        }

        /// <summary>
        /// Segment A for payment orders at disposal: the same as the credit variant minus the
        /// favored account fields, which stay at their defaults.
        /// </summary>
        private BancoOriginal240SegmentoA ObterRegistroDeSegmentoAOrdemDePagamentoADisposicao(BancoOriginal240HeaderDoLoteV045 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var segmentoA = new BancoOriginal240SegmentoA()
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                CodigoDoLote = headerDoLote.CodigoDoLote,
                NumeroSequencialDoRegistro = numeroSequencialDoLote,
                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                NomeDoFavorecido = transacaoDePagamento.Cedente.Nome,
                SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                DataDoPagamento = transacaoDePagamento.DataDePagamento,
                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                FinalidadeDoc = ObterFinalidadeDoc(transacaoDePagamento),
                FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento),
                FinalidadeComplementar = ObterFinalidadeComplementar(transacaoDePagamento)                
            };
            return segmentoA;
        }
              
        /// <summary>
        /// Returns the text between the first and second hyphen, cut to two characters: 12345-ABC
        /// gives AB and 12345-A gives A. With no hyphen it returns an empty string. Unlike the DOC
        /// and TED purposes, it is filled for every payment form. It needs
        /// FinalidadeDocTedTransferenciaPorBanco to be non-null, since Split is called on it
        /// directly.
        /// </summary>
        private string ObterFinalidadeComplementar(TransacaoDePagamento transacaoDePagamento)
        {
            var splitedValue = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);
            // The int length is compared with decimal.One, so the test means more than one part.
            return splitedValue.Length > decimal.One
                    ? splitedValue[1].Length > TamanhoFinalidadeComplementar ? splitedValue[1].Substring(0, TamanhoFinalidadeComplementar) : splitedValue[1]
                    : string.Empty;
        }

        /// <summary>
        /// Returns the TED purpose only when the payment maps to a TED form, same holder or other
        /// holder; any other form gets an empty string.
        /// </summary>
        private string ObterFinalidadeTed(TransacaoDePagamento transacaoDePagamento)
        {
            var formaDePagamentoEscolhida = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento,
                                                   transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);

            if (formaDePagamentoEscolhida != EnumFormaDePagamento.TedOutroTitular &&
                formaDePagamentoEscolhida != EnumFormaDePagamento.TedMesmoTitutlar) return string.Empty;

            var finalidadeTedValor = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;
            // An all-digit value is used directly, cut to five characters: 1234567 gives 12345.
            if (finalidadeTedValor.EhSomenteNumeros())
            {
                var valorDaFinalidadeTedComCincoPosicoes = finalidadeTedValor.Length > TamanhoFinalidadeLayout ? finalidadeTedValor.Substring(0, TamanhoFinalidadeLayout) : finalidadeTedValor;
                return valorDaFinalidadeTedComCincoPosicoes;
            }

            // Otherwise the value must be digits, a hyphen and a complement, such as 12345-AB, and
            // only the digits before the hyphen are kept.
            var splitedValue = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);

            // A value with no hyphen, such as ABC, splits into one part and is rejected. The
            // exception names the value and SeuNumero and stops the whole record list.
            if (splitedValue.Length <= decimal.One) throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");
            // A first part with non-digits, such as AB-12, is rejected the same way.
            if (!splitedValue[0].EhSomenteNumeros()) throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

            // The first part is cut to five characters, so 1234567-AB gives 12345.
            var valorDaFinalidadeTedComCincoPosicoesDoArrayPosicaoZero = splitedValue[0].Length > TamanhoFinalidadeLayout ? splitedValue[0].Substring(0, TamanhoFinalidadeLayout) : splitedValue[0];
            return valorDaFinalidadeTedComCincoPosicoesDoArrayPosicaoZero;
        }

        /// <summary>
        /// Mirror of ObterFinalidadeTed for DOC. Only TransferenciasOutrosBancos, which
        /// ConverterParaLancamento gives for DocCompe, gets a value, and it follows the same digit,
        /// hyphen and five-character rules and throws the same exceptions.
        /// </summary>
        private string ObterFinalidadeDoc(TransacaoDePagamento transacaoDePagamento)
        {
            var formaDePagamentoEscolhida = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento, 
                                                   transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado);

            if (formaDePagamentoEscolhida != EnumFormaDePagamento.TransferenciasOutrosBancos)
            {
                return string.Empty;
            }
            var finalidadeDocValor = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;
            if (finalidadeDocValor.EhSomenteNumeros())
            {
                var valorDaFinalidadeDocComCincoPosicoes = finalidadeDocValor.Length > TamanhoFinalidadeLayout ? finalidadeDocValor.Substring(0, TamanhoFinalidadeLayout) : finalidadeDocValor;
                return valorDaFinalidadeDocComCincoPosicoes;
            }
            var splitedValue = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);
            if (splitedValue.Length <= decimal.One) throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");
            if (!splitedValue[0].EhSomenteNumeros()) throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");


            var valorDaFinalidadeDocComCincoPosicoesDoArrayPosicaoZero = splitedValue[0].Length > TamanhoFinalidadeLayout ? splitedValue[0].Substring(0, TamanhoFinalidadeLayout) : splitedValue[0];
            return valorDaFinalidadeDocComCincoPosicoesDoArrayPosicaoZero;
        }

        /// <summary>
        /// Maps the generic movement to the code written in segments A and J: inclusion 0, change
        /// 5, deletion 9. Being protected virtual, a subclass can replace the mapping; any other
        /// value throws and aborts the list.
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
                default:
                    throw new Exception($"Tipo de Movimento {tipoDeMovimento} não convertida para Tipo de Movimento do Banco");
            }

        }
        /// <summary>
        /// Builds a lot header and takes a new lot code from the shared counter, so calling it
        /// twice for one group would skip a code. The service type always passes
        /// UsoExclusivoDoBanco as the bill segment, so it depends only on the payment type. The
        /// payment form comes from ConverterParaLancamento, and both values are turned into int
        /// with To&lt;int&gt;(). Company fields come from ContaCorrente.Sacado and account fields
        /// from ContaCorrente.NumeroDaConta.
        /// </summary>
        private BancoOriginal240HeaderDoLoteV045 ObterRegistroHeaderDoLoteVersao045(EnumModalidadesDePagamentoGenerico modalidadesDePagamento, EnumTipoDePagamentoGenerico tipoDePagamentoGenerico, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            var headerDoLote = new BancoOriginal240HeaderDoLoteV045
                                    {
                                        CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                                        CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
                                        TipoDeOperacao = "C", //Crédito 
                                        TipoDeServico = ConverterParaTipoDePagamento(tipoDePagamentoGenerico,EnumSegmentoDeBoletoGenerico.UsoExclusivoDoBanco).To<int>(),
                                        FormaDePagamento = ConverterParaLancamento(modalidadesDePagamento, formaDePagamentoBancoPadraoConsolidado).To<int>(),
                                        TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                                        NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                                        Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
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
            return headerDoLote;
        }

        /// <summary>
        /// Translates the modality, and for TED also the consolidated form, into the payment form
        /// used by the lot header and by the DOC and TED purpose helpers. TedCip and TedStr map to
        /// TedOutroTitular only for TedOutraTitularidade, and to TedMesmoTitutlar for any other
        /// form. The return type is nullable, yet every listed case returns a value and any
        /// unlisted modality throws.
        /// </summary>
        private EnumFormaDePagamento? ConverterParaLancamento(EnumModalidadesDePagamentoGenerico modalidadesDePagamento, EnumFormaDePagamentoBancoPadraoConsolidado formaDePagamentoBancoPadraoConsolidado)
        {
            switch (modalidadesDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente: return EnumFormaDePagamento.CreditoEmContaCorrenteDoProprioBanco;
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime: return EnumFormaDePagamento.CreditoEmContaCorrenteDoProprioBanco;
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca: return EnumFormaDePagamento.CreditoEmContaPoupanca;
                case EnumModalidadesDePagamentoGenerico.DocCompe: return EnumFormaDePagamento.TransferenciasOutrosBancos;
                case EnumModalidadesDePagamentoGenerico.TedCip: return formaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade ? EnumFormaDePagamento.TedOutroTitular : EnumFormaDePagamento.TedMesmoTitutlar;
                case EnumModalidadesDePagamentoGenerico.TedStr: return formaDePagamentoBancoPadraoConsolidado == EnumFormaDePagamentoBancoPadraoConsolidado.TedOutraTitularidade ? EnumFormaDePagamento.TedOutroTitular : EnumFormaDePagamento.TedMesmoTitutlar;
                case EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias: return EnumFormaDePagamento.PagamentoDeContasETributosComCodigoDeBarras;
                case EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento: return EnumFormaDePagamento.ChequePagamentoAdministrativo;
                case EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição: return EnumFormaDePagamento.OrdemDePagamento;
                case EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros: return EnumFormaDePagamento.LiquidacaoDeTitulosDeOutrosBancos;
                case EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco: return EnumFormaDePagamento.LiquidacaoDeTitulosEmCarteiraDeCobrançaProprioBanco;
                case EnumModalidadesDePagamentoGenerico.DarfNormal: return EnumFormaDePagamento.DarfNormal;
                // These tax modalities fall through to the same bar-code payment form.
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
                case EnumModalidadesDePagamentoGenerico.Gnre: return EnumFormaDePagamento.PagamentoDeContasETributosComCodigoDeBarras;

                default: throw new Exception($"Modalidade de Pagamento {modalidadesDePagamento} não convertida para forma de lançamento");
            }
        }

        /// <summary>
        /// Filters ContaCorrente.ListaDePagamentos to the given modalities, keeping their order. It
        /// materializes the result so callers can test Any and group without filtering again. A
        /// payment whose modality is in none of the three lot arrays never reaches the file.
        /// </summary>
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
        {
            return
                ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();
        }

        /// <summary>
        /// Counts lots by the lot headers already in the list, one per lot, and counts records as
        /// the list size plus one for the trailer itself. Example: file header, one lot header, two
        /// segment A and one lot trailer make 5 records, so the trailer reports 1 lot and 6
        /// records.
        /// </summary>
        private void AdicioneTrailler(ICollection<object> listaDeRegistros)
        {
            var quantidadeDeLotes = listaDeRegistros.OfType<BancoOriginal240HeaderDoLoteV045>()
                .Count();

            var quantidadeDeRegistros = listaDeRegistros.Count;
            quantidadeDeRegistros = quantidadeDeRegistros + 1;
            var registroTrailerDoArquivo = ObterRegistroTrailerDoArquivo(quantidadeDeLotes, quantidadeDeRegistros);
            listaDeRegistros.Add(registroTrailerDoArquivo);
        }

        /// <summary>
        /// quantidadeDeDetalhes receives the full record total from AdicioneTrailler, not only
        /// detail segments, and is written as text.
        /// </summary>
        private BancoOriginal240TrailerDoArquivo ObterRegistroTrailerDoArquivo(int quantidadeDeLotes,
            int quantidadeDeDetalhes)
        {
            var segmentoTrailerDoArquivo = new BancoOriginal240TrailerDoArquivo
                                               {
                                                   CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                                                   TotalDaQuantidadeDeLotes = quantidadeDeLotes,
                                                   TotalDaQuantidadeDeRegistros = quantidadeDeDetalhes.ToString()
                                               };
            return segmentoTrailerDoArquivo;
        }

        /// <summary>
        /// CrieListaDeRegistros calls this first, so the file header is always the first record.
        /// </summary>
        private void AdicioneHeader(ICollection<object> listaDeRegistros)
        {
            var registroHeaderArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeaderArquivo);
        }

        /// <summary>
        /// Fills the file header from ContaCorrente. Company registration, branch, account and
        /// account digit lose symbols and spaces, and the remittance number becomes text for
        /// SequenciaNsa. The same DataEHoraDaRemessa value feeds both the generation date and the
        /// generation time fields.
        /// </summary>
        private BancoOriginal240HeaderArquivo ObterRegistroHeaderArquivo()
        {
            var segmentoHeader = new BancoOriginal240HeaderArquivo
            {
                CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                NomeDoBanco = ContaCorrente.NomeDoBanco,
                TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos(),
                Conta = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos().RemovaEspacos(),
                DigitoDaConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos().RemovaEspacos(),
                NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos(),
                CodigoDoArquivoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                SequenciaNsa = ContaCorrente.NumeroDaRemessa.ToString(),
                DataDeGeracao = ContaCorrente.DataEHoraDaRemessa,
                HoraDaGeracao = ContaCorrente.DataEHoraDaRemessa,
                CodigoDoConvenio = ContaCorrente.NumeroDoConvenio
            };
            return segmentoHeader;
        }

        /// <summary>
        /// Maps CPF to 1 and CNPJ to 2. Any other registration type throws
        /// ArgumentOutOfRangeException, which aborts building the list wherever a header or segment
        /// needs it.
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
