/*
 * Reads a CNAB 240 collection return file for bank code 755 and turns its lines into collection
 * occurrences. FileHelpers' MultiRecordEngine calls RecordSelector on each line, which checks the
 * bank prefix, then the header and trailer tests, then the detail segment tests, and maps the line
 * to one record type or throws. After parsing, ConvertaListaDeRegistrosEmOcorrenciaCobranca passes
 * the parsed objects to PreencheListaDeRegistro. That method walks each lot header, pairs each T
 * segment with the U segment right after it in the same lot, and resolves reason codes against the
 * bank's occurrence table. It adds one OcorrenciaCobranca per pair to the inherited
 * ContaCorrenteCobranca, which is cleared first.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

using FileHelpers;

using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOfAmerica.Cnab240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOfAmerica.Cnab240
{
    /// <summary>
    /// Classe que fara a leitura do retorno de cobranca no padrao do Bank of America 240
    /// </summary>
    public class RetornoBancoOfAmericaCob240 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoOfAmericaCob240()
        {
            LayoutBancario = new BancoOfAmericaCob240Layout();
        }

        /// <summary>
        /// Registers the seven record types the engine may build, so any type RecordSelector
        /// returns must be one of these.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        { return new MultiRecordEngine(RecordSelector, typeof(BancoOfAmericaCob240Header), typeof(BancoOfAmericaCob240HeaderLote), typeof(BancoOfAmericaCob240SegmentoT), typeof(BancoOfAmericaCob240SegmentoU), typeof(BancoOfAmericaCob240SegmentoY53), typeof(BancoOfAmericaCob240TrailerLote), typeof(BancoOfAmericaCob240Trailer)); }

        /// <summary>
        /// The order of tests matters. The file header needs "00000" at positions 3 to 7, for
        /// example "75500000...". A lot header needs "1T" at positions 7 and 8. A lot trailer needs
        /// '5' at position 7, and a file trailer needs "99999" at positions 3 to 7. Lines shorter
        /// than the positions checked make Substring throw ArgumentOutOfRangeException.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Any line not starting with "755", an empty line included, stops the whole read with
            // an exception.
            if (!recordString.StartsWith("755")) 
                throw new Exception("Os dados do arquivo não corresponde ao banco [755 - Bank of America] selecionado");

            if (ValidaHeadersTrailers(recordString, out var type))
                return type;

            // Detail lines with '3' at position 7 but a segment other than T, U or Y with "53"
            // fall through to the exception below.
            if (ValidaDetalhes(recordString, out var type1))
                return type1;

            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoOfAmericaCob240Header);
                return true;
            }

            if (SeForHeaderDoLote(recordString))
            {
                type = typeof(BancoOfAmericaCob240HeaderLote);
                return true;
            }

            if (SeForTrailerDoLote(recordString))
            {
                type = typeof(BancoOfAmericaCob240TrailerLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoOfAmericaCob240Trailer);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForSegmentoT(recordString))
            {
                type1 = typeof(BancoOfAmericaCob240SegmentoT);
                return true;
            }

            if (SeForSegmentoU(recordString))
            {
                type1 = typeof(BancoOfAmericaCob240SegmentoU);
                return true;
            }

            if (SeForSegmentoY53(recordString))
            {
                type1 = typeof(BancoOfAmericaCob240SegmentoY53);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// This reader gives no record list; calling this throws NotSupportedException.
        /// </summary>
        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            throw new NotSupportedException();
        }

        #region Validando os registros

        private static bool SeForHeaderDoArquivo(string recordString)
        { return recordString.StartsWith("755") && recordString.Substring(3, 5).Equals("00000"); }

        private static bool SeForHeaderDoLote(string recordString)
        { return recordString.StartsWith("755") && recordString.Substring(7, 2).Equals("1T"); }

        private static bool SeForTrailerDoLote(string recordString)
        { return recordString.StartsWith("755") && recordString.Substring(7, 1).Equals("5"); }

        private static bool SeForTrailerDoArquivo(string recordString)
        { return recordString.StartsWith("755") && recordString.Substring(3, 5).Equals("99999"); }

        /// <summary>
        /// The segment code is the character at position 13, after the record type at 7.
        /// </summary>
        private static bool SeForSegmentoT(string recordString)
        { return recordString.StartsWith("755") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("T"); }

        private static bool SeForSegmentoU(string recordString)
        { return recordString.StartsWith("755") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("U"); }

        /// <summary>
        /// Y segments are accepted only when positions 17 and 18 hold "53".
        /// </summary>
        private static bool SeForSegmentoY53(string recordString)
        { return recordString.StartsWith("755") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("Y") && recordString.Substring(17, 2).Equals("53"); }

        #endregion

        #region Processando arquivo

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first keeps a second conversion on the same instance from adding to earlier
            // results.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Filtering uses exact GetType equality, so only objects of exactly these types match.
            // Only the first file header is used. If there is none, the date, name and bank keep
            // their previous values.
            var headerArquivo = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoOfAmericaCob240Header)).Cast<BancoOfAmericaCob240Header>().FirstOrDefault();
            var segmentosH = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoOfAmericaCob240HeaderLote)).Cast<BancoOfAmericaCob240HeaderLote>();
            var segmentosT = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoOfAmericaCob240SegmentoT)).Cast<BancoOfAmericaCob240SegmentoT>().ToList();
            var segmentosU = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoOfAmericaCob240SegmentoU)).Cast<BancoOfAmericaCob240SegmentoU>().ToList();

            if (headerArquivo != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerArquivo.DataGeracao;
                // Keeps only the file name part of the stored path, e.g. "C:\ret\a.ret" becomes
                // "a.ret".
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerArquivo.Banco;
            }

            var ocorrenciaBancarias = new TabelasDoBancoOfAmerica().OcorrenciaBancarias();

            // T segments whose lot number matches no lot header are never visited.
            foreach (var headerLote in segmentosH)
            {
                var segmentoTs = segmentosT.Where(t => t.LoteDeServico == headerLote.LoteDeServico).ToList();
                var registroAtual = 0;
                var totalRegistros = segmentoTs.Count;

                foreach (var segmentoT in segmentoTs)
                {
                    registroAtual++;

                    // Progress is reported on every 500th T segment of the current lot. With 1200
                    // T segments it fires at 500 and 1000, and a lot with fewer than 500 reports
                    // nothing. The counter restarts for each lot.
                    if (registroAtual % 500 == 0)
                    {
                        var mensagem = string.Format("Realizando a leitura do arquivo, ocorrências lidas {0} de {1}", registroAtual, totalRegistros);
                        progresso?.Invoke(registroAtual, totalRegistros, mensagem);
                    }

                    // The U must share the lot and have a sequence number exactly one above the
                    // T's, e.g. T 00003 pairs with U 00004. A T with no such U is skipped with no
                    // occurrence.
                    var segmentoU = segmentosU.FirstOrDefault(u => u.LoteDeServico == segmentoT.LoteDeServico && u.SequencialRegistroLote.To<int>() == segmentoT.SequencialRegistroLote.To<int>() + 1);

                    if (segmentoU == null) continue;

                    // The reason field is taken two characters at a time and each group is looked
                    // up under the matching movement code.
                    var motivos = segmentoT.MotivosOcorrencia.ListaDeStringsPorGroupDe(2);
                    var ocorrenciaBancaria = ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == segmentoT.CodigoMovimentoRetorno);
                    var motivosOcorrencia = new List<MotivoOcorrencia>();
                    foreach (var motivo in motivos)
                    {
                        var motivoOcorrencia = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                        // A "00" group with no table entry is dropped. Other unknown codes are
                        // kept with an empty description. If the movement code itself is not in
                        // the table, every group other than "00" is kept this way.
                        if (motivoOcorrencia == null && motivo == "00") continue;

                        var motivoOcorrenciaCob = new MotivoOcorrencia { Codigo = motivoOcorrencia?.Codigo ?? motivo, Descricao = motivoOcorrencia?.Descricao ?? "" };
                        motivosOcorrencia.Add(motivoOcorrenciaCob);
                    }

                    var dataCredito = segmentoU.DataCredito.ConverteStringParaData("ddMMyyyy");
                    // Counts as a payment only when the credit date is not DateTime.MinValue and
                    // the net credit is above zero.
                    var pagamento = dataCredito != DateTime.MinValue && segmentoU.ValorLiquidoCredito > 0;
                    var dataOcorrencia = segmentoU.DataOcorrencia.ConverteStringParaData("ddMMyyyy");

                    // Pads to 14 digits and keeps the last 11, e.g. "12345" becomes
                    // "00000000012345" and then "00000012345". Values longer than 11 characters
                    // lose their leading characters.
                    var nossoNumero = segmentoT.NossoNumero.PadLeft(14, '0');
                    // ValorPago falls back to the title value when the U segment's paid value is
                    // zero. NumeroControle strips leading zeros and then surrounding spaces, so
                    // "000ABC " becomes "ABC", and null stays null.
                    var ocorrenciaCob = new OcorrenciaCobranca
                    {
                        NossoNumero = nossoNumero.Substring(nossoNumero.Length - 11),
                        Banco = segmentoT.Banco,
                        DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                        OcorrenciaCodigo = segmentoT.CodigoMovimentoRetorno,
                        ValorCredito = segmentoU.ValorLiquidoCredito,
                        Carteira = segmentoT.CodigoCarteira,
                        Agencia = segmentoT.Agencia,
                        ContaBancaria = segmentoT.NumeroContaCorrente,
                        DataOcorrencia = dataOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
                        MotivosOcorrencia = motivosOcorrencia,
                        NumeroControle = segmentoT.UsoEmpresa?.TrimStart(new char[] { '0' }).Trim(),
                        NumeroDocumento = segmentoT.NumeroDocumento,
                        ValorPago = segmentoU.ValorPago == 0 ? segmentoT.ValorDoTitulo : segmentoU.ValorPago,
                        ValorMultaPaga = segmentoU.Acrescimos,
                        ValorAbatimento = segmentoU.ValorAbatimentos,
                        ValorIof = segmentoU.ValorIof,
                        ValorTaxaCobranca = segmentoT.ValorTarifas,
                        ValorDesconto = segmentoU.ValorDescontos,
                        Pagamento = pagamento
                    };

                    ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCob);
                }
            }
        }

        /// <summary>
        /// Returns the same ContaCorrenteCobranca instance that PreencheListaDeRegistro filled in
        /// place.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }

        #endregion
    }
}
