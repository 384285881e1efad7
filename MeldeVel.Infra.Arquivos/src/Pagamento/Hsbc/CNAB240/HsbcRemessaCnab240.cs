/*
 * Builds the ordered list of records for an HSBC CNAB 240 payment remittance from the payments on
 * ContaCorrente, and tells the FileHelpers MultiRecordEngine which record types that list can
 * hold. CrieListaDeRegistros adds the file header first, then runs five batch builders in a fixed
 * order, then adds the file trailer, which counts what is already in the list. Each batch builder
 * filters payments by its own set of modalities and groups them by modality and payment type. For
 * each group it writes a batch header, the detail segments and a batch trailer holding the record
 * count and the sum of the paid amounts. The detail builders map payment, payee and payer data
 * into bank fields, clean text with the string extensions, and turn generic enums into bank codes,
 * throwing when a value has no mapping. Batch numbers come from one instance counter that nothing
 * here resets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Enumeradores;
using MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros.Remessa;
using MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros.Remessa.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros.Remessa.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros.Remessa.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros.Remessa.Lote4;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240
{
    /// <summary>
    /// HSBC CNAB 240 remittance generator: the constructor sets LayoutBancario, one override lists
    /// the record types the engine handles, and the other returns the records in file order.
    /// </summary>
    public class HsbcRemessaCnab240 : BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// Last batch number handed out. It starts at 0 and only ObterProximoNumeroDeLoteDeServico
        /// changes it, so the first batch of an instance gets 1. Nothing in this class resets it,
        /// so a second record list built by the same instance continues from the last number used.
        /// </summary>
        private int _codigoSequencialParaLoteDeServico;
        /// <summary>
        /// Splits purpose texts such as "12-ABC" into a numeric first part and the rest in the
        /// three purpose converters.
        /// </summary>
        private const char CaractereHifen = '-';

        public HsbcRemessaCnab240()
        {
            LayoutBancario = new HsbcCnab240Layout();
        }

        /// <summary>
        /// Every object that CrieListaDeRegistros puts in the list must have its type registered
        /// here so the engine can write it. A new segment builder therefore needs its record type
        /// added to this list as well.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(typeof(Hsbc240RegistroHeaderArquivo),
                typeof(Hsbc240RegistroHeaderDoLote),
                typeof(Hsbc240DetalheDoSegmentoA),
                typeof(Hsbc240DetalheDoSegmentoB),
                typeof(Hsbc240DetalheDoSegmentoD),
                typeof(Hsbc240DetalheSegmentoJ),
                typeof(Hsbc240DetalheSegmentoJ52),
                typeof(Hsbc240DetalheSegmentoN),
                typeof(Hsbc240DetalheSegmentoW),
                typeof(Hsbc240DetalheSegmentoO),
                typeof(Hsbc240RegistroTrailerDoLote),
                typeof(Hsbc240RegistroTrailerDoArquivo));
        }

        /// <summary>
        /// The pre-increment returns the new value, so successive calls yield 1, 2, 3 and each
        /// batch header gets a distinct number.
        /// </summary>
        private int ObterProximoNumeroDeLoteDeServico()
        {
            return ++_codigoSequencialParaLoteDeServico;
        }

        /// <summary>
        /// The order of steps matters. The file trailer counts the batch headers and every element
        /// already in the list, so the file header must go in first and the trailer must be added
        /// last.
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
        /// These calls fix the batch numbering. For example, if there are credit payments and bank
        /// titles but no payment orders, the credit groups get 1..n and the title groups follow. A
        /// builder with no matching payments returns before creating a header, so it takes no
        /// number.
        /// </summary>
        private void AdicionaLoteERegistros(List<object> listaDeRegistros)
        {
            AdicionaLoteERegistrosChequeCreditoContaCorrenteDocTed(listaDeRegistros);
            AdicionaLoteERegistrosOrdemDePagamentoADisposicao(listaDeRegistros);
            AdicioneLoteERegistrosTitulosBancarios(listaDeRegistros);
            AdicioneLoteERegistrosPagamentoConcessionarias(listaDeRegistros);
            AdicioneLoteERegistrosTributosComCodigoDeBarras(listaDeRegistros);
        }

        /// <summary>
        /// Builds segment O batches for utility payments. The only modality filtered here is
        /// PagamentoDeConcessionarias, so the groups differ only by TipoDePagamento.
        /// </summary>
        private void AdicioneLoteERegistrosPagamentoConcessionarias(List<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
                                          {
                                              EnumModalidadesDePagamentoGenerico.PagamentoDeConcessionarias,
                                          };
            var transacoesSelecionadas = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            // With no matching payments, no batch header, detail or trailer is written and the
            // counter is left alone.
            if (!transacoesSelecionadas.Any()) return;

            // GroupBy keeps the groups in the order their keys first appear and keeps each
            // payment's input order inside its group, so batch and detail order follow
            // ListaDePagamentos.
            var transacoesAgrupadas = transacoesSelecionadas
                .GroupBy(c => new
                              {
                                  c.ModalidadeDePagamento,
                                  c.TipoDePagamento
                              })
                .ToList();

            foreach (var agrupadoPorModalidade in transacoesAgrupadas)
            {
                // Building the header takes the next batch number. The details and the trailer
                // copy it from headerDoLote.LoteDeServico rather than asking the counter again.
                Hsbc240RegistroHeaderDoLote headerDoLote =
                    Hsbc240ObterRegistroHeaderDoLote(agrupadoPorModalidade.Key.ModalidadeDePagamento,
                                                    agrupadoPorModalidade.Key.TipoDePagamento);
                listaDeRegistros.Add(headerDoLote);

                // Detail sequence numbers restart at 1 in every batch.
                var numeroSequencialDoLote = 1;
                // The count starts at 1 to include the batch header. Each detail adds 1, and
                // ObterRegistroTrailerDoLote adds 1 more for the trailer itself.
                int quantidadeRegistrosNoLote = 1;
                decimal somatorioDeRegistrosDoLote = 0.0m;

                foreach (var transacaoDePagamento in agrupadoPorModalidade.ToList())
                {
                    var o = ObterHsbc240DetalheDoSegmentoO(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(o);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    // The batch total adds ValorDoPagamento, the same value the segment O line
                    // carries.
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                // Example: two payments leave quantidadeRegistrosNoLote at 3 (header plus two O
                // lines), and the trailer stores 4 with the sum of both paid amounts.
                var registroTrailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.LoteDeServico,
                                                                       quantidadeRegistrosNoLote,
                                                                       somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Maps the generic payment type to the bank's service type used in the batch header. Any
        /// type other than the four listed falls through to Fornecedores instead of throwing.
        /// </summary>
        private static EnumTipoDeServico ConverteParaTipoDeServico(EnumTipoDePagamentoGenerico transacaoTipoDePagamento)
        {
            switch (transacaoTipoDePagamento)
            {
                case EnumTipoDePagamentoGenerico.Fornecedores:
                    return EnumTipoDeServico.Fornecedores;
                case EnumTipoDePagamentoGenerico.Tributos:
                    return EnumTipoDeServico.Tributos;
                case EnumTipoDePagamentoGenerico.Salarios:
                    return EnumTipoDeServico.Salarios;
                case EnumTipoDePagamentoGenerico.Beneficios:
                    return EnumTipoDeServico.Beneficios;
            }

            return EnumTipoDeServico.Fornecedores;
        }

        /// <summary>
        /// Builds segment O batches for tax modalities, with the same structure as the utility
        /// builder. Each distinct pair of modality and payment type becomes its own batch, even
        /// where ConverterParaLancamento gives several modalities the same form of entry.
        /// </summary>
        private void AdicioneLoteERegistrosTributosComCodigoDeBarras(List<object> listaDeRegistros)
        {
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
                                              EnumModalidadesDePagamentoGenerico.TributosComCodigoDeBarras,
                                              EnumModalidadesDePagamentoGenerico.IptuIssOutrosTributosMunicipais,
                                              EnumModalidadesDePagamentoGenerico.Fgts
                                          };
            var transacoesSelecionadas = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            // When no tax payment is present, no batch is written and no batch number is consumed.
            if (!transacoesSelecionadas.Any()) return;

            var transacoesAgrupadas = transacoesSelecionadas
                .GroupBy(c => new
                              {
                                  c.ModalidadeDePagamento,
                                  c.TipoDePagamento
                              })
                .ToList();

            // One header, a run of O lines and one trailer are written per group, in the same
            // order as in the utility builder.
            foreach (var agrupadoPorModalidade in transacoesAgrupadas)
            {
                Hsbc240RegistroHeaderDoLote headerDoLote =
                    Hsbc240ObterRegistroHeaderDoLote(agrupadoPorModalidade.Key.ModalidadeDePagamento,
                                                    agrupadoPorModalidade.Key.TipoDePagamento);
                listaDeRegistros.Add(headerDoLote);

                var numeroSequencialDoLote = 1;
                // The header is counted here. Each O line adds one below, and the trailer adds its
                // own one later.
                int quantidadeRegistrosNoLote = 1;
                decimal somatorioDeRegistrosDoLote = 0.0m;

                foreach (var transacaoDePagamento in agrupadoPorModalidade.ToList())
                {
                    var o = ObterHsbc240DetalheDoSegmentoO(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(o);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    // Each O line adds its paid amount to the batch total that the trailer
                    // carries.
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;
                }

                var registroTrailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.LoteDeServico,
                                                                       quantidadeRegistrosNoLote,
                                                                       somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Builds bank-title batches. Each payment writes a segment J, followed by a J52 unless
        /// NaoGerarSegmentoJ52 is set. A J52 raises the count and the sequence but adds nothing to
        /// the total.
        /// </summary>
        private void AdicioneLoteERegistrosTitulosBancarios(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
                                          {
                                              EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco,
                                              EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros
                                          };
            var transacoesSelecionadas = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoesSelecionadas.Any()) return;

            var transacoesAgrupadas = transacoesSelecionadas
                .GroupBy(c => new
                              {
                                  c.ModalidadeDePagamento,
                                  c.TipoDePagamento
                              })
                .ToList();

            foreach (var agrupadoPorModalidade in transacoesAgrupadas)
            {
                Hsbc240RegistroHeaderDoLote headerDoLote =
                    Hsbc240ObterRegistroHeaderDoLote(agrupadoPorModalidade.Key.ModalidadeDePagamento,
                                                    agrupadoPorModalidade.Key.TipoDePagamento);
                listaDeRegistros.Add(headerDoLote);

                var numeroSequencialDoLote = 1;
                int quantidadeRegistrosNoLote = 1;
                decimal somatorioDeRegistrosDoLote = 0.0m;

                foreach (var transacaoDePagamento in agrupadoPorModalidade.ToList())
                {
                    // Example: two titles that both get a J52 produce sequences J=1, J52=2, J=3,
                    // J52=4. The count ends at 5, and the trailer records 6 and the sum of the two
                    // paid amounts.
                    var j = ObterHsbc240DetalheDoSegmentoJ(headerDoLote, numeroSequencialDoLote, transacaoDePagamento);
                    listaDeRegistros.Add(j);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

                    // Skipping here also skips the count and sequence increments, so the trailer
                    // count still matches the lines actually added.
                    if (transacaoDePagamento.NaoGerarSegmentoJ52) continue;

                    // ObterRegistroJ52 sets its sequence to the J's number plus 1. That equals
                    // numeroSequencialDoLote after the increment above only because the J52 is
                    // added right after its J.
                    var j52 = ObterRegistroJ52(transacaoDePagamento, j);
                    listaDeRegistros.Add(j52);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                }

                var registroTrailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.LoteDeServico,
                                                                       quantidadeRegistrosNoLote,
                                                                       somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Fills segment J from one payment. The barcode and the company's own reference have
        /// symbols removed and are upper-cased, and the payee name loses its accents. The discount
        /// plus rebate and the fine plus interest are each summed into one field. The movement code
        /// is converted twice, as a number and as a string for the instruction field, and both
        /// conversions throw for movements other than inclusion or exclusion.
        /// </summary>
        private Hsbc240DetalheSegmentoJ ObterHsbc240DetalheDoSegmentoJ(Hsbc240RegistroHeaderDoLote headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var hsbc240DetalheSegmentoJ = new Hsbc240DetalheSegmentoJ
                                          {
                                              LoteDeServico = headerDoLote.LoteDeServico,
                                              NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                                              TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                                              CodigoDeBarras =
                                                  transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                                              NomeDoCedente =
                                                  transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                                              DataDeVencimento = transacaoDePagamento.DataDeVencimento,
                                              ValorNominalDoTitulo = transacaoDePagamento.ValorDoDocumento,
                                              ValorDescontoMaisAbatimento = transacaoDePagamento.ValorDoDesconto
                                                                            + transacaoDePagamento.ValorDoAbatimento,
                                              ValorMultaMaisJuros = transacaoDePagamento.ValorDaMulta
                                                                    + transacaoDePagamento.ValorDaMora,
                                              DataDoPagamento = transacaoDePagamento.DataDePagamento,
                                              ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                                              PagadorEfetivoOuSeuNumero =
                                                  transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                                              CodigoDeInstrucaoParaMovimento =
                                                  ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento)
                                                      .To<string>(),
                                              ComprovantePagamento = "N"
                                          };
            // With a null Cedente.CnpjCpf, the ?. skips RemovaSimbolos and leaves
            // InscricaoDoFavorecido null.
            hsbc240DetalheSegmentoJ.InscricaoDoFavorecido =
                transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos();

            return hsbc240DetalheSegmentoJ;
        }

        /// <summary>
        /// Builds the J52 line for a segment J. Batch, sequence and movement type come from that J
        /// record, and the company fields come from ContaCorrente.Sacado. The payee and drawer
        /// fields come from the helpers below, which switch to third-party data for payments to a
        /// third party.
        /// </summary>
        private Hsbc240DetalheSegmentoJ52 ObterRegistroJ52(TransacaoDePagamento transacaoDePagamento,
            Hsbc240DetalheSegmentoJ detalheSegmentoJ)
        {
            var hsbc240DetalheSegmentoJ52 = new Hsbc240DetalheSegmentoJ52
                                            {
                                                CodigoDoLote = detalheSegmentoJ.LoteDeServico,
                                                NumeroSequencialDoRegistro =
                                                    detalheSegmentoJ.NumeroSequencialDoRegistroNoLote + 1,
                                                TipoDeMovimento = detalheSegmentoJ.TipoDeMovimento,
                                                TipoInscricaoEmpresa =
                                                    ObterTipoDeInscricao(
                                                        ContaCorrente.Sacado.TipoDeInscricao),
                                            };
            // A null payer CnpjCpf leaves the company inscription null. The name below is cleaned
            // without ?., so how a null name behaves depends on RemovaAcentos.
            hsbc240DetalheSegmentoJ52.NumeroInscricaoEmpresa =
                ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos();

            hsbc240DetalheSegmentoJ52.NomeEmpresa =
                ContaCorrente.Sacado.Nome.RemovaAcentos();

            // The payee type follows TipoInscricaoTerceiro when BeneficiarioTerceiro is set and
            // the Cedente's type otherwise. Either way, a type other than CPF or CNPJ throws in
            // ObterTipoDeInscricao.
            hsbc240DetalheSegmentoJ52.TipoInscricaoFavorecido = ObterTipoInscricaoFavorecido(transacaoDePagamento);
            hsbc240DetalheSegmentoJ52.NumeroInscricaoFavorecido = ObterNumeroDeInscricaoDoBeneficiarioJ52(transacaoDePagamento);
            hsbc240DetalheSegmentoJ52.NomeFavorecido = ObterNomeDoBeneficiarioJ52(transacaoDePagamento);
            // For a payment that is not to a third party, the drawer type is 0 and the drawer name
            // is null. For a third-party payment, the Cedente fills the drawer fields.
            hsbc240DetalheSegmentoJ52.TipoDeInscricaoDoSacador = ObterTipoInscricaoSacador(transacaoDePagamento);
            hsbc240DetalheSegmentoJ52.NumeroDeInscricaoDoSacador =
                ObterNumeroDeInscricaoDoSacadorJ52(transacaoDePagamento).To<int>();
            hsbc240DetalheSegmentoJ52.NomeDoSacador = ObterNomeDoSacadorJ52(transacaoDePagamento);
            return hsbc240DetalheSegmentoJ52;
        }

        /// <summary>
        /// Chooses the J52 payee number from InscricaoTerceiro whenever it is non-empty, regardless
        /// of BeneficiarioTerceiro, and from the Cedente otherwise. A CNPJ is zero-padded on the
        /// left to 15 characters. Any other type is zero-padded to 11 and then space-padded on the
        /// right to 14. Example: 12345678000190 becomes 012345678000190, and 12345678901 keeps its
        /// 11 digits followed by three spaces.
        /// </summary>
        private static string ObterNumeroDeInscricaoDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            if (!string.IsNullOrEmpty(transacaoDePagamento.InscricaoTerceiro))
            {
                // The format follows TipoInscricaoTerceiro, so a third-party number marked with
                // any type other than CNPJ takes the 11-plus-spaces form.
                return transacaoDePagamento.TipoInscricaoTerceiro == EnumTipoDeInscricaoGenerico.Cnpj
                           ? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(15, '0')
                           : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ');
            }

            return transacaoDePagamento.Cedente.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cnpj
                       ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0')
                       : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0').PadRight(14, ' ');
        }

        /// <summary>
        /// A third-party payment uses NomeDoTerceiro when it has non-blank text and falls back to
        /// the Cedente name otherwise. Every branch trims, removes accents and upper-cases, and a
        /// null Cedente.Nome gives null.
        /// </summary>
        private string ObterNomeDoBeneficiarioJ52(TransacaoDePagamento transacaoDePagamento)
        {
            if (transacaoDePagamento.BeneficiarioTerceiro)
            {
                return string.IsNullOrEmpty(transacaoDePagamento.NomeDoTerceiro?.Trim())
                           ? transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo()
                           : transacaoDePagamento.NomeDoTerceiro?.Trim().RemovaAcentos().EmMaisculo();
            }

            return transacaoDePagamento.Cedente.Nome?.Trim().RemovaAcentos().EmMaisculo();
        }

        /// <summary>
        /// 0 means there is no drawer. For a third-party payment, the Cedente's inscription type is
        /// used, because the payee fields then carry the third party.
        /// </summary>
        private int ObterTipoInscricaoSacador(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro
                       ? ObterTipoDeInscricao(
                           transacaoDePagamento.Cedente.TipoDeInscricao)
                       : 0;
        }

        /// <summary>
        /// Null when the payment is not to a third party. Otherwise it is the Cedente name,
        /// upper-cased and then stripped of accents.
        /// </summary>
        private string ObterNomeDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro
                       ? transacaoDePagamento.Cedente.Nome?.EmMaisculo().RemovaAcentos()
                       : null;
        }

        /// <summary>
        /// Uses the same padding rule as the payee number: a 15-character zero-padded CNPJ, or 11
        /// zero-padded digits followed by spaces up to 14. It returns null when the payment is not
        /// to a third party.
        /// </summary>
        private string ObterNumeroDeInscricaoDoSacadorJ52(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro
                       ? (transacaoDePagamento.Cedente.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cnpj
                              ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(15, '0')
                              : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(11, '0')
                                                    .PadRight(14, ' '))
                       : null;
        }

        /// <summary>
        /// Builds segment A batches for account credits, DOC, TED and cheque modalities. Each A can
        /// be followed by a segment B unless NaoGerarSegmentoB is set. Only A lines add their paid
        /// amount to the total, while B lines raise only the count and the sequence.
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
                                              EnumModalidadesDePagamentoGenerico.OrdemDePagamentoDeAcerto,
                                          };
            var transacoesSelecionadas = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoesSelecionadas.Any()) return;

            var transacoesAgrupadas = transacoesSelecionadas
                .GroupBy(c => new
                              {
                                  c.ModalidadeDePagamento,
                                  c.TipoDePagamento
                              })
                .ToList();

            foreach (var agrupadoPorModalidade in transacoesAgrupadas)
            {
                Hsbc240RegistroHeaderDoLote headerDoLote =
                    Hsbc240ObterRegistroHeaderDoLote(agrupadoPorModalidade.Key.ModalidadeDePagamento,
                                                    agrupadoPorModalidade.Key.TipoDePagamento);
                listaDeRegistros.Add(headerDoLote);

                var numeroSequencialDoLote = 1;
                int quantidadeRegistrosNoLote = 1;
                decimal somatorioDeRegistrosDoLote = 0.0m;

                foreach (var transacaoDePagamento in agrupadoPorModalidade.ToList())
                {
                    // Example: payment X with a B and payment Y without one give A=1, B=2, A=3.
                    // The count ends at 4, and the trailer stores 5 and X plus Y.
                    var hsbc240DetalheDoSegmentoA = ObterHsbc240DetalheDoSegmentoA(headerDoLote,
                                                                                   numeroSequencialDoLote,
                                                                                   transacaoDePagamento);
                    listaDeRegistros.Add(hsbc240DetalheDoSegmentoA);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

                    // continue skips the B line together with its increments, so the count and the
                    // sequence stay aligned with the records added.
                    if (transacaoDePagamento.NaoGerarSegmentoB) continue;

                    // The B line takes the sequence number already incremented after its A, so it
                    // sits directly after that A in the batch.
                    var hsbc240DetalheDoSegmentoB = ObterHsbc240DetalheDoSegmentoB(headerDoLote, numeroSequencialDoLote,
                                                                                   transacaoDePagamento);
                    listaDeRegistros.Add(hsbc240DetalheDoSegmentoB);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                }

                var registroTrailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.LoteDeServico,
                                                                       quantidadeRegistrosNoLote,
                                                                       somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// Builds batches for payment orders at disposal, with the same structure as the credit
        /// builder. It uses the A variant that does not fill in the payee bank, agency or account,
        /// and still adds an optional B per payment.
        /// </summary>
        private void AdicionaLoteERegistrosOrdemDePagamentoADisposicao(ICollection<object> listaDeRegistros)
        {
            var transacoesDesseRegistro = new[]
                                          {
                                              EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição,
                                          };
            var transacoesSelecionadas = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            if (!transacoesSelecionadas.Any()) return;

            var transacoesAgrupadas = transacoesSelecionadas
                .GroupBy(c => new
                              {
                                  c.ModalidadeDePagamento,
                                  c.TipoDePagamento
                              })
                .ToList();

            foreach (var agrupadoPorModalidade in transacoesAgrupadas)
            {
                Hsbc240RegistroHeaderDoLote headerDoLote =
                    Hsbc240ObterRegistroHeaderDoLote(agrupadoPorModalidade.Key.ModalidadeDePagamento,
                                                    agrupadoPorModalidade.Key.TipoDePagamento);
                listaDeRegistros.Add(headerDoLote);

                var numeroSequencialDoLote = 1;
                int quantidadeRegistrosNoLote = 1;
                decimal somatorioDeRegistrosDoLote = 0.0m;

                foreach (var transacaoDePagamento in agrupadoPorModalidade.ToList())
                {
                    var hsbc240DetalheDoSegmentoA = ObterHsbc240DetalheDoSegmentoAOrdemDePagamentoADisposicao(headerDoLote,
                                                                                   numeroSequencialDoLote,
                                                                                   transacaoDePagamento);
                    listaDeRegistros.Add(hsbc240DetalheDoSegmentoA);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                    // Only the A line's paid amount enters the batch total. The optional B below
                    // adds to the count alone.
                    somatorioDeRegistrosDoLote += transacaoDePagamento.ValorDoPagamento;

                    if (transacaoDePagamento.NaoGerarSegmentoB) continue;

                    var hsbc240DetalheDoSegmentoB = ObterHsbc240DetalheDoSegmentoB(headerDoLote, numeroSequencialDoLote,
                                                                                   transacaoDePagamento);
                    listaDeRegistros.Add(hsbc240DetalheDoSegmentoB);
                    quantidadeRegistrosNoLote++;
                    numeroSequencialDoLote++;
                }

                var registroTrailerDoLote = ObterRegistroTrailerDoLote(headerDoLote.LoteDeServico,
                                                                       quantidadeRegistrosNoLote,
                                                                       somatorioDeRegistrosDoLote);
                listaDeRegistros.Add(registroTrailerDoLote);
            }
        }

        /// <summary>
        /// The + 1 counts the trailer itself, so the stored quantity is header plus details plus
        /// trailer. The sum is whatever the calling builder accumulated, and this method does not
        /// recompute it.
        /// </summary>
        private static Hsbc240RegistroTrailerDoLote ObterRegistroTrailerDoLote(int loteDeServico,
            int quantidadeRegistrosNoLote, decimal somatorioDeRegistrosDoLote)
        {
            return new Hsbc240RegistroTrailerDoLote
                   {
                       LoteDeServico = loteDeServico,
                       QuantidadeDeRegistrosDeLote = quantidadeRegistrosNoLote + 1,
                       SomatarioDeValores = somatorioDeRegistrosDoLote
                   };
        }

        /// <summary>
        /// Payee inscription type for segments B and J52. It uses the third party's type when
        /// BeneficiarioTerceiro is set and the Cedente's type otherwise. Anything other than CPF or
        /// CNPJ throws.
        /// </summary>
        private int ObterTipoInscricaoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro
                       ? ObterTipoDeInscricao(transacaoDePagamento.TipoInscricaoTerceiro)
                       : ObterTipoDeInscricao(
                           transacaoDePagamento.Cedente.TipoDeInscricao);
        }

        /// <summary>
        /// Segment B's payee number is InscricaoTerceiro when BeneficiarioTerceiro is set and the
        /// Cedente's CnpjCpf otherwise, with symbols removed and no padding. Unlike the J52 helper,
        /// it follows the flag rather than whether the third-party number is filled.
        /// </summary>
        private static string ObterInscricaoDoFavorecido(TransacaoDePagamento transacaoDePagamento)
        {
            return transacaoDePagamento.BeneficiarioTerceiro
                       ? transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos()
                       : transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos();
        }

        /// <summary>
        /// Segment B takes the inscription type and number from the third party when
        /// BeneficiarioTerceiro is set. Every address field always comes from the Cedente. Address
        /// texts are stripped of accents and upper-cased without ?., so how null values behave
        /// depends on those extension methods.
        /// </summary>
        private Hsbc240DetalheDoSegmentoB ObterHsbc240DetalheDoSegmentoB(
            Hsbc240RegistroHeaderDoLote headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var hsbc240DetalheDoSegmentoB = new Hsbc240DetalheDoSegmentoB
                                            {
                                                LoteDeServico = headerDoLote.LoteDeServico,
                                                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                                                TipoInscricaoDoFavorecido =
                                                    ObterTipoInscricaoFavorecido(transacaoDePagamento),
                                                InscricaoDoFavorecido = ObterInscricaoDoFavorecido(transacaoDePagamento),
                                                FavorecidoEndereco =
                                                    transacaoDePagamento.Cedente.Endereco.RemovaAcentos().EmMaisculo(),
                                                FavorecidoNumero =
                                                    transacaoDePagamento.Cedente.NumeroDoEndereco.EmMaisculo(),
                                                FavorecidoComplemento =
                                                    transacaoDePagamento.Cedente.ComplementoDoEndereco.RemovaAcentos()
                                                                        .EmMaisculo(),
                                                FavorecidoBairro =
                                                    transacaoDePagamento.Cedente.BairroDoFavorecido.RemovaAcentos()
                                                                        .EmMaisculo(),
                                                FavorecidoCidade = transacaoDePagamento.Cedente.Cidade.RemovaAcentos()
                                                                                       .EmMaisculo(),
                                                FavorecidoCep =
                                                    transacaoDePagamento.Cedente.Cep.RemovaAcentos().EmMaisculo(),
                                                FavorecidoUf = transacaoDePagamento.Cedente.Uf.RemovaAcentos().EmMaisculo()
                                            };
            return hsbc240DetalheDoSegmentoB;
        }

        /// <summary>
        /// Fills segment A for credits and transfers. Payee bank, agency, account and check digit
        /// are copied unchanged from ContaFavorecido, the payee name comes unchanged from the
        /// Cedente, and PagadorEfetivo is the account holder's name. The three purpose fields and
        /// the clearing-house code are derived from the modality. The purpose converters parse the
        /// purpose text before looking at the modality, so text that is neither all digits nor
        /// hyphenated throws for every modality.
        /// </summary>
        private Hsbc240DetalheDoSegmentoA ObterHsbc240DetalheDoSegmentoA(Hsbc240RegistroHeaderDoLote headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var hsbc240DetalheDoSegmentoA = new Hsbc240DetalheDoSegmentoA
                                            {
                                                LoteDeServico = headerDoLote.LoteDeServico,
                                                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                                                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                                                FavorecidoBanco = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                                                FavorecidoAgencia = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia,
                                                FavorecidoConta = transacaoDePagamento.ContaFavorecido.NumeroDaConta,
                                                FavorecidoContaDigito =
                                                    transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta,
                                                NomeDoFavorecido = transacaoDePagamento.Cedente.Nome,
                                                NumeroDoDocumento =
                                                    transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                                                DataDePagamento = transacaoDePagamento.DataDePagamento,
                                                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                                                CodigoDeInstrucaoParaMovimento =
                                                    ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento)
                                                        .To<string>(),
                                                EmissaoDeAvisoAoFavorecido = 0.ToString(),
                                                ComprovantePagamento = "N",
                                                PagadorEfetivo = ContaCorrente.Sacado.Nome,
                                                FinalidadeDoc = ConvertaEnumeradorDeFinalidadeDoc(transacaoDePagamento),
                                                FinalidadeTed = ConvertaEnumeradorDeFinalidadeTed(transacaoDePagamento),
                                                FinalidadeComplementar =
                                                    ConvertaEnumeradorDeFinalidadeComplementar(transacaoDePagamento),
                                                CodigoCamaraCompensacao =
                                                    ObterCodigoCamaraCentralizadora(
                                                        transacaoDePagamento.ModalidadeDePagamento)
                                            };
            return hsbc240DetalheDoSegmentoA;
        }

        /// <summary>
        /// Same fields as ObterHsbc240DetalheDoSegmentoA, except that the payee bank, agency,
        /// account and check digit are not set. It runs the same purpose converters, so the same
        /// purpose text rule applies.
        /// </summary>
        private Hsbc240DetalheDoSegmentoA ObterHsbc240DetalheDoSegmentoAOrdemDePagamentoADisposicao(Hsbc240RegistroHeaderDoLote headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var hsbc240DetalheDoSegmentoA = new Hsbc240DetalheDoSegmentoA
                                            {
                                                LoteDeServico = headerDoLote.LoteDeServico,
                                                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                                                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                                                NomeDoFavorecido = transacaoDePagamento.Cedente.Nome,
                                                NumeroDoDocumento =
                                                    transacaoDePagamento.SeuNumero.RemovaSimbolos().EmMaisculo(),
                                                DataDePagamento = transacaoDePagamento.DataDePagamento,
                                                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                                                CodigoDeInstrucaoParaMovimento =
                                                    ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento)
                                                        .To<string>(),
                                                EmissaoDeAvisoAoFavorecido = 0.ToString(),
                                                ComprovantePagamento = "N",
                                                PagadorEfetivo = ContaCorrente.Sacado.Nome,
                                                FinalidadeDoc = ConvertaEnumeradorDeFinalidadeDoc(transacaoDePagamento),
                                                FinalidadeTed = ConvertaEnumeradorDeFinalidadeTed(transacaoDePagamento),
                                                FinalidadeComplementar =
                                                    ConvertaEnumeradorDeFinalidadeComplementar(transacaoDePagamento),
                                                CodigoCamaraCompensacao =
                                                    ObterCodigoCamaraCentralizadora(
                                                        transacaoDePagamento.ModalidadeDePagamento)
                                            };
            return hsbc240DetalheDoSegmentoA;
        }

        /// <summary>
        /// Only DOC COMPE and the two TED modalities get a clearing-house code, the
        /// HsbcEnumCodigoCamaraCompensadora value converted with To&lt;string&gt;. Every other
        /// modality gets an empty string.
        /// </summary>
        private string ObterCodigoCamaraCentralizadora(EnumModalidadesDePagamentoGenerico modalidadeDePagamento)
        {
            switch (modalidadeDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                    return HsbcEnumCodigoCamaraCompensadora.CodigoCamara700.To<string>();
                case EnumModalidadesDePagamentoGenerico.TedCip:
                    return HsbcEnumCodigoCamaraCompensadora.CodigoCamara018.To<string>();
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    return HsbcEnumCodigoCamaraCompensadora.CodigoCamara888.To<string>();
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Parses FinalidadeDocTedTransferenciaPorBanco into a generic purpose value c, then
        /// formats c for the DOC purpose field according to the modality. Text of digits only, such
        /// as "12", is cast directly. Text like "12-ABC" is split on the hyphen, and its first part
        /// is cast when it is all digits. The cast has no range check, so c can hold a number that
        /// matches no named member.
        /// </summary>
        public static string ConvertaEnumeradorDeFinalidadeDoc(TransacaoDePagamento transacaoDePagamento)
        {
            // c keeps this starting value when a hyphenated text's first part is not numeric, as
            // with "ABC-1".
            var c = EnumFinalidadesDocCompeTedGenerico.CreditoEmContaCorrente;
            if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
            {
                c = (EnumFinalidadesDocCompeTedGenerico)transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco
                                                                            .To<int>();
            }
            else
            {
                // Text with no hyphen splits into a single part and reaches the throw, which stops
                // the whole record list from being built.
                var splt = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);
                if (splt.Length > 1)
                {
                    {
                        if (splt[0].EhSomenteNumeros()) c = (EnumFinalidadesDocCompeTedGenerico)splt[0].To<int>();
                    }
                }
                else
                {
                    throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layou!");
                }
            }

            // Checking-account credit writes an empty field and savings credit always writes 11.
            // DOC writes c, cast to EnumFinalidadeDoDoc, as two digits, so 7 becomes "07". The TED
            // cases write PP when c is the savings purpose and CC otherwise.
            switch (transacaoDePagamento.ModalidadeDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                    return string.Empty;
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                    return 11.ToString();
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                    return ((EnumFinalidadeDoDoc)c).To<int>().ToString("00");
                case EnumModalidadesDePagamentoGenerico.TedCip:
                    return (c == EnumFinalidadesDocCompeTedGenerico.DocCompeTedParaPoupanca) ? "PP" : "CC";
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    return (c == EnumFinalidadesDocCompeTedGenerico.DocCompeTedParaPoupanca) ? "PP" : "CC";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Uses the same parsing as ConvertaEnumeradorDeFinalidadeDoc. Only TED CIP and TED STR
        /// produce a value, the two-digit form of c cast to EnumFinalidadeDoDoc, and every other
        /// modality gets an empty string.
        /// </summary>
        public static string ConvertaEnumeradorDeFinalidadeTed(TransacaoDePagamento transacaoDePagamento)
        {
            var c = EnumFinalidadesDocCompeTedGenerico.CreditoEmContaCorrente;
            if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
            {
                c = (EnumFinalidadesDocCompeTedGenerico)transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco
                                                                            .To<int>();
            }
            else
            {
                // The hyphen rule is the same as in the DOC converter: no hyphen throws, and a
                // non-numeric first part keeps the default value.
                var splt = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);
                if (splt.Length > 1)
                {
                    if (splt[0].EhSomenteNumeros()) c = (EnumFinalidadesDocCompeTedGenerico)splt[0].To<int>();
                }
                else
                {
                    throw new Exception($"Finalidade [{transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco}] do documento [{transacaoDePagamento.SeuNumero}] invalida para o layou!");
                }
            }

            switch (transacaoDePagamento.ModalidadeDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                    return string.Empty;
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                    return string.Empty;
                case EnumModalidadesDePagamentoGenerico.TedCip:
                    return ((EnumFinalidadeDoDoc)c).To<int>().ToString("00");
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    return ((EnumFinalidadeDoDoc)c).To<int>().ToString("00");
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Uses the same parsing again. The complementary purpose is CC for checking-account credit
        /// and PP for savings credit. For DOC it is PP when c is the savings purpose and CC
        /// otherwise. TED and all other modalities leave it empty.
        /// </summary>
        public static string ConvertaEnumeradorDeFinalidadeComplementar(TransacaoDePagamento transacaoDePagamento)
        {
            var c = EnumFinalidadesDocCompeTedGenerico.CreditoEmContaCorrente;
            if (transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.EhSomenteNumeros())
            {
                c = (EnumFinalidadesDocCompeTedGenerico)transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco
                                                                            .To<int>();
            }
            else
            {
                // A text without a hyphen throws here too, even though several modalities below
                // would return an empty string.
                var splt = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco.Split(CaractereHifen);
                if (splt.Length > 1)
                {
                    if (splt[0].EhSomenteNumeros()) c = (EnumFinalidadesDocCompeTedGenerico)splt[0].To<int>();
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
                    return (c == EnumFinalidadesDocCompeTedGenerico.DocCompeTedParaPoupanca) ? "PP" : "CC";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Builds the segment O line used by both the utility and the tax batches. The barcode is
        /// cleaned and upper-cased, the body's name comes from the Cedente without accents, and the
        /// bank's and the company's reference numbers are copied unchanged.
        /// </summary>
        private Hsbc240DetalheSegmentoO ObterHsbc240DetalheDoSegmentoO(Hsbc240RegistroHeaderDoLote headerDoLote,
            int numeroSequencialDoLote, TransacaoDePagamento transacaoDePagamento)
        {
            var hsbc240DetalheDoSegmentoO = new Hsbc240DetalheSegmentoO
                                            {
                                                LoteDeServico = headerDoLote.LoteDeServico,
                                                NumeroSequencialDoRegistroNoLote = numeroSequencialDoLote,
                                                TipoDeMovimento = ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento),
                                                CodigoDeBarras =
                                                    transacaoDePagamento.CodigoDeBarras.RemovaSimbolos().EmMaisculo(),
                                                NomeDoOrgao = transacaoDePagamento.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                                                DataDeVencimento = transacaoDePagamento.DataDeVencimento,
                                                ValorDoPagamento = transacaoDePagamento.ValorDoPagamento,
                                                DataDePagamento = transacaoDePagamento.DataDePagamento,
                                                NossoNumeroBanco = transacaoDePagamento.NossoNumero,
                                                SeuNumero = transacaoDePagamento.SeuNumero,
                                                CodigoDeInstrucaoParaMovimento =
                                                    ConverterParaTipoDeMovimento(transacaoDePagamento.TipoDeMovimento)
                                                        .To<string>(),
                                                ComprovantePagamento = "N"
                                            };
            return hsbc240DetalheDoSegmentoO;
        }

        /// <summary>
        /// Only inclusion and exclusion have bank codes, and any other movement throws, which stops
        /// the whole record list. Every detail builder calls this method, so an override in a
        /// subclass changes the movement code for all segments at once.
        /// </summary>
        protected virtual int ConverterParaTipoDeMovimento(EnumTiposDeMovimentoGenerico tipoDeMovimento)
        {
            switch (tipoDeMovimento)
            {
                case EnumTiposDeMovimentoGenerico.Exclusao:
                    return HsbcEnumTipoMovimento.ExclusaoAgendamento.To<int>();
                case EnumTiposDeMovimentoGenerico.Inclusao:
                    return HsbcEnumTipoMovimento.Inclusao.To<int>();
                default:
                    throw new Exception($"Tipo de Movimento {tipoDeMovimento} não convertida para Tipo de Movimento do Banco HSBC");
            }
        }

        /// <summary>
        /// Each call takes a new batch number, so call it once per batch and reuse
        /// headerDoLote.LoteDeServico for that batch's details and trailer. The operation type is
        /// fixed to C, the service type comes from the payment type, the form of entry from the
        /// modality, and the company fields from ContaCorrente.
        /// </summary>
        private Hsbc240RegistroHeaderDoLote Hsbc240ObterRegistroHeaderDoLote(
            EnumModalidadesDePagamentoGenerico modalidadesDePagamentoGenerico,
            EnumTipoDePagamentoGenerico tipoDePagamentoGenerico)
        {
            var headerDoLote = new Hsbc240RegistroHeaderDoLote
                               {
                                   LoteDeServico = ObterProximoNumeroDeLoteDeServico(),
                                   TipoDeOperacao = "C",
                                   TipoDeServico = ConverteParaTipoDeServico(tipoDePagamentoGenerico).To<int>(),
                                   FormaDeLancamento = ConverterParaLancamento(modalidadesDePagamentoGenerico).To<int>(),
                                   TipoDeInscricaoDaEmpresa =
                                       ObterTipoDeInscricao(
                                           ContaCorrente.Sacado.TipoDeInscricao)
                               };
            // A null payer CnpjCpf leaves the inscription null through ?.. The remaining company
            // fields call the cleaners directly.
            headerDoLote.NumeroInscricaooDaEmpresa =
                ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos().EmMaisculo();
            headerDoLote.EmpresaAgenciaNumero = ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos();
            headerDoLote.EmpresaContaNumero = ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos();
            headerDoLote.EmpresaContaDigito = ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos();
            headerDoLote.NomeDaEmpresa =
                ContaCorrente.Sacado.Nome.RemovaAcentos().EmMaisculo();
            headerDoLote.Endereco = ContaCorrente.Sacado.Endereco.RemovaAcentos().EmMaisculo();
            headerDoLote.Complemento = ContaCorrente.Sacado.ComplementoDoEndereco.RemovaAcentos().EmMaisculo();
            // The CEP and the city also have spaces removed, while the name, address and
            // complement keep theirs.
            headerDoLote.Cep = ContaCorrente.Sacado.Cep.RemovaSimbolos().RemovaEspacos();
            headerDoLote.Numero = ContaCorrente.Sacado.NumeroDoEndereco.RemovaSimbolos();
            headerDoLote.Cidade = ContaCorrente.Sacado.Cidade.RemovaSimbolos().RemovaEspacos().EmMaisculo();
            headerDoLote.Uf = ContaCorrente.Sacado.Uf.RemovaSimbolos();
            headerDoLote.CodigoDoConvenioNoBanco = ContaCorrente.NumeroDoConvenio;
            return headerDoLote;
        }

        /// <summary>
        /// Maps each modality to the bank's form of entry, with several modalities sharing one
        /// code. DOC COMPE, TED CIP and TED STR all become TransferenciasOutrosBancos, and every
        /// listed tax or utility modality except GPS shares
        /// PagamentoConcessionariaETributosComBarras. Any modality without a case, such as
        /// CartaoSalario or OrdemDePagamentoDeAcerto, reaches the default branch and throws.
        /// </summary>
        private HsbcEmumFormaDePagamento? ConverterParaLancamento(
            EnumModalidadesDePagamentoGenerico modalidadesDePagamento)
        {
            switch (modalidadesDePagamento)
            {
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente:
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaRealTime:
                    return HsbcEmumFormaDePagamento.CreditoEmContaCorrenteDoProprioBanco;
                case EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca:
                    return HsbcEmumFormaDePagamento.CreditoEmContaPoupanca;
                case EnumModalidadesDePagamentoGenerico.DocCompe:
                case EnumModalidadesDePagamentoGenerico.TedCip:
                case EnumModalidadesDePagamentoGenerico.TedStr:
                    return HsbcEmumFormaDePagamento.TransferenciasOutrosBancos;
                case EnumModalidadesDePagamentoGenerico.ChequeDeOrdemDePagamento:
                    return HsbcEmumFormaDePagamento.ChequePagamentoAdministrativo;
                case EnumModalidadesDePagamentoGenerico.OrdemDePagamentoADisposição:
                    return HsbcEmumFormaDePagamento.OrdemDePagamento;
                case EnumModalidadesDePagamentoGenerico.TituloBancarioTerceiros:
                    return HsbcEmumFormaDePagamento.LiquidacaoDeTitulosDeOutrosBancos;
                case EnumModalidadesDePagamentoGenerico.TituloBancarioProprioBanco:
                    return HsbcEmumFormaDePagamento.LiquidacaoDeTitulosEmCarteiraDeCobrançaProprioBanco;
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
                    return HsbcEmumFormaDePagamento.PagamentoConcessionariaETributosComBarras;
                case EnumModalidadesDePagamentoGenerico.Gps:
                    return HsbcEmumFormaDePagamento.PagamentoDeGps;

                default:
                    throw new Exception(
                        $"Modalidade de Pagamento {modalidadesDePagamento} não convertida para forma de lançamento no Banco HSBC");
            }
        }

        /// <summary>
        /// Returns a new list of the account's payments whose modality is in the given array, kept
        /// in their original order. Each batch builder calls it with its own array.
        /// </summary>
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
        {
            return ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento))
                                            .ToList();
        }

        /// <summary>
        /// The batch count is the number of batch headers already in the list. The record count is
        /// every element so far plus one for this trailer. Example: a file header and one batch of
        /// header, two details and trailer make 5 elements, so the trailer reports 1 batch and 6
        /// records.
        /// </summary>
        private static void AdicioneTrailler(ICollection<object> listaDeRegistros)
        {
            var quantidadeDeLotes =
                listaDeRegistros.OfType<Hsbc240RegistroHeaderDoLote>().Count();
            var quantidadeDeDetalhes = listaDeRegistros.Count();
            quantidadeDeDetalhes = quantidadeDeDetalhes + 1;

            var hsbc240RegistroTrailerDoArquivo =
                ObterRegistroTrailerDoArquivo(quantidadeDeLotes, quantidadeDeDetalhes);
            listaDeRegistros.Add(hsbc240RegistroTrailerDoArquivo);
        }

        private static Hsbc240RegistroTrailerDoArquivo ObterRegistroTrailerDoArquivo(int quantidadeDeLotes,
            int quantidadeDeDetalhes)
        {
            return new Hsbc240RegistroTrailerDoArquivo
                   {
                       QuantidadeLotesDoArquivo = quantidadeDeLotes,
                       QuantidadeRegistrosDoArquivo = quantidadeDeDetalhes
                   };
        }

        private void AdicioneHeader(ICollection<object> listaDeRegistros)
        {
            Hsbc240RegistroHeaderArquivo hbscRegistroHeaderArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(hbscRegistroHeaderArquivo);
        }

        /// <summary>
        /// Builds the file header from ContaCorrente. Inscription, agency, account and check digit
        /// have symbols and spaces removed, and the name loses its accents. The remittance code is
        /// EnumTipoDeArquivo.Remessa, and the same DataEHoraDaRemessa value feeds both the
        /// generation date and the generation time.
        /// </summary>
        private Hsbc240RegistroHeaderArquivo ObterRegistroHeaderArquivo()
        {
            var hbscRegistroHeaderArquivo = new Hsbc240RegistroHeaderArquivo
                                            {
                                                TipoDeInscricaoDaEmpresa =
                                                    ObterTipoDeInscricao(
                                                        ContaCorrente.Sacado.TipoDeInscricao),
                                            };
            // A null payer CnpjCpf leaves the inscription null, because ?. skips both cleaners.
            hbscRegistroHeaderArquivo.NumeroInscricaooDaEmpresa =
                ContaCorrente.Sacado
                             .CnpjCpf?.RemovaSimbolos().RemovaEspacos();
            hbscRegistroHeaderArquivo.EmpresaAgenciaNumero =
                ContaCorrente.NumeroDaConta.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos();
            hbscRegistroHeaderArquivo.EmpresaContaNumero =
                ContaCorrente.NumeroDaConta.NumeroDaConta.RemovaSimbolos().RemovaEspacos();
            hbscRegistroHeaderArquivo.EmpresaContaDigito =
                ContaCorrente.NumeroDaConta.DigitoVerificadorDaConta.RemovaSimbolos().RemovaEspacos();
            hbscRegistroHeaderArquivo.EmpresaNome = ContaCorrente.Sacado.Nome.RemovaAcentos();
            hbscRegistroHeaderArquivo.CodigoDaRemessaOuRetorno = EnumTipoDeArquivo.Remessa.To<int>();
            hbscRegistroHeaderArquivo.CodigoDoConvenioNoBanco = ContaCorrente.NumeroDoConvenio;
            hbscRegistroHeaderArquivo.DataDeGeracao = ContaCorrente.DataEHoraDaRemessa;
            hbscRegistroHeaderArquivo.HoraDaGeracao = ContaCorrente.DataEHoraDaRemessa;
            return hbscRegistroHeaderArquivo;
        }

        /// <summary>
        /// Converts the generic inscription type to the bank's code, 1 for CPF and 2 for CNPJ. Any
        /// other value throws ArgumentOutOfRangeException, so every payer, payee or drawer type
        /// passed here must be one of those two.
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
