/*
 * Turns the lines of a CNAB 240 payment return file into a ContaCorrente holding account data and
 * a list of payment transactions. A FileHelpers MultiRecordEngine reads the file and asks
 * RecordSelector to pick a record class for each line. The selector reads fixed character
 * positions: the bank code, the record kind at index 7, the segment letter at index 13 and a
 * two-character subtype at index 17. It tries headers, then details, then trailers, and throws on
 * a line none of them match. The conversion then reads account data from the file header and
 * numbers payment and Z records with one counter in file order. It then walks each payment kind in
 * turn, pairing each payment with its batch header by batch code and with a Z record by that
 * numbering.
 */
using System;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote4;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240
{
    /// <summary>
    /// Supplies the record classes, the line selector and the record-to-model mapping as overrides
    /// of BaseLeitorDeArquivosDeRetorno.
    /// </summary>
    public class RetornoItauPag240Pix : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoItauPag240Pix()
        {
            // Each reader instance carries its own layout object, assigned at construction before
            // any file is read.
            LayoutBancario = new ItauPag240PixLayout();
        }

        /// <summary>
        /// Builds the engine used to read the file. Every type RecordSelector can return has to be
        /// in this list, because FileHelpers only builds records of the types the engine was given.
        /// The regions group the classes by batch kind and do not affect parsing.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Passing RecordSelector as the RecordTypeSelector makes the engine call it once per
            // line, with that line's raw text.
            return new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
                typeof(ItauPag240PixHeaderArquivo),
                typeof(ItauPag240PixTrailerDoArquivo),

                #region LOTES

                #region Lote 2

                typeof(ItauPag240PixHeaderDoLoteV30),

                #endregion Lote 2

                #region Lote 1

                typeof(ItauPag240PixHeaderDoLoteV40),

                typeof(ItauPag240PixTrailerDoLote),

                typeof(ItauPag240PixTrailerDoLoteN),

                #region Segmentos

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

                typeof(ItauPag240PixSegmentoC),

                #endregion Lote 1

                #region Lote 2

                typeof(ItauPag240PixSegmentoJ),

                typeof(ItauPag240PixSegmentoJ52),

                typeof(ItauPag240PixSegmentoJ52ChavePix),

                #endregion Lote 2

                #region Lote 3

                typeof(ItauPag240PixSegmentoORetorno),

                #endregion Lote 3

                #region Lote 4

                typeof(ItauPag240PixSegmentoW),

                #endregion Lote 4

                typeof(ItauPag240PixSegmentoZ),

                typeof(ItauPag240PixSegmentoD),
                typeof(ItauPag240PixSegmentoE)

                #endregion Segmentos

                #endregion LOTES
            );
        }

        /// <summary>
        /// Checks run in a fixed order: headers, then detail segments, then trailers, and the first
        /// match wins. The three groups cannot collide, because each requires a different character
        /// at index 7. A line that matches none stops the read with an exception whose message
        /// quotes the offending line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out Type type)) { return type; }

            if (ValidaDetalhes(recordString, out Type type1)) { return type1; }

            if (ValidaTrailer(recordString, out Type recordSelector1)) { return recordSelector1; }

            throw new Exception("Layout não identificado ou não suportado pelo sistema\n" +
                                $"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        /// <summary>
        /// Checks the file header first. Its fixed prefix has "0" at index 7, so it can never
        /// satisfy the batch-header test, which needs "1C" at indexes 7 and 8.
        /// </summary>
        private static bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(ItauPag240PixHeaderArquivo);

                return true;
            }

            // Every batch header maps to the V30 class, so the V30 lookups in PreenchePagamentos
            // are the ones that find a header.
            if (SeForHeaderDoLote(recordString))
            {
                type = typeof(ItauPag240PixHeaderDoLoteV30);

                return true;
            }

            type = null;

            return false;
        }

        /// <summary>
        /// The prefix packs the bank code "341", a batch number of "0000" and record kind "0" at
        /// index 7. The file trailer test at the end of the class uses the same scheme with "9999"
        /// and "9".
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("34100000");
        /// <summary>
        /// This test does not check the bank code. A line shorter than nine characters makes
        /// Substring throw ArgumentOutOfRangeException before any later test runs.
        /// </summary>
        private static bool SeForHeaderDoLote(string recordString) => recordString.Substring(7, 2) == "1C";

        /// <summary>
        /// Each predicate below first requires bank "341" and record kind "3", then reads the
        /// segment letter at index 13. The J tests must stay in this order, because the chave-PIX
        /// test is a looser form of the J52 test. For example, a J line with "52" at index 17 and
        /// 15 digits at index 132 becomes J52, and the same line with any non-digit there becomes
        /// J52ChavePix.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeforSegmentoA(recordString)) { type1 = typeof(ItauPag240PixSegmentoA); return true; }
            if (SeForSegmentoB(recordString)) { type1 = typeof(ItauPag240PixSegmentoB); return true; }
            if (SeForSegmentoC(recordString)) { type1 = typeof(ItauPag240PixSegmentoC); return true; }
            if (SeForSegmentoJ(recordString)) { type1 = typeof(ItauPag240PixSegmentoJ); return true; }
            if (SeForSegmentoJ52(recordString)) { type1 = typeof(ItauPag240PixSegmentoJ52); return true; }
            if (SeForSegmentoJ52ChavePix(recordString)) { type1 = typeof(ItauPag240PixSegmentoJ52ChavePix); return true; }
            if (SeForSegmentoO(recordString)) { type1 = typeof(ItauPag240PixSegmentoORetorno); return true; }
            // An N line whose subtype ObtemSegmentosN does not know falls through to the Z, D and
            // E tests. They fail because the letter is N, so the method returns false, the trailer
            // tests fail too, and RecordSelector throws.
            if (SeForSegmentoN(recordString)) { if (ObtemSegmentosN(recordString, out type1)) return true; }
            if (SeForSegmentoZ(recordString)) { type1 = typeof(Registros.ItauPag240PixSegmentoZ); return true; }
            if (SeForSegmentoD(recordString)) { type1 = typeof(ItauPag240PixSegmentoD); return true; }
            if (SeForSegmentoE(recordString)) { type1 = typeof(ItauPag240PixSegmentoE); return true; }

            type1 = null;
            return false;
        }

        /// <summary>
        /// Picks the N record class from the two-character subtype at index 17. Subtypes "07" and
        /// "08" both map to ItauPag240PixIpvaDpvat. Any subtype not listed, such as "06", sets null
        /// and returns false.
        /// </summary>
        private static bool ObtemSegmentosN(string recordString, out Type type1)
        {
            switch (recordString.Substring(17, 2))
            {
                case "01":
                    type1 = typeof(ItauPag240PixGps);
                    return true;

                case "02":
                    type1 = typeof(ItauPag240PixDarf);
                    return true;

                case "03":
                    type1 = typeof(ItauPag240PixDarfSimp);
                    return true;

                case "04":
                    type1 = typeof(ItauPag240PixDarj);
                    return true;

                case "05":
                    type1 = typeof(ItauPag240PixGareIcms);
                    return true;

                case "07":
                    type1 = typeof(ItauPag240PixIpvaDpvat);
                    return true;

                case "08":
                    type1 = typeof(ItauPag240PixIpvaDpvat);
                    return true;

                case "11":
                    type1 = typeof(ItauPag240PixFgtsGfip);
                    return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// Numbers only the payment kinds listed below and Z records, using one counter in file
        /// order, so numbers from different kinds interleave. For example, the records A, B, Z, J,
        /// Z become A=1, Z=2, J=3, Z=4, and B gets no number. PreenchePagamentos depends on these
        /// numbers to pair each payment with a Z record, so the numbering must run before the
        /// pairing loops. Records of any other type keep whatever Sequencia they already had.
        /// </summary>
        private void PreencherSequenciaSeNecessario(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var sequenciaImportaca = 1;
            foreach (var item in listaDeRegistrosDoArquivoDeRetorno)
            {
                switch (item)
                {
                    case ItauPag240PixSegmentoA segmentoSequencia:
                        segmentoSequencia.Sequencia = sequenciaImportaca;
                        sequenciaImportaca += 1;
                        break;
                    case ItauPag240PixSegmentoORetorno segmentoSequencia:
                        segmentoSequencia.Sequencia = sequenciaImportaca;
                        sequenciaImportaca += 1;
                        break;
                    case ItauPag240PixSegmentoZ segmentoSequencia:
                        segmentoSequencia.Sequencia = sequenciaImportaca;
                        sequenciaImportaca += 1;
                        break;
                    case ItauPag240PixSegmentoJ segmentoSequencia:
                        segmentoSequencia.Sequencia = sequenciaImportaca;
                        sequenciaImportaca += 1;
                        break;
                    case ItauPag240PixGps segmentoSequencia:
                        segmentoSequencia.Sequencia = sequenciaImportaca;
                        sequenciaImportaca += 1;
                        break;
                    case ItauPag240PixFgtsGfip segmentoSequencia:
                        segmentoSequencia.Sequencia = sequenciaImportaca;
                        sequenciaImportaca += 1;
                        break;
                    case ItauPag240PixDarf segmentoSequencia:
                        segmentoSequencia.Sequencia = sequenciaImportaca;
                        sequenciaImportaca += 1;
                        break;
                }
            }
        }

        /// <summary>
        /// Segment letters are read only at index 13, and this single test decides the segment A
        /// class.
        /// </summary>
        private static bool SeforSegmentoA(string recordString) => SeForBancoItauTipoRegistro(recordString)
                                                                   && recordString.Substring(13, 1) == "A";

        private static bool SeForSegmentoB(string recordString) => SeForBancoItauTipoRegistro(recordString)
                                                                   && recordString.Substring(13, 1) == "B";

        private static bool SeForSegmentoC(string recordString) => SeForBancoItauTipoRegistro(recordString)
                                                                   && recordString.Substring(13, 1) == "C";


        /// <summary>
        /// Excluding "52" at index 17 sends J52 lines to the two tests that follow, instead of
        /// treating them as plain J segments.
        /// </summary>
        private static bool SeForSegmentoJ(string recordString) => SeForBancoItauTipoRegistro(recordString) &&
                                                                   recordString.Substring(13, 1) == "J" &&
                                                                   recordString.Substring(17, 2) != "52";

        /// <summary>
        /// Reading 15 characters from index 132 needs a line of at least 147 characters, or
        /// Substring throws.
        /// </summary>
        private static bool SeForSegmentoJ52(string recordString) => SeForBancoItauTipoRegistro(recordString) &&
                                                                     recordString.Substring(13, 1) == "J" &&
                                                                     recordString.Substring(17, 2) == "52" &&
                                                                     recordString.Substring(132, 15).EhSomenteNumeros();

        /// <summary>
        /// This condition is the J52 test without the digits check. Because ValidaDetalhes tries it
        /// later, it is reached only by J52 lines whose 15 characters at index 132 are not all
        /// digits.
        /// </summary>
        private static bool SeForSegmentoJ52ChavePix(string recordString) => SeForBancoItauTipoRegistro(recordString) &&
                                                                             recordString.Substring(13, 1) == "J" &&
                                                                             recordString.Substring(17, 2) == "52";

        private static bool SeForSegmentoO(string recordString) => SeForBancoItauTipoRegistro(recordString)
                                                                   && recordString.Substring(13, 1) == "O";

        private static bool SeForSegmentoN(string recordString) => SeForBancoItauTipoRegistro(recordString)
                                                                   && recordString.Substring(13, 1) == "N";

        private static bool SeForSegmentoZ(string recordString) => SeForBancoItauTipoRegistro(recordString)
                                                                   && recordString.Substring(13, 1) == "Z";

        private static bool SeForSegmentoD(string recordString) => SeForBancoItauTipoRegistro(recordString)
                                                                   && recordString.Substring(13, 1) == "D";

        private static bool SeForSegmentoE(string recordString) => SeForBancoItauTipoRegistro(recordString)
                                                                   && recordString.Substring(13, 1) == "E";

        /// <summary>
        /// Shared by every detail test: bank code in the first three characters, and record kind
        /// "3" at index 7.
        /// </summary>
        private static bool SeForBancoItauTipoRegistro(string recordString) => recordString.Substring(0, 3) == "341"
                                                                               && recordString.Substring(7, 1) == "3";

        /// <summary>
        /// The batch trailer test only needs "341" and record kind "5". The file trailer prefix has
        /// "9" at index 7, so the two tests cannot both match one line.
        /// </summary>
        private static bool ValidaTrailer(string recordString, out Type recordSelector1)
        {
            if (SeForBancoLote(recordString))
            {
                recordSelector1 = typeof(ItauPag240PixTrailerDoLote);

                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector1 = typeof(ItauPag240PixTrailerDoArquivo);

                return true;
            }

            recordSelector1 = null;

            return false;
        }
        /// <summary>
        /// Every batch trailer becomes ItauPag240PixTrailerDoLote, whichever kind of batch it
        /// closes.
        /// </summary>
        private static bool SeForBancoLote(string recordString) => recordString.Substring(0, 3) == "341"
                                                                   && recordString.Substring(7, 1) == "5";

        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("34199999");

        /// <summary>
        /// Reads the file header first and then the payments. A file without a header still
        /// produces payments, but the account fields are left as a new ContaCorrente has them.
        /// </summary>
        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var contaCorrente = new ContaCorrente();

            var headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);

            PreencheHeader(headerDoArquivo, contaCorrente);

            PreenchePagamentos(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);

            return contaCorrente;
        }

        /// <summary>
        /// Builds one transaction for each payment record, kind by kind: A, A with nota fiscal, J,
        /// O, FGTS, DARF and GPS. The result is grouped by kind, not in file order. The
        /// formaPagamento variable is shared by every loop. When a record's batch header is not
        /// found, the record takes the value left by the previous record, even one of another kind,
        /// or 0 if none was set yet.
        /// </summary>
        private void PreenchePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            // These queries are deferred and use exact type matches, so subclasses are excluded.
            // They are run each time they are enumerated, which is after the numbering below.
            // listaPagamentosSegmentoA is scanned again for each A record, to find the next A.
            var listaPagamentosSegmentoA =
                listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(ItauPag240PixSegmentoA))
                    .Cast<ItauPag240PixSegmentoA>();

            var listaPagamentosSegmentoANota =
                listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(ItauPag240PixSegmentoANotaFiscal))
                    .Cast<ItauPag240PixSegmentoANotaFiscal>();

            var listaPagamentosSegmentoJ =
                listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(ItauPag240PixSegmentoJ))
                    .Cast<ItauPag240PixSegmentoJ>();

            var listaPagamentosSegmentoO =
                listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(ItauPag240PixSegmentoORetorno))
                    .Cast<ItauPag240PixSegmentoORetorno>();

            var listaPagamentosSegmentoFgts = listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(ItauPag240PixFgtsGfip))
                .Cast<ItauPag240PixFgtsGfip>();

            var listaPagamentosSegmentoDarf = listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(ItauPag240PixDarf))
                .Cast<ItauPag240PixDarf>();
            var listaPagamentosSegmentoGps = listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(ItauPag240PixGps))
                .Cast<ItauPag240PixGps>();

            // This is materialised now, in the records' file order. The elements
            // are the same objects, so the Sequencia values assigned just below are still seen
            // through this list.
            var listaPagamentosSegmentoZ = listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(Registros.ItauPag240PixSegmentoZ))
                .Cast<Registros.ItauPag240PixSegmentoZ>()
                .ToList()
                ;

            // Must come before the loops, because every Z lookup and every next-record lookup
            // compares Sequencia values.
            PreencherSequenciaSeNecessario(listaDeRegistrosDoArquivoDeRetorno);

            // Cast from 0, the enum's zero value. It stays at 0 until some record's batch header
            // is found.
            EnumFormaDePagamento formaPagamento = 0;

            foreach (var segmentoA in listaPagamentosSegmentoA)
            {
                // A segments, like the J, O and N records below, look for V30 headers. The
                // selector only ever returns the V30 type for batch headers.
                var headerLote = listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(ItauPag240PixHeaderDoLoteV30))
                    .Cast<ItauPag240PixHeaderDoLoteV30>()
                    .FirstOrDefault(x => x.CodigoDoLote == segmentoA.CodigoDoLote);

                // Works because the query keeps file order and the numbers rise in file order, so
                // the first A with a larger number is the next A. For example, with A=1 and A=5,
                // the A numbered 1 gets 5. The last A gets 0 through the ?? fallback.
                var sequenciaProximoSegmentoA = listaPagamentosSegmentoA
                        .FirstOrDefault(l => l.Sequencia > segmentoA.Sequencia)
                        ?.Sequencia ?? 0;

                // A payment whose batch code matches no V30 header keeps the form of payment from
                // the record handled before it.
                if (headerLote != null)
                {
                    formaPagamento = (EnumFormaDePagamento)headerLote.FormaDePagamento;
                }

                // Takes the first Z numbered after this payment and before the next payment of the
                // same kind. For example, with A=1, Z=2, A=3, Z=4, the first A gets Z 2 and the
                // second gets Z 4. With no next payment (0), only the Z numbered directly after
                // this payment qualifies.
                var segmentoZ = listaPagamentosSegmentoZ.FirstOrDefault(x => x.Sequencia > segmentoA.Sequencia && (x.Sequencia < sequenciaProximoSegmentoA || (sequenciaProximoSegmentoA == 0 && x.Sequencia == segmentoA.Sequencia + 1)));

                // Prefers the effective payment date. When that field converts to
                // DateTime.MinValue, the scheduled payment date is used instead.
                var dataDePagamento = segmentoA.DataEfetivaDoPagamento.ConverteStringParaData("ddMMyyyy");
                if (dataDePagamento == DateTime.MinValue)
                    dataDePagamento = segmentoA.DataDoPagamento.ConverteStringParaData("ddMMyyyy");

                // The "PD" check compares the whole trimmed occurrence field, not the individual
                // codes. When it matches, the file header's generation date replaces both dates
                // chosen above. The header is looked up again for each such record.
                if (segmentoA.Ocorrencias.Trim() == "PD")
                {
                    var headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
                    dataDePagamento = headerDoArquivo.DataDeGeracao.ConverteStringParaData("ddMMyyyy");
                }

                // SeuNumero falls back to NumeroNota without its leading zeros when SeuNumero is
                // null, or holds only zeros and spaces once zeros are trimmed from both ends. For
                // example, a SeuNumero of "0000" with NumeroNota "000123" gives "123". Otherwise
                // SeuNumero is kept with spaces removed, zeros included, so "00120" stays "00120".
                // Both account objects receive only the segment's bank code.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoA.TipoDeMovimento,
                    DataDePagamento = dataDePagamento,
                    DataDeVencimento = segmentoA.DataDoPagamento.ConverteStringParaData("ddMMyyyy"),
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoA.NomeDoFavorecido
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoA.CodigoDoBanco
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoA.CodigoDoBanco
                    },
                    SeuNumero = string.IsNullOrEmpty(segmentoA.SeuNumero?.Trim('0').RemovaEspacos()) ? segmentoA.NumeroNota.TrimStart('0') : segmentoA.SeuNumero.RemovaEspacos(),
                    NumeroDoDocumento = segmentoA.NumeroNota.TrimStart('0'),
                    ValorDoPagamento = segmentoA.ValorDoPagamento,
                    NossoNumero = segmentoA.NossoNumero,
                    OcorrenciasDeRetorno = segmentoA.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaPagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoEletronicaDoPagamento ?? ""
                });
            }

            foreach (var segmentoA in listaPagamentosSegmentoANota)
            {
                var headerLote = listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(ItauPag240PixHeaderDoLoteV40))
                    .Cast<ItauPag240PixHeaderDoLoteV40>()
                    .FirstOrDefault(x => x.CodigoDoLote == segmentoA.CodigoDoLote);

                var sequenciaProximoSegmentoANota = listaPagamentosSegmentoA
                        .FirstOrDefault(l => l.Sequencia > segmentoA.Sequencia)
                        ?.Sequencia ?? 0;

                var segmentoZ = listaPagamentosSegmentoZ.FirstOrDefault(x => x.Sequencia > segmentoA.Sequencia && (x.Sequencia < sequenciaProximoSegmentoANota || sequenciaProximoSegmentoANota == 0));


                if (headerLote != null)
                {
                    formaPagamento = (EnumFormaDePagamento)headerLote.FormaDePagamento;
                }
                var dataDePagamento = segmentoA.DataEfetivaDoPagamento.ConverteStringParaData("ddMMyyyy");
                if (dataDePagamento == DateTime.MinValue)
                    dataDePagamento = segmentoA.DataDoPagamento.ConverteStringParaData("ddMMyyyy");

                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoA.TipoDeMovimento,
                    DataDePagamento = dataDePagamento,
                    DataDeVencimento = segmentoA.DataDoPagamento.ConverteStringParaData("ddMMyyyy"),
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoA.NomeDoFavorecido
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoA.CodigoDoBanco
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoA.CodigoDoBanco
                    },
                    SeuNumero = segmentoA.SeuNumero,
                    ValorDoPagamento = segmentoA.ValorDoPagamento,
                    NossoNumero = segmentoA.NossoNumero,
                    OcorrenciasDeRetorno = segmentoA.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaPagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoEletronicaDoPagamento ?? ""
                });
            }
            // Follows the same steps as the A loop. Only J records mark where one payment's window
            // ends. For example, with J=1, A=2, Z=3 and J=4, the J numbered 1 gets the Z numbered
            // 3.
            foreach (var segmentoJ in listaPagamentosSegmentoJ)
            {
                var headerLote = listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(ItauPag240PixHeaderDoLoteV30))
                    .Cast<ItauPag240PixHeaderDoLoteV30>()
                    .FirstOrDefault(x => x.CodigoDoLote == segmentoJ.CodigoDoLote);

                if (headerLote != null)
                {
                    formaPagamento = (EnumFormaDePagamento)headerLote.FormaDePagamento;
                }
                var sequenciaProximoSegmentoJ = listaPagamentosSegmentoJ
                        .FirstOrDefault(l => l.Sequencia > segmentoJ.Sequencia)
                        ?.Sequencia ?? 0;

                // With no later J, the fallback accepts only the Z numbered directly after this J.
                // For example, J=3 with Z=4 matches, while J=3, A=4, Z=5 finds no Z and leaves the
                // authentication empty.
                var segmentoZ = listaPagamentosSegmentoZ.FirstOrDefault(x => x.Sequencia > segmentoJ.Sequencia && (x.Sequencia < sequenciaProximoSegmentoJ || (sequenciaProximoSegmentoJ == 0 && x.Sequencia == segmentoJ.Sequencia + 1)));
                var dataDePagamento = segmentoJ.DataDoPagamento.ConverteStringParaData("ddMMyyyy");

                // The due date is the fallback for the payment date in the transaction below. This
                // applies when the payment date converts to DateTime.MinValue or earlier.
                var dataDeVencimento = segmentoJ.DataDeVencimento.ConverteStringParaData("ddMMyyyy");

                // The bank code fills both ContaFavorecido and NumeroDaConta. The favorecido name
                // becomes the Cedente.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoJ.TipoDeMovimento,
                    DataDePagamento = dataDePagamento <= DateTime.MinValue ? dataDeVencimento : dataDePagamento,
                    DataDeVencimento = dataDeVencimento,
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoJ.NomeDoFavorecido
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoJ.CodigoDoBanco
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoJ.CodigoDoBanco
                    },
                    SeuNumero = segmentoJ.SeuNumero,
                    ValorDoPagamento = segmentoJ.ValorDoPagamento,
                    NossoNumero = segmentoJ.NossoNumero,
                    OcorrenciasDeRetorno = segmentoJ.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaPagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoEletronicaDoPagamento ?? ""
                });
            }

            // The O loop pairs records with a header and a Z record in the same way as the J loop.
            // The mapping differs: the company's document number becomes SeuNumero, the bank's
            // number becomes NossoNumero, and ValorPago is the amount.
            foreach (var segmentoO in listaPagamentosSegmentoO)
            {
                var headerLote = listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(ItauPag240PixHeaderDoLoteV30))
                    .Cast<ItauPag240PixHeaderDoLoteV30>()
                    .FirstOrDefault(x => x.CodigoDoLote == segmentoO.CodigoDoLote);

                if (headerLote != null)
                {
                    formaPagamento = (EnumFormaDePagamento)headerLote.FormaDePagamento;
                }
                var sequenciaProximoSegmentoO = listaPagamentosSegmentoO
                        .FirstOrDefault(l => l.Sequencia > segmentoO.Sequencia)
                        ?.Sequencia ?? 0;

                var segmentoZ = listaPagamentosSegmentoZ.FirstOrDefault(x => x.Sequencia > segmentoO.Sequencia && (x.Sequencia < sequenciaProximoSegmentoO || (sequenciaProximoSegmentoO == 0 && x.Sequencia == segmentoO.Sequencia + 1)));

                // This conversion is called without the "ddMMyyyy" format the other dates use.
                // When it yields DateTime.MinValue, the transaction below uses the payment date as
                // the due date.
                var dataDeVencimento = segmentoO.DataDoVencimento.ConverteStringParaData();
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoO.TipoDeMovimento,
                    DataDePagamento = segmentoO.DataDoPagamento.ConverteStringParaData("ddMMyyyy"),
                    DataDeVencimento = dataDeVencimento == DateTime.MinValue ? segmentoO.DataDoPagamento.ConverteStringParaData("ddMMyyyy") : dataDeVencimento,
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoO.Nome
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoO.CodigoDoBanco
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoO.CodigoDoBanco
                    },
                    SeuNumero = segmentoO.NumeroDocAtribuidoPelaEmpresa,
                    ValorDoPagamento = segmentoO.ValorPago,
                    NossoNumero = segmentoO.NumeroaDocAtribuidoPeloBanco,
                    OcorrenciasDeRetorno = segmentoO.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaPagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoEletronicaDoPagamento ?? ""
                });
            }

            // FGTS records end their Z window only at the next FGTS record, numbered by the same
            // shared counter.
            foreach (var segmentoNFgts in listaPagamentosSegmentoFgts)
            {
                var headerLote = listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(ItauPag240PixHeaderDoLoteV30))
                    .Cast<ItauPag240PixHeaderDoLoteV30>()
                    .FirstOrDefault(x => x.CodigoDoLote == segmentoNFgts.CodigoDoLote);

                if (headerLote != null)
                {
                    formaPagamento = (EnumFormaDePagamento)headerLote.FormaDePagamento;
                }
                var sequenciaProximoSegmentoNFgts = listaPagamentosSegmentoFgts
                        .FirstOrDefault(l => l.Sequencia > segmentoNFgts.Sequencia)
                        ?.Sequencia ?? 0;

                var segmentoZ = listaPagamentosSegmentoZ.FirstOrDefault(x => x.Sequencia > segmentoNFgts.Sequencia && (x.Sequencia < sequenciaProximoSegmentoNFgts || (sequenciaProximoSegmentoNFgts == 0 && x.Sequencia == segmentoNFgts.Sequencia + 1)));

                // The payment date fills both DataDePagamento and DataDeVencimento. The
                // contributor's name becomes the Cedente.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoNFgts.TipoDeMovimento,
                    DataDePagamento = segmentoNFgts.DataDoPagamento.ConverteStringParaData("ddMMyyyy"),
                    DataDeVencimento = segmentoNFgts.DataDoPagamento.ConverteStringParaData("ddMMyyyy"),
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoNFgts.NomeDoContribuinte
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoNFgts.CodigoDoBanco
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente()
                    {
                        CodigoDoBanco = segmentoNFgts.CodigoDoBanco
                    },
                    SeuNumero = segmentoNFgts.NumeroDocAtribuidoPelaEmpresa,
                    ValorDoPagamento = segmentoNFgts.ValorDoPagamento,
                    NossoNumero = segmentoNFgts.NumeroaDocAtribuidoPeloBanco,
                    OcorrenciasDeRetorno = segmentoNFgts.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaPagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoEletronicaDoPagamento ?? ""
                });
            }

            // DARF records follow the FGTS pattern, with the next DARF record bounding the Z
            // search.
            foreach (var segmentoNDarf in listaPagamentosSegmentoDarf)
            {
                var headerLote = listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(ItauPag240PixHeaderDoLoteV30))
                    .Cast<ItauPag240PixHeaderDoLoteV30>()
                    .FirstOrDefault(x => x.CodigoDoLote == segmentoNDarf.CodigoDoLote);

                if (headerLote != null)
                {
                    formaPagamento = (EnumFormaDePagamento)headerLote.FormaDePagamento;
                }
                var sequenciaProximoSegmentoNDarf = listaPagamentosSegmentoDarf
                        .FirstOrDefault(l => l.Sequencia > segmentoNDarf.Sequencia)
                        ?.Sequencia ?? 0;

                var segmentoZ = listaPagamentosSegmentoZ.FirstOrDefault(x => x.Sequencia > segmentoNDarf.Sequencia && (x.Sequencia < sequenciaProximoSegmentoNDarf || (sequenciaProximoSegmentoNDarf == 0 && x.Sequencia == segmentoNDarf.Sequencia + 1)));

                // The amount is ValorTotal, and as with FGTS the payment date fills both date
                // fields.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoNDarf.TipoDeMovimento,
                    DataDePagamento = segmentoNDarf.DataDoPagamento.ConverteStringParaData("ddMMyyyy"),
                    DataDeVencimento = segmentoNDarf.DataDoPagamento.ConverteStringParaData("ddMMyyyy"),
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoNDarf.NomeDoContribuinte
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoNDarf.CodigoDoBanco
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente()
                    {
                        CodigoDoBanco = segmentoNDarf.CodigoDoBanco
                    },
                    SeuNumero = segmentoNDarf.NumeroDocAtribuidoPelaEmpresa,
                    ValorDoPagamento = segmentoNDarf.ValorTotal,
                    NossoNumero = segmentoNDarf.NumeroaDocAtribuidoPeloBanco,
                    OcorrenciasDeRetorno = segmentoNDarf.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaPagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoEletronicaDoPagamento ?? ""
                });
            }

            // GPS records follow the same header and Z pairing as the FGTS and DARF loops.
            foreach (var segmentoGps in listaPagamentosSegmentoGps)
            {
                var headerLote = listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(ItauPag240PixHeaderDoLoteV30))
                    .Cast<ItauPag240PixHeaderDoLoteV30>()
                    .FirstOrDefault(x => x.CodigoDoLote == segmentoGps.CodigoDoLote);

                if (headerLote != null)
                {
                    formaPagamento = (EnumFormaDePagamento)headerLote.FormaDePagamento;
                }
                var sequenciaProximoSegmentoGps = listaPagamentosSegmentoGps
                        .FirstOrDefault(l => l.Sequencia > segmentoGps.Sequencia)
                        ?.Sequencia ?? 0;

                var segmentoZ = listaPagamentosSegmentoZ.FirstOrDefault(x => x.Sequencia > segmentoGps.Sequencia && (x.Sequencia < sequenciaProximoSegmentoGps || (sequenciaProximoSegmentoGps == 0 && x.Sequencia == segmentoGps.Sequencia + 1)));

                // The collection date fills both dates, and ValorArrecadado is the amount. The
                // Contribuinte field becomes the Cedente.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoGps.TipoDeMovimento,
                    DataDePagamento = segmentoGps.DataDaArrecadacao.ConverteStringParaData("ddMMyyyy"),
                    DataDeVencimento = segmentoGps.DataDaArrecadacao.ConverteStringParaData("ddMMyyyy"),
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoGps.Contribuinte
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoGps.CodigoDoBanco
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente()
                    {
                        CodigoDoBanco = segmentoGps.CodigoDoBanco
                    },
                    SeuNumero = segmentoGps.NumeroDocAtribuidoPelaEmpresa,
                    ValorDoPagamento = segmentoGps.ValorArrecadado,
                    NossoNumero = segmentoGps.NumeroaDocAtribuidoPeloBanco,
                    OcorrenciasDeRetorno = segmentoGps.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaPagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoEletronicaDoPagamento ?? ""
                });
            }
        }

        /// <summary>
        /// Returns the first record whose exact type is the file header class, or null when the
        /// array has none. It is used both for the account data and for the "PD" date override.
        /// </summary>
        private static ItauPag240PixHeaderArquivo BuscaHeaderDoArquivo(
            object[] listaDeRegistrosDoArquivoDeRetorno) => (ItauPag240PixHeaderArquivo)
            listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(c =>
                c.GetType() == typeof(ItauPag240PixHeaderArquivo));

        /// <summary>
        /// Copies the bank code, agency, account number, company name and the company's inscription
        /// type and number from the file header. It also copies the header's file code into
        /// CodigoDeOrigemDoArquivo.
        /// </summary>
        private static void PreencheHeader(ItauPag240PixHeaderArquivo headerDoArquivo, ContaCorrente contaCorrente)
        {
            // A null header leaves every account field at its default, and payments are still
            // filled in afterwards.
            if (headerDoArquivo == null)
                return;

            contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoDoBanco;
            contaCorrente.Sacado.TipoDeInscricao = (EnumTipoDeInscricaoGenerico)headerDoArquivo.TipoDaInscricaoDaEmpresa;
            contaCorrente.Sacado.CnpjCpf = headerDoArquivo.NumeroDaInscricaoDaEmpresa;
            contaCorrente.Sacado.Nome = headerDoArquivo.NomeDaEmpresa;
            contaCorrente.NumeroDaConta.NumeroDaConta = headerDoArquivo.ContaCorrente;
            contaCorrente.NumeroDaConta.NumeroDaAgencia = headerDoArquivo.Agencia;
            contaCorrente.CodigoDeOrigemDoArquivo = headerDoArquivo.CodigoDoArquivoRemessaRetorno;
        }
    }
}
