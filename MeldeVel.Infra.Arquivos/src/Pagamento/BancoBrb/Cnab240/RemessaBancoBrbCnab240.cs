/*
 * Builds the ordered list of CNAB 240 payment remittance records for one account and supplies the
 * multi-record FileHelpers engine that can write them. The list starts with a file header. Then
 * come batches, one per distinct combination of payment modality, payment type and consolidated
 * payment form. Each batch has a header, a segment A per payment, an optional segment B and a
 * batch trailer, and the file trailer comes last. All data comes from the inherited ContaCorrente,
 * and the instance field that numbers batches is shared by every batch header built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.BancoBrb.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.BancoBrb.Cnab240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBrb.Cnab240
{
    /// <summary>
    /// Its two overrides work together: the engine lists which record types may appear, and
    /// CrieListaDeRegistros produces objects of exactly those types in file order.
    /// </summary>
    public class RemessaBancoBrbCnab240 : BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// Batch number counter, starting at 0 and only ever incremented, so batches in one list
        /// are numbered 1, 2, 3 and so on. It is never reset, so a second list built by the same
        /// instance continues from the last number used.
        /// </summary>
        private int _codigoSequencialParaLoteDeServico;
        private const char CaractereHifen = '-';
        /// <summary>
        /// Maximum number of characters kept from the numeric purpose code in ObterFinalidadeTed,
        /// e.g. "1234567" keeps "12345".
        /// </summary>
        const int TamanhoFinalidadeLayout = 5;
        /// <summary>
        /// Maximum number of characters kept from the text after the hyphen in
        /// ObterFinalidadeComplementar.
        /// </summary>
        const int TamanhoFinalidadeComplementar = 2;
        /// <summary>
        /// The value "01" is used both as the checking-account type in segment A and as
        /// IndicativoDeFormaDePagamento in every batch header.
        /// </summary>
        const string DebitoEmContaCorrente = "01";

        public RemessaBancoBrbCnab240()
        {
            LayoutBancario = new BancoBrbCnab240Layout();
        }
        
        protected override FileHelpers.MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every object added by CrieListaDeRegistros must be one of these six types, or the
            // engine has no layout to write it with.
            var recordTypes = new[]
                              {
                                  typeof(BancoBrb240HeaderArquivo),
                                  typeof(BancoBrb240TrailerDoArquivo),
                                  typeof(BancoBrb240TrailerDoLote),
                                  typeof(BancoBrb240HeaderDoLoteV045),
                                  typeof(BancoBrb240SegmentoA),
                                  typeof(BancoBrb240SegmentoB)
                              };


            return new FileHelpers.MultiRecordEngine(recordTypes);
        }
        
        private int ObterProximoNumeroDeLoteDeServico()
        {
            // Pre-increment, so the first call returns 1 and the second returns 2.
            return ++_codigoSequencialParaLoteDeServico;
        }

        /// <summary>
        /// The order matters: AdicioneTrailler counts the records already in the list, so it must
        /// run after the header and all batches have been added.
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
        /// All batches come from the single call below, so payments outside its modality filter
        /// never appear in the file.
        /// </summary>
        private void AdicionaLoteERegistros(List<object> listaDeRegistros)
        {
            AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(listaDeRegistros);
        }

        /// <summary>
        /// Uses the third-party inscription type when the payment names a third-party beneficiary,
        /// otherwise the Cedente's, and maps it to 1 (CPF) or 2 (CNPJ). Any other type throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private int ObterTipoInscricaoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro
                       ? ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro)
                       : ObterTipoDeInscricao(transacaoDePagamento.Cedente.TipoDeInscricao);
        }

        /// <summary>
        /// Same choice as ObterTipoInscricaoFavorecido but for the number. The null-conditional
        /// operator makes a missing number yield null instead of throwing.
        /// </summary>
        private static string ObterInscricaoDoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro
                       ? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos()
                       : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos();
        }

        private void AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(ICollection<object> listaDeRegistros)
        {
            // The six modalities accepted here are exactly those mapped by
            // ObterCameraCentralizadora and ConverterParaLancamento, so neither method's exception
            // can be reached for filtered payments.
            var modalidadesPermitidas = new[]
                                        {
                                            EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente,
                                            EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca,
                                            EnumModalidadesDePagamentoGenerico.DocCompe,
                                            EnumModalidadesDePagamentoGenerico.TedCip,
                                            EnumModalidadesDePagamentoGenerico.TedStr,
                                            EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime
                                        };

            var modalidadePagamentos = FiltrarModalidadeDeTransacoesDePagamento(
                                                                                modalidadesPermitidas);

            // With no matching payments no batch is written, and the file holds only the file
            // header and the file trailer.
            if (!modalidadePagamentos.Any()) return;

            // Each distinct key becomes its own batch. Two batches can therefore share the same
            // modality, and so the same FormaDePagamento, when only TipoDePagamento or the
            // consolidated form differs. GroupBy keeps keys in order of first appearance and
            // payments in list order.
            var pagamentosComMesmaFormaDePagamento = modalidadePagamentos.GroupBy(
                                                 c => new
                                                      {
                                                          c.ModalidadeDePagamento,
                                                          c.TipoDePagamento,
                                                          c.FormaDePagamentoBancoPadraoConsolidado
                                                      }).ToList();

            foreach (var pagamentoComMesmaFormaDePagamento in pagamentosComMesmaFormaDePagamento)
            {
                // Only the modality from the key reaches the header. Building the header also
                // consumes the next batch number.
                var brb240HeaderDoLoteV045 =
                    ObterRegistroHeaderDoLoteVersao045(
                                                       pagamentoComMesmaFormaDePagamento.Key
                                                                                        .ModalidadeDePagamento);

                listaDeRegistros.Add(brb240HeaderDoLoteV045);

                // contagemDeRegistrosGerados is the sequence number for the next detail record,
                // starting at 1. quantidadeDeRegistrosNoLote starts at 1 because the batch header
                // counts toward the batch total.
                var contagemDeRegistrosGerados = 1;
                var quantidadeDeRegistrosNoLote = 1;
                // Only segment A values are summed, once per payment, whether or not a segment B
                // follows.
                decimal somatorioDeRegistrosDoLote = 0;

                var transacoesDePagamentoPorRegistro =
                    pagamentoComMesmaFormaDePagamento.ToList();

                // Example trace: a first payment with segment B gives A as number 1 and B as
                // number 2, and a second payment without B gives A as number 3. The count ends at
                // 1 + 3 = 4, and the trailer reports 5.
                foreach (var registro in transacoesDePagamentoPorRegistro)
                {
                    var brb240SegmentoA =
                        ObterRegistroDeSegmentoCreditoContaCorrente(
                            brb240HeaderDoLoteV045, contagemDeRegistrosGerados, registro);

                    listaDeRegistros.Add(brb240SegmentoA);

                    quantidadeDeRegistrosNoLote++;
                    contagemDeRegistrosGerados++;
                    somatorioDeRegistrosDoLote += registro.ValorDoPagamento;

                    // Skipping segment B leaves both counters untouched, so the next segment A
                    // takes the following sequence number with no gap.
                    if (registro.NaoGerarSegmentoB) continue;

                    var brb240SegmentoB =
                        ObterRegistroDeSegmentoB(
                            brb240HeaderDoLoteV045, contagemDeRegistrosGerados, registro);

                    listaDeRegistros.Add(brb240SegmentoB);

                    quantidadeDeRegistrosNoLote++;
                    contagemDeRegistrosGerados++;


                }
                
                // The trailer reuses the header's batch code rather than reading the counter,
                // which has already moved on if more batches follow.
                var brb240TrailerDoLote =
                    ObterRegistroTrailerDoLote(brb240HeaderDoLoteV045.CodigoDoLote, 
                                               quantidadeDeRegistrosNoLote,
                                               somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(brb240TrailerDoLote);
            }
        }

        /// <summary>
        /// The added 1 counts the trailer itself. The caller's count already includes the batch
        /// header and all segments.
        /// </summary>
        private BancoBrb240TrailerDoLote ObterRegistroTrailerDoLote(int loteDeServico, int quantidadeRegistrosNoLote, decimal somatorioDeRegistrosDoLote)
        {
            return new BancoBrb240TrailerDoLote
                   {
                       CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                       CodigoDoLote = loteDeServico,
                       TotalDaQuantidadeDeRegistrosDoLote = quantidadeRegistrosNoLote + 1,
                       TotalValorPagos = somatorioDeRegistrosDoLote
                   };
        }

        /// <summary>
        /// The inscription comes from the favored-party helpers, but every address field comes from
        /// the Cedente. Street, number, complement and district have symbols removed. City, ZIP
        /// code and state only have accents removed and are upper-cased, so their symbols are kept.
        /// </summary>
        private BancoBrb240SegmentoB ObterRegistroDeSegmentoB(BancoBrb240HeaderDoLoteV045 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            return new BancoBrb240SegmentoB
                   {
                       CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                       CodigoDoLote = headerDoLote.CodigoDoLote,
                       NumeroSequencialDoRegistro = numeroSequencialDoLote,
                       TipoDaInscricaoDaEmpresa = ObterTipoInscricaoFavorecido(transacaoDePagamento),
                       NumerodaInscricaoDoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento),
                       EnderecoDoFavorecido = transacaoDePagamento.Cedente.Endereco.RemovaSimbolos().RemovaAcentos().EmMaisculo(),
                       NumeroDoFavorecido = transacaoDePagamento.Cedente.NumeroDoEndereco.RemovaSimbolos().EmMaisculo(),
                       ComplementoDoFavorecido = transacaoDePagamento.Cedente.ComplementoDoEndereco.RemovaSimbolos().RemovaAcentos().EmMaisculo(),
                       BairroDoFavorecido = transacaoDePagamento.Cedente.BairroDoFavorecido.RemovaSimbolos().RemovaAcentos().EmMaisculo(),
                       CidadeDoFavorecido = transacaoDePagamento.Cedente.Cidade.RemovaAcentos().EmMaisculo(),
                       CepDoFavorecido = transacaoDePagamento.Cedente.Cep.RemovaAcentos().EmMaisculo(),
                       EstadoDoFavorecido = transacaoDePagamento.Cedente.Uf.RemovaAcentos().EmMaisculo()
                   };
        }

        private BancoBrb240SegmentoA ObterRegistroDeSegmentoCreditoContaCorrente(BancoBrb240HeaderDoLoteV045 headerDoLote, int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            // numeroSequencialDoLote is the record's position within its batch. NomeDoFavorecido
            // is copied without normalization, unlike the address fields in segment B.
            // FinalidadeTed has leading zeros trimmed after extraction, e.g. "00010" becomes "10"
            // and "0" becomes an empty string. FinalidadeComplementar is computed for every
            // payment, including own-bank credits for which FinalidadeTed is empty.
            var segmentoA =
                new BancoBrb240SegmentoA
                {
                    CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                    CodigoDoLote = headerDoLote.CodigoDoLote,
                    NumeroSequencialDoRegistro = numeroSequencialDoLote,
                    TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                    InstrucaoMovimento = ConverterParaInstrucaoMovimento(transacaoDePagamento.CodigoDeInstrucaoDeMovimento),
                    CamaraCentralizadora = ObterCameraCentralizadora(transacaoDePagamento.ModalidadeDePagamento),
                    BancoFavorecido = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                    AgenciaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,
                    ContaFavorecido = transacaoDePagamento.ContaFavorecido.NumeroDaConta,
                    ContaFavorecidoDigito = transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta,
                    NomeDoFavorecido = transacaoDePagamento.Cedente.Nome,
                    SeuNumero = transacaoDePagamento.SeuNumero.RemovaSimbolos(),
                    DataDoPagamento = transacaoDePagamento.DataDePagamento,
                    ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                    TipoContaFavorecido = ObterTipoDeContaFavorecido(transacaoDePagamento.ContaFavorecido.TipoConta),
                    FinalidadeTed = ObterFinalidadeTed(transacaoDePagamento).TrimStart('0'),
                    FinalidadeComplementar = ObterFinalidadeComplementar(transacaoDePagamento),
               };
            return segmentoA;
        }

        /// <summary>
        /// Inclusion maps to "00" and exclusion to "99". Every other instruction code falls to "09"
        /// rather than throwing.
        /// </summary>
        private string ConverterParaInstrucaoMovimento(EnumCodigosDoMovimentoGenerico codigoDeInstrucaoDeMovimento)
        {
            switch (codigoDeInstrucaoDeMovimento)
            {
                case EnumCodigosDoMovimentoGenerico.InclusaoDePagamento:
                    return "00";
                case EnumCodigosDoMovimentoGenerico.ExclusaoDePagamento:
                    return "99";
                default:
                    return "09";
            }
        }

        /// <summary>
        /// Checking maps to "01", savings to "02", and any other account type to "00" without an
        /// error.
        /// </summary>
        private string ObterTipoDeContaFavorecido(TipoContaBancariaEnum tipoConta)
        {
            switch (tipoConta)
            {
                case TipoContaBancariaEnum.ContaCorrente:
                    return DebitoEmContaCorrente;
                case TipoContaBancariaEnum.ContaPoupanca:
                    return "02";
                default:
                    return "00";
            }
        }

        /// <summary>
        /// The three credit-in-account modalities map to "452" and the DOC and both TED modalities
        /// to "018". Any other modality throws.
        /// </summary>
        private string ObterCameraCentralizadora(EnumModalidadesDePagamentoGenerico modalidadesDePagamento)
        {
            switch (modalidadesDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                    return "452";
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                case EnumModalidadesDePagamentoGenerico.TedCip:
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    return "018";
                default:
                    throw new Exception($"Modalidade de Pagamento {modalidadesDePagamento} não convertida para código da câmara centralizadora");
            }
        }

        /// <summary>
        /// Splits the purpose text on hyphens. When there are at least two parts, it returns the
        /// second part cut to 2 characters, e.g. "00010-ABC" gives "AB", "00010-C" gives "C" and
        /// "10-" gives "". With no hyphen the whole text is returned uncut, e.g. "00010" gives
        /// "00010". The comparison with decimal.One widens the int length to decimal, so it behaves
        /// like Length &gt; 1.
        /// </summary>
        private string ObterFinalidadeComplementar(TransacaoDePagamento transacaoDePagamento)
        {
            var finalidadeCompleta =
                transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);
            return finalidadeCompleta.Length > decimal.One
                       ? finalidadeCompleta[1].Length > TamanhoFinalidadeComplementar
                             ? finalidadeCompleta[1].Substring(0, TamanhoFinalidadeComplementar)
                             : finalidadeCompleta[1]
                       : finalidadeCompleta[0];
        }

        /// <summary>
        /// Returns an empty string unless the modality maps to transfers to other banks, which
        /// covers DOC and TED.
        /// </summary>
        private string ObterFinalidadeTed(TransacaoDePagamento transacaoDePagamento)
        {
            var formaDePagamento = ConverterParaLancamento(transacaoDePagamento.ModalidadeDePagamento);

            if (formaDePagamento != EnumFormaDePagamento.TransferenciasOutrosBancos)
                return string.Empty;

            var finalidade = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco;
            // A value that EhSomenteNumeros accepts is used directly, cut to 5 characters.
            if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
            {
                return finalidade.Length > TamanhoFinalidadeLayout
                           ? finalidade.Substring(0, TamanhoFinalidadeLayout)
                           : finalidade;
            }

            // Otherwise the code must take the form "digits-text", e.g. "00010-CC", which gives
            // "00010" here and "10" after the caller's TrimStart.
            var finalidadeCompleta =
                transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);
            // One part means no hyphen was found, so there is no numeric code to extract. The
            // exception carries the text and SeuNumero to identify the payment.
            if (finalidadeCompleta.Length <= decimal.One)
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

            // Rejects values such as "AB-10" whose part before the hyphen is not numeric.
            if (!finalidadeCompleta[0].EhSomenteNumeros())
                throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layout!");

            return finalidadeCompleta[0].Length > TamanhoFinalidadeLayout
                       ? finalidadeCompleta[0].Substring(0, TamanhoFinalidadeLayout)
                       : finalidadeCompleta[0];
        }

        /// <summary>
        /// Only Inclusao is converted, to 0, and every other movement type throws. Being virtual, a
        /// derived generator can widen this mapping.
        /// </summary>
        protected virtual int ConverterParaTipoDeMovimento(EnumTiposDeMovimentoGenerico tipoDeMovimento)
        {
            switch (tipoDeMovimento)
            {
                case EnumTiposDeMovimentoGenerico.Inclusao:
                    return 0;
            }
            throw new Exception($"Tipo de Movimento {tipoDeMovimento} não convertida para Tipo de Movimento do Banco");
        }

        /// <summary>
        /// Each call consumes a batch number through ObterProximoNumeroDeLoteDeServico, so it must
        /// be called exactly once per batch. Company data comes from ContaCorrente.Sacado. Most
        /// text fields drop accents and symbols and are upper-cased, and the ZIP code, number and
        /// city also lose spaces.
        /// </summary>
        private BancoBrb240HeaderDoLoteV045 ObterRegistroHeaderDoLoteVersao045(EnumModalidadesDePagamentoGenerico modalidadesDePagamento)
        {
            var registroHeaderDoLoteVersao045 =
                new BancoBrb240HeaderDoLoteV045
                {
                    CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                    CodigoDoLote = ObterProximoNumeroDeLoteDeServico(),
                    TipoDeOperacao = "C",
                    TipoDeServico = EnumTipoDeServico.Diversos.To<int>(),
                    FormaDePagamento = ConverterParaLancamento(modalidadesDePagamento).To<int>(),
                    TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                    NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo(),
                    Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos(),
                    Conta = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos(),
                    DigitoDaConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta,
                    DigitoAgenciaEConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaAgenciaEConta,
                    NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo(),
                    EnderecoDaEmpresa =
                        ContaCorrente.Sacado.Endereco.RemovaAcentos().EmMaisculo().RemovaSimbolos(),
                    Complemento = ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos()
                                               .EmMaisculo().RemovaSimbolos(),
                    Cep = ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos(),
                    Numero = ContaCorrente.Sacado.NumeroDoEndereco
                                               .RemovaSimbolos().RemovaEspacos(),
                    Cidade = ContaCorrente.Sacado.Cidade.RemovaSimbolos().RemovaEspacos()
                                               .EmMaisculo().RemovaAcentos(),
                    Estado = ContaCorrente.Sacado.Uf.RemovaSimbolos().EmMaisculo(),
                    IndicativoDeFormaDePagamento = DebitoEmContaCorrente,
                    CodigoDoConvenio = ContaCorrente.NumeroDoConvenio,
                };

            return registroHeaderDoLoteVersao045;
        }

        /// <summary>
        /// The return type is nullable, but every branch either returns a value or throws. The
        /// three credit-in-account modalities map to own-bank checking credit, and DOC and both TED
        /// modalities map to transfers to other banks.
        /// </summary>
        private EnumFormaDePagamento? ConverterParaLancamento(EnumModalidadesDePagamentoGenerico modalidadesDePagamento)
        {
            switch (modalidadesDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                    return EnumFormaDePagamento.CreditoEmContaCorrenteDoProprioBanco;
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
                    return EnumFormaDePagamento.CreditoEmContaCorrenteDoProprioBanco;
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                    return EnumFormaDePagamento.CreditoEmContaCorrenteDoProprioBanco;
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                    return EnumFormaDePagamento.TransferenciasOutrosBancos;
                case EnumModalidadesDePagamentoGenerico.TedCip:
                    return EnumFormaDePagamento.TransferenciasOutrosBancos;
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    return EnumFormaDePagamento.TransferenciasOutrosBancos;
                default:
                    throw new Exception($"Modalidade de Pagamento {modalidadesDePagamento} não convertida para forma de lançamento");
            }
        }
        
        /// <summary>
        /// Where keeps the original order of ListaDePagamentos, and that order carries through
        /// grouping into the record sequence numbers.
        /// </summary>
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
        {
            return ContaCorrente.ListaDePagamentos.Where(
                                                         c =>
                                                         transacoesDesseRegistro.Contains(
                                                                                          c
                                                                                             .ModalidadeDePagamento))
                                .ToList();
        }

        /// <summary>
        /// The batch count is the number of batch headers in the list. The record count is every
        /// record already present (file header, batch headers, segments, batch trailers) plus 1 for
        /// this trailer. For example, a file header and one batch of 5 records give 6, so 7 is
        /// reported.
        /// </summary>
        private void AdicioneTrailler(ICollection<object> listaDeRegistros)
        {
            var quantidadeDeLotes = listaDeRegistros.OfType<BancoBrb240HeaderDoLoteV045>().Count();
            var quantidadeDeDetalhes = listaDeRegistros.Count;
            quantidadeDeDetalhes++;

            var registroTrailler = ObterRegistroTrailerDoArquivo(quantidadeDeLotes, quantidadeDeDetalhes);
            listaDeRegistros.Add(registroTrailler);
        }

        /// <summary>
        /// The total record count is passed on as a string, while the batch count stays an integer.
        /// </summary>
        private BancoBrb240TrailerDoArquivo ObterRegistroTrailerDoArquivo(int quantidadeDeLotes, int quantidadeDeDetalhes)
        {
            return new BancoBrb240TrailerDoArquivo
                   {
                       CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                       TotalDaQuantidadeDeLotes = quantidadeDeLotes,
                       TotalDaQuantidadeDeRegistros = quantidadeDeDetalhes.ToString(),
                   };
        }

        /// <summary>
        /// Must run first, both because the file header leads the file and because the trailer's
        /// record count includes it.
        /// </summary>
        private void AdicioneHeader(ICollection<object> listaDeRegistros)
        {
            var registroHeader = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeader);
        }

        /// <summary>
        /// SequenciaNsa is the remittance number as text. DataDeGeracao and HoraDaGeracao both
        /// receive the same DataEHoraDaRemessa value.
        /// </summary>
        private BancoBrb240HeaderArquivo ObterRegistroHeaderArquivo()
        {
            var registroHeader =
                new BancoBrb240HeaderArquivo
                {
                    CodigoDoBanco = ContaCorrente.CodigoDoBanco,
                    NomeDoBanco = ContaCorrente.NomeDoBanco,
                    TipoDaInscricaoDaEmpresa = ObterTipoDeInscricao(ContaCorrente.Sacado.TipoDeInscricao),
                    NumeroDaInscricaoDaEmpresa = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                    Agencia = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos(),
                    Conta = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos().RemovaEspacos(),
                    DigitoDaConta = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos().RemovaEspacos(),
                    NomeDaEmpresa = ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo().RemovaSimbolos(),
                    CodigoDoArquivoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                    SequenciaNsa = ContaCorrente.NumeroDaRemessa.ToString(),
                    DataDeGeracao = ContaCorrente.DataEHoraDaRemessa,
                    HoraDaGeracao = ContaCorrente.DataEHoraDaRemessa,
                    CodigoDoConvenio = ContaCorrente.NumeroDoConvenio,
                };

            return registroHeader;
        }

        /// <summary>
        /// CPF maps to 1 and CNPJ to 2, and any other value throws ArgumentOutOfRangeException. The
        /// file header, the batch headers and each segment B share this mapping.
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
