/*
 * Reads a Banco Master CNAB 240 collection return file and turns it into a ContaCorrenteCobranca
 * with one OcorrenciaCobranca for each T detail that has a matching U detail. The FileHelpers
 * MultiRecordEngine built here calls RecordSelector for each line, and RecordSelector picks the
 * record class from fixed character positions. ConvertaListaDeRegistrosEmOcorrenciaCobranca then
 * takes the parsed records and refills the inherited ContaCorrenteCobranca, clearing its
 * occurrence list first, so nothing from an earlier read is kept.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMaster.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMaster.Cnab240.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMaster.Cnab240
{
    public class RetornoBancoMasterCob240 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoMasterCob240()
        {
            LayoutBancario = new BancoMasterCob240Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine needs every type RecordSelector can return. BancoMasterCob240SegmentoY is
            // listed so those lines parse, but PreencheListaDeRegistro never reads it.
            var engine = new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
                typeof(BancoMasterCob240Header),
                typeof(BancoMasterCob240HeaderLote),
                typeof(BancoMasterCob240SegmentoT),
                typeof(BancoMasterCob240SegmentoU),
                typeof(BancoMasterCob240SegmentoY),
                typeof(BancoMasterCob240SegmentoY04Retorno),
                typeof(BancoMasterCob240TrailerLote),
                typeof(BancoMasterCob240Trailer)
            );

            return engine;
        }

        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Every line, headers and trailers included, must begin with bank code 243, or the
            // selector throws on it.
            if (!recordString.StartsWith("243")) throw new Exception("Os dados do arquivo não corresponde ao banco [243 - Banco Master] selecionado");

            // A line passes at most one test. Position 7 is '0' for the file header, '1' for the
            // batch header, '5' for the batch trailer, '9' for the file trailer and '3' for
            // details, so the order of these calls does not change the result.
            if (ValidaHeadersTrailers(recordString, out var typeHeadTrail))
                return typeHeadTrail;

            if (ValidaDetalhes(recordString, out var typeDetail))
                return typeDetail;

            // Lines from bank 243 that match no known layout stop the read here, not silently.
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoMasterCob240Header);
                return true;
            }

            if (SeForHeaderDoLote(recordString))
            {
                type = typeof(BancoMasterCob240HeaderLote);
                return true;
            }

            if (SeForTrailerDoLote(recordString))
            {
                type = typeof(BancoMasterCob240TrailerLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoMasterCob240Trailer);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type)
        {
            if (SeForSegmentoT(recordString))
            {
                type = typeof(BancoMasterCob240SegmentoT);
                return true;
            }

            if (SeForSegmentoU(recordString))
            {
                type = typeof(BancoMasterCob240SegmentoU);
                return true;
            }

            if (SeForSegmentoY(recordString))
            {
                type = typeof(BancoMasterCob240SegmentoY);
                return true;
            }

            if (SeForSegmentoY04Retorno(recordString))
            {
                type = typeof(BancoMasterCob240SegmentoY04Retorno);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// Each test reads fixed offsets, so a line shorter than the highest offset it reads makes
        /// Substring throw instead of returning false.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("243") && recordString.Substring(3, 5).Equals("00000");
        private static bool SeForHeaderDoLote(string recordString) => recordString.StartsWith("243") && recordString.Substring(7, 2).Equals("1T");
        private static bool SeForTrailerDoLote(string recordString) => recordString.StartsWith("243") && recordString.Substring(7, 1).Equals("5");
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("243") && recordString.Substring(3, 5).Equals("99999");
        /// <summary>
        /// For example, "2430001300001T..." has bank 243, batch "0001", record type '3', sequence
        /// "00001" and segment 'T' at position 13.
        /// </summary>
        private static bool SeForSegmentoT(string recordString) => recordString.StartsWith("243") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("T");
        private static bool SeForSegmentoU(string recordString) => recordString.StartsWith("243") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("U");
        /// <summary>
        /// Y is excluded whenever Y04Retorno matches, so positions 17 and 18 decide between the two
        /// Y classes: "03" or "04" selects Y04Retorno, and any other value selects plain Y.
        /// </summary>
        private static bool SeForSegmentoY(string recordString) => recordString.StartsWith("243") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("Y") && !SeForSegmentoY04Retorno(recordString);
        private static bool SeForSegmentoY04Retorno(string recordString) => recordString.StartsWith("243") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("Y") && (recordString.Substring(17, 2).Equals("03") || recordString.Substring(17, 2).Equals("04"));

        /// <summary>
        /// Rebuilds ContaCorrenteCobranca.OcorrenciasCobranca from the parsed records, pairing each
        /// T with the U and Y04 records that follow it in the same batch.
        /// </summary>
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // GetType() is compared for equality, so only records of exactly these classes are
            // picked.
            var headers = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoMasterCob240Header)).Cast<BancoMasterCob240Header>();
            var headersLote = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoMasterCob240HeaderLote)).Cast<BancoMasterCob240HeaderLote>();
            var segmentosT = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoMasterCob240SegmentoT)).Cast<BancoMasterCob240SegmentoT>().ToList();
            var segmentosU = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoMasterCob240SegmentoU)).Cast<BancoMasterCob240SegmentoU>().ToList();
            var segmentosQrCodePix = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoMasterCob240SegmentoY04Retorno)).Cast<BancoMasterCob240SegmentoY04Retorno>().ToList();

            // Only the first file header is used. Without one, date, bank and file name are left
            // as they were.
            var header = headers.FirstOrDefault();
            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Keeps only the file name, dropping any directory part.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            var ocorrenciaBancarias = new TabelasDoBancoMasterCob240().OcorrenciaBancarias();
            foreach (var headerLote in headersLote)
            {
                // T segments are taken batch by batch, so a T whose batch has no batch header is
                // never read.
                var segT = segmentosT.Where(t => t.LoteDeServico == headerLote.LoteDeServico).ToList();
                var p = 0;
                var r = segT.Count;
                foreach (var segmentoT in segT)
                {
                    p++;
                    // Progress is reported only on multiples of 500: with 1200 segments the
                    // callback runs at 500 and 1000, never at 1200.
                    if ((p % 500) == 0)
                    {
                        var mensagem = $"Realizando a leitura do arquivo, ocorrências lidas {p} de {r}";
                        progresso?.Invoke(p, r, mensagem);
                    }

                    // The U must sit in the same batch at the next sequence number: a T at
                    // sequence 00001 pairs with the U at sequence 2.
                    var segmentoU = segmentosU.FirstOrDefault(u => u.LoteDeServico == segmentoT.LoteDeServico && u.SequencialRegistroLote.To<int>() == (segmentoT.SequencialRegistroLote.To<int>() + 1));
                    // A T with no matching U produces no occurrence at all.
                    if (segmentoU == null) continue;

                    var motivos = segmentoT.MotivosOcorrencia.ListaDeStringsPorGroupDe(2);
                    // The occurrence code is looked up in the bank table; an unknown code leaves
                    // ocorrencia null, so no motive gets a description.
                    var ocorrencia = ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == segmentoT.Ocorrencia);
                    var motivosOcorrencia = new List<MotivoOcorrencia>();
                    foreach (var motivo in motivos)
                    {
                        var typo = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                        // A "00" motive missing from the table is dropped, but other unknown codes
                        // are kept with an empty description.
                        if (typo == null && motivo == "00")
                            continue;
                        var add = new MotivoOcorrencia
                        {
                            Codigo = typo?.Codigo ?? motivo,
                            Descricao = typo?.Descricao ?? ""
                        };
                        motivosOcorrencia.Add(add);
                    }

                    var dataCredito = segmentoU.DataCredito.ConverteStringParaData("ddMMyyyy");
                    var dataOcorrencia = segmentoU.DataOcorrencia.ConverteStringParaData("ddMMyyyy");

                    var valorPago = segmentoU.ValorLiquidoCredito;
                    // A payment counts when there is a credit date and a positive net credit.
                    // Otherwise a written-off status with a positive paid amount still counts: a
                    // MinValue credit date with net credit 0, status Baixado and ValorPago 150
                    // gives true.
                    var pagoUmDiaNormal = dataCredito != DateTime.MinValue && valorPago > 0;
                    if (!pagoUmDiaNormal && ocorrencia?.StatusTitulo == (int)StatusDeBoletoEnum.Baixado && segmentoU.ValorPago > 0)
                    {
                        pagoUmDiaNormal = true;
                    }

                    var nossoNumero = segmentoT.NossoNumero.Trim();
                    // Only the last 12 characters are kept: "00001234567890" (14 characters)
                    // becomes "001234567890".
                    if (nossoNumero.Length > 12)
                    {
                        nossoNumero = nossoNumero.Substring(nossoNumero.Length - 12, 12);
                    }

                    // NumeroControle drops leading zeros and then surrounding spaces, so "000123 "
                    // becomes "123" and "000" becomes an empty string.
                    var ocorrenciaCobranca = new OcorrenciaCobranca
                    {
                        NossoNumero = nossoNumero,
                        Banco = segmentoT.Banco,
                        DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                        OcorrenciaCodigo = segmentoT.Ocorrencia,
                        ValorCredito = valorPago,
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
                        Pagamento = pagoUmDiaNormal
                    };

                    // The instant-payment record follows T and U: the T sequence plus two. When
                    // none is found, the QR, link and transaction id stay unset.
                    var segmentoYourNumberPix = segmentosQrCodePix.FirstOrDefault(y => y.Lote == segmentoT.LoteDeServico && y.NumeroRegistro.To<int>() == (segmentoT.SequencialRegistroLote.To<int>() + 2));
                    if (segmentoYourNumberPix != null)
                    {
                        ocorrenciaCobranca.QrCodePix = segmentoYourNumberPix.ChavePix.Trim();
                        ocorrenciaCobranca.LinkUrlPix = segmentoYourNumberPix.ChavePix.Trim();
                        ocorrenciaCobranca.TxIdPix = segmentoYourNumberPix.Txid.Trim();
                    }

                    // Occurrences are added in batch order and, within a batch, in the order of
                    // their T segments.
                    ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
                }
            }
        }

        /// <summary>
        /// Returns the same inherited ContaCorrenteCobranca instance that PreencheListaDeRegistro
        /// has just refilled.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
