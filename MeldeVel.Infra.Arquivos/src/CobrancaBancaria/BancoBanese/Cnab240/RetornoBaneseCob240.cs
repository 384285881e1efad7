/*
 * Reads a Banese CNAB 240 return file and turns each pair of a T segment and the U segment that
 * follows it into an OcorrenciaCobranca on ContaCorrenteCobranca. FileHelpers' MultiRecordEngine
 * calls RecordSelector for every line, which chooses a record type from fixed character positions
 * and throws on lines that are not from bank 047 or that match no known type. The parsed records
 * then go to PreencheListaDeRegistro, which groups T segments by batch and pairs each one with its
 * U segment by sequence number. It also looks up occurrence codes and motives in the Banese tables
 * and decides from these whether an entry counts as a payment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanese.Cnab240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanese.Cnab240
{
    public class RetornoBaneseCob240 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBaneseCob240()
        {
            // Sets the Banese layout on the base reader before any file is read.
            this.LayoutBancario = new BancoBaneseCob240Layout();
        }

        /// <summary>
        /// Every type listed here must be one that RecordSelector can return; the engine builds
        /// records of whatever type the selector picks for a line.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() =>
            new MultiRecordEngine(RecordSelector, 
                                typeof(BancoBaneseCob240Header),
                                typeof(BancoBaneseCob240HeaderLote),
                                typeof(BancoBaneseCob240SegmentoT),
                                typeof(BancoBaneseCob240SegmentoU),
                                typeof(BancoBaneseCob240SegmentoY53),
                                typeof(BancoBaneseCob240TrailerLote),
                                typeof(BancoBaneseCob240Trailer));

        #region Validações dos Tipos de registros das linhas

        /// <summary>
        /// Returns the record type for one line: first the bank prefix, then header and trailer
        /// patterns, and only then segment patterns.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Any line from another bank stops the whole read with an exception; none is skipped.
            if (!recordString.StartsWith("047"))
                throw new Exception("Os dados do arquivo não corresponde ao banco [047 - BANESE] selecionado");

            // Headers and trailers are tested first, which is safe here because segment lines
            // carry "3" at character 7 and match none of these patterns.
            if (ValidaHeadersTrailers(recordString, out Type type)) return type;

            if (ValidaDetalhes(recordString, out Type type1)) return type1;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBaneseCob240Header);
                return true;
            }

            if (SeForHeaderDoLote(recordString))
            {
                type = typeof(BancoBaneseCob240HeaderLote);
                return true;
            }

            if (SeForTrailerDoLote(recordString))
            {
                type = typeof(BancoBaneseCob240TrailerLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBaneseCob240Trailer);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForSegmentoT(recordString))
            {
                type1 = typeof(BancoBaneseCob240SegmentoT);
                return true;
            }

            if (SeForSegmentoU(recordString))
            {
                type1 = typeof(BancoBaneseCob240SegmentoU);
                return true;
            }

            if (SeForSegmentoY53(recordString))
            {
                type1 = typeof(BancoBaneseCob240SegmentoY53);
                return true;
            }

            type1 = null;
            return false;
        }

        #endregion Validações dos Tipos de registros das linhas

        #region [Se for cada registro]

        /// <summary>
        /// Characters 3 to 7 "00000" means batch number 0000 and record type 0; a line shorter than
        /// 8 characters makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("047") && recordString.Substring(3, 5).Equals("00000");

        /// <summary>
        /// Characters 7 and 8 "1T" mean record type 1 with operation T, the layout of
        /// BancoBaneseCob240HeaderLote.
        /// </summary>
        private static bool SeForHeaderDoLote(string recordString) => recordString.StartsWith("047") && recordString.Substring(7, 2).Equals("1T");

        /// <summary>
        /// Any record type 5 at character 7 is a batch trailer; it is checked before the file
        /// trailer, whose type 9 cannot match it.
        /// </summary>
        private static bool SeForTrailerDoLote(string recordString) => recordString.StartsWith("047") && recordString.Substring(7, 1).Equals("5");

        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("047") && recordString.Substring(3, 5).Equals("99999");

        /// <summary>
        /// Record type 3 at character 7 plus the segment letter at character 13; the line must be
        /// at least 14 characters long.
        /// </summary>
        private static bool SeForSegmentoT(string recordString) => recordString.StartsWith("047") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13,1).Equals("T");

        private static bool SeForSegmentoU(string recordString) => recordString.StartsWith("047") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13,1).Equals("U");

        /// <summary>
        /// A Y segment is accepted only when characters 17 and 18 are "53", so other Y segments
        /// fall through and make RecordSelector throw.
        /// </summary>
        private static bool SeForSegmentoY53(string recordString) => recordString.StartsWith("047") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13,1).Equals("Y") && recordString.Substring(17, 2).Equals("53");

        #endregion

        /// <summary>
        /// Rebuilds the occurrence list from scratch for every call, adding one entry per T segment
        /// that has a matching U segment.
        /// </summary>
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso = null)
        {
            this.ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Records are filtered by exact runtime type, so a subclass of any of these types
            // would not be picked up; with no file header, the date, file name and bank are left
            // as they were.
            var headerDoArquivo = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoBaneseCob240Header)).Cast<BancoBaneseCob240Header>().FirstOrDefault();
            var headersXLote = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoBaneseCob240HeaderLote)).Cast<BancoBaneseCob240HeaderLote>();
            var segmentosT = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoBaneseCob240SegmentoT)).Cast<BancoBaneseCob240SegmentoT>().ToList();
            var segmentosU = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoBaneseCob240SegmentoU)).Cast<BancoBaneseCob240SegmentoU>().ToList();

            if (headerDoArquivo != null)
            {
                this.ContaCorrenteCobranca.DataDoArquivo = headerDoArquivo.DataGeracao;
                // Keeps only the file name, so a full path in NomeArquivo loses its directory
                // part.
                this.ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(this.ContaCorrenteCobranca.NomeArquivo);
                this.ContaCorrenteCobranca.Banco = headerDoArquivo.Banco;
            }

            var ocorrencias = new TabelasDoBancoBanese().OcorrenciaBancarias();

            foreach (var headerLote in headersXLote)
            {
                // Batches are matched by string equality of LoteDeServico, and T segments whose
                // batch has no header line are never read.
                var segmentosDoLote = segmentosT.Where(t => t.LoteDeServico == headerLote.LoteDeServico).ToList();

                var progress = 0;
                var total = segmentosDoLote.Count;

                foreach (var segmentoT in segmentosDoLote)
                {
                    progress++;

                    // The callback runs only on every 500th segment of a batch, for example at 500
                    // and 1000 out of 1200, and never for batches with fewer than 500 segments.
                    if (progress % 500 == 0)
                    {
                        var mensagem = string.Format("Realizando a leitura do arquivo, ocorrências lidas {0} de {1}", progress, total);
                        progresso?.Invoke(progress, total, mensagem);
                    }

                    // The U segment is the one in the same batch whose sequence number is the T's
                    // plus one, so T at 00007 pairs with U at 00008; a T without such a U is
                    // dropped silently.
                    var segmentoU = segmentosU.FirstOrDefault(u => u.LoteDeServico == segmentoT.LoteDeServico && u.SequencialRegistroLote.To<int>() == segmentoT.SequencialRegistroLote.To<int>() + 1);
                    if (segmentoU == null) continue;

                    // MotivosOcorrencia is broken into pieces by the extension with argument 2,
                    // and each piece is then looked up as a motive code of the occurrence.
                    List<string> motivos = segmentoT.MotivosOcorrencia.ListaDeStringsPorGroupDe(2);

                    var ocorrencia = ocorrencias.FirstOrDefault(x => x.Codigo == segmentoT.CodigoMovimentoRetorno);

                    var listaMotivos = new List<MotivoOcorrencia>();
                    foreach (var motivo in motivos)
                    {
                        var m = ocorrencia?.Motivos.FirstOrDefault(om => om.Codigo == motivo);

                        // Unknown "00" entries are padding and are skipped; any other unknown code
                        // is kept with an empty description, and so is every non-"00" code when
                        // the occurrence code itself is not in the table.
                        if (m == null && motivo == "00") continue;

                        var mot = new MotivoOcorrencia
                        {
                            Codigo = m?.Codigo ?? motivo,
                            Descricao = m?.Descricao ?? ""
                        };

                        listaMotivos.Add(mot);
                    }

                    var dataOcorrencia = segmentoU.DataOcorrencia.ConverteStringParaData("ddMMyyyy");

                    var dataCredito = segmentoU.DataCredito.ConverteStringParaData("ddMMyyyy");
                    // DateTime.MinValue counts as no credit date, so a payment here needs both a
                    // credit date and a positive net credit.
                    var pagamento = dataCredito != DateTime.MinValue && segmentoU.ValorLiquidoCredito > 0;

                    var codigosParaBaixa = new List<int>
                    {
                        StatusDeBoletoEnum.Baixado.To<int>(),
                        StatusDeBoletoEnum.BaixaEmCartorio.To<int>(),
                        StatusDeBoletoEnum.BaixaDescontado.To<int>()
                    };
                    // For the three write-off statuses, a positive net credit without a credit
                    // date still counts as payment, with the occurrence date used as the credit
                    // date; with a credit date but no positive credit, the entry counts as payment
                    // and keeps its date.
                    if (!pagamento && ocorrencia != null && codigosParaBaixa.Contains(ocorrencia.StatusTitulo.To<int>()) && segmentoU.ValorLiquidoCredito > 0)
                    {
                        dataCredito = dataOcorrencia;
                        pagamento = true;
                    }
                    else if (!pagamento && ocorrencia != null && codigosParaBaixa.Contains(ocorrencia.StatusTitulo.To<int>()) && dataCredito != DateTime.MinValue)
                    {
                        pagamento = true;
                    }

                    // The null-conditional keeps a missing NossoNumero as null instead of
                    // throwing.
                    var nossoNumero = segmentoT.NossoNumero?.Trim();

                    // Leading zeros are stripped from UsoEmpresa before trimming, so "000123   "
                    // becomes "123"; a zero ValorPago falls back to the title value.
                    var ocorrenciaCobranca = new OcorrenciaCobranca
                    {
                        NossoNumero = nossoNumero,
                        Banco = segmentoT.Banco,
                        DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                        OcorrenciaCodigo = segmentoT.CodigoMovimentoRetorno,
                        ValorCredito = segmentoU.ValorLiquidoCredito,
                        Carteira = segmentoT.CodigoCarteira,
                        Agencia = segmentoT.AgenciaCobranca,
                        DataOcorrencia = dataOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
                        MotivosOcorrencia = listaMotivos,
                        NumeroControle = segmentoT.UsoEmpresa?.TrimStart('0').Trim(),
                        NumeroDocumento = segmentoT.NumeroDocumento,
                        ValorPago = segmentoU.ValorPago == 0 ? segmentoT.ValorDoTitulo : segmentoU.ValorPago,
                        ValorMultaPaga = segmentoU.ValosAcrescimos,
                        ValorAbatimento = segmentoU.ValorAbatimentos,
                        ValorIof = segmentoU.ValorIof,
                        ValorTaxaCobranca = segmentoT.ValorTarifas,
                        ValorDesconto = segmentoU.ValorDescontos,
                        Pagamento = pagamento
                    };

                    this.ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
                }
            }
        }

        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(
            object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            // The progresso argument is not passed on, so PreencheListaDeRegistro runs with its
            // default null callback and no progress is reported from this path.
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo);
            return this.ContaCorrenteCobranca;
        }
    }
}
