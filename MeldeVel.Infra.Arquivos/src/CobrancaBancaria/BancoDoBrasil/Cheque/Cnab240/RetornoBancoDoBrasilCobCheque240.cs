/*
 * Reads a Banco do Brasil CNAB 240 cheque return file and turns it into the occurrences held in
 * the inherited ContaCorrenteCobranca. The engine knows six record types, and RecordSelector
 * assigns each text line to one of them by fixed positions: bank code, batch number, record type
 * and segment letter. After parsing, PreencheListaDeRegistro takes the file header's date and
 * bank, then walks each batch header. For that batch it converts the matching N and O detail
 * segments into OcorrenciaCobranca entries, using the return-code table from
 * TabelasDoBancoDoBrasilChequeCnab240. ConvertaListaDeRegistrosEmOcorrenciaCobranca runs that
 * conversion and hands back the shared ContaCorrenteCobranca.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cheque.Cnab240.Regsitros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cheque.Cnab240
{
    public class RetornoBancoDoBrasilCobCheque240 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoDoBrasilCobCheque240()
        {
            // Sets the inherited LayoutBancario to the cheque CNAB 240 layout for this reader.
            LayoutBancario = new BancoDoBrasilCobCheque240Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine calls RecordSelector once per line, and the type it returns decides which
            // record class parses that line.
            var metodoDeSelecao = new RecordTypeSelector(RecordSelector);

            return new MultiRecordEngine(metodoDeSelecao
                , typeof(BancoDoBrasilCobCheque240Header)
                , typeof(BancoDoBrasilCobCheque240HeaderLote)
                , typeof(BancoDoBrasilCobCheque240SegmentoN)
                , typeof(BancoDoBrasilCobCheque240SegmentoO)
                , typeof(BancoDoBrasilCobCheque240TrailerLote)
                , typeof(BancoDoBrasilCobCheque240Trailer));
        }

        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Any line not starting with bank code 001 throws, which stops the whole read instead
            // of skipping the line.
            if (!recordString.StartsWith("001"))
                throw new Exception("Os dados do arquivo não corresponde ao banco [001 - BANCO DO BRASIL S.A] selecionado");

            Type type;
            // Header and trailer types are tried before detail segments. A line matching none of
            // them ends in the exception below.
            if (ValidaHeadersTrailers(recordString, out type))
                return type;

            Type type1;
            if (ValidaDetalhes(recordString, out type1))
                return type1;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        /// <summary>
        /// Tests in a fixed order: file header, batch header, batch trailer, file trailer. The
        /// first match wins and sets the out type; otherwise the type is null and the result false.
        /// </summary>
        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoDoBrasilCobCheque240Header);
                return true;
            }

            if (SeForHeaderDoLote(recordString))
            {
                type = typeof(BancoDoBrasilCobCheque240HeaderLote);
                return true;
            }

            if (SeForTrailerDoLote(recordString))
            {
                type = typeof(BancoDoBrasilCobCheque240TrailerLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoDoBrasilCobCheque240Trailer);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            // Detail records share record type 3 at position 7, so only the segment letter at
            // position 13 separates O from N.
            if (SeForSegmentoO(recordString))
            {
                type1 = typeof(BancoDoBrasilCobCheque240SegmentoO);
                return true;
            }

            if (SeForSegmentoN(recordString))
            {
                type1 = typeof(BancoDoBrasilCobCheque240SegmentoN);
                return true;
            }

            type1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // Positions 3–7 hold the batch number plus record type. "00000" means batch 0000 with
            // type 0, which marks the file header. A line shorter than 8 characters makes
            // Substring throw ArgumentOutOfRangeException.
            return recordString.StartsWith("001") && recordString.Substring(3, 5).Equals("00000");
        }

        private static bool SeForHeaderDoLote(string recordString)
        {
            // Record type 1 at position 7 followed by "T" at position 8 marks a batch header.
            return recordString.StartsWith("001") && recordString.Substring(7, 2).Equals("1T");
        }

        private static bool SeForTrailerDoLote(string recordString)
        {
            // Record type 5 at position 7 marks a batch trailer, whatever the batch number.
            return recordString.StartsWith("001") && recordString.Substring(7, 1).Equals("5");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // "99999" in positions 3–7 is batch 9999 with record type 9, the file trailer.
            return recordString.StartsWith("001") && recordString.Substring(3, 5).Equals("99999");
        }

        private static bool SeForSegmentoO(string recordString)
        {
            // Example line "0010001300001O...": position 7 is "3" and position 13 is "O", so it is
            // an O segment of batch 0001. This needs at least 14 characters.
            return recordString.StartsWith("001") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("O");
        }

        private static bool SeForSegmentoN(string recordString)
        {
            return recordString.StartsWith("001") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("N");
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            // Clearing first means repeated conversions on the same instance do not pile up
            // earlier occurrences.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Only the first file header is used. If there is none, date, name and bank keep their
            // previous values.
            var headersArquivo = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoDoBrasilCobCheque240Header)).Cast<BancoDoBrasilCobCheque240Header>().FirstOrDefault();
            var headersLote = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoDoBrasilCobCheque240HeaderLote)).Cast<BancoDoBrasilCobCheque240HeaderLote>();
            var listaSegmentoO = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoDoBrasilCobCheque240SegmentoO)).Cast<BancoDoBrasilCobCheque240SegmentoO>().ToList();
            var listaSegmentoN = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoDoBrasilCobCheque240SegmentoN)).Cast<BancoDoBrasilCobCheque240SegmentoN>().ToList();

            if (headersArquivo != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headersArquivo.DataGeracao;
                // Reduces the stored file name to its last path part, dropping any directory.
                ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headersArquivo.Banco;
            }

            var ocorrencias = new TabelasDoBancoDoBrasilChequeCnab240().OcorrenciaBancarias();

            foreach (var headerLote in headersLote)
            {
                // Segments are tied to a batch by string equality of LoteDeServico. Segments whose
                // batch has no batch header are never converted, and a repeated batch header would
                // convert its segments twice.
                var lista = listaSegmentoN.Where(t => t.LoteDeServico == headerLote.LoteDeServico).ToList();

                var listaO = listaSegmentoO.Where(t => t.LoteDeServico == headerLote.LoteDeServico).ToList();

                var contador = 0;
                var count = lista.Count;

                foreach (var segmentoN in lista)
                {
                    contador++;

                    // Progress is reported only on every 500th segment. With 1200 segments it
                    // fires at 500 and 1000, never at 1200. A null callback is allowed.
                    if (contador % 500 == 0)
                        progresso?.Invoke(contador, count, $"Realizando a leitura do arquivo, ocorrências lidas {contador} de {count}");

                    // ListaDeStringsPorGroupDe(2) splits the Ocorrencia field into the motivo
                    // codes checked against the table below.
                    var motivos = segmentoN.Ocorrencia.ListaDeStringsPorGroupDe(2);

                    var ocorrenciaBancaria = ocorrencias.FirstOrDefault(x => x.Codigo == segmentoN.CodigoRetorno);

                    // A return code missing from the bank table drops the whole segment, not just
                    // its motivos.
                    if (ocorrenciaBancaria == null)
                        continue;

                    var motivosDaOcorrencia = new List<MotivoOcorrencia>();

                    foreach (var motivo in motivos)
                    {
                        var motivos2 = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                        // An unknown "00" is treated as an empty slot and skipped. Any other
                        // unknown motivo is kept with its raw code and an empty description.
                        if (motivos2 == null && motivo == "00")
                            continue;

                        var novaOcorrencia = new MotivoOcorrencia
                        {
                            Codigo = motivos2?.Codigo ?? motivo,
                            Descricao = motivos2?.Descricao ?? ""
                        };

                        motivosDaOcorrencia.Add(novaOcorrencia);
                    }

                    // N segments identify the cheque by the trimmed NumeroDocumento in
                    // CodigoCheque and do not set NumeroCheque or NumeroControle.
                    var ocorrenciaCheque = new OcorrenciaCheque
                    {
                        Banco = segmentoN.Banco,
                        CodigoCheque = segmentoN.NumeroDocumento.Trim(),
                        Status = ocorrenciaBancaria.StatusTitulo,
                        DescricaoOcorrencia = ocorrenciaBancaria.Descricao,
                        ValorJuros = segmentoN.ValorJuros,
                        ValorEncargos = segmentoN.ValorEncargos,
                        ValorDoCheque = segmentoN.ValorCheque,
                        ValorIof = segmentoN.ValorIof,
                        DataOcorrencia = segmentoN.DataCompe.ConverteStringParaData("ddMMyyyy")
                    };

                    var ocorrenciaCobranca = new OcorrenciaCobranca
                    {
                        OcorrenciaCodigo = segmentoN.CodigoRetorno,
                        MotivosOcorrencia = motivosDaOcorrencia,
                        OcorrenciaCheque = ocorrenciaCheque,
                    };

                    ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
                }
                
                // The counter restarts, so progress for O segments counts from 1 within each
                // batch, separately from the N segments.
                contador = 0;
                count = listaO.Count;
                
                foreach (var segmentoO in listaO)
                {
                    contador++;

                    if (contador % 500 == 0)
                        progresso?.Invoke(contador, count, $"Realizando a leitura do arquivo, ocorrências lidas {contador} de {count}");

                    var motivos = segmentoO.Ocorrencia.ListaDeStringsPorGroupDe(2);

                    var ocorrenciaBancaria = ocorrencias.FirstOrDefault(x => x.Codigo == segmentoO.CodigoRetorno);

                    // Same rule as for N segments: an untabled return code skips this O segment.
                    if (ocorrenciaBancaria == null)
                        continue;

                    var motivosDaOcorrencia = new List<MotivoOcorrencia>();

                    foreach (var motivo in motivos)
                    {
                        var motivos2 = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                        if (motivos2 == null && motivo == "00")
                            continue;

                        var novaOcorrencia = new MotivoOcorrencia
                        {
                            Codigo = motivos2?.Codigo ?? motivo,
                            Descricao = motivos2?.Descricao ?? ""
                        };

                        motivosDaOcorrencia.Add(novaOcorrencia);
                    }

                    // NumeroCheque drops leading zeros and then surrounding spaces. For example
                    // "000012345" becomes "12345", while an all-zero number becomes an empty
                    // string.
                    var ocorrenciaCheque = new OcorrenciaCheque
                    {
                        Banco = segmentoO.Banco,
                        NumeroCheque = segmentoO.NumeroCheque.TrimStart('0').Trim(),
                        Status = ocorrenciaBancaria.StatusTitulo,
                        DescricaoOcorrencia = ocorrenciaBancaria.Descricao,
                        ValorJuros = segmentoO.ValorJuros,
                        ValorEncargos = segmentoO.ValorEncargos,
                        ValorDoCheque = segmentoO.ValorCheque,
                        ValorIof = segmentoO.ValorIof,
                        DataOcorrencia = segmentoO.DataCompe.ConverteStringParaData("ddMMyyyy")
                    };

                    var ocorrenciaCobranca = new OcorrenciaCobranca
                    {
                        OcorrenciaCodigo = segmentoO.CodigoRetorno,
                        MotivosOcorrencia = motivosDaOcorrencia,
                        NumeroControle = segmentoO.NumeroCheque.TrimStart('0').Trim(),
                        OcorrenciaCheque = ocorrenciaCheque,
                    };

                    ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
                }
            }
        }

        /// <summary>
        /// Fills and returns the inherited ContaCorrenteCobranca itself, so each call hands back
        /// the same instance with its occurrences rebuilt.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
                
            return ContaCorrenteCobranca;
        }        
    }
}
