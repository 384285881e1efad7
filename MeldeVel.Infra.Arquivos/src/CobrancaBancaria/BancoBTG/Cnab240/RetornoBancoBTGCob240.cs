/*
 * Reads a bank collection return file in CNAB 240 layout for bank code 208. A FileHelpers
 * MultiRecordEngine sends each line through RecordSelector, which picks one of eight record
 * classes from fixed character positions. The parsed records then reach
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca, which pairs each T detail segment with the U
 * segment that follows it in the same lot. Each pair becomes one OcorrenciaCobranca on the shared
 * ContaCorrenteCobranca. That object is cleared at the start of every conversion, so its list only
 * holds the most recently read file.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBTG.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBTG.Cnab240
{
    public class RetornoBancoBTGCob240 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBTGCob240()
        {
            LayoutBancario = new BancoBTGCob240Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // RecordSelector may only return types from this list. Y52 and Y53 lines are parsed
            // here but never read by PreencheListaDeRegistro.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector), typeof(BancoBTGCob240Header), typeof(BancoBTGCob240HeaderLote), typeof(BancoBTGCob240SegmentoT), typeof(BancoBTGCob240SegmentoU), typeof(BancoBTGCob240SegmentoY52), typeof(BancoBTGCob240SegmentoY53), typeof(BancoBTGCob240TrailerLote), typeof(BancoBTGCob240Trailer));
        }

        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Every line must start with the bank code 208; any other line throws and stops the
            // whole read. The later checks read up to the 19th character with Substring, so they
            // need full-length lines.
            if (!recordString.StartsWith("208"))
                throw new Exception("Os dados do arquivo não corresponde ao banco [208 - Banco BTG Pactual S.A.] selecionado");

            // Header and trailer tests run before detail tests. A line that matches none of the
            // eight patterns, such as a Y segment with a code other than 52 or 53, ends at the
            // exception below.
            if (ValidaHeadersTrailers(recordString, out var type))
                return type;

            if (ValidaDetalhes(recordString, out var type1))
                return type1;

            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        /// <summary>
        /// Uses the lot number (positions 4-7) and record type (position 8). For example,
        /// "20800000…" is the file header (lot 0000, type 0) and "20899999…" is the file trailer
        /// (lot 9999, type 9). Position 8 alone separates all four cases, so the order of these
        /// tests does not change the result.
        /// </summary>
        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBTGCob240Header);
                return true;
            }

            if (SeForHeaderDoLote(recordString))
            {
                type = typeof(BancoBTGCob240HeaderLote);
                return true;
            }
            if (SeForTrailerDoLote(recordString))
            {
                type = typeof(BancoBTGCob240TrailerLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBTGCob240Trailer);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// Detail records have type 3 at position 8 and the segment letter at position 14. Y
        /// segments are further split by the two characters at positions 18-19.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForSegmentoT(recordString))
            {
                type1 = typeof(BancoBTGCob240SegmentoT);
                return true;
            }

            if (SeForSegmentoU(recordString))
            {
                type1 = typeof(BancoBTGCob240SegmentoU);
                return true;
            }

            if (SeForSegmentoY52(recordString))
            {
                type1 = typeof(BancoBTGCob240SegmentoY52);
                return true;
            }

            if (SeForSegmentoY53(recordString))
            {
                type1 = typeof(BancoBTGCob240SegmentoY53);
                return true;
            }
            type1 = null;
            return false;
        }

        #region Definição do tipo de linha

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("208") && recordString.Substring(3, 5).Equals("00000");
        }

        private static bool SeForHeaderDoLote(string recordString)
        {
            // Compares positions 8-9: record type 1 followed by operation T.
            return recordString.StartsWith("208") && recordString.Substring(7, 2).Equals("1T");
        }

        private static bool SeForTrailerDoLote(string recordString)
        {
            return recordString.StartsWith("208") && recordString.Substring(7, 1).Equals("5");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("208") && recordString.Substring(3, 5).Equals("99999");
        }

        private static bool SeForSegmentoT(string recordString)
        {
            return recordString.StartsWith("208") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("T");
        }

        private static bool SeForSegmentoU(string recordString)
        {
            return recordString.StartsWith("208") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("U");
        }

        private static bool SeForSegmentoY52(string recordString)
        {
            return recordString.StartsWith("208") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("Y") && recordString.Substring(17, 2).Equals("52");
        }

        private static bool SeForSegmentoY53(string recordString)
        {
            return recordString.StartsWith("208") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("Y") && recordString.Substring(17, 2).Equals("53");
        }

        #endregion Definição do tipo de linha

        #region Preenchimento das ocorrencias do arquivo



        /// <summary>
        /// First collects the file header, the lot headers and every T and U segment by exact type.
        /// Then it walks the lots in file order. If two lot headers share a lot number, that lot's
        /// T segments are turned into occurrences once for each header.
        /// </summary>
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            var header = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBTGCob240Header)).Cast<BancoBTGCob240Header>().FirstOrDefault();
            var headersLote = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBTGCob240HeaderLote)).Cast<BancoBTGCob240HeaderLote>();
            var todosSegmentosT = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBTGCob240SegmentoT)).Cast<BancoBTGCob240SegmentoT>().ToList();
            var todosSegmentosU = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBTGCob240SegmentoU)).Cast<BancoBTGCob240SegmentoU>().ToList();

            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Keeps only the file name, dropping any directory part of the path that was
                // already set.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            var ocorrenciaBancarias = new TabelasDoBancoBTG().OcorrenciaBancarias();

            foreach (var headerLote in headersLote)
            {
                // Progress is reported per lot, on every 500th T segment. A lot of 1200 reports at
                // 500 and 1000 but not at its end. A null callback is skipped.
                var segmentosT = todosSegmentosT.Where(t => t.LoteDeServico == headerLote.LoteDeServico).ToList();
                var numeroRegistro = 0;
                var totalRegistros = segmentosT.Count;

                foreach (var segmentoT in segmentosT)
                {
                    numeroRegistro++;

                    if (numeroRegistro % 500 == 0)
                    {
                        var mensagemAtualizandoBaseDeClientes = $"Realizando a leitura do arquivo, ocorrências lidas {numeroRegistro} de {totalRegistros}";
                        progresso?.Invoke(numeroRegistro, totalRegistros, mensagemAtualizandoBaseDeClientes);
                    }

                    // Tem que achar o segmento U correpondente ao Segmento T
                    // Comparação, CNAB 240, Remessa - T Manual 9.1.4, Retorno
                    var segmentoU = todosSegmentosU.FirstOrDefault(u => u.LoteDeServico == segmentoT.LoteDeServico && u.SequencialRegistroLote.To<int>() == segmentoT.SequencialRegistroLote.To<int>() + 1);

                    // A T segment with no matching U produces no occurrence at all. The match
                    // requires the same lot and a U sequence exactly one above the T, so T 00004
                    // pairs only with U 00005.
                    if (segmentoU == null)
                        continue;

                    // The reason field is read in two-character codes. Each code is looked up
                    // under the occurrence whose code equals CodigoMovimentoRetorno in the bank
                    // table.
                    var motivos = segmentoT.MotivosOcorrencia.ListaDeStringsPorGroupDe(2);
                    var ocorrencia = ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == segmentoT.CodigoMovimentoRetorno);
                    var motivosBanco = new List<MotivoOcorrencia>();

                    foreach (var motivo in motivos)
                    {
                        var motivoBanco = ocorrencia != null
                                          ? ocorrencia.Motivos.FirstOrDefault(m => m.Codigo == motivo)
                                          : null;

                        // A "00" code with no table entry is dropped. Other unknown codes are kept
                        // with an empty description, and known codes take the table's description.
                        if (motivoBanco == null && motivo == "00")
                            continue;

                        var ocorrenciaBanco = new MotivoOcorrencia
                        {
                            Codigo = motivoBanco?.Codigo ?? motivo,
                            Descricao = motivoBanco?.Descricao ?? ""
                        };

                        motivosBanco.Add(ocorrenciaBanco);
                    }

                    // Converte Datas
                    var dataCredito = segmentoU.DataCredito.ConverteStringParaData("ddMMyyyy");
                    // Counts as a payment only when the credit date is not DateTime.MinValue and
                    // the net credit is above zero. A dated credit of 0.00 is therefore not a
                    // payment.
                    var ocorrenciaCredito = dataCredito != DateTime.MinValue && segmentoU.ValorLiquidoCredito > 0;
                    var dataOcorrencia = segmentoU.DataOcorrencia.ConverteStringParaData("ddMMyyyy");

                    var ocorrenciaCobranca = new OcorrenciaCobranca
                    {
                        NossoNumero = segmentoT.NossoNumero,
                        Banco = segmentoT.Banco,
                        DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                        OcorrenciaCodigo = segmentoT.CodigoMovimentoRetorno,
                        ValorCredito = segmentoU.ValorLiquidoCredito,
                        Carteira = segmentoT.CodigoCarteira,
                        Agencia = segmentoT.AgenciaCobranca,
                        DataOcorrencia = dataOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
                        MotivosOcorrencia = motivosBanco,
                        NumeroControle = segmentoT.UsoEmpresa?.TrimStart('0').Trim(),
                        NumeroDocumento = segmentoT.NumeroDocumento,
                        ValorPago = segmentoU.ValorPago == 0 ? segmentoT.ValorDoTitulo : segmentoU.ValorPago,
                        ValorMultaPaga = segmentoU.Acrescimos,
                        ValorAbatimento = segmentoU.ValorAbatimentos,
                        ValorIof = segmentoU.ValorIof,
                        ValorTaxaCobranca = segmentoT.ValorTarifas,
                        ValorDesconto = segmentoU.ValorDescontos,
                        Pagamento = ocorrenciaCredito
                    };

                    ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
                }

            }



        }

        /// <summary>
        /// Returns the same ContaCorrenteCobranca instance that PreencheListaDeRegistro has just
        /// cleared and filled.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }

        #endregion Preenchimento das ocorrencias do arquivo
    }
}
