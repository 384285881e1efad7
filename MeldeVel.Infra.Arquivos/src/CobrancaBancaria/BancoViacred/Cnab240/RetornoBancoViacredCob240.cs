/*
 * Reads a CNAB 240 return file whose lines start with bank code 085 and turns its records into
 * collection occurrences. A FileHelpers MultiRecordEngine calls RecordSelector on every line,
 * which picks a record type from fixed character positions: first headers and trailers, then the
 * T, U, Y and Y 03/04 detail segments. ConvertaListaDeRegistrosEmOcorrenciaCobranca receives the
 * parsed records and rebuilds ContaCorrenteCobranca.OcorrenciasCobranca from them. Each batch
 * header drives a pass over its T segments. Each T segment is joined with the U segment one
 * sequence number after it and, when present, the Y record two after it, and its reason codes are
 * resolved against the bank's occurrence table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoViacred.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoViacred.Cnab240.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoViacred.Cnab240
{
    public class RetornoBancoViacredCob240 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoViacredCob240()
        {
            // The layout is assigned once per instance, so every read through this reader uses the
            // layout for this bank.
            LayoutBancario = new BancoViacredCob240Layout();
        }

        /// <summary>
        /// The engine can only build these eight types, so any type returned by RecordSelector must
        /// be one of them.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(RecordSelector,
                    typeof(BancoViacredCob240Header),
                    typeof(BancoViacredCob240HeaderLote),
                    typeof(BancoViacredCob240SegmentoT),
                    typeof(BancoViacredCob240SegmentoU),
                    typeof(BancoViacredCob240SegmentoY),
                    typeof(BancoViacredCob240SegmentoY04Retorno),
                    typeof(BancoViacredCob240TrailerLote),
                    typeof(BancoViacredCob240Trailer)
                    );
        }

        /// <summary>
        /// Any line without the 085 prefix stops the whole read with an exception. Positions are
        /// zero-based: index 3 to 7 holds a five-digit block, index 7 the record type and index 13
        /// the segment code. Lines too short for these offsets make Substring throw
        /// ArgumentOutOfRangeException before the final exception is reached.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (!recordString.StartsWith("085"))
                throw new Exception("Os dados do arquivo não corresponde ao banco [085 - Banco Viacred] selecionado");

            // Headers and trailers are tried first, and the four checks cannot both match one
            // line. Example: "0850000…" gives "00000" at index 3 to 7, which is a file header,
            // while "0850001…" with '5' at index 7 is a batch trailer.
            if (ValidaHeadersTrailers(recordString, out var type))
                return type;

            if (ValidaDetalhes(recordString, out var type1))
                return type1;

            throw new Exception(string.Format("Não foi possível identificar o registro do arquivo para a linha [{0}]",
                recordString));
        }

        /// <summary>
        /// Returns true and sets the type for the first of the four record shapes that matches,
        /// otherwise returns false with a null type.
        /// </summary>
        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoViacredCob240Header);
                return true;
            }

            if (SeForHeaderDoLote(recordString))
            {
                type = typeof(BancoViacredCob240HeaderLote);
                return true;
            }

            if (SeForTrailerDoLote(recordString))
            {
                type = typeof(BancoViacredCob240TrailerLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoViacredCob240Trailer);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// A detail line needs '3' at index 7. The letter at index 13 then chooses T, U or Y, and
        /// for Y the code at index 17 to 18 decides between the two Y types.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForSegmentoT(recordString))
            {
                type1 = typeof(BancoViacredCob240SegmentoT);
                return true;
            }

            if (SeForSegmentoU(recordString))
            {
                type1 = typeof(BancoViacredCob240SegmentoU);
                return true;
            }

            // SeForSegmentoY excludes the 03/04 case, so a Y line with "03" or "04" at index 17 to
            // 18 never matches here and falls through to SeForSegmentoY04Retorno.
            if (SeForSegmentoY(recordString))
            {
                type1 = typeof(BancoViacredCob240SegmentoY);
                return true;
            }

            if (SeForSegmentoY04Retorno(recordString))
            {
                type1 = typeof(BancoViacredCob240SegmentoY04Retorno);
                return true;
            }

            type1 = null;
            return false;
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Matches a line whose five characters after the bank prefix are all zeros.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
        {
            const int posicaoDoTipoRegistroDoHeaderDoArquivo = 3;
            const int tamanhoDoTipoRegistroHeaderDoArquivo = 5;
            return recordString.StartsWith("085") &&
                   recordString.Substring(posicaoDoTipoRegistroDoHeaderDoArquivo, tamanhoDoTipoRegistroHeaderDoArquivo)
                       .Equals("00000");
        }

        /// <summary>
        /// Needs "1" at index 7 followed by "T" at index 8, so a line of type 1 with another letter
        /// at index 8 is not a batch header.
        /// </summary>
        private static bool SeForHeaderDoLote(string recordString)
        {
            const int posicaoDoTipoRegistroDoHeaderDoLote = 7;
            const int tamanhoDoTipoRegistroHeaderDoLote = 2;
            return recordString.StartsWith("085") && recordString
                       .Substring(posicaoDoTipoRegistroDoHeaderDoLote, tamanhoDoTipoRegistroHeaderDoLote).Equals("1T");
        }

        private static bool SeForTrailerDoLote(string recordString)
        {
            const int posicaoDoTipoRegistroDoTrailerDoLote = 7;
            const int tamanhoDoTipoRegistroTrailerDoLote = 1;
            return recordString.StartsWith("085") &&
                   recordString.Substring(posicaoDoTipoRegistroDoTrailerDoLote, tamanhoDoTipoRegistroTrailerDoLote)
                       .Equals("5");
        }

        /// <summary>
        /// Matches nines in the five characters after the bank prefix. A batch trailer has '5' at
        /// index 7, so the two cannot overlap.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString)
        {
            const int posicaoDoTipoRegistroDoTrailerDoArquivo = 3;
            const int tamanhoDoTipoRegistroTrailerDoArquivo = 5;
            return recordString.StartsWith("085") && recordString
                .Substring(posicaoDoTipoRegistroDoTrailerDoArquivo, tamanhoDoTipoRegistroTrailerDoArquivo)
                .Equals("99999");
        }

        private static bool SeForSegmentoT(string recordString)
        {
            const int posicaoTipoRegistro = 7;
            const int tamanhoTipoRegistro = 1;
            const int posicaoTipoSegmento = 13;
            const int tamanhoTipoSegmento = 1;
            return recordString.StartsWith("085") &&
                   recordString.Substring(posicaoTipoRegistro, tamanhoTipoRegistro).Equals("3") &&
                   recordString.Substring(posicaoTipoSegmento, tamanhoTipoSegmento).Equals("T");
        }

        private static bool SeForSegmentoU(string recordString)
        {
            const int posicaoTipoRegistro = 7;
            const int tamanhoTipoRegistro = 1;
            const int posicaoTipoSegmento = 13;
            const int tamanhoTipoSegmento = 1;
            return recordString.StartsWith("085") &&
                   recordString.Substring(posicaoTipoRegistro, tamanhoTipoRegistro).Equals("3") &&
                   recordString.Substring(posicaoTipoSegmento, tamanhoTipoSegmento).Equals("U");
        }

        private static bool SeForSegmentoY(string recordString)
        {
            const int posicaoTipoRegistro = 7;
            const int tamanhoTipoRegistro = 1;
            const int posicaoTipoSegmento = 13;
            const int tamanhoTipoSegmento = 1;
            return recordString.StartsWith("085") &&
                   recordString.Substring(posicaoTipoRegistro, tamanhoTipoRegistro).Equals("3") &&
                   recordString.Substring(posicaoTipoSegmento, tamanhoTipoSegmento).Equals("Y") &&
                   !SeForSegmentoY04Retorno(recordString);
        }
        
        /// <summary>
        /// This check reads up to index 18, so a Y line must be at least 19 characters long to
        /// classify.
        /// </summary>
        private static bool SeForSegmentoY04Retorno(string recordString)
        {
            const int posicaoTipoRegistro = 7;
            const int tamanhoTipoRegistro = 1;
            const int posicaoTipoSegmento = 13;
            const int tamanhoTipoSegmento = 1;
            return recordString.StartsWith("085") &&
                   recordString.Substring(posicaoTipoRegistro, tamanhoTipoRegistro).Equals("3") &&
                   recordString.Substring(posicaoTipoSegmento, tamanhoTipoSegmento).Equals("Y") &&
                   (recordString.Substring(17, 2).Equals("03") || recordString.Substring(17, 2).Equals("04"));
        }

        /// <summary>
        /// Clears and refills the shared occurrence list, so the result reflects only the records
        /// passed to the latest call.
        /// </summary>
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Only the first file header is used. Without one, the account's date, name and bank
            // keep their earlier values.
            var headerDoArquivo = listaDeRegistrosDoArquivoDeExtrato.Where(c =>
                    c.GetType() == typeof(BancoViacredCob240Header)).Cast<BancoViacredCob240Header>()
                .FirstOrDefault();

            // This query is not materialized and is enumerated once by the loop below. The segment
            // lists are materialized because they are searched again for every T segment.
            var headerDoLote = listaDeRegistrosDoArquivoDeExtrato.Where(c =>
                c.GetType() == typeof(BancoViacredCob240HeaderLote)).Cast<BancoViacredCob240HeaderLote>();

            var segmentoT = listaDeRegistrosDoArquivoDeExtrato.Where(c =>
                c.GetType() == typeof(BancoViacredCob240SegmentoT)).Cast<BancoViacredCob240SegmentoT>().ToList();

            var segmentoU = listaDeRegistrosDoArquivoDeExtrato.Where(c =>
                c.GetType() == typeof(BancoViacredCob240SegmentoU)).Cast<BancoViacredCob240SegmentoU>().ToList();

            var segmentoY04Retorno = listaDeRegistrosDoArquivoDeExtrato.Where(c =>
                c.GetType() == typeof(BancoViacredCob240SegmentoY04Retorno)).Cast<BancoViacredCob240SegmentoY04Retorno>().ToList();


            if (headerDoArquivo != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerDoArquivo.DataGeracao;
                // Keeps only the file name part of the name already stored, for example
                // "retornos/a.ret" becomes "a.ret".
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerDoArquivo.Banco;

            }


            var ocorrenciaBancarias = new TabelasDoBancoViacredCob240().OcorrenciaBancarias();

            foreach (var headerLote in headerDoLote)
            {
                // T segments are reached only through a batch header with the same LoteDeServico,
                // so a T segment from a batch without a header yields no occurrence.
                var srTItems = segmentoT.Where(t => t.LoteDeServico == headerLote.LoteDeServico).ToList();
                var perc = 0;
                var cnt = srTItems.Count;
                
                foreach (var segmentoTItem in srTItems)
                {
                    perc++;
                    // Progress is reported every 500th T segment of the batch. With 1,200 segments
                    // the reports come at 500 and 1,000, and none comes at the end. A null
                    // callback is skipped.
                    if ((perc % 500) == 0)
                    {
                        progresso?.Invoke(perc, cnt, $"Realizando a leitura do arquivo, ocorrências lidas {perc} de {cnt}");
                    }

                    // Sequence numbers are compared as integers, so leading zeros do not matter: T
                    // "00004" pairs with U "00005" in the same batch.
                    var segmentoUItem = segmentoU.FirstOrDefault(u =>
                        u.LoteDeServico == segmentoTItem.LoteDeServico &&
                        u.SequencialRegistroLote.To<int>() == segmentoTItem.SequencialRegistroLote.To<int>() + 1);

                    // A T segment without its U partner produces no occurrence at all.
                    if (segmentoUItem == null)
                        continue;

                    // The reasons field is split into two-character codes, and each code is
                    // resolved below against the table entry for this occurrence code.
                    var motivos = segmentoTItem.MotivosOcorrencia.ListaDeStringsPorGroupDe(2);

                    // An unknown occurrence code leaves this null. Its reasons are then kept with
                    // their raw codes and empty descriptions.
                    var ocorrenciaBancVuaatiaria = ocorrenciaBancarias.FirstOrDefault(x =>
                        x.Codigo == segmentoTItem.Ocorrencia);

                    var motivoOcorrencias = new List<MotivoOcorrencia>();

                    foreach (var motivo in motivos)
                    {
                        var ocorrenciaBancariaMotivo =
                            ocorrenciaBancVuaatiaria?.Motivos?.FirstOrDefault(m => m.Codigo == motivo);

                        // An unmatched "00" is treated as no reason and dropped, while any other
                        // unmatched code is kept. Example: "0A00" gives only "0A", unless the
                        // table defines "00".
                        if (ocorrenciaBancariaMotivo == null && motivo == "00")
                            continue;

                        var add = new MotivoOcorrencia
                        {
                            Codigo = ocorrenciaBancariaMotivo?.Codigo ?? motivo,
                            Descricao = ocorrenciaBancariaMotivo?.Descricao ?? ""
                        };
                        motivoOcorrencias.Add(add);
                    }

                    var dataCredito =
                        segmentoUItem.DataCredito.ConverteStringParaData("ddMMyyyy");

                    var dataOcorrencia =
                        segmentoUItem.DataOcorrencia.ConverteStringParaData("ddMMyyyy");

                    var valorCredito =
                        segmentoUItem.ValorLiquidoCredito;

                    // Counts as a payment when there is a credit date other than DateTime.MinValue
                    // and a positive net credit.
                    var pagamento = dataCredito != DateTime.MinValue && valorCredito > 0;

                    // An occurrence whose table entry has StatusTitulo 4 also counts as a payment
                    // when ValorPago is positive, even with no credit date or a zero net credit.
                    if (!pagamento &&
                        ocorrenciaBancVuaatiaria?.StatusTitulo == 4  &&
                        segmentoUItem.ValorPago > 0)
                    {
                        pagamento = true;
                    }

                    // Both dates below are stored as "dd/MM/yyyy" strings. NumeroControle drops
                    // leading zeros before trimming, so "000123  " becomes "123", and a null
                    // SeuNumero stays null.
                    var nossoNumero = segmentoTItem.NossoNumero.Trim();

                    var ocorrenciaCobranca = new OcorrenciaCobranca
                    {
                        NossoNumero = nossoNumero,
                        Banco = segmentoTItem.Banco,
                        DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                        OcorrenciaCodigo = segmentoTItem.Ocorrencia,
                        ValorCredito = valorCredito,
                        Carteira = segmentoTItem.Carteira,
                        Agencia = segmentoTItem.Agencia,
                        ContaBancaria = segmentoTItem.Conta,
                        DataOcorrencia = dataOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
                        MotivosOcorrencia = motivoOcorrencias,
                        NumeroControle = segmentoTItem.SeuNumero?.TrimStart(new[] { '0' }).Trim(),
                        NumeroDocumento = segmentoTItem.NumeroDocumento,
                        ValorPago = segmentoUItem.ValorPago,
                        ValorMultaPaga = segmentoUItem.ValorJurosMulta,
                        ValorAbatimento = segmentoUItem.ValorAbatimentos,
                        ValorIof = segmentoUItem.ValorIof,
                        ValorTaxaCobranca = segmentoTItem.ValorTarifas,
                        ValorDesconto = segmentoUItem.ValorDescontos,
                        Pagamento = pagamento
                    };

                    // The Pix record follows T and U: the T sequence plus two.
                    var y04 = segmentoY04Retorno.FirstOrDefault(y => y.Lote == segmentoTItem.LoteDeServico && y.NumeroRegistro.To<int>() == segmentoTItem.SequencialRegistroLote.To<int>() + 2);

                    // Without a matching Y 03/04 record the three Pix fields are left unset.
                    // Otherwise each value is trimmed before it is stored.
                    if (y04 != null)
                    {
                        ocorrenciaCobranca.QrCodePix = y04.ChavePix.Trim();
                        ocorrenciaCobranca.LinkUrlPix = y04.ChavePix.Trim();
                        ocorrenciaCobranca.TxIdPix = y04.Txid.Trim();
                    }

                    // Occurrences are appended batch by batch in the order their T segments
                    // appear.
                    ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
                }
            }
        }
        /// <summary>
        /// Fills the list through PreencheListaDeRegistro and returns the ContaCorrenteCobranca
        /// property. A later call clears its OcorrenciasCobranca again before refilling it.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(
            object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
