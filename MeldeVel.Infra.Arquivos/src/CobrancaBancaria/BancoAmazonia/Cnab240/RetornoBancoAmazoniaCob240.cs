/*
 * Reads a 240-column collection return file from bank 003 and turns it into the occurrence list of
 * the ContaCorrenteCobranca held by the base reader. FileHelpers' MultiRecordEngine calls
 * RecordSelector for each line, which checks the bank code and then chooses a record type from the
 * batch and record-type columns and, for detail lines, the segment letter and Y subtype.
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca passes the parsed objects to
 * PreencheListaDeRegistro. That method reads the file header, groups segment T records by batch,
 * pairs each with the U segment that follows it, and builds one OcorrenciaCobranca per pair. Y
 * segments and both trailers are parsed but not used when building occurrences.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAmazonia.Cnab240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAmazonia.Cnab240
{
    public class RetornoBancoAmazoniaCob240 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoAmazoniaCob240()
        {
            LayoutBancario = new BancoAmazoniaCob240Layout();
        }

        /// <summary>
        /// FileHelpers calls RecordSelector once per input line and instantiates whichever listed
        /// type it returns.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every record type RecordSelector can return must be listed here.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector), typeof(BancoAmazoniaCob240Header), typeof(BancoAmazoniaCob240HeaderLote), typeof(BancoAmazoniaCob240SegmentoT), typeof(BancoAmazoniaCob240SegmentoU), typeof(BancoAmazoniaCob240SegmentoY1), typeof(BancoAmazoniaCob240SegmentoY3), typeof(BancoAmazoniaCob240SegmentoY52), typeof(BancoAmazoniaCob240SegmentoY53), typeof(BancoAmazoniaCob240TrailerLote), typeof(BancoAmazoniaCob240Trailer));
        }

        /// <summary>
        /// A line from another bank throws before any type test. Header and trailer patterns are
        /// tried before detail patterns, and a line matching none throws with the line text in the
        /// message. The tests read fixed offsets with Substring, so a line starting with 003 but
        /// shorter than those offsets raises ArgumentOutOfRangeException instead.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (!recordString.StartsWith("003")) throw new Exception("Os dados do arquivo não corresponde ao banco [003 - BANCO DA AMAZÔNIA] selecionado");

            if (ValidaHeadersTrailers(recordString, out var type1))
                return type1;

            if (ValidaDetalhes(recordString, out var type2))
                return type2;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        /// <summary>
        /// Tests for the file header, batch header, batch trailer and file trailer in that order,
        /// and returns the first match through type. The patterns cannot overlap: the file header
        /// and file trailer need 0 and 9 in column 8, and the batch header and batch trailer need 1
        /// and 5.
        /// </summary>
        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoAmazoniaCob240Header);
                return true;
            }

            if (SeForHeaderDoLote(recordString))
            {
                type = typeof(BancoAmazoniaCob240HeaderLote);
                return true;
            }

            if (SeForTrailerDoLote(recordString))
            {
                type = typeof(BancoAmazoniaCob240TrailerLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoAmazoniaCob240Trailer);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// Detail lines carry record type 3 in column 8, and column 14 holds the segment letter.
        /// For Y segments, columns 18–19 choose subtype 01, 03, 52 or 53. A Y line with any other
        /// subtype returns false, so RecordSelector throws for it.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForSegmentoT(recordString))
            {
                type1 = typeof(BancoAmazoniaCob240SegmentoT);
                return true;
            }

            if (SeForSegmentoU(recordString))
            {
                type1 = typeof(BancoAmazoniaCob240SegmentoU);
                return true;
            }

            if (recordString.StartsWith("003") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("Y") && recordString.Substring(17, 2).Equals("01"))
            {
                type1 = typeof(BancoAmazoniaCob240SegmentoY1);
                return true;
            }

            if (recordString.StartsWith("003") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("Y") && recordString.Substring(17, 2).Equals("03"))
            {
                type1 = typeof(BancoAmazoniaCob240SegmentoY3);
                return true;
            }

            if (SeForSegmentoY52(recordString))
            {
                type1 = typeof(BancoAmazoniaCob240SegmentoY52);
                return true;
            }

            if (SeForSegmentoY53(recordString))
            {
                type1 = typeof(BancoAmazoniaCob240SegmentoY53);
                return true;
            }

            type1 = null;
            return false;
        }

        #region Private Functions
        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // && binds tighter than ||, so this means bank 003 with columns 4–8 equal to 00000 or
            // 00010, that is, batch 0000 or 0001 with record type 0.
            return recordString.StartsWith("003") && recordString.Substring(3, 5).Equals("00000") || recordString.StartsWith("003") && recordString.Substring(3, 5).Equals("00010");
        }

        private static bool SeForHeaderDoLote(string recordString)
        {
            // Only column 8 is tested, so any batch number with record type 1 matches.
            return recordString.StartsWith("003") && recordString.Substring(7, 1).Equals("1");
        }

        private static bool SeForTrailerDoLote(string recordString)
        {
            return recordString.StartsWith("003") && recordString.Substring(7, 1).Equals("5");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("003") && recordString.Substring(3, 5).Equals("99999");
        }

        private static bool SeForSegmentoT(string recordString)
        {
            return recordString.StartsWith("003") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("T");
        }

        private static bool SeForSegmentoU(string recordString)
        {
            return recordString.StartsWith("003") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("U");
        }

        private static bool SeForSegmentoY52(string recordString)
        {
            return recordString.StartsWith("003") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("Y") && recordString.Substring(17, 2).Equals("52");
        }

        private static bool SeForSegmentoY53(string recordString)
        {
            return recordString.StartsWith("003") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("Y") && recordString.Substring(17, 2).Equals("53");
        }

        /// <summary>
        /// Clears OcorrenciasCobranca first, so each call replaces the previous results instead of
        /// adding to them. T and U segments are filtered once into lists. Batch headers stay a lazy
        /// query that the loop below enumerates.
        /// </summary>
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Only the first file header found is used. Without one, the account's date, file name
            // and bank keep whatever values they already had.
            var header = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoAmazoniaCob240Header))
                .Cast<BancoAmazoniaCob240Header>()
                .FirstOrDefault();

            var lotesHeader = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoAmazoniaCob240HeaderLote))
                .Cast<BancoAmazoniaCob240HeaderLote>();

            var segmentosT = (listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoAmazoniaCob240SegmentoT))
                .Cast<BancoAmazoniaCob240SegmentoT>()).ToList();

            var segmentoU = (listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoAmazoniaCob240SegmentoU))
                .Cast<BancoAmazoniaCob240SegmentoU>()).ToList();

            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Reduces whatever path was stored to its final file name component, so a path
                // ending in ret.txt becomes ret.txt.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            var ocorrencias = new TabelasDoBancoAmazonia().OcorrenciaBancarias();
            foreach (var headerLote in lotesHeader)
            {
                // Batches are matched by exact string equality on LoteDeServico, so a T segment
                // whose batch number has no batch header is never read.
                var registros = segmentosT.Where(t => t.LoteDeServico == headerLote.LoteDeServico).ToList();
                var count = 0;
                var total = registros.Count;
                foreach (var segmentoT in registros)
                {
                    count++;
                    // Progress is reported on every 500th T segment of a batch only. With 1200
                    // segments, the callback fires at 500 and 1000 and not for the final 200. A
                    // null callback is skipped.
                    if (count % 500 == 0)
                    {
                        var m = $"Realizando a leitura do arquivo, ocorrências lidas {count} de {total}";
                        progresso?.Invoke(count, total, m);
                    }

                    // The partner is the U segment in the same batch whose sequence number, read
                    // as int, is one higher, e.g. T at 00007 pairs with U at 00008. A T with no
                    // such U produces no occurrence. The whole U list is scanned for every T.
                    var u = segmentoU.FirstOrDefault(s => s.LoteDeServico == segmentoT.LoteDeServico && s.SequencialRegistroLote.To<int>() == segmentoT.SequencialRegistroLote.To<int>() + 1);
                    if (u == null)
                        continue;

                    // The motive codes come from the groups of MotivosOcorrencia, and each is
                    // looked up under the table entry whose Codigo equals the T segment's movement
                    // code.
                    var motivos = segmentoT.MotivosOcorrencia.ListaDeStringsPorGroupDe(2);

                    var ocorrenciasBanco = ocorrencias.FirstOrDefault(x => x.Codigo == segmentoT.CodigoMovimentoRetorno);
                    var motivosOcorrencia = new List<MotivoOcorrencia>();
                    foreach (var motivo in motivos)
                    {
                        var motivoOcorrencia = ocorrenciasBanco?.Motivos?.FirstOrDefault(mo => mo.Codigo == motivo);
                        // A 00 motive absent from the table is dropped. Any other code missing
                        // from the table, including the case where the movement code has no table
                        // entry, is kept with its raw code and an empty description.
                        if (motivoOcorrencia == null && motivo == "00")
                            continue;

                        var m = new MotivoOcorrencia
                        {
                            Codigo = motivoOcorrencia?.Codigo ?? motivo,
                            Descricao = motivoOcorrencia?.Descricao ?? ""
                        };

                        motivosOcorrencia.Add(m);
                    }

                    var dataCredito = u.DataCredito.ConverteStringParaData("ddMMyyyy");
                    // A payment is marked only when the parsed credit date is not
                    // DateTime.MinValue and the net credit is above zero. A zero or negative net
                    // amount is never a payment.
                    var pagamento = dataCredito != DateTime.MinValue && u.ValorLiquidoCredito > 0;

                    var dataOcorrencia = u.DataOcorrencia.ConverteStringParaData("ddMMyyyy");

                    // NumeroControle strips leading zeros and then surrounding blanks, so 000123
                    // followed by spaces becomes 123, and it stays null when UsoEmpresa is null.
                    // ValorPago falls back to the title amount from segment T when the U segment
                    // reports 0. Both dates are written back as dd/MM/yyyy text.
                    var ocorrenciaCobranca = new OcorrenciaCobranca
                    {
                        NossoNumero = segmentoT.NossoNumero.RemovaEspacos(),
                        Banco = segmentoT.Banco,
                        DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                        OcorrenciaCodigo = segmentoT.CodigoMovimentoRetorno,
                        ValorCredito = u.ValorLiquidoCredito,
                        Carteira = segmentoT.CodigoCarteira,
                        Agencia = segmentoT.AgenciaCobranca,
                        DataOcorrencia = dataOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
                        MotivosOcorrencia = motivosOcorrencia,
                        NumeroControle = segmentoT.UsoEmpresa?.TrimStart('0').Trim(),
                        NumeroDocumento = segmentoT.NumeroDocumento,
                        ValorPago = u.ValorPago == 0 ? segmentoT.ValorDoTitulo : u.ValorPago,
                        ValorMultaPaga = u.ValosAcrescimos,
                        ValorAbatimento = u.ValorAbatimentos,
                        ValorIof = u.ValorIof,
                        ValorTaxaCobranca = segmentoT.ValorTarifas,
                        ValorDesconto = u.ValorDescontos,
                        Pagamento = pagamento
                    };

                    ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
                }
            }
        }

        #endregion

        /// <summary>
        /// Fills the ContaCorrenteCobranca held by the base reader and returns that same instance,
        /// not a new object.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
