/*
 * Reads a fixed-width CNAB 240 bank return file and turns its records into a ContaCorrente holding
 * the account data and a list of payment transactions. CrieEngineDeGeracaoDoArquivo supplies a
 * FileHelpers MultiRecordEngine whose RecordSelector classifies each line by its prefix and by
 * characters at fixed indexes. It tries header patterns, then detail patterns, then trailer
 * patterns, and throws for a line none of them matches. The parsed records then reach
 * ConvertaListaDeRegistrosEmContaCorrente as one object array. That method fills the account from
 * the file header and builds one payment per A, J, O or DARF segment, pairing each with its batch
 * header for the payment form and with a following Z segment for the authentication.
 */
using System;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros.Lote4;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs.CNAB240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240
{
    /// <summary>
    /// Supplies the engine, the line classifier and the conversion to ContaCorrente for this
    /// layout; the layout object is fixed once in the constructor.
    /// </summary>
    public class RetornoBancoSergipeCnab240 : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoBancoSergipeCnab240()
        {
            // LayoutBancario is inherited state; setting it here puts it in place before any other
            // member of the instance can be called.
            LayoutBancario = new BancoSergipeCnab240Layout();
        }

        /// <summary>
        /// Builds a fresh engine on each call. Every type RecordSelector can return appears in this
        /// list, so when a record kind is added, update both the list and the selector.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            var motorDeGeracaoDeArquivo = new MultiRecordEngine(RecordSelector,
                typeof(BancoSergipe240HeaderArquivo),
                typeof(BancoSergipe240TrailerDoArquivo),
                typeof(BancoSergipe240TrailerDoLote),
                typeof(BancoSergipe240HeaderDoLoteV040),
                typeof(BancoSergipe240HeaderDoLoteV045),
                typeof(BancoSergipe240HeaderDoLoteV012),
                typeof(BancoSergipe240SegmentoA),
                typeof(BancoSergipe240SegmentoB),
                typeof(BancoSergipe240SegmentoC),
                typeof(BancoSergipe240SegmentoJ),
                typeof(BancoSergipe240SegmentoJ52),
                typeof(BancoSergipe240SegmentoO),
                typeof(BancoSergipe240SegmentoW),
                typeof(BancoSergipe240SegmentoN1Gps),
                typeof(BancoSergipe240SegmentoN2Darf),
                typeof(BancoSergipe240SegmentoN3DarfSimples),
                typeof(BancoSergipe240SegmentoN4GareSp),
                typeof(BancoSergipe240SegmentoZ),
                typeof(DdaRegistroHeaderLote),
                typeof(DdaDetalheLoteSegmentoG),
                typeof(DdaDetalheLoteSegmentoH),
                typeof(DdaDetalheLoteSegmentoY),
                typeof(DdaRegistroTrailerLote)
            );
            return motorDeGeracaoDeArquivo;
        }


        #region RECORD SELECTOR
        /// <summary>
        /// The engine calls this once per line to pick its record type. Headers, details and
        /// trailers are tried in that order and the first match wins, so a new pattern that
        /// overlaps an existing one must be placed deliberately. A line that nothing recognises
        /// raises an Exception quoting the whole line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out var type)) return type;

            if (ValidaDetalhes(recordString, out var type1)) return type1;

            if (ValidaTrailer(recordString, out var recordSelector1)) return recordSelector1;

            throw new Exception("Layout não identificado ou não suportado pelo sistema\nNão foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        #region HEADERS

        /// <summary>
        /// Apart from the file-header test, which uses StartsWith, these tests read fixed Substring
        /// positions. A line shorter than those positions can make Substring throw
        /// ArgumentOutOfRangeException instead of producing the generic message, so the input is
        /// expected to be full-width records.
        /// </summary>
        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoSergipe240HeaderArquivo);
                return true;
            }

            if (SeForHeaderDoLoteV012(recordString))
            {
                type = typeof(BancoSergipe240HeaderDoLoteV012);
                return true;
            }

            if (SeForHeaderDoLoteDda(recordString))
            {
                type = typeof(DdaRegistroHeaderLote);
                return true;
            }

            if (SeForHeaderDoLoteV040(recordString))
            {
                type = typeof(BancoSergipe240HeaderDoLoteV040);
                return true;
            }

            if (SeForHeaderDoLoteV045(recordString))
            {
                type = typeof(BancoSergipe240HeaderDoLoteV045);
                return true;
            }

            // Version 046 batch headers are parsed with the V045 record type, so later lookups
            // treat their batches exactly like V045 batches.
            if (SeForHeaderDoLoteV046(recordString))
            {
                type = typeof(BancoSergipe240HeaderDoLoteV045);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// The file header is recognised only by its first eight characters. Index 7 there is '0',
        /// so it cannot collide with the detail test ('3') or the batch-trailer test ('5').
        /// </summary>
        private bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("04700000");
        }

        /// <summary>
        /// Payment batch headers carry "1C" at index 7-8 and a three-character version at index 13.
        /// PadLeft only normalises the literal: "012".PadLeft(3, '0') stays "012" and
        /// "40".PadLeft(3, '0') becomes "040". The &amp;&amp; short-circuits, so index 13 is read
        /// only after "1C" matched.
        /// </summary>
        private bool SeForHeaderDoLoteV012(string recordString)
        {
            return recordString.Substring(7, 2) == "1C" &&
                   recordString.Substring(13, 3) == "012".PadLeft(3, '0');
        }

        /// <summary>
        /// DDA batch header: "1I" at index 7-8 and "22".PadLeft(3, '0'), which gives "022", at
        /// index 13.
        /// </summary>
        private bool SeForHeaderDoLoteDda(string recordString)
        {
            return recordString.Substring(7, 2) == "1I" &&
                   recordString.Substring(13, 3) == "22".PadLeft(3, '0');
        }

        private bool SeForHeaderDoLoteV040(string recordString)
        {
            return recordString.Substring(7, 2) == "1C" &&
                   recordString.Substring(13, 3) == "40".PadLeft(3, '0');
        }

        private bool SeForHeaderDoLoteV045(string recordString)
        {
            return recordString.Substring(7, 2) == "1C" &&
                   recordString.Substring(13, 3) == "045".PadLeft(3, '0');
        }

        private bool SeForHeaderDoLoteV046(string recordString)
        {
            return recordString.Substring(7, 2) == "1C" &&
                   recordString.Substring(13, 3) == "046".PadLeft(3, '0');
        }
        #endregion

        #region DETALHES

        /// <summary>
        /// Each detail test first requires SeForTipoDeRegistroDetalhe, then checks the segment
        /// letter at index 13. The letters differ, and J and J52 are split by opposite tests on
        /// index 17-18, so no two of these checks can match the same line.
        /// </summary>
        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeforSegmentoA(recordString))
            {
                type1 = typeof(BancoSergipe240SegmentoA);
                return true;
            }

            if (SeForSegmentoB(recordString))
            {
                type1 = typeof(BancoSergipe240SegmentoB);
                return true;
            }

            if (SeForSegmentoJ(recordString))
            {
                type1 = typeof(BancoSergipe240SegmentoJ);
                return true;
            }

            if (SeForSegmentoJ52(recordString))
            {
                type1 = typeof(BancoSergipe240SegmentoJ52);
                return true;
            }

            if (SeForSegmentoG(recordString))
            {
                type1 = typeof(DdaDetalheLoteSegmentoG);
                return true;
            }

            if (SeForSegmentoH(recordString))
            {
                type1 = typeof(DdaDetalheLoteSegmentoH);
                return true;
            }

            if (SeForSegmentoO(recordString))
            {
                type1 = typeof(BancoSergipe240SegmentoO);
                return true;
            }

            // A Y segment is selected only when index 17-18 reads "02". Any other Y line also
            // fails the trailer tests, because index 7 is '3', and ends in the exception in
            // RecordSelector.
            if (SeForSegmentoY2(recordString))
            {
                type1 = typeof(DdaDetalheLoteSegmentoY);
                return true;
            }

            if (SeForSegmentoW(recordString))
            {
                type1 = typeof(BancoSergipe240SegmentoW);
                return true;
            }

            if (SeForSegmentoZ(recordString))
            {
                type1 = typeof(BancoSergipe240SegmentoZ);
                return true;
            }

            type1 = null;
            return false;
        }

        private bool SeforSegmentoA(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) &&
                   recordString.Substring(13, 1) == "A";
        }

        private bool SeForSegmentoB(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) &&
                   recordString.Substring(13, 1) == "B";
        }

        /// <summary>
        /// Worked case: a detail line with 'J' at index 13 and "52" at index 17 goes to
        /// SegmentoJ52; with "00" there it is a plain SegmentoJ.
        /// </summary>
        private bool SeForSegmentoJ(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) &&
                   recordString.Substring(13, 1) == "J" &&
                   recordString.Substring(17, 2) != "52";
        }

        private bool SeForSegmentoJ52(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) &&
                   recordString.Substring(13, 1) == "J" &&
                   recordString.Substring(17, 2) == "52";
        }

        private bool SeForSegmentoG(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) &&
                   recordString.Substring(13, 1) == "G";
        }

        private bool SeForSegmentoH(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) &&
                   recordString.Substring(13, 1) == "H";
        }

        private bool SeForSegmentoO(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) &&
                   recordString.Substring(13, 1) == "O";
        }

        private bool SeForSegmentoW(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) &&
                   recordString.Substring(13, 1) == "W";
        }

        private bool SeForSegmentoZ(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) &&
                   recordString.Substring(13, 1) == "Z";
        }

        private bool SeForSegmentoY2(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) &&
                   recordString.Substring(13, 1) == "Y" &&
                   recordString.Substring(17, 2) == "02";
        }

        /// <summary>
        /// Detail lines start with "047" and have '3' at index 7. The batch-trailer tests below use
        /// the same prefix with '5' at index 7.
        /// </summary>
        private bool SeForTipoDeRegistroDetalhe(string recordString)
        {
            return recordString.StartsWith("047") && recordString.Substring(7, 1) == "3";
        }

        #endregion

        #region TRAILLERS

        /// <summary>
        /// Trailers are recognised by '5' at index 7 for batch trailers and by the "04799999"
        /// prefix for the file trailer; the first test that passes decides the type.
        /// </summary>
        private bool ValidaTrailer(string recordString, out Type recordSelector1)
        {
            if (SeForTrailerDoLote(recordString))
            {
                recordSelector1 = typeof(BancoSergipe240TrailerDoLote);
                return true;
            }

            if (SeForTrailerDoLoteDda(recordString))
            {
                recordSelector1 = typeof(DdaRegistroTrailerLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector1 = typeof(BancoSergipe240TrailerDoArquivo);
                return true;
            }

            recordSelector1 = null;
            return false;
        }

        private static bool SeForTrailerDoLote(string recordString)
        {
            return recordString.Substring(0, 3) == "047" &&
                   recordString.Substring(7, 1) == "5";
        }

        private static bool SeForTrailerDoLoteDda(string recordString)
        {
            return recordString.Substring(0, 3) == "047" &&
                   recordString.Substring(7, 1) == "5" &&
                   recordString.Substring(59, 1).Equals(" ");
        }

        /// <summary>
        /// "04799999" has '9' at index 7, so a file trailer never satisfies the batch-trailer tests
        /// above and reaches this check.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("04799999");
        }

        #endregion
        #endregion


        /// <summary>
        /// Works in two steps. First the account fields come from the file header, and they are
        /// left untouched when there is no header. Then one TransacaoDePagamento is appended per A,
        /// J, O or DARF record.
        /// </summary>
        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var contaCorrente = new ContaCorrente();
            // SingleOrDefault makes a file with two header records throw InvalidOperationException
            // here, before any payment is read.
            var headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
            PreencheHeader(headerDoArquivo, contaCorrente);
            PreenchePagamentos(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            return contaCorrente;
        }

        /// <summary>
        /// Each payment kind has its own loop, so ListaDePagamentos holds all A payments first,
        /// then J, then O, then DARF, rather than file order. Each loop looks up its batch header
        /// by CodigoDoLote for the payment form and searches the sorted Z list for the
        /// authentication.
        /// </summary>
        private void PreenchePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            // These queries match the exact runtime type, so subclasses of these records are left
            // out. They are lazy and are re-run each time they are enumerated, including inside
            // the Any checks in the loops.
            var segmentosA =
                listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(BancoSergipe240SegmentoA))
                    .Cast<BancoSergipe240SegmentoA>();

            var segmentosJ =
                listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(BancoSergipe240SegmentoJ))
                    .Cast<BancoSergipe240SegmentoJ>();

            var segmentosO =
                listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(BancoSergipe240SegmentoO))
                    .Cast<BancoSergipe240SegmentoO>();

            var segmentosDarf =
                listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(BancoSergipe240SegmentoN2Darf))
                    .Cast<BancoSergipe240SegmentoN2Darf>();

            // Unlike the other queries, the Z segments are sorted by sequence number and
            // materialised once, so FirstOrDefault in each loop returns the lowest-numbered Z that
            // qualifies.
            var segmentosZ =
                listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(BancoSergipe240SegmentoZ))
                    .Cast<BancoSergipe240SegmentoZ>()
                    .OrderBy(x => x.NumeroSequencialDoRegistro)
                    .ToList();

            // Shared by all four loops and never reset. When a segment's batch has no matching
            // header, its payment keeps the form set by the previous payment processed, even one
            // of another kind, or the enum default if none has been set yet.
            var formaDePagamento = default(EnumFormaDePagamento);

            foreach (var segmentoA in segmentosA)
            {
                // A payments take their form from a V045-type header of the same batch, which also
                // covers batches whose header is version 046.
                var headerDoLoteV045 =
                    listaDeRegistrosDoArquivoDeRetorno
                        .Where(c => c.GetType() == typeof(BancoSergipe240HeaderDoLoteV045))
                        .Cast<BancoSergipe240HeaderDoLoteV045>()
                            .FirstOrDefault(x => x.CodigoDoLote == segmentoA.CodigoDoLote);

                if (headerDoLoteV045 != null)
                {
                    // The numeric field is cast straight to EnumFormaDePagamento; C# accepts
                    // values that have no named member, so unknown codes pass through unchanged.
                    formaDePagamento = (EnumFormaDePagamento)(headerDoLoteV045.FormaDePagamento);
                }

                // Takes the first Z in the same batch with a higher sequence number and no other
                // payment of the same kind in between. When no such Z exists, the authentication
                // is an empty string, never null.
                var segmentoZ = segmentosZ.FirstOrDefault(x => x.CodigoDoLote == segmentoA.CodigoDoLote && x.NumeroSequencialDoRegistro > segmentoA.NumeroSequencialDoRegistro
                    && !segmentosA.Any(o => o.CodigoDoLote == segmentoA.CodigoDoLote
                        && o.NumeroSequencialDoRegistro > segmentoA.NumeroSequencialDoRegistro
                        && o.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));

                // For A segments, the due date is filled with the payment date. ContaFavorecido
                // and NumeroDaConta get separate objects that carry only the bank code, and the
                // occurrence field goes through ListaDeStringsPorGroupDe with a group size of 2.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoA.TipoDeMovimento,
                    DataDePagamento = segmentoA.DataDoPagamento,
                    DataDeVencimento = segmentoA.DataDoPagamento,
                    Cedente = new MeldeVel.Infra.Arquivos.Bancos.EntidadeBancaria { Nome = segmentoA.NomeDoFavorecido },
                    ContaFavorecido = new MeldeVel.Infra.Arquivos.Bancos.IdentificacaoDaContaCorrente { CodigoDoBanco = segmentoA.CodigoDoBanco },
                    NumeroDaConta = new MeldeVel.Infra.Arquivos.Bancos.IdentificacaoDaContaCorrente { CodigoDoBanco = segmentoA.CodigoDoBanco },
                    SeuNumero = segmentoA.SeuNumero,
                    ValorDoPagamento = segmentoA.ValorDoPagamento,
                    NossoNumero = segmentoA.NossoNumero,
                    OcorrenciasDeRetorno = segmentoA.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? ""
                });
            }
            // J payments read their form from a V040 header of the same batch and, unlike A, take
            // DataDeVencimento from the segment's own due date.
            foreach (var segmentoJ in segmentosJ)
            {
                var headerDoLoteV040 =
                    listaDeRegistrosDoArquivoDeRetorno
                        .Where(c => c.GetType() == typeof(BancoSergipe240HeaderDoLoteV040))
                        .Cast<BancoSergipe240HeaderDoLoteV040>()
                            .FirstOrDefault(x => x.CodigoDoLote == segmentoJ.CodigoDoLote);

                if (headerDoLoteV040 != null)
                {
                    formaDePagamento = (EnumFormaDePagamento)(headerDoLoteV040.FormaDePagamento);
                }

                // Same pairing as for A, with only J segments blocking. Example in one batch: J at
                // 2, J at 5, Z at 6. For J 2, Z 6 is rejected because J 5 lies between them, so
                // its authentication is ""; J 5 gets Z 6.
                var segmentoZ = segmentosZ.FirstOrDefault(x => x.CodigoDoLote == segmentoJ.CodigoDoLote && x.NumeroSequencialDoRegistro > segmentoJ.NumeroSequencialDoRegistro
                    && !segmentosJ.Any(o => o.CodigoDoLote == segmentoJ.CodigoDoLote
                        && o.NumeroSequencialDoRegistro > segmentoJ.NumeroSequencialDoRegistro
                        && o.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoJ.TipoDeMovimento,
                    DataDePagamento = segmentoJ.DataDoPagamento,
                    DataDeVencimento = segmentoJ.DataDeVencimento,
                    Cedente = new MeldeVel.Infra.Arquivos.Bancos.EntidadeBancaria { Nome = segmentoJ.NomeDoFavorecido },
                    ContaFavorecido = new MeldeVel.Infra.Arquivos.Bancos.IdentificacaoDaContaCorrente { CodigoDoBanco = segmentoJ.CodigoDoBanco },
                    NumeroDaConta = new MeldeVel.Infra.Arquivos.Bancos.IdentificacaoDaContaCorrente { CodigoDoBanco = segmentoJ.CodigoDoBanco },
                    SeuNumero = segmentoJ.SeuNumero,
                    ValorDoPagamento = segmentoJ.ValorDoPagamento,
                    NossoNumero = segmentoJ.NossoNumero,
                    OcorrenciasDeRetorno = segmentoJ.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? ""
                });
            }
            // O segments take their form from the V012 header of their batch, the payee name from
            // the concession or agency name field, and the amount from ValorAPagar.
            foreach (var segmentoO in segmentosO)
            {
                var headerDoLoteV012 =
                    listaDeRegistrosDoArquivoDeRetorno
                        .Where(c => c.GetType() == typeof(BancoSergipe240HeaderDoLoteV012))
                        .Cast<BancoSergipe240HeaderDoLoteV012>()
                            .FirstOrDefault(x => x.CodigoDoLote == segmentoO.CodigoDoLote);

                if (headerDoLoteV012 != null)
                {
                    formaDePagamento = (EnumFormaDePagamento)(headerDoLoteV012.FormaDePagamento);
                }

                var segmentoZ = segmentosZ.FirstOrDefault(x => x.CodigoDoLote == segmentoO.CodigoDoLote && x.NumeroSequencialDoRegistro > segmentoO.NumeroSequencialDoRegistro
                    && !segmentosO.Any(o => o.CodigoDoLote == segmentoO.CodigoDoLote
                        && o.NumeroSequencialDoRegistro > segmentoO.NumeroSequencialDoRegistro
                        && o.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));

                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoO.TipoDeMovimento,
                    DataDePagamento = segmentoO.DataDoPagamento,
                    DataDeVencimento = segmentoO.DataDoVencimento,
                    Cedente = new MeldeVel.Infra.Arquivos.Bancos.EntidadeBancaria { Nome = segmentoO.NomeDaConcessionariaOuOrgao },
                    ContaFavorecido = new MeldeVel.Infra.Arquivos.Bancos.IdentificacaoDaContaCorrente { CodigoDoBanco = segmentoO.CodigoDoBanco },
                    NumeroDaConta = new MeldeVel.Infra.Arquivos.Bancos.IdentificacaoDaContaCorrente { CodigoDoBanco = segmentoO.CodigoDoBanco },
                    SeuNumero = segmentoO.NumeroDocAtribuidoPelaEmpresa,
                    ValorDoPagamento = segmentoO.ValorAPagar,
                    NossoNumero = segmentoO.NumeroaDocAtribuidoPeloBanco,
                    OcorrenciasDeRetorno = segmentoO.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? ""
                });
            }
            // DARF segments also read the V012 header and take the payee name from the taxpayer
            // field. Their Z pairing looks only at other DARF segments.
            foreach (var segmentoN in segmentosDarf)
            {
                var headerDoLoteV012 =
                    listaDeRegistrosDoArquivoDeRetorno
                        .Where(c => c.GetType() == typeof(BancoSergipe240HeaderDoLoteV012))
                        .Cast<BancoSergipe240HeaderDoLoteV012>()
                            .FirstOrDefault(x => x.CodigoDoLote == segmentoN.CodigoDoLote);

                if (headerDoLoteV012 != null)
                {
                    formaDePagamento = (EnumFormaDePagamento)(headerDoLoteV012.FormaDePagamento);
                }

                var segmentoZ = segmentosZ.FirstOrDefault(x => x.CodigoDoLote == segmentoN.CodigoDoLote && x.NumeroSequencialDoRegistro > segmentoN.NumeroSequencialDoRegistro
                    && !segmentosDarf.Any(o => o.CodigoDoLote == segmentoN.CodigoDoLote
                        && o.NumeroSequencialDoRegistro > segmentoN.NumeroSequencialDoRegistro
                        && o.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));

                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoN.TipoDeMovimento,
                    DataDePagamento = segmentoN.DataDoPagamento,
                    DataDeVencimento = segmentoN.DataVencimento,
                    Cedente = new MeldeVel.Infra.Arquivos.Bancos.EntidadeBancaria { Nome = segmentoN.Contribuinte },
                    ContaFavorecido = new MeldeVel.Infra.Arquivos.Bancos.IdentificacaoDaContaCorrente { CodigoDoBanco = segmentoN.CodigoDoBanco },
                    NumeroDaConta = new MeldeVel.Infra.Arquivos.Bancos.IdentificacaoDaContaCorrente { CodigoDoBanco = segmentoN.CodigoDoBanco },
                    SeuNumero = segmentoN.NumeroDocAtribuidoPelaEmpresa,
                    ValorDoPagamento = segmentoN.ValorDoPagamento,
                    NossoNumero = segmentoN.NumeroaDocAtribuidoPeloBanco,
                    OcorrenciasDeRetorno = segmentoN.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? ""
                });
            }

        }

        /// <summary>
        /// Returns null when the file has no header record, and PreencheHeader treats that as
        /// nothing to copy.
        /// </summary>
        private static BancoSergipe240HeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            return
                listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(BancoSergipe240HeaderArquivo))
                .Cast<BancoSergipe240HeaderArquivo>()
                .SingleOrDefault();
        }

        /// <summary>
        /// Writes through contaCorrente.NumeroDaConta and contaCorrente.Sacado without assigning
        /// them, so both must already exist on the ContaCorrente passed in.
        /// </summary>
        private static void PreencheHeader(BancoSergipe240HeaderArquivo headerDoArquivo, ContaCorrente contaCorrente)
        {
            if (headerDoArquivo == null) return;

            contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoDoBanco;
            // The inscription type is cast numerically to EnumTipoDeInscricaoGenerico, so codes
            // with no named member are stored as they are.
            contaCorrente.Sacado.TipoDeInscricao = (EnumTipoDeInscricaoGenerico)headerDoArquivo.TipoDaInscricaoDaEmpresa;
            contaCorrente.Sacado.CnpjCpf = headerDoArquivo.NumeroDaInscricaoDaEmpresa;
            contaCorrente.Sacado.Nome = headerDoArquivo.NomeDaEmpresa;
            contaCorrente.NumeroDaConta.NumeroDaAgencia = headerDoArquivo.Agencia;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia = headerDoArquivo.DigitoDaAgencia;
            // ContaComDigito packs the account and its check digit: the first 12 characters are
            // the account and the character at index 12 is the digit. For example, "0000123456789"
            // gives "000012345678" and "9".
            contaCorrente.NumeroDaConta.NumeroDaConta = headerDoArquivo.ContaComDigito.SubStringSeguro(0, 12);
            contaCorrente.NumeroDaConta.DigitoVerificadorDaConta = headerDoArquivo.ContaComDigito.SubStringSeguro(12, 1);
            contaCorrente.NumeroDoConvenio = headerDoArquivo.CodigoDoConvenio;
            contaCorrente.CodigoDeOrigemDoArquivo = headerDoArquivo.CodigoDoArquivoRemessaRetorno;
        }


    }
}
