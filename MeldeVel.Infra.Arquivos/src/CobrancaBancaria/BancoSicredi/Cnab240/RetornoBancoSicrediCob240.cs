/*
 * Reads a Sicredi CNAB 240 collection return file and turns it into collection occurrences on the
 * shared ContaCorrenteCobranca. The FileHelpers MultiRecordEngine built in
 * CrieEngineDeGeracaoDoArquivo asks RecordSelector for the type of each line, based on fixed
 * character positions. ConvertaListaDeRegistrosEmOcorrenciaCobranca receives the parsed records
 * and hands them to PreencheListaDeRegistro. That method groups T, U and Y segments by batch and
 * sequence number and builds one OcorrenciaCobranca per T segment that has a matching U segment.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab400;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab240
{
    public class RetornoBancoSicrediCob240 : BaseLeitorDeArquivosCobranca
    {
        /// <summary>
        /// Sets the Sicredi 240 layout on the base reader when the reader is built, so it is in
        /// place before any file is processed.
        /// </summary>
        public RetornoBancoSicrediCob240()
        {
            this.LayoutBancario = new BancoSicrediCob240Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The listed types must cover every type RecordSelector can return, since the engine
            // only builds records of the types it was given.
            return new MultiRecordEngine(new RecordTypeSelector(this.RecordSelector),
                typeof(BancoSicrediCob240Header),
                typeof(BancoSicrediCob240HeaderLote),
                typeof(BancoSicrediCob240SegmentoT),
                typeof(BancoSicrediCob240SegmentoU),
                typeof(BancoSicrediCob240SegmentoY04),
                typeof(BancoSicrediCob240TrailerLote),
                typeof(BancoSicrediCob240Trailer)
            );
        }

        /// <summary>
        /// Rebuilds and returns the same ContaCorrenteCobranca instance held by the base class, not
        /// a new object.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo,
            Action<int, int, string> progresso)
        {
            this.PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
            return this.ContaCorrenteCobranca;
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            // Clears earlier occurrences so that reading a second file with the same reader does
            // not append to the first file's results.
            this.ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Records are split by exact runtime type, so subclasses of these record types would
            // not be matched. Only the first file header is used.
            var arquivoHeader = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoSicrediCob240Header))
                .Cast<BancoSicrediCob240Header>().FirstOrDefault();
            var headerLote = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoSicrediCob240HeaderLote))
                .Cast<BancoSicrediCob240HeaderLote>();
            var segmentoT = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoSicrediCob240SegmentoT))
                .Cast<BancoSicrediCob240SegmentoT>().ToList();
            var segmentoU = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoSicrediCob240SegmentoU))
                .Cast<BancoSicrediCob240SegmentoU>().ToList();
            var segmentoY04 = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoSicrediCob240SegmentoY04))
                .Cast<BancoSicrediCob240SegmentoY04>().ToList();

            if (arquivoHeader != null)
            {
                this.ContaCorrenteCobranca.DataDoArquivo = arquivoHeader.DataGeracao;
                // Replaces the stored name with its file-name part, for example a full path
                // becomes just the name and extension.
                this.ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(this.ContaCorrenteCobranca.NomeArquivo);
                this.ContaCorrenteCobranca.Banco = arquivoHeader.Banco;
            }

            // Lookup table of movement codes, each with its allowed reason codes and resulting
            // title status.
            var ocorrenciasBancarias = new TabelasDoBancoSicredi240().OcorrenciaBancarias();

            // Each batch header drives one pass, and only T and Y segments with the same
            // LoteServico are considered in that pass.
            foreach (var header in headerLote)
            {
                var detalhes = segmentoT.Where(c => c.LoteServico.Equals(header.LoteServico)).ToList();
                var entradasDeDados = segmentoY04.Where(c => c.LoteServico.Equals(header.LoteServico)).ToList();
                // The counter restarts for every batch, so progress figures are per batch and not
                // for the whole file.
                var itemCount = 0;
                var totalDeItens = detalhes.Count;
                foreach (var segTUItem in detalhes)
                {
                    itemCount++;
                    // Reports progress every 500 items. With 1200 T segments, calls happen at 500
                    // and 1000, and none is made at 1200.
                    if (itemCount % 500 == 0 && progresso != null)
                    {
                        var mensagem = $"Realizando a leitura do arquivo, ocorrências lidas {itemCount} de {totalDeItens}";
                        progresso(itemCount, totalDeItens, mensagem);
                    }

                    var item = segTUItem;
                    // The U segment must directly follow its T segment. For T with sequence 7, the
                    // U with sequence 8 in the same batch is used. A T segment without such a U
                    // produces no occurrence.
                    var segmentoUItem = segmentoU.FirstOrDefault(u => u.LoteServico == item.LoteServico && u.SequencialLote.To<int>() == item.SequencialLote.To<int>() + 1);
                    if (segmentoUItem == null)
                        continue;

                    // The reason field is split into two-character pieces, and each piece is
                    // looked up among the reasons of the movement code found on the next line.
                    var motivosOcorrencia = segTUItem.Ocorrencia.ListaDeStringsPorGroupDe(2);
                    var ocorrenciaBancaria = ocorrenciasBancarias.FirstOrDefault(x => x.Codigo == segTUItem.CodigoMovimento);
                    var motivos = new List<MotivoOcorrencia>();
                    foreach (var motivo in motivosOcorrencia)
                    {
                        var oMotivo = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                        // An unknown "00" piece is dropped as filler. Any other unknown code is
                        // kept with an empty description.
                        if (oMotivo == null && motivo == "00")
                            continue;
                        var mOcorrencia = new MotivoOcorrencia
                        {
                            Codigo = oMotivo?.Codigo ?? motivo,
                            Descricao = oMotivo?.Descricao ?? ""
                        };
                        motivos.Add(mOcorrencia);
                    }

                    // Both dates are read from the U segment in ddMMyyyy form and later written
                    // back as dd/MM/yyyy.
                    var dataCredito = segmentoUItem.DataCredito.ConverteStringParaData("ddMMyyyy");
                    var dataOcorrencia = segmentoUItem.DataOcorrencia.ConverteStringParaData("ddMMyyyy");
                    var valorCredito = segmentoUItem.ValorPago;
                    // A line counts as a payment when it has a credit date other than
                    // DateTime.MinValue and a positive paid value.
                    var pagamento = dataCredito != DateTime.MinValue && valorCredito > 0;

                    // A paid value on a movement whose table status is Baixado also counts as
                    // payment, even without a credit date.
                    if (!pagamento && ocorrenciaBancaria?.StatusTitulo == (int)StatusDeBoletoEnum.Baixado && segmentoUItem.ValorPago > 0)
                    {
                        pagamento = true;
                    }

                    // Keeps only the last 12 characters. For example, "000001234567890" (15
                    // characters) becomes "001234567890".
                    var nossoNumero = segTUItem.NossoNumero.Trim();
                    if (nossoNumero.Length > 12)
                    {
                        nossoNumero = nossoNumero.Substring(nossoNumero.Length - 12, 12);
                    }

                    // The Pix data segment sits two positions after its T segment. For T at 7, the
                    // Y segment with sequence 9 is used. When none exists, the three Pix fields
                    // stay null. QrCodePix and LinkUrlPix are both filled from the same field.
                    var entradaDeDados = entradasDeDados.FirstOrDefault(u => u.LoteServico == item.LoteServico && u.SequencialRegistroLote.To<int>() == item.SequencialLote.To<int>() + 2);
                    var ocorrencia = new OcorrenciaCobranca
                    {
                        NossoNumero = nossoNumero,
                        Banco = segTUItem.Banco,
                        DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                        OcorrenciaCodigo = segTUItem.CodigoMovimento,
                        ValorCredito = valorCredito,
                        Carteira = segTUItem.CodigoCarteira,
                        Agencia = segTUItem.Agencia,
                        ContaBancaria = segTUItem.Conta,
                        DataOcorrencia = dataOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
                        MotivosOcorrencia = motivos,
                        NumeroControle = segTUItem.NumeroControle?.TrimStart('0').Trim(),
                        NumeroDocumento = segTUItem.NumeroDocumento,
                        ValorPago = segmentoUItem.ValorPago,
                        ValorAbatimento = segmentoUItem.ValorAbatimento,
                        ValorIof = segmentoUItem.ValorIof,
                        ValorTaxaCobranca = segTUItem.ValorTarifa,
                        ValorDesconto = segmentoUItem.ValorDesconto,
                        ValorJurosPago = segmentoUItem.ValorAcrecimo,
                        Pagamento = pagamento,
                        TxIdPix = entradaDeDados?.TxId.Trim(),
                        QrCodePix = entradaDeDados?.ChavePixOuUrlPix.Trim(),
                        LinkUrlPix = entradaDeDados?.ChavePixOuUrlPix.Trim()
                    };
                    this.ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrencia);
                }
            }
        }

        /// <summary>
        /// Called by the engine once per line. It tries header and trailer patterns first, then
        /// detail segments. Any line it cannot classify aborts the read with an exception naming
        /// the line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Every line must start with bank code 748. One foreign line rejects the whole file.
            if (!recordString.StartsWith("748"))
                throw new Exception("Os dados do arquivo não corresponde ao banco [748 - SICREDI] selecionado");

            if (this.ValidaHeadersTrailers(recordString, out var type))
                return type;
            if (this.ValidaDetalhes(recordString, out var type1))
                return type1;
            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForSegmentoT(recordString))
            {
                type1 = typeof(BancoSicrediCob240SegmentoT);
                return true;
            }

            if (SeForSegmentoU(recordString))
            {
                type1 = typeof(BancoSicrediCob240SegmentoU);
                return true;
            }

            if (SeForSegmentoY03OuY04(recordString))
            {
                type1 = typeof(BancoSicrediCob240SegmentoY04);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// The file header is tested first. Its "00000" at positions 3 to 7 puts '0' at position 7,
        /// so it cannot also match the batch checks on that position.
        /// </summary>
        private bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoSicrediCob240Header);
                return true;
            }

            if (SeForHeaderDoLote(recordString))
            {
                type = typeof(BancoSicrediCob240HeaderLote);
                return true;
            }

            if (SeForTrailerDoLote(recordString))
            {
                type = typeof(BancoSicrediCob240TrailerLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoSicrediCob240Trailer);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// Positions 3 to 7 must be all zeros to mark the file header, while "99999" in the same
        /// range marks the file trailer.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("748") && recordString.Substring(3, 5).Equals("00000");
        }

        /// <summary>
        /// Position 7 holds the record kind: '1' for a batch header, '5' for a batch trailer and
        /// '3' for detail segments.
        /// </summary>
        private static bool SeForHeaderDoLote(string recordString)
        {
            return recordString.StartsWith("748") && recordString.Substring(7, 1).Equals("1");
        }

        private static bool SeForTrailerDoLote(string recordString)
        {
            return recordString.StartsWith("748") && recordString.Substring(7, 1).Equals("5");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("748") && recordString.Substring(3, 5).Equals("99999");
        }

        /// <summary>
        /// Detail segments share '3' at position 7 and are told apart by the segment letter at
        /// position 13.
        /// </summary>
        private static bool SeForSegmentoT(string recordString)
        {
            return recordString.StartsWith("748") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("T");
        }

        private static bool SeForSegmentoU(string recordString)
        {
            return recordString.StartsWith("748") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("U");
        }

        /// <summary>
        /// Y segments need "03" or "04" at positions 17 and 18. Both are parsed with the Y04 record
        /// type, and any other Y variant makes RecordSelector throw.
        /// </summary>
        private static bool SeForSegmentoY03OuY04(string recordString)
        {
            return recordString.StartsWith("748") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("Y")
                   && (recordString.Substring(17, 2).Equals("04") || recordString.Substring(17, 2).Equals("03"));
        }

        /// <summary>
        /// This class only reads files, so asking it for a record list to write throws
        /// NotSupportedException.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            throw new NotSupportedException();
        }
    }
}
