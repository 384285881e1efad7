/*
 * Reads a CNAB 240 return file for bank code 604 into a list of collection occurrences using a
 * FileHelpers MultiRecordEngine. CrieEngineDeGeracaoDoArquivo registers seven record types, and
 * RecordSelector assigns each line to one of them by checking fixed character positions for the
 * bank code, the record kind and the segment letter. ConvertaListaDeRegistrosEmOcorrenciaCobranca
 * passes the parsed records to PreencheListaDeRegistro. That method pairs each T segment with its
 * U segment and adds one OcorrenciaCobranca per pair to the inherited ContaCorrenteCobranca, which
 * it clears first.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab240
{
    /// <summary>
    /// Reader for bank 604 CNAB 240 return files; the parsed occurrences accumulate in
    /// ContaCorrenteCobranca, which each conversion call resets.
    /// </summary>
    public class RetornoBancoIndustrialCob240 : BaseLeitorDeArquivosCobranca
    {
        #region Construtor

        /// <summary>
        /// The layout assigned here is this bank's CNAB 240 layout, so the inherited members that
        /// use LayoutBancario work with bank 604.
        /// </summary>
        public RetornoBancoIndustrialCob240()
        {
            LayoutBancario = new BancoIndustrialCob240Layout();
        }

        #endregion

        /// <summary>
        /// The engine can only produce the seven record types listed here, and RecordSelector must
        /// return one of them for every line.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            var tipoDeRegistros = new Type[]
            {
                typeof(BancoIndustrialCob240Header),
                typeof(BancoIndustrialCob240HeaderLote),
                typeof(BancoIndustrialCob240SegmentoT),
                typeof(BancoIndustrialCob240SegmentoU),
                typeof(BancoIndustrialCob240SegmentoY),
                typeof(BancoIndustrialCob240TrailerLote),
                typeof(BancoIndustrialCob240Trailer)
            };

            var multiRecordEngine = new MultiRecordEngine(RecordSelector, tipoDeRegistros);
            return multiRecordEngine;
        }

        /// <summary>
        /// Any line that does not start with "604" aborts the read, so a file from another bank
        /// fails on its first line. Header and trailer tests run before detail tests, and a line
        /// that matches neither group throws with its full text.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (!recordString.StartsWith("604"))
                throw new Exception("Os dados do arquivo não corresponde ao banco [604 - BCO INDUSTRIAL] selecionado");

            Type type;
            if (ValidaHeadersTrailers(recordString, out type))
                return type;

            Type type1;
            if (ValidaDetalhes(recordString, out type1))
                return type1;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        /// <summary>
        /// Checks run in a fixed order: file header, batch header, batch trailer, file trailer. The
        /// first match wins. If none match, type is null and the result is false.
        /// </summary>
        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoIndustrialCob240Header);
                return true;
            }
            if (SeForHeaderDoLote(recordString))
            {
                type = typeof(BancoIndustrialCob240HeaderLote);
                return true;
            }
            if (SeForTrailerDoLote(recordString))
            {
                type = typeof(BancoIndustrialCob240TrailerLote);
                return true;
            }
            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoIndustrialCob240Trailer);
                return true;
            }
            type = null;
            return false;
        }
        /// <summary>
        /// Only T, U and Y detail segments are recognised. Any other segment letter makes
        /// RecordSelector throw.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForSegmentoT(recordString))
            {
                type1 = typeof(BancoIndustrialCob240SegmentoT);
                return true;
            }
            if (SeForSegmentoU(recordString))
            {
                type1 = typeof(BancoIndustrialCob240SegmentoU);
                return true;
            }
            if (SeForSegmentoY(recordString))
            {
                type1 = typeof(BancoIndustrialCob240SegmentoY);
                return true;
            }
            type1 = null;
            return false;
        }

        #region  Identificação dos registros

        /// <summary>
        /// Positions 3 to 7 being "00000" mark the file header. For example, "60400000..." matches,
        /// while "60400013..." does not. A line shorter than 8 characters makes Substring throw.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("604") && recordString.Substring(3, 5).Equals("00000");
        }

        /// <summary>
        /// Positions 7 and 8 must read "1T". The leading "1" at position 7 keeps this test from
        /// overlapping the trailer tests, which look for "5" or "9" there.
        /// </summary>
        private static bool SeForHeaderDoLote(string recordString)
        {
            return recordString.StartsWith("604") && recordString.Substring(7, 2).Equals("1T");
        }

        private static bool SeForTrailerDoLote(string recordString)
        {
            // Position 7 equal to "5" marks a batch trailer. The file trailer puts "9" there, so
            // the two tests cannot both match.
            return recordString.StartsWith("604") && recordString.Substring(7, 1).Equals("5");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // Positions 3 to 7 being "99999" mark the file trailer.
            return recordString.StartsWith("604") && recordString.Substring(3,5).Equals("99999");
        }
        /// <summary>
        /// Record kind "3" at position 7 and segment letter at position 13. For example,
        /// "6040001300001T..." is a T segment. Lines shorter than 14 characters make Substring
        /// throw.
        /// </summary>
        private static bool SeForSegmentoT(string recordString)
        {
            return recordString.StartsWith("604") && recordString.Substring(7, 1).Equals("3") &&
                   recordString.Substring(13, 1).Equals("T");
        }

        private static bool SeForSegmentoU(string recordString)
        {
            return recordString.StartsWith("604") && recordString.Substring(7, 1).Equals("3")
                && recordString.Substring(13, 1).Equals("U");
        }

        private static bool SeForSegmentoY(string recordString)
        {
            return recordString.StartsWith("604") && recordString.Substring(7, 1).Equals("3")
                && recordString.Substring(13, 1).Equals("Y");
        }

        #endregion

        /// <summary>
        /// Builds the occurrence list in one pass per batch header. Progress is reported through an
        /// optional callback with the count read, the total and a message.
        /// </summary>
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first means repeated conversions on the same instance do not add duplicate
            // occurrences.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            // This query is lazy, so Count, the loop at 199 and the lookup at 201 each run it
            // again. They rely on the Sequencia values assigned in the multi-batch loop being read
            // back from these same records.
            var headersLote = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoIndustrialCob240HeaderLote))
                .Cast<BancoIndustrialCob240HeaderLote>();
            var multiLote = headersLote.Count() > 1;

            var headerArquivo = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoIndustrialCob240Header))
                .Cast<BancoIndustrialCob240Header>()
                .FirstOrDefault();

            var detalhesT = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoIndustrialCob240SegmentoT))
                .Cast<BancoIndustrialCob240SegmentoT>()
                .ToList();

            var detalhesU = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoIndustrialCob240SegmentoU))
                .Cast<BancoIndustrialCob240SegmentoU>()
                .ToList();

            // With more than one batch, LoteDeServico alone may not separate batches. Headers, T
            // and U records are therefore numbered in file order from 1. Example: header 1, T 2, U
            // 3, header 4, T 5, U 6. The first batch then owns only the records numbered between 1
            // and 4.
            if (multiLote)
            {
                var seq = 1;
                foreach (var item in listaDeRegistrosDoArquivoDeExtrato)
                {
                    if (item is BancoIndustrialCob240HeaderLote headerLote)
                    {
                        headerLote.Sequencia = seq;
                        seq++;
                    }
                    else if (item is BancoIndustrialCob240SegmentoT headerT)
                    {
                        headerT.Sequencia = seq;
                        seq++;
                    }
                    else if (item is BancoIndustrialCob240SegmentoU headerU)
                    {
                        headerU.Sequencia = seq;
                        seq++;
                    }
                }
            }

            // A file without a header record leaves the date and bank unchanged. NomeArquivo is
            // reduced to its file name without the directory.
            if (headerArquivo != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerArquivo.DataGeracao;
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerArquivo.Banco;
            }

            // The occurrence code table is built once per conversion and reused for every T
            // segment.
            var ocorrenciaBancará = new TabelasDoBancoIndustrialCob240().OcorrenciaBancarias();

            foreach (var headerLote in headersLote)
            {
                // The next batch header is the first one with a higher number. When there is none,
                // sequenciaProximoLote is 0, which removes the upper bound for the last batch. In
                // the single-batch case the only header is never greater than itself, so the value
                // is also 0.
                var proximoHeader = headersLote.FirstOrDefault(l => l.Sequencia > headerLote.Sequencia);

                var sequenciaProximoLote = proximoHeader?.Sequencia ?? 0;

                var detalhes = multiLote ?
                    detalhesT.Where(t => t.LoteDeServico == headerLote.LoteDeServico && t.Sequencia > headerLote.Sequencia
                    && (t.Sequencia < sequenciaProximoLote || sequenciaProximoLote == 0)).ToList() :
                        detalhesT.Where(t => t.LoteDeServico == headerLote.LoteDeServico).ToList();

                var i = 0;
                var total = detalhes.Count;
                foreach (var segmentoT in detalhes)
                {
                    i++;
                    // Progress fires only on every 500th T segment. For example, with 1200 details
                    // it fires at 500 and 1000 and never reports the final count.
                    if (i % 500 == 0)
                    {
                        var mensagem = $"Realizando a leitura do arquivo, ocorrências lidas {i} de {total}";
                        progresso?.Invoke(i, total, mensagem);
                    }

                    // The matching U segment has the same LoteDeServico and the next in-batch
                    // sequence number, for example T 00001 with U 00002. In multi-batch files it
                    // must also lie after the T and before the next header.
                    var segmentoU = multiLote
                        ? detalhesU.FirstOrDefault(u => u.LoteDeServico == segmentoT.LoteDeServico && u.SequencialRegistroLote.To<int>() == segmentoT.SequencialRegistroLote.To<int>() + 1
                        && u.Sequencia > segmentoT.Sequencia && (u.Sequencia < sequenciaProximoLote || sequenciaProximoLote == 0))
                        : detalhesU.FirstOrDefault(u => u.LoteDeServico == segmentoT.LoteDeServico && u.SequencialRegistroLote.To<int>() == segmentoT.SequencialRegistroLote.To<int>() + 1);
                    // A T segment without its U produces no occurrence at all.
                    if (segmentoU == null)
                        continue;

                    // Each motive code is looked up in the table for this occurrence code. "00"
                    // without a table entry is dropped. Other unknown codes are kept with an empty
                    // description.
                    var motivos = segmentoT.MotivosOcorrencia.ListaDeStringsPorGroupDe(2);
                    var ocorrenciaBancaria = ocorrenciaBancará.FirstOrDefault(x => x.Codigo == segmentoT.Ocorrencia);
                    var motivosOcorrencia = new List<MotivoOcorrencia>();
                    foreach (var motivo in motivos)
                    {
                        var ocorrenciaMotivo = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                        if (ocorrenciaMotivo == null && motivo == "00")
                            continue;

                        var motivoOcorrencia = new MotivoOcorrencia
                        {
                            Codigo = ocorrenciaMotivo?.Codigo ?? motivo,
                            Descricao = ocorrenciaMotivo?.Descricao ?? ""
                        };
                        motivosOcorrencia.Add(motivoOcorrencia);
                    }

                    var dataCredito = segmentoU.DataCredito.ConverteStringParaData("ddMMyyyy");
                    var dataOcorrencia = segmentoU.DataOcorrencia.ConverteStringParaData("ddMMyyyy");
                    var valorLiquidoCredito = segmentoU.ValorLiquidoCredito;

                    // A payment needs a parsed credit date other than DateTime.MinValue and a net
                    // credit above zero. Failing that, it is still treated as a payment when the
                    // occurrence's StatusTitulo is 4 and ValorPago is positive.
                    var pagamento = dataCredito != DateTime.MinValue && valorLiquidoCredito > 0;
                    if (!pagamento && ocorrenciaBancaria?.StatusTitulo == 4 && segmentoU.ValorPago > 0)
                    {
                        pagamento = true;
                    }

                    // Only the last 12 characters are kept. For example, "000123456789012" becomes
                    // "123456789012".
                    var nossoNumero = segmentoT.NossoNumero.Trim();
                    if (nossoNumero.Length > 12)
                    {
                        nossoNumero = nossoNumero.Substring(nossoNumero.Length - 12, 12);
                    }

                    var ocorrenciaCobranca = new OcorrenciaCobranca
                    {
                        NossoNumero = nossoNumero,
                        Banco = segmentoT.Banco,
                        DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                        OcorrenciaCodigo = segmentoT.Ocorrencia,
                        ValorCredito = valorLiquidoCredito,
                        Carteira = segmentoT.Carteira,
                        Agencia = segmentoT.Agencia,
                        ContaBancaria = segmentoT.Conta,
                        DataOcorrencia = dataOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
                        MotivosOcorrencia = motivosOcorrencia,
                        NumeroControle = segmentoT.SeuNumero?.TrimStart('0').Trim(),
                        NumeroDocumento = segmentoT.NumeroDocumento,
                        ValorPago = segmentoU.ValorPago,
                        ValorMultaPaga = segmentoU.ValorJurosMulta,
                        ValorAbatimento = segmentoU.ValorAbatimentos,
                        ValorIof = segmentoU.ValorIof,
                        ValorTaxaCobranca = segmentoT.ValorTarifas,
                        ValorDesconto = segmentoU.ValorDescontos,
                        Pagamento = pagamento
                    };
                    ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
                }
            }
        }

        /// <summary>
        /// Returns the same ContaCorrenteCobranca instance that PreencheListaDeRegistro has just
        /// cleared and refilled.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
