/*
 * Reads a Citibank CNAB 240 payment return file into one ContaCorrente with its list of payment
 * transactions. FileHelpers' MultiRecordEngine hands each text line to RecordSelector, which reads
 * the bank code, record type, segment letter and a few codes at fixed zero-based offsets and picks
 * a record class, or throws for a line it can't place. The parsed records come back as an object
 * array in file order. ConvertaListaDeRegistrosEmContaCorrente fills the account from the file
 * header, then turns each A, J, O, N1, N2 and N4 detail into a TransacaoDePagamento. Each
 * transaction gets its payment method from the batch header with the same batch number and its
 * complements from the B, B-Pix or Z records that follow it. A single formaDePagamento variable is
 * shared by every detail loop, so a value found for one detail stays in place for later details
 * whose batch has no matching header.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240
{
    /// <summary>
    /// Reader only: it overrides the base class's hooks for building the parse engine and for
    /// converting parsed records, and refuses the hook that builds records to write.
    /// </summary>
    public class RetornoCitiBankPag240 : BaseLeitorDeArquivosDeRetorno
    {
        /// <summary>
        /// Three-character payment code that marks a B line as the Pix variant; SeForSegmentoBPix
        /// compares it with the characters at zero-based index 14 to 16.
        /// </summary>
        private const string codigoPagamento = "005";
        public RetornoCitiBankPag240()
        {
            // Sets the inherited LayoutBancario so the base reader works with the Citibank 240
            // layout.
            LayoutBancario = new CitiBankPag240Layout();
        }

        /// <summary>
        /// The header is read first and the payments second, and both write into the same new
        /// ContaCorrente. With no file header, PreencheHeader does nothing and the account's header
        /// fields keep their defaults. With no detail records, nothing is added to
        /// ListaDePagamentos.
        /// </summary>
        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var contaCorrenteRetorno = new ContaCorrente();

            // Only the first file header in the array is used; any later one is ignored.
            var headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);

            PreencheHeader(headerDoArquivo, contaCorrenteRetorno);

            // Needs the whole array, not just the details, because batch headers and the B and Z
            // complements are found by batch number and by position in the array.
            PreenchePagamentos(listaDeRegistrosDoArquivoDeRetorno, contaCorrenteRetorno);
            return contaCorrenteRetorno;
        }

        /// <summary>
        /// Every type that RecordSelector can return has to be registered here. A new record class
        /// therefore needs both an entry in this list and a branch in the selector, or the engine
        /// can't build it.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The selector delegate is called once per line and must return one of the types
            // passed after it.
            return new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
                typeof(CitiBankPag240HeaderArquivo),
                typeof(CitiBankPag240HeaderDoLoteV46),
                typeof(CitiBankPag240TrailerDoArquivo),
                typeof(CitiBankPag240TrailerDoLote),
                typeof(CitiBankPag240SegmentoA),
                typeof(CitiBankPag240SegmentoB),
                typeof(CitiBankPag240SegmentoBPix),
                typeof(CitiBankPag240SegmentoJ),
                typeof(CitiBankPag240SegmentoJ52),
                typeof(CitiBankPag240SegmentoJ52Pix),
                typeof(CitiBankPag240HeaderDoLoteV12),
                typeof(CitiBankPag240SegmentoN1),
                typeof(CitiBankPag240SegmentoN2),
                typeof(CitiBankPag240SegmentoN4),
                typeof(CitiBankPag240SegmentoO),
                typeof(CitiBankPag240SegmentoW),
                typeof(CitiBankPag240SegmentoZ),
                typeof(CitiBankPag240TrailerDoLoteV12),
                typeof(CitiBankPag240HeaderDoLoteV31)
            );
        }

        /// <summary>
        /// The tests run in the order headers, then details, then trailers, and the first match
        /// wins. Every helper uses Substring at fixed offsets, so a non-blank line shorter than the
        /// offset it reads makes Substring throw ArgumentOutOfRangeException before any match is
        /// found. Lines in CNAB 240 are 240 characters long, which leaves room for every offset
        /// used here.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out Type type))
            {
                return type;
            }
            if (ValidaDetalhes(recordString, out Type type1))
            {
                return type1;
            }
            if (ValidaTrailer(recordString, out Type recordSelector1))
            {
                return recordSelector1;
            }
            // An unrecognised line stops the whole read, and the message carries the raw line
            // text. This also covers known segments whose code isn't handled, such as an N line
            // with a code other than 16, 17, 22, 23 or 24.
            throw new Exception($"Layout não identificado ou não suportado pelo sistema\nNão foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        /// <summary>
        /// Checks the file header first, then the three batch-header versions. They are told apart
        /// only by the three-character code at index 13, so at most one of them can match a given
        /// line.
        /// </summary>
        private static bool ValidaHeaders(string recordString, out Type type)
        {
            // The file header is checked by prefix alone, so this test never reads past the end of
            // a short line.
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(CitiBankPag240HeaderArquivo);
                return true;
            }
            if (SeForHeaderDoLoteV46(recordString))
            {
                type = typeof(CitiBankPag240HeaderDoLoteV46);
                return true;
            }
            if (SeForHeaderDoLoteV12(recordString))
            {
                type = typeof(CitiBankPag240HeaderDoLoteV12);
                return true;
            }
            if (SeForHeaderDoLoteV31(recordString))
            {
                type = typeof(CitiBankPag240HeaderDoLoteV31);
                return true;
            }
            // Sets the out value to null so RecordSelector can go on to the detail tests.
            type = null;
            return false;
        }

        /// <summary>
        /// Every test here first calls SeForBancoCitiBankTipoRegistro, so only detail lines from
        /// bank 745 can reach the segment checks. The segment letter sits at zero-based index 13,
        /// which is position 14 in the 240-character line.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            // Any A line matches, whatever its other fields hold.
            if (SeforSegmentoA(recordString))
            {
                type1 = typeof(CitiBankPag240SegmentoA);
                return true;
            }
            // B and B-Pix are mutually exclusive: a plain B needs index 14 to 16 to be blank after
            // trimming, while B-Pix needs exactly "005" there. A B line with any other non-blank
            // code matches neither, finds no trailer match and ends in the exception in
            // RecordSelector.
            if (SeForSegmentoB(recordString))
            {
                type1 = typeof(CitiBankPag240SegmentoB);
                return true;
            }
            if (SeForSegmentoBPix(recordString))
            {
                type1 = typeof(CitiBankPag240SegmentoBPix);
                return true;
            }
            // A J line whose two characters at index 17 are anything but "52" is read as a plain
            // J. Only "52" sends the line on to the J52 checks.
            if(SeForSegmentoJ(recordString))
            {
                type1 = typeof(CitiBankPag240SegmentoJ);
                return true;
            }
            // J52 is tested before J52Pix. A J-52 line with "1" or "2" at index 131 stops here,
            // and every other J-52 line reaches the J52Pix test.
            if (SeForSegmentoJ52(recordString))
            {
                type1 = typeof(CitiBankPag240SegmentoJ52);
                return true;
            }
            if (SeForSegmentoJ52Pix(recordString))
            {
                type1 = typeof(CitiBankPag240SegmentoJ52Pix);
                return true;
            }
            // The N variants are chosen by the two characters at index 132: "17" gives N1, "16"
            // gives N2 and "22", "23" or "24" give N4. These lines must be at least 134 characters
            // long.
            if ( SeForSegmentoN1(recordString))
            {
                type1 = typeof(CitiBankPag240SegmentoN1);
                return true;
            }
            if (SeForSegmentoN2(recordString))
            {
                type1 = typeof(CitiBankPag240SegmentoN2);
                return true;
            }
            if (SeForSegmentoN4(recordString))
            {
                type1 = typeof(CitiBankPag240SegmentoN4);
                return true;
            }
            if (SeForSegmentoO(recordString))
            {
                type1 = typeof(CitiBankPag240SegmentoO);
                return true;
            }
            if (SeForSegmentoW(recordString))
            {
                type1 = typeof(CitiBankPag240SegmentoW);
                return true;
            }
            if (SeForSegmentoZ(recordString))
            {
                type1 = typeof(CitiBankPag240SegmentoZ);
                return true;
            }
            // No segment matched, so the out value is null and RecordSelector goes on to try the
            // trailers.
            type1 = null;
            return false;
        }

        // A - Registro dos dados mais relevantes referentes a transação de pagamento (caracteriza o inicio de uma transação).
        // - Se o Tipo de Movimento (posição 15) for = "I", temos um detalhe de inclusão de Créditos
        // - Se o Tipo de Movimento (Posição 15) for = "D", temos um detalhe de exclusão de Créditos
        // - Se houver Segmento “A” e não houver o segmento “B", temos a transação de um Crédito em Conta Corrente.
        private static bool SeforSegmentoA(string recordString) => SeForBancoCitiBankTipoRegistro(recordString) && recordString.Substring(13, 1) == "A";
        // Registro complementar com dados exigidos para transações de pagamento de DOC/TED entre outros, poderá ocorrer somente com forma de lançamento igual a "41" ou "43".
        // O detalhe é caracterizado por ter o segmento "A" e também com "B" com o campo "Natureza da Finalidade da Conta" (posições 18/20) zerados e o Nome do Beneficiário estar preenchido.
        private static bool SeForSegmentoB(string recordString) => SeForBancoCitiBankTipoRegistro(recordString) && recordString.Substring(13, 1) == "B" && string.IsNullOrEmpty(recordString.Substring(14, 3).Trim());
        // Registro complementar para crédito em Pix (caracteriza o complemento de uma transação DOC/TED)
        // O detalhe é caracterizado por ter o segmento "A" com a forma de lançamento igual a "45" e também com "B" com o campo "Codigo de Pagamento" (posições 17/19) preenchido com 005.
        private static bool SeForSegmentoBPix(string recordString) => SeForBancoCitiBankTipoRegistro(recordString) && recordString.Substring(13, 1) == "B" && recordString.Substring(14, 3) == codigoPagamento;
        // Registro complementar de lançamentos para títulos de cobranças (opções cobrança 30 ou 31) e ou pagamento de Fornecedores
        // A - Se houver registro “J” e posterior ao registro “J” houver o registro “Z” temos o lançamento completo referente a pagamento de contas.
        // A.1 - Se houver segmento “J” e o campo posição 17/18 do segmento “J” for diferente de “52", temos um lançamento de pagamento de boleto de cobrança.
        private static bool SeForSegmentoJ(string recordString) => SeForBancoCitiBankTipoRegistro(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2) != "52";
        // A.2 - Se houver registro “J” com código “52” e a posição 132 igual a "1" ou "2", temos a confirmação de uma liquidação de pagamento de título de cobrança.
        private static bool SeForSegmentoJ52(string recordString) => SeForBancoCitiBankTipoRegistro(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2) == "52" && (recordString.Substring(131, 1) == 1.ToString() || recordString.Substring(131, 1) == 2.ToString());
        // - Demais segmentos J52 - Pagamento de QR Code - Pix
        private static bool SeForSegmentoJ52Pix(string recordString) => SeForBancoCitiBankTipoRegistro(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2) == "52" && (recordString.Substring(131, 1) != 1.ToString() || recordString.Substring(131, 1) != 2.ToString());
        /// <summary>
        /// N1 is picked when the code at index 132 to 133 is "17".
        /// </summary>
        private static bool SeForSegmentoN1(string recordString) => SeForBancoCitiBankTipoRegistro(recordString) && recordString.Substring(13, 1) == "N" && recordString.Substring(132, 2).Equals("17");
        private static bool SeForSegmentoN2(string recordString) => SeForBancoCitiBankTipoRegistro(recordString) && recordString.Substring(13, 1) == "N" && recordString.Substring(132, 2).Equals("16");
        /// <summary>
        /// Three codes share the single N4 record class, so a caller can't tell them apart after
        /// parsing unless the record keeps that field.
        /// </summary>
        private static bool SeForSegmentoN4(string recordString) => SeForBancoCitiBankTipoRegistro(recordString) && recordString.Substring(13, 1) == "N" &&
            (recordString.Substring(132, 2).Equals("22") || recordString.Substring(132, 2).Equals("23") || recordString.Substring(132, 2).Equals("24"));
        /// <summary>
        /// O, W and Z are picked by the segment letter alone. W lines are parsed here but no
        /// conversion step reads them.
        /// </summary>
        private static bool SeForSegmentoO(string recordString) => SeForBancoCitiBankTipoRegistro(recordString) && recordString.Substring(13, 1) == "O";
        private static bool SeForSegmentoW(string recordString) => SeForBancoCitiBankTipoRegistro(recordString) && recordString.Substring(13, 1) == "W";
        private static bool SeForSegmentoZ(string recordString) => SeForBancoCitiBankTipoRegistro(recordString) && recordString.Substring(13, 1) == "Z";

        /// <summary>
        /// This is the common detail test. The first three characters must be the bank code "745"
        /// and index 7 must be "3", the CNAB 240 record type for a detail. For example, "7450001"
        /// followed by "3" is a detail of batch 0001.
        /// </summary>
        private static bool SeForBancoCitiBankTipoRegistro(string recordString) => recordString.Substring(0, 3) == "745" && recordString.Substring(7, 1) == "3";
        /// <summary>
        /// "745", then batch "0000", then record type "0" makes up the file header's fixed prefix.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("74500000");
        /// <summary>
        /// A batch header needs "1" at index 7 and "C" at index 8. Unlike the detail and trailer
        /// tests, it doesn't check the bank code.
        /// </summary>
        private static bool SeForHeaderDoLoteV46(string recordString) => recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3).Equals("046");
        private static bool SeForHeaderDoLoteV12(string recordString) => recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3).Equals("012");
        private static bool SeForHeaderDoLoteV31(string recordString) => recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3).Equals("031");        

        /// <summary>
        /// Batch trailers are checked before the file trailer. Both need "745" first, and the
        /// index-7 record type keeps them apart: "5" for a batch trailer and "9" for the file
        /// trailer.
        /// </summary>
        private static bool ValidaTrailer(string recordString, out Type recordSelector1)
        {
            if (SeForBancoLote(recordString))
            {
                recordSelector1 = typeof(CitiBankPag240TrailerDoLote);
                return true;
            }
            if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector1 = typeof(CitiBankPag240TrailerDoArquivo);
                return true;
            }

            recordSelector1 = null;
            return false;
        }
        /// <summary>
        /// Bank "745" with record type "5" at index 7 gives a batch trailer.
        /// </summary>
        private static bool SeForBancoLote(string recordString) => recordString.Substring(0, 3) == "745" && recordString.Substring(7, 1) == "5";
        /// <summary>
        /// "745", then batch "9999", then record type "9" makes up the file trailer prefix.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("74599999");
        /// <summary>
        /// Matches by exact runtime type, so a subclass of the header wouldn't be found. Returns
        /// null when the array has no file header, and PreencheHeader handles that null.
        /// </summary>
        private static CitiBankPag240HeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno) => (CitiBankPag240HeaderArquivo)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(c => c.GetType() == typeof(CitiBankPag240HeaderArquivo));
        private static void PreencheHeader(CitiBankPag240HeaderArquivo headerDoArquivo, ContaCorrente contaCorrente)
        {
            // A missing header leaves the account's bank, client and agency fields unset without
            // raising an error.
            if (headerDoArquivo != null)
            {
                contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoDoBanco;
                // The header's inscription type is converted with a cast into the generic enum, so
                // the numeric codes of the two must line up.
                contaCorrente.Sacado.TipoDeInscricao = (Bancos.EnumTipoDeInscricaoGenerico)headerDoArquivo.TipoDeInscricaoDoCliente;
                contaCorrente.Sacado.CnpjCpf = headerDoArquivo.NumeroDeInscricaoDoCliente;
                contaCorrente.Sacado.Nome = headerDoArquivo.NomeDoCliente;
                contaCorrente.NumeroDaConta.NumeroDaConta = headerDoArquivo.ContaDoCliente;
                contaCorrente.NumeroDaConta.NumeroDaAgencia = headerDoArquivo.AgenciaDoCliente;
                contaCorrente.CodigoDeOrigemDoArquivo = headerDoArquivo.CodigoDoArquivo;
            }
        }

        /// <summary>
        /// Builds one TransacaoDePagamento per A, J, O, N1, N2 and N4 segment. B, B-Pix and Z
        /// segments only enrich those transactions: B, B-Pix and the Z of an A, J or O are matched
        /// by file position, the Z of an N by batch number (LoteServico) and sequence.
        /// W, J52 and J52-Pix segments are parsed but not read here.
        /// </summary>
        private void PreenchePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            // Each Where and Cast is a lazy LINQ query that runs when its foreach loop starts. The
            // match is on exact type, so a B-Pix, J52 or J52-Pix record never appears in the A or
            // J lists.
            var segmentoA =
                listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(CitiBankPag240SegmentoA)).Cast<CitiBankPag240SegmentoA>();
            var segmentosJ =
                listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(CitiBankPag240SegmentoJ)).Cast<CitiBankPag240SegmentoJ>();
            var segmentoN1 =
                listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(CitiBankPag240SegmentoN1)).Cast<CitiBankPag240SegmentoN1>();
            var segmentoN2 =
                listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(CitiBankPag240SegmentoN2)).Cast<CitiBankPag240SegmentoN2>();
            var segmentoN4 =
                listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(CitiBankPag240SegmentoN4)).Cast<CitiBankPag240SegmentoN4>();
            var segmentosO =
                listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(CitiBankPag240SegmentoO)).Cast<CitiBankPag240SegmentoO>();
            // The Z list is the only one materialised and sorted, by SequencialDetalhe in
            // ascending order. Only the N loops use it. They search it by batch number and
            // sequence, while the A, J and O loops find their Z by array position.
            var segmentoZ =
                listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(CitiBankPag240SegmentoZ)).Cast<CitiBankPag240SegmentoZ>().OrderBy(x => x.SequencialDetalhe).ToList();

            // The enum's zero value is used until some batch header supplies a method. Because
            // this variable is shared by all six loops, a detail whose batch has no matching
            // header keeps whatever value the previous detail left behind.
            var formaDePagamento = default(EnumFormaDePagamento);

            // Each A segment produces one transaction, in the order of the A records in the file.
            foreach (var segmento in segmentoA)
            {
                // Each A scans the whole record array again to find the version-046 batch header
                // with the same LoteServico.
                var numeroDoCodigoPagamentoJalralixJatoEstaNaListaDeRegistros = listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(CitiBankPag240HeaderDoLoteV46)).Cast<CitiBankPag240HeaderDoLoteV46>()
                    .FirstOrDefault(x => x.LoteServico == segmento.LoteServico);

                if (numeroDoCodigoPagamentoJalralixJatoEstaNaListaDeRegistros != null)
                {
                    formaDePagamento = (EnumFormaDePagamento)numeroDoCodigoPagamentoJalralixJatoEstaNaListaDeRegistros.FormaLancamento?.To<int>();
                }

                var numeroDoCodigoPagamentoJalralixHeaderLoteV31 = listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(CitiBankPag240HeaderDoLoteV31)).Cast<CitiBankPag240HeaderDoLoteV31>()
                    .FirstOrDefault(x => x.LoteServico == segmento.LoteServico);

                // The version-031 header is checked after version 046, so when both carry the same
                // batch number, the 031 payment method wins.
                if (numeroDoCodigoPagamentoJalralixHeaderLoteV31 != null)
                {
                    formaDePagamento = (EnumFormaDePagamento)numeroDoCodigoPagamentoJalralixHeaderLoteV31.FormaLancamento?.To<int>();
                }

                // For A, J and O segments the authentication comes from the Z that follows the
                // detail in the file. The N loops instead require the Z to come after
                // the detail.
                var numeroDoCodigoPagamentoJalralixJatoEstaNaListaDeZ =
                    BuscaRegistroSeguinte<CitiBankPag240SegmentoZ>(listaDeRegistrosDoArquivoDeRetorno, segmento);

                // The B and B-Pix that follow this A segment in the file are taken, so each A
                // gets its own complement.
                var segmentoBEncontrado = BuscaRegistroSeguinte<CitiBankPag240SegmentoB>(listaDeRegistrosDoArquivoDeRetorno, segmento);
                var segmentoBPixEncontrado = BuscaRegistroSeguinte<CitiBankPag240SegmentoBPix>(listaDeRegistrosDoArquivoDeRetorno, segmento);

                // The real payment date is preferred. When ConverteStringParaData returns
                // DateTime.MinValue for it, the scheduled DataPagamento is used instead.
                var dataDoPagamento = segmento.DataRealPagamento.ConverteStringParaData();

                if (dataDoPagamento == DateTime.MinValue)
                    dataDoPagamento = segmento.DataPagamento.ConverteStringParaData();

                // DataDePagamento always holds the scheduled date, while
                // DataRealDaEfetivacaoDoPagamento holds the date chosen above. With a blank real
                // date both end up equal. With no Z found, the authentication is an empty string
                // rather than null.
                var transacaoDePagamento = new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmento.TipoMovimento,
                    DataDePagamento = segmento.DataPagamento.ConverteStringParaData(),
                    DataRealDaEfetivacaoDoPagamento = dataDoPagamento,
                    Cedente = new Bancos.EntidadeBancaria
                    {
                        Nome = segmento.NomeFavorecido
                    },
                    ContaFavorecido = new Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmento.CodigoBancoFavorecido,
                        NumeroDaAgencia = segmento.AgenciaFavorecido,
                        DigitoVerificadorDaAgencia = segmento.DigitoAgenciaFavorecido,
                        NumeroDaConta = segmento.NumeroContaFavorecido,
                        DigitoVerificadorDaConta = segmento.DigitoConta,
                        DigitoVerificadorDaAgenciaEConta = segmento.DigitoAgenciaFavorecido
                    },
                    ValorDoPagamento = segmento.ValorPagamento,
                    ValorRealDaEfetivacaoDoPagamento = segmento.ValorRealPagamento,
                    OcorrenciasDeRetorno = segmento.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    SeuNumero = segmento.NumeroDocumentoEmpresa,
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = numeroDoCodigoPagamentoJalralixJatoEstaNaListaDeZ?.AutenticacaoLegislacao ?? ""
                };

                // This replaces the whole Cedente, so the name taken from segment A is copied
                // into the new one.
                if (segmentoBEncontrado != null)
                {
                    transacaoDePagamento.Cedente = new Bancos.EntidadeBancaria
                    {
                        Nome = segmento.NomeFavorecido,
                        InscricaoEstadual = segmentoBEncontrado.NumeroInscricaoFavorecido,
                        TipoDeInscricao = (Bancos.EnumTipoDeInscricaoGenerico)segmentoBEncontrado.TipoInscricaoFavorecido,
                        BairroDoFavorecido = segmentoBEncontrado.BairroDoFavorecido,
                        Cidade = segmentoBEncontrado.CidadeDoFavorecido,
                        Cep = segmentoBEncontrado.CepFavorecido,
                        Uf = segmentoBEncontrado.EstadoDoFavorecido
                    };
                    // Only the B segment supplies a due date. The payment method is assigned again
                    // with the same value already set above.
                    transacaoDePagamento.ValorDoDocumento = segmentoBEncontrado.ValorDoDocumento;
                    transacaoDePagamento.DataDeVencimento = segmentoBEncontrado.DataDoVencimento.ConverteStringParaData();
                    transacaoDePagamento.ValorDoAbatimento = segmentoBEncontrado.ValorDoAbatimento;
                    transacaoDePagamento.ValorDoDesconto = segmentoBEncontrado.ValorDoDesconto;
                    transacaoDePagamento.ValorDaMora = segmentoBEncontrado.ValorDaMora;
                    transacaoDePagamento.ValorDaMulta = segmentoBEncontrado.ValorDaMulta;
                    transacaoDePagamento.FormaDePagamento = formaDePagamento;
                }

                // B-Pix is applied after B. If both were found for the same A, B-Pix's Cedente and
                // amounts replace B's, while the due date set from B is kept because B-Pix doesn't
                // set one.
                if (segmentoBPixEncontrado != null)
                {
                    // As with B, this builds a fresh Cedente and copies the name from segment A
                    // again, since the A's Cedente is replaced whole.
                    transacaoDePagamento.Cedente = new Bancos.EntidadeBancaria
                    {
                        Nome = segmento.NomeFavorecido,
                        InscricaoEstadual = segmentoBPixEncontrado.NumeroInscricaoFavorecido,
                        TipoDeInscricao = (Bancos.EnumTipoDeInscricaoGenerico)segmentoBPixEncontrado.TipoInscricaoFavorecido,
                        BairroDoFavorecido = segmentoBPixEncontrado.BairroDoFavorecido,
                        Cidade = segmentoBPixEncontrado.CidadeDoFavorecido,
                        Cep = segmentoBPixEncontrado.CepFavorecido,
                        Uf = segmentoBPixEncontrado.EstadoDoFavorecido,
                    };

                    // Only B-Pix fills CodigoDeLancamento, converting its CodigoDePagamento with
                    // To<int>.
                    transacaoDePagamento.CodigoDeLancamento = segmentoBPixEncontrado.CodigoDePagamento.To<int>();
                    transacaoDePagamento.ValorDoDocumento = segmentoBPixEncontrado.ValorDoDocumento;
                    transacaoDePagamento.ValorDoAbatimento = segmentoBPixEncontrado.ValorDoAbatimento;
                    transacaoDePagamento.ValorDoDesconto = segmentoBPixEncontrado.ValorDoDesconto;
                    transacaoDePagamento.ValorDaMora = segmentoBPixEncontrado.ValorDaMora;
                    transacaoDePagamento.ValorDaMulta = segmentoBPixEncontrado.ValorDaMulta;
                    transacaoDePagamento.FormaDePagamento = formaDePagamento;
                }

                // All A transactions are added before any J, O or N ones. ListaDePagamentos is
                // therefore grouped by segment kind, not kept in file order.
                contaCorrente.ListaDePagamentos.Add(transacaoDePagamento);
            }

            // J segments look up only the version-046 batch header. If none matches, they keep the
            // payment method left by the last A, or by an earlier J.
            foreach (var segmentoJ in segmentosJ)
            {
                var numeroDoCodigoPagamentoJalralixJatoEstaNaListaDeRegistros = listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(CitiBankPag240HeaderDoLoteV46)).Cast<CitiBankPag240HeaderDoLoteV46>()
                    .FirstOrDefault(x => x.LoteServico == segmentoJ.LoteServico);

                if (numeroDoCodigoPagamentoJalralixJatoEstaNaListaDeRegistros != null)
                {
                    formaDePagamento = (EnumFormaDePagamento)numeroDoCodigoPagamentoJalralixJatoEstaNaListaDeRegistros.FormaLancamento?.To<int>();
                }

                // Uses the same positional search as the A loop, so the Z must come after this J
                // and before the next detail or batch trailer.
                var numeroDoCodigoPagamentoJalralixJatoEstaNaListaDeZ =
                    BuscaRegistroSeguinte<CitiBankPag240SegmentoZ>(listaDeRegistrosDoArquivoDeRetorno, segmentoJ);

                // J dates are copied as they are, with no DateTime.MinValue fallback.
                // ContaFavorecido and NumeroDaConta each get a new object holding only the bank
                // code.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoJ.TipoMovimento,
                    DataDePagamento = segmentoJ.DataPagamento,
                    CodigoDeBarras = segmentoJ.CodigoDeBarras,
                    NomeDoFavorecido = segmentoJ.NomeBeneficiario,
                    DataDeVencimento = segmentoJ.DataDeVencimento,
                    SeuNumero = segmentoJ.NumeroDocumentoEmpresa,
                    Cedente = new Bancos.EntidadeBancaria
                    {
                        Nome = segmentoJ.NomeBeneficiario
                    },
                    ContaFavorecido = new Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoJ.CodigoDoBanco,
                    },
                    NumeroDaConta = new Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoJ.CodigoDoBanco
                    },
                    ValorDoPagamento = segmentoJ.ValorPagamento,
                    OcorrenciasDeRetorno = segmentoJ.CodigoOcorrencia.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = numeroDoCodigoPagamentoJalralixJatoEstaNaListaDeZ?.AutenticacaoLegislacao ?? ""
                });
            }

            // Each O segment produces one transaction and takes its payment method from the
            // version-012 batch header.
            foreach (var segmentoO in segmentosO)
            {
                var formaDePagamentoGPSConvenio = listaDeRegistrosDoArquivoDeRetorno
                 .Where(c => c.GetType() == typeof(CitiBankPag240HeaderDoLoteV12)).Cast<CitiBankPag240HeaderDoLoteV12>()
                 .FirstOrDefault(x => x.LoteServico == segmentoO.LoteServico);

                if (formaDePagamentoGPSConvenio != null)
                {
                    // Here FormaLancamento is cast straight to the enum without the To<int>
                    // conversion used for the 046 and 031 headers.
                    formaDePagamento = (EnumFormaDePagamento)formaDePagamentoGPSConvenio.FormaLancamento;
                }

                var numeroDoCodigoPagamentoJalralixJatoEstaNaListaDeZ =
                    BuscaRegistroSeguinte<CitiBankPag240SegmentoZ>(listaDeRegistrosDoArquivoDeRetorno, segmentoO);

                // When the due date is DateTime.MinValue, the payment date fills DataDeVencimento,
                // so that field always holds one of the two dates.
                var dataPagamentoOk = segmentoO.DataDeVencimento;

                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoO.TipoMovimento,
                    DataDePagamento = segmentoO.DataPagamento,
                    DataDeVencimento = dataPagamentoOk == DateTime.MinValue ? segmentoO.DataPagamento : dataPagamentoOk,
                    Cedente = new Bancos.EntidadeBancaria
                    {
                        Nome = segmentoO.NomeConcessionariaPagamento
                    },
                    SeuNumero = segmentoO.SeuNumero,
                    ValorDoPagamento = segmentoO.ValorPagamento,
                    NossoNumero = segmentoO.NossoNumero,
                    FormaDePagamento = formaDePagamento,
                    OcorrenciasDeRetorno = segmentoO.CodigoOcorrencia.ListaDeStringsPorGroupDe(2),
                    AutenticacaoDoPagamento = numeroDoCodigoPagamentoJalralixJatoEstaNaListaDeZ?.AutenticacaoLegislacao ?? ""
                });
            }

            // This loop reads the N1 records; the loop variable name is kept as it stands.
            foreach (var segmentoN2Gps in segmentoN1)
            {
                // Matches the version-012 header by the N record's LoteDeServico against the
                // header's LoteServico.
                var formaDePagamentoGPSConvenio = listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(CitiBankPag240HeaderDoLoteV12)).Cast<CitiBankPag240HeaderDoLoteV12>()
                    .FirstOrDefault(x => x.LoteServico == segmentoN2Gps.LoteDeServico);

                if (formaDePagamentoGPSConvenio != null)
                {
                    // Only the N1 loop takes the method from IndicativoFormaPagamento. The O, N2
                    // and N4 loops use FormaLancamento.
                    formaDePagamento = (EnumFormaDePagamento)formaDePagamentoGPSConvenio.IndicativoFormaPagamento.To<int>();
                }

                // Takes the first Z of the same batch whose SequencialDetalhe is above this
                // detail's sequence. Because the list is sorted in ascending order, this is the
                // nearest one. For example, an N1 with sequence 3 in batch 2 and Z records with
                // sequences 4 and 8 in that batch gets the Z with sequence 4. The search has no
                // upper limit within the batch.
                var numeroDoCodigoPagamentoJalralixJatoEstaNaListaDeZ = segmentoZ
                    .FirstOrDefault(x => x.LoteServico == segmentoN2Gps.LoteDeServico && x.SequencialDetalhe > segmentoN2Gps.NumeroSequencialDoRegistroNoLote);

                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoN2Gps.TipoDeMovimento,
                    DataDePagamento = segmentoN2Gps.DataDoPagamento,
                    Cedente = new Bancos.EntidadeBancaria
                    {
                        Nome = segmentoN2Gps.NomeDoContribuinte
                    },
                    ContaFavorecido = new Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoN2Gps.CodigoDoBanco
                    },
                    NumeroDaConta = new Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoN2Gps.CodigoDoBanco
                    },
                    SeuNumero = segmentoN2Gps.NumeroDocumentoEmpresa,
                    ValorDoPagamento = segmentoN2Gps.ValorDoTotalDoPagamento,
                    NossoNumero = segmentoN2Gps.NumeroDoDocumentoBanco,
                    OcorrenciasDeRetorno = segmentoN2Gps.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = numeroDoCodigoPagamentoJalralixJatoEstaNaListaDeZ?.AutenticacaoLegislacao ?? ""
                });
            }

            // N2 uses the same header and Z matching as N1, and it also copies a due date.
            foreach (var segmentoN2Darf in segmentoN2)
            {
                var formaDePagamentoGPSConvenio = listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(CitiBankPag240HeaderDoLoteV12)).Cast<CitiBankPag240HeaderDoLoteV12>()
                    .FirstOrDefault(x => x.LoteServico == segmentoN2Darf.LoteDeServico);

                if (formaDePagamentoGPSConvenio != null)
                {
                    formaDePagamento = (EnumFormaDePagamento)formaDePagamentoGPSConvenio.FormaLancamento;
                }

                // As with N1, this takes the first Z of the same batch with a higher sequence,
                // relying on the list sorted by SequencialDetalhe.
                var numeroDoCodigoPagamentoJalralixJatoEstaNaListaDeZ = segmentoZ
                    .FirstOrDefault(x => x.LoteServico == segmentoN2Darf.LoteDeServico && x.SequencialDetalhe > segmentoN2Darf.NumeroSequencialDoRegistroNoLote);

                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoN2Darf.TipoDeMovimento,
                    DataDePagamento = segmentoN2Darf.DataDoPagamento,
                    DataDeVencimento = segmentoN2Darf.DataDeVencimento,
                    Cedente = new Bancos.EntidadeBancaria
                    {
                        Nome = segmentoN2Darf.NomeDoContribuinte
                    },
                    ContaFavorecido = new Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoN2Darf.CodigoDoBanco
                    },
                    NumeroDaConta = new Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoN2Darf.CodigoDoBanco
                    },
                    SeuNumero = segmentoN2Darf.NumeroDoDocumentoEmpresa,
                    ValorDoPagamento = segmentoN2Darf.ValorDoTotalDoPagamento,
                    NossoNumero = segmentoN2Darf.NumeroDoDocumentoBanco,
                    OcorrenciasDeRetorno = segmentoN2Darf.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = numeroDoCodigoPagamentoJalralixJatoEstaNaListaDeZ?.AutenticacaoLegislacao ?? ""
                });
            }

            // All three N4 codes (22, 23 and 24) come through this single loop and are built the
            // same way.
            foreach (var segmentoN4Gare in segmentoN4)
            {
                var formaDePagamentoGPSConvenio = listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(CitiBankPag240HeaderDoLoteV12)).Cast<CitiBankPag240HeaderDoLoteV12>()
                    .FirstOrDefault(x => x.LoteServico == segmentoN4Gare.LoteDeServico);

                if (formaDePagamentoGPSConvenio != null)
                {
                    formaDePagamento = (EnumFormaDePagamento)formaDePagamentoGPSConvenio.FormaLancamento;
                }

                // Same batch-and-sequence Z lookup as the other N loops.
                var numeroDoCodigoPagamentoJalralixJatoEstaNaListaDeZ = segmentoZ
                    .FirstOrDefault(x => x.LoteServico == segmentoN4Gare.LoteDeServico && x.SequencialDetalhe > segmentoN4Gare.NumeroSequencialDoRegistroNoLote);

                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoN4Gare.TipoDeMovimento,
                    DataDePagamento = segmentoN4Gare.DataDoPagamento,
                    Cedente = new Bancos.EntidadeBancaria
                    {
                        Nome = segmentoN4Gare.NomeDoContribuinte
                    },
                    ContaFavorecido = new Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoN4Gare.CodigoDoBanco
                    },
                    NumeroDaConta = new Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoN4Gare.CodigoDoBanco
                    },
                    SeuNumero = segmentoN4Gare.NumeroDoDocumentoEmpresa,
                    ValorDoPagamento = segmentoN4Gare.ValorDoPagamento,
                    NossoNumero = segmentoN4Gare.NumeroDoDocumentoBanco,
                    OcorrenciasDeRetorno = segmentoN4Gare.CodigosDasOcorrenciasParaRetorno.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = numeroDoCodigoPagamentoJalralixJatoEstaNaListaDeZ?.AutenticacaoLegislacao ?? ""
                });
            }
        }

        /// <summary>
        /// These are the record types that close a detail's group of complements. B, B-Pix, Z, W,
        /// J52 and J52-Pix are left out, so BuscaRegistroSeguinte can skip past them while it looks
        /// for one another.
        /// </summary>
        private static readonly Type[] tiposQueEncerramODetalhe =
        {
            typeof(CitiBankPag240SegmentoA), typeof(CitiBankPag240SegmentoJ), typeof(CitiBankPag240SegmentoO),
            typeof(CitiBankPag240SegmentoN1), typeof(CitiBankPag240SegmentoN2), typeof(CitiBankPag240SegmentoN4),
            typeof(CitiBankPag240TrailerDoLote), typeof(CitiBankPag240TrailerDoLoteV12)
        };

        /// <summary>
        /// Returns the first record of type T after the given detail in file order, before the
        /// next detail or batch trailer, or null when there is none.
        /// </summary>
        private static T BuscaRegistroSeguinte<T>(object[] listaDeRegistros, object detalhe) where T : class
        {
            // Array.IndexOf uses Equals to find the detail's position. If the detail isn't in the
            // array, IndexOf returns -1 and the scan starts at index 0.
            for (var i = Array.IndexOf(listaDeRegistros, detalhe) + 1; i < listaDeRegistros.Length; i++)
            {
                // Uses an exact type comparison, so a search for CitiBankPag240SegmentoB never
                // returns a B-Pix record, and the reverse also holds.
                if (listaDeRegistros[i].GetType() == typeof(T))
                    return (T)listaDeRegistros[i];
                // Take the sequence A1, B1, Z1, A2, Z2, batch trailer. For A1, the B search finds
                // B1 and the Z search finds Z1. For A2, the B search passes Z2, then stops at the
                // trailer and returns null.
                if (tiposQueEncerramODetalhe.Contains(listaDeRegistros[i].GetType()))
                    return null;
            }
            // Reaching the end of the array without a terminator also gives null.
            return null;
        }

        /// <summary>
        /// Building records for an outgoing file isn't supported by this reader, so any call throws
        /// NotSupportedException.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros() => throw new NotSupportedException();
    }
}
