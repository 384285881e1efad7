/*
 * Reads a Banrisul CNAB240 collection return file and turns its records into collection
 * occurrences. The FileHelpers MultiRecordEngine calls RecordSelector for each line, which picks a
 * record class from the bank code, record type, segment letter and Y code.
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca then replaces the occurrences held in
 * ContaCorrenteCobranca. Within each lot, a T segment is paired with the U segment whose sequence
 * is one higher, and optionally with a later Y4 carrying Pix data. Occurrence and reason codes are
 * resolved against TabelasDoBancoBanrisul240.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnab240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

#endregion

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnab240 {
    /// <summary>
    /// Implementação de leitura de arquivo de retorno de transações de cobrança do Banco Banrisul
    /// layout CNAB240
    /// </summary>
    public class RetornoBancoBanrisulCob240 : BaseLeitorDeArquivosCobranca {
        /// <summary>
        /// Sets the layout the base reader uses for this bank's files.
        /// </summary>
        public RetornoBancoBanrisulCob240() {
            LayoutBancario = new BancoBanrisulCob240Layout();
        }

        /// <summary>
        /// Registers the record classes the engine can build; each line is parsed into whichever of
        /// them RecordSelector returns.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
            => new MultiRecordEngine(RecordSelector,
                                     typeof(BancoBanrisulCob240Header),
                                     typeof(BancoBanrisulCob240HeaderLote),
                                     typeof(BancoBanrisulCob240SegmentoT),
                                     typeof(BancoBanrisulCob240SegmentoU),
                                     typeof(BancoBanrisulCob240SegmentoY1),
                                     typeof(BancoBanrisulCob240SegmentoY3),
                                     typeof(BancoBanrisulCob240SegmentoY4),
                                     typeof(BancoBanrisulCob240SegmentoY52),
                                     typeof(BancoBanrisulCob240SegmentoY53),
                                     typeof(BancoBanrisulCob240TrailerLote),
                                     typeof(BancoBanrisulCob240Trailer));

        /// <summary>
        /// The engine calls this for every line. A line that does not start with bank code 041, or
        /// that matches no header, trailer or detail pattern, throws, so parsing stops at that line
        /// instead of skipping it.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString) {
            if (!recordString.StartsWith("041")) throw new Exception("Os dados do arquivo não corresponde ao banco [041 - BANCO BANRISUL] selecionado");
            // The two groups cannot both match a line. Header and trailer tests need record type
            // 0, 1, 5 or 9, while detail tests need type 3.
            if (ValidaHeadersTrailers(recordString, out var type))
                return type;

            if (ValidaDetalhes(recordString, out var type1))
                return type1;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type) {
            if (SeForHeaderDoArquivo(recordString)) {
                type = typeof(BancoBanrisulCob240Header);
                return true;
            }

            if (SeForHeaderDoLote(recordString)) {
                type = typeof(BancoBanrisulCob240HeaderLote);
                return true;
            }

            if (SeForTrailerDoLote(recordString)) {
                type = typeof(BancoBanrisulCob240TrailerLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString)) {
                type = typeof(BancoBanrisulCob240Trailer);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1) {
            if (SeForSegmentoT(recordString)) {
                type1 = typeof(BancoBanrisulCob240SegmentoT);
                return true;
            }

            if (SeForSegmentoU(recordString)) {
                type1 = typeof(BancoBanrisulCob240SegmentoU);
                return true;
            }

            if (SeForSegmentoY(recordString, "01")) {
                type1 = typeof(BancoBanrisulCob240SegmentoY1);
                return true;
            }

            // Optional code 03 (e-mail and Pix) or 04 is read as Y4, whose first fields are Y3's.
            if (SeForSegmentoY(recordString, "03") || SeForSegmentoY(recordString, "04")) {
                type1 = typeof(BancoBanrisulCob240SegmentoY4);
                return true;
            }

            if (SeForSegmentoY52(recordString)) {
                type1 = typeof(BancoBanrisulCob240SegmentoY52);
                return true;
            }

            if (SeForSegmentoY53(recordString)) {
                type1 = typeof(BancoBanrisulCob240SegmentoY53);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// This reader only converts parsed records, so calling this throws NotSupportedException.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros() {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Indexes are zero-based. Indexes 3 to 6 hold the lot number and index 7 the record type,
        /// so "00000" means lot 0000 with type 0.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("041") && recordString.Substring(3, 5).Equals("00000");

        /// <summary>
        /// A lot header is record type 1 followed by operation "T" at index 8.
        /// </summary>
        private static bool SeForHeaderDoLote(string recordString) => recordString.StartsWith("041") && recordString.Substring(7, 2).Equals("1T");

        private static bool SeForTrailerDoLote(string recordString) => recordString.StartsWith("041") && recordString.Substring(7, 1).Equals("5");

        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("041") && recordString.Substring(7, 1).Equals("9");

        /// <summary>
        /// Detail records are type 3, and index 13 holds the segment letter.
        /// </summary>
        private static bool SeForSegmentoT(string recordString) => recordString.StartsWith("041") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("T");

        private static bool SeForSegmentoU(string recordString) => recordString.StartsWith("041") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("U");

        /// <summary>
        /// Y segments are told apart by the two characters at indexes 17 and 18. This is the same
        /// test as SeForSegmentoY with "52".
        /// </summary>
        private static bool SeForSegmentoY52(string recordString) => recordString.StartsWith("041") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("Y") && recordString.Substring(17, 2).Equals("52");

        private static bool SeForSegmentoY53(string recordString) => recordString.StartsWith("041") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("Y") && recordString.Substring(17, 2).Equals("53");

        private static bool SeForSegmentoY(string recordString, string codigo) => recordString.StartsWith("041") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("Y") && recordString.Substring(17, 2).Equals(codigo);

        /// <summary>
        /// Builds one OcorrenciaCobranca per T segment that has a matching U and appends it to
        /// ContaCorrenteCobranca. Progress, when a callback is given, is reported per lot.
        /// </summary>
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso = null) {
            // Clearing first means a repeated conversion replaces the previous results instead of
            // adding to them.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Matching uses exact GetType equality, so only records of these exact classes are
            // picked up. Only the first file header is used.
            var header = listaDeRegistrosDoArquivo
                        .Where(c => c.GetType() == typeof(BancoBanrisulCob240Header))
                        .Cast<BancoBanrisulCob240Header>()
                        .FirstOrDefault();

            var headerLotes = listaDeRegistrosDoArquivo
                             .Where(c => c.GetType() == typeof(BancoBanrisulCob240HeaderLote))
                             .Cast<BancoBanrisulCob240HeaderLote>();

            var segmentosT = listaDeRegistrosDoArquivo
                            .Where(c => c.GetType() == typeof(BancoBanrisulCob240SegmentoT))
                            .Cast<BancoBanrisulCob240SegmentoT>()
                            .ToList();

            var segmentosU = listaDeRegistrosDoArquivo
                            .Where(c => c.GetType() == typeof(BancoBanrisulCob240SegmentoU))
                            .Cast<BancoBanrisulCob240SegmentoU>()
                            .ToList();

            // Only Y4 segments are gathered. Y1, Y52 and Y53 records are parsed but not read here.
            var segmentosY = listaDeRegistrosDoArquivo
                            .Where(c => c.GetType() == typeof(BancoBanrisulCob240SegmentoY4))
                            .Cast<BancoBanrisulCob240SegmentoY4>()
                            .ToList();

            // Without a file header, the date, name and bank keep whatever values they already
            // had.
            if (header != null) {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Strips any directory part from the stored name and keeps only the file name.
                ContaCorrenteCobranca.NomeArquivo   = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco         = header.Banco;
            }

            var tabelas = new TabelasDoBancoBanrisul240();
            var ocorrencias = tabelas.OcorrenciaBancarias().ToList();
            // T segments are tied to a lot through LoteDeServico. A T whose lot has no lot header
            // is never processed.
            foreach (var headerLote in headerLotes) {
                var ocorrenciasLote = segmentosT.Where(t => t.LoteDeServico == headerLote.LoteDeServico).ToList();
                int linha                                 = 0;
                int total                                 = ocorrenciasLote.Count;
                foreach (var segmentoT in ocorrenciasLote) {
                    linha++;
                    // With 1200 T segments in a lot, progress is reported at 500 and 1000 only.
                    // The counter restarts for each lot.
                    if (linha % 500 == 0) {
                        var mensagem = $"Realizando a leitura do arquivo, ocorrências lidas {linha} de {total}";
                        progresso?.Invoke(linha, total, mensagem);
                    }

                    // The U must carry the T's sequence plus one in the same lot. For example, T 5
                    // needs U 6. Both sequences are converted to int before comparing.
                    var u = segmentosU
                           .FirstOrDefault(u1 => u1.LoteDeServico == segmentoT.LoteDeServico &&
                                                 u1.SequencialRegistroLote.To<int>() == segmentoT.SequencialRegistroLote.To<int>() + 1);

                    // A T with no matching U produces no occurrence.
                    if (u == null)
                        continue;

                    // This takes the first Y4 in the lot whose sequence comes after the U and before
                    // the next T. For example, with T 5, U 6 and next T 9, a Y4 numbered 7 or 8 qualifies.
                    var proximoT = ocorrenciasLote
                                  .Select(t => t.SequencialRegistroLote.To<int>())
                                  .Where(s => s > segmentoT.SequencialRegistroLote.To<int>())
                                  .DefaultIfEmpty(int.MaxValue)
                                  .Min();
                    var y4 = segmentosY
                            .FirstOrDefault(u1 => u1.LoteDeServico == segmentoT.LoteDeServico &&
                                                  u1.SequencialRegistroLote.To<int>() > segmentoT.SequencialRegistroLote.To<int>() + 1 &&
                                                  u1.SequencialRegistroLote.To<int>() < proximoT);

                    // The reason field is split into two-character codes. For example, "1500"
                    // becomes "15" and "00".
                    var motivos = segmentoT.MotivosOcorrencia.ListaDeStringsPorGroupDe(2);
                    // If the movement code is not in the table, ocorrencia is null. Reasons then
                    // keep their raw codes with empty descriptions, and the write-off status
                    // checks below are skipped.
                    var ocorrencia = ocorrencias
                                    .FirstOrDefault(x => x.Codigo == segmentoT.CodigoMovimentoRetorno);

                    var motivosDaOcorrencia = new List<MotivoOcorrencia>();
                    foreach (var motivo in motivos) {
                        OcorrenciaBancariaMotivo motivoDaOcorrencia = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                        // A "00" reason is dropped unless the table defines it. Other unknown
                        // codes are kept with an empty description.
                        if (motivoDaOcorrencia == null && motivo == "00")
                            continue;

                        var add = new MotivoOcorrencia {
                            Codigo    = motivoDaOcorrencia?.Codigo ?? motivo,
                            Descricao = motivoDaOcorrencia?.Descricao ?? ""
                        };
                        motivosDaOcorrencia.Add(add);
                    }

                    var dataOcorrencia    = ExtensoesDeString.ConverteStringParaData(u.DataOcorrencia, "ddMMyyyy");
                    var dataDeCredito     = ExtensoesDeString.ConverteStringParaData(u.DataCredito, "ddMMyyyy");
                    // The code treats DateTime.MinValue as no date. A payment needs a credit date
                    // and a net credit above zero.
                    var emPagamento       = dataDeCredito != DateTime.MinValue && u.ValorLiquidoCredito > 0;
                    var statusDosPagamentos = new List<int> {
                        StatusDeBoletoEnum.Baixado.To<int>(),
                        StatusDeBoletoEnum.BaixaEmCartorio.To<int>(),
                        StatusDeBoletoEnum.BaixaDescontado.To<int>()
                    };
                    // For the write-off statuses, a missing credit date is filled in. For example,
                    // with no credit date, a net credit of 50 and status Baixado, the occurrence
                    // date becomes the credit date and the entry counts as a payment.
                    if (!emPagamento && ocorrencia != null &&
                        statusDosPagamentos.Contains(ocorrencia.StatusTitulo.To<int>()) &&
                        u.ValorLiquidoCredito > 0) {
                        dataDeCredito = dataOcorrencia;
                        emPagamento   = true;
                    }
                    else
                    if (!emPagamento && ocorrencia != null &&
                        statusDosPagamentos.Contains(ocorrencia.StatusTitulo.To<int>()) &&
                        dataDeCredito != DateTime.MinValue) {
                        // Reached for a write-off status when a credit date exists but the net
                        // credit is zero or less. The entry still counts as a payment.
                        emPagamento = true;
                    }

                    var nossoNumero = segmentoT.NossoNumero?.Trim();
                    // ValorPago falls back to the T's ValorDoTitulo when the U reports 0.
                    // NumeroControle drops leading zeros and then spaces, so "000123  " becomes
                    // "123".
                    var ocorrenciaDeCobranca =
                        new OcorrenciaCobranca {
                            NossoNumero         = nossoNumero,
                            Banco               = segmentoT.Banco,
                            DataCredito         = dataDeCredito.ConverteDataParaString("dd/MM/yyyy"),
                            OcorrenciaCodigo    = segmentoT.CodigoMovimentoRetorno,
                            ValorCredito        = u.ValorLiquidoCredito,
                            Carteira            = segmentoT.CodigoCarteira,
                            Agencia             = segmentoT.AgenciaCobranca,
                            DataOcorrencia      = dataOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
                            MotivosOcorrencia   = motivosDaOcorrencia,
                            NumeroControle      = segmentoT.UsoEmpresa?.TrimStart('0').Trim(),
                            NumeroDocumento     = segmentoT.NumeroDocumento,
                            ValorPago           = u.ValorPago == 0 ? segmentoT.ValorDoTitulo : u.ValorPago,
                            ValorMultaPaga      = u.ValosAcrescimos,
                            ValorAbatimento     = u.ValorAbatimentos,
                            ValorIof            = u.ValorIof,
                            ValorTaxaCobranca   = segmentoT.ValorTarifas,
                            ValorDesconto       = u.ValorDescontos,
                            Pagamento           = emPagamento
                        };

                    // Pix fields are set only when a Y4 was found between this U and the next T.
                    // The QR code is built from the Pix link.
                    if (y4 != null) {
                        var qrcode = new BolePix(y4.LinkUrlPix).RetornoQrCode();
                        ocorrenciaDeCobranca.QrCodePix = qrcode;
                        ocorrenciaDeCobranca.LinkUrlPix = y4.LinkUrlPix;
                        ocorrenciaDeCobranca.TxIdPix    = y4.TxIdPix;
                    }

                    ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaDeCobranca);
                }
            }
        }

        /// <summary>
        /// The progress callback is not passed on. The method fills the ContaCorrenteCobranca
        /// object and returns it.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso) {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo);
            return ContaCorrenteCobranca;
        }
    }
}
