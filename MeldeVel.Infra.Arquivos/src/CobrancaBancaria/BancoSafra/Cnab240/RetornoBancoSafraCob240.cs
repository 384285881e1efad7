/*
 * Reads a Banco Safra CNAB 240 return file and turns it into billing occurrences. A FileHelpers
 * MultiRecordEngine parses each line, and RecordSelector picks the record class from the bank
 * code, record-type and segment characters at fixed positions. The base reader then hands the
 * parsed objects to ConvertaListaDeRegistrosEmOcorrenciaCobranca. That method pairs each T segment
 * with the U segment that follows it in the same batch. Each pair becomes one OcorrenciaCobranca
 * in the inherited ContaCorrenteCobranca object, whose occurrence list is cleared at the start of
 * every conversion.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab240
{
    /// <summary>
    /// Reader for Safra CNAB 240 return files, built on BaseLeitorDeArquivosCobranca.
    /// </summary>
    public class RetornoBancoSafraCob240 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoSafraCob240()
        {
            // Stores the Safra CNAB 240 layout in the inherited LayoutBancario property when the
            // reader is built.
            LayoutBancario = new BancoSafraCob240Layout();
        }

        /// <summary>
        /// Every type RecordSelector can return must be listed here, because the engine only builds
        /// objects of the types it was given.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
                typeof(BancoSafraCob240Header),
                typeof(BancoSafraCob240HeaderLote),
                typeof(BancoSafraCob240SegmentoT),
                typeof(BancoSafraCob240SegmentoU),
                typeof(BancoSafraCob240SegmentoY1),
                typeof(BancoSafraCob240SegmentoY3),
                typeof(BancoSafraCob240SegmentoY52),
                typeof(BancoSafraCob240SegmentoY53),
                typeof(BancoSafraCob240TrailerLote),
                typeof(BancoSafraCob240Trailer));
        }

        /// <summary>
        /// Called by the engine once per line, and the line is read by position. The first three
        /// characters must be "422", or the whole read stops with an exception. Header and trailer
        /// records are checked before detail segments. A line that matches no pattern also throws,
        /// so an unexpected record aborts the file rather than being skipped.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (!recordString.StartsWith("422"))
                throw new Exception("Os dados do arquivo não corresponde ao banco [422 - BANCO SAFRA S/A] selecionado");

            if (ValidaHeadersTrailers(recordString, out Type type))
                return type;

            if (ValidaDetalhes(recordString, out Type type1))
                return type1;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        /// <summary>
        /// Uses positions 3 to 7 for the file header ("00000") and file trailer ("99999"), and
        /// positions 7 to 8 for the batch header ("1T"). The batch trailer only needs a "5" at
        /// position 7. These patterns cannot overlap, because the file header and file trailer have
        /// "0" and "9" at position 7.
        /// </summary>
        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoSafraCob240Header);
                return true;
            }

            if (SeForHeaderDoLote(recordString))
            {
                type = typeof(BancoSafraCob240HeaderLote);
                return true;
            }

            if (SeForTrailerDoLote(recordString))
            {
                type = typeof(BancoSafraCob240TrailerLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoSafraCob240Trailer);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// Each detail record needs "3" at position 7, and the segment letter at position 13
        /// separates T, U and Y. Y records are split again by the two characters at position 17. A
        /// Y line with any other code there makes this return false, so RecordSelector throws.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForSegmentoT(recordString))
            {
                type1 = typeof(BancoSafraCob240SegmentoT);
                return true;
            }
            if (SeForSegmentoU(recordString))
            {
                type1 = typeof(BancoSafraCob240SegmentoU);
                return true;
            }
            if (recordString.StartsWith("422") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("Y") && recordString.Substring(17, 2).Equals("01"))
            {
                type1 = typeof(BancoSafraCob240SegmentoY1);
                return true;
            }
            if (recordString.StartsWith("422") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("Y") && recordString.Substring(17, 2).Equals("03"))
            {
                type1 = typeof(BancoSafraCob240SegmentoY3);
                return true;
            }
            if (SeForSegmentoY52(recordString))
            {
                type1 = typeof(BancoSafraCob240SegmentoY52);
                return true;
            }
            if (SeForSegmentoY53(recordString))
            {
                type1 = typeof(BancoSafraCob240SegmentoY53);
                return true;
            }
            type1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("422") && recordString.Substring(3, 5).Equals("00000");
        private static bool SeForHeaderDoLote(string recordString) => recordString.StartsWith("422") && recordString.Substring(7, 2).Equals("1T");
        private static bool SeForTrailerDoLote(string recordString) => recordString.StartsWith("422") && recordString.Substring(7, 1).Equals("5");
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("422") && recordString.Substring(3, 5).Equals("99999");
        private static bool SeForSegmentoT(string recordString) => recordString.StartsWith("422") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("T");
        private static bool SeForSegmentoU(string recordString) => recordString.StartsWith("422") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("U");
        /// <summary>
        /// Y segments are further split by the two characters at index 17 (01, 03, 52 or 53).
        /// </summary>
        private static bool SeForSegmentoY52(string recordString) => recordString.StartsWith("422") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("Y") && recordString.Substring(17, 2).Equals("52");
        private static bool SeForSegmentoY53(string recordString) => recordString.StartsWith("422") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("Y") && recordString.Substring(17, 2).Equals("53");

        /// <summary>
        /// Only the file header, batch headers, T segments and U segments go into the result.
        /// </summary>
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso = null)
        {
            // The list is emptied first, so reading a second file with the same instance does not
            // keep the occurrences of the first one.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            var header = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoSafraCob240Header)).Cast<BancoSafraCob240Header>().FirstOrDefault();
            var headersLote = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoSafraCob240HeaderLote)).Cast<BancoSafraCob240HeaderLote>();
            var segmentosT = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoSafraCob240SegmentoT)).Cast<BancoSafraCob240SegmentoT>().ToList();
            var segmentosU = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoSafraCob240SegmentoU)).Cast<BancoSafraCob240SegmentoU>().ToList();

            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Keeps only the file-name part of the stored path, so "C:\ret\a.ret" becomes
                // "a.ret".
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }
            var tabelas = new TabelasDoBancoSafra240();
            // This is the Safra table of occurrence codes, each with its status and known motive
            // codes, used below to describe each T segment.
            var tabela = tabelas.OcorrenciaBancarias();

            foreach (var headerLote in headersLote)
            {
                // T segments are grouped by the batch number of each batch header. A T segment
                // whose batch has no header is never converted.
                var segmentosTDoLote = segmentosT.Where(t => t.LoteDeServico == headerLote.LoteDeServico).ToList();
                int i = 0;
                var totalDeRegistros = segmentosTDoLote.Count();
                foreach (var segmentoT in segmentosTDoLote)
                {
                    i++;

                    // Reports progress on every 500th T segment of a batch. With 1200 segments the
                    // callback runs at 500 and 1000, and not at the end.
                    if (i % 500 == 0)
                    {
                        var progressoMsg = $"Realizando a leitura do arquivo, ocorrências lidas {i} de {totalDeRegistros}";
                        progresso?.Invoke(i, totalDeRegistros, progressoMsg);
                    }

                    // The U segment belongs to the T segment whose batch matches and whose
                    // sequence number is one higher. A T with sequence "00041" takes the U with
                    // sequence 42. A T segment without such a U produces no occurrence.
                    var segmentoU = segmentosU.FirstOrDefault(u => u.LoteDeServico == segmentoT.LoteDeServico && u.SequencialRegistroLote.To<int>() == segmentoT.SequencialRegistroLote.To<int>() + 1);
                    if (segmentoU == null) continue;
                    var motivos = segmentoT.MotivosOcorrencia.ListaDeStringsPorGroupDe(2);
                    // Gives null when the return code is not in the table. Then no motive can be
                    // matched, and every motive keeps its raw code with an empty description.
                    var ocorrencia = tabela.FirstOrDefault(x => x.Codigo == segmentoT.CodigoMovimentoRetorno);
                    var motivoOcorrencia = new List<MotivoOcorrencia>();
                    foreach (string motivo in motivos)
                    {
                        var motivoBancario = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                        // A "00" motive that the table does not list is dropped. Other unknown
                        // codes are kept with an empty description.
                        if (motivoBancario == null && motivo == "00") continue;

                        var motivoOcorrenciaEnvio = new MotivoOcorrencia
                        {
                            Codigo = motivoBancario?.Codigo ?? motivo,
                            Descricao = motivoBancario?.Descricao ?? "",
                        };
                        motivoOcorrencia.Add(motivoOcorrenciaEnvio);
                    }

                    var dt = segmentoU.DataOcorrencia.ConverteStringParaData("ddMMyyyy");
                    var dcr = segmentoU.DataCredito.ConverteStringParaData("ddMMyyyy");
                    // Counts as a payment when the credit date is not DateTime.MinValue and the
                    // net credit is above zero.
                    bool pgt = dcr != DateTime.MinValue && segmentoU.ValorLiquidoCredito > 0;
                    List<int> ocorrenciaPago = new List<int>() { StatusDeBoletoEnum.Baixado.To<int>(), StatusDeBoletoEnum.BaixaEmCartorio.To<int>(), StatusDeBoletoEnum.BaixaDescontado.To<int>() };
                    // A code whose status is Baixado, BaixaEmCartorio or BaixaDescontado can still
                    // count as a payment without a credit date. When the net credit is above zero,
                    // the occurrence date stands in as the credit date.
                    if (!pgt && ocorrencia != null && ocorrenciaPago.Contains(ocorrencia.StatusTitulo.To<int>()) && segmentoU.ValorLiquidoCredito > 0)
                    {
                        dcr = dt;
                        pgt = true;
                    }
                    else if (!pgt && ocorrencia != null && ocorrenciaPago.Contains(ocorrencia.StatusTitulo.To<int>()) && dcr != DateTime.MinValue)
                    {
                        pgt = true;
                    }

                    var nossoNumero = segmentoT.NossoNumero?.Trim();
                    var ocorrenciaCobranca = new OcorrenciaCobranca
                    {
                        NossoNumero = nossoNumero,
                        Banco = segmentoT.Banco,
                        DataCredito = dcr.ConverteDataParaString("dd/MM/yyyy"),
                        OcorrenciaCodigo = segmentoT.CodigoMovimentoRetorno,
                        ValorCredito = segmentoU.ValorLiquidoCredito,
                        Carteira = segmentoT.CodigoCarteira,
                        Agencia = segmentoT.AgenciaCobranca,
                        DataOcorrencia = dt.ConverteDataParaString("dd/MM/yyyy"),
                        MotivosOcorrencia = motivoOcorrencia,
                        NumeroControle = segmentoT.UsoEmpresa?.TrimStart('0').Trim(),
                        NumeroDocumento = segmentoT.NumeroDocumento,
                        ValorPago = segmentoU.ValorPago == 0 ? segmentoT.ValorDoTitulo : segmentoU.ValorPago,
                        ValorMultaPaga = segmentoU.ValosAcrescimos,
                        ValorAbatimento = segmentoU.ValorAbatimentos,
                        ValorIof = segmentoU.ValorIof,
                        ValorTaxaCobranca = segmentoT.ValorTarifas,
                        ValorDesconto = segmentoU.ValorDescontos,
                        Pagamento = pgt
                    };
                    ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
                }
            }

        }

        /// <summary>
        /// Fills the inherited ContaCorrenteCobranca from the parsed records and returns that same
        /// object.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo);
            return ContaCorrenteCobranca;
        }
    }
}
