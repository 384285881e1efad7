/*
 * Reads a Santander CNAB 240 collection return file and turns it into collection occurrences on
 * the shared ContaCorrenteCobranca. The FileHelpers engine built here calls RecordSelector for
 * each line, which picks a record class from the bank prefix and fixed character positions. The
 * base reader then hands the parsed records to ConvertaListaDeRegistrosEmOcorrenciaCobranca. That
 * method sorts the records by type, walks each batch header's T segments, pairs each T with the U
 * and optional Y that follow it by sequence number, and builds one OcorrenciaCobranca per T that
 * has a matching U.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240
{
    public class RetornoBancoSantanderCob240 : BaseLeitorDeArquivosCobranca
    {
        /// <summary>
        /// Sets the layout used for this bank's 240-position files.
        /// </summary>
        public RetornoBancoSantanderCob240()
        {
            LayoutBancario = new BancoSantanderCob240Layout();
        }


        /// <summary>
        /// Lists every class the engine may produce, but a line only becomes one of these types if
        /// RecordSelector returns it.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                                         typeof(BancoSantanderCob240RetornoHeader),
                                         typeof(BancoSantanderCob240RetornoHeaderLote),
                                         typeof(BancoSantanderCob240SegmentoT),
                                         typeof(BancoSantanderCob240SegmentoU),
                                         typeof(BancoSantanderCob240SegmentoY03Retorno),
                                         typeof(BancoSantanderCob240SegmentoS1),
                                         typeof(BancoSantanderCob240SegmentoS2),
                                         typeof(BancoSantanderCob240RetornoTrailerLote),
                                         typeof(BancoSantanderCob240Trailer));
        }

        /// <summary>
        /// Every line must begin with bank code 033, otherwise reading stops with an exception.
        /// Headers and trailers are tested before detail segments. A line that starts with 033 but
        /// matches no test, such as a type 3 line whose segment letter is not T, U or Y, also ends
        /// in an exception that quotes the line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (!recordString.StartsWith("033"))
                throw new Exception(
                    "Os dados do arquivo não corresponde ao banco [033 - BANCO SANTANDER] selecionado");

            if (ValidaHeadersTrailers(recordString, out Type type))
                return type;
            if (ValidaDetalhes(recordString, out Type type1))
                return type1;
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        /// <summary>
        /// Classifies on zero-based positions: 3 to 6 hold the batch number and 7 the record type.
        /// For example, a line starting "0330000" followed by "0" is the file header. The
        /// `&amp;&amp;` stops the Substring calls before they run on lines without the prefix.
        /// </summary>
        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoSantanderCob240RetornoHeader);
                return true;
            }

            if (SeForHeaderDoLote(recordString))
            {
                type = typeof(BancoSantanderCob240RetornoHeaderLote);
                return true;
            }

            if (SeForTrailerDoLote(recordString))
            {
                type = typeof(BancoSantanderCob240RetornoTrailerLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoSantanderCob240Trailer);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// Detail records have record type 3 at position 7 and the segment letter at position 13.
        /// For example, a line starting "033" with "3" at index 7 and "U" at index 13 maps to
        /// SegmentoU.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {

            if (SeForSegmentoT(recordString))
            {
                type1 = typeof(BancoSantanderCob240SegmentoT);
                return true;
            }

            if (SeForSegmentoU(recordString))
            {
                type1 = typeof(BancoSantanderCob240SegmentoU);
                return true;
            }

            if (SeForSegmentoY(recordString))
            {
                type1 = typeof(BancoSantanderCob240SegmentoY03Retorno);
                return true;
            }
            type1 = null;
            return false;
        }

        /// <summary>
        /// Position 3 to 7 all zero means batch 0000 with record type 0.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("033")
                                                                       && recordString.Substring(3,5).Equals("00000");

        /// <summary>
        /// Record type 1 followed by operation type T at position 8.
        /// </summary>
        private static bool SeForHeaderDoLote(string recordString) => recordString.StartsWith("033")
                                                                      && recordString.Substring(7, 2).Equals("1T");

        private static bool SeForTrailerDoLote(string recordString) => recordString.StartsWith("033")
                                                                       && recordString.Substring(7, 1).Equals("5");

        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("033")
                                                                        && recordString.Substring(7, 1).Equals("9");


        private static bool SeForSegmentoT(string recordString) => recordString.StartsWith("033")
                                                                   && recordString.Substring(7, 1).Equals("3")
                                                                   && recordString.Substring(13, 1).Equals("T");

        private static bool SeForSegmentoU(string recordString) => recordString.StartsWith("033")
                                                                   && recordString.Substring(7, 1).Equals("3")
                                                                   && recordString.Substring(13, 1).Equals("U");

        private static bool SeForSegmentoY(string recordString) => recordString.StartsWith("033")
                                                                   && recordString.Substring(7, 1).Equals("3")
                                                                   && recordString.Substring(13, 1).Equals("Y");


        /// <summary>
        /// The records arrive as object[], so each group is filtered by exact runtime type, and a
        /// subclass of a record class would not be picked up. The T, U and Y lists are materialised
        /// once because they are searched again for every T in every batch.
        /// </summary>
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // ContaCorrenteCobranca is shared with the base class and returned to the caller, so
            // occurrences from an earlier conversion are removed before new ones are added.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            var header = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoSantanderCob240RetornoHeader))
                .Cast<BancoSantanderCob240RetornoHeader>().FirstOrDefault();

            var headerLotes = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoSantanderCob240RetornoHeaderLote))
                .Cast<BancoSantanderCob240RetornoHeaderLote>();

            var segmentoTs = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoSantanderCob240SegmentoT))
                .Cast<BancoSantanderCob240SegmentoT>().ToList();

            var segmentoUs = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoSantanderCob240SegmentoU))
                .Cast<BancoSantanderCob240SegmentoU>().ToList();

            var segmentoYs = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoSantanderCob240SegmentoY03Retorno))
                .Cast<BancoSantanderCob240SegmentoY03Retorno>().ToList();


            // Without a file header, the file date, file name and bank keep whatever values they
            // already had.
            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao.ConverteStringParaData();
                // Keeps only the file name, so a path such as "C:\ret\cob.ret" becomes "cob.ret".
                ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            // Bank table of occurrence codes, each with its reason codes and a title status, used
            // below to describe each T.
            var ocorrencias = new TabelasDoBancoSantander240().OcorrenciaBancarias();
            foreach (var headerLote in headerLotes)
            {
                // Only T segments whose batch number matches a batch header are read. A T in a
                // batch without a header yields nothing, and two headers with the same batch
                // number would read that batch's T segments twice.
                var _segmentoTs = segmentoTs.Where(t => t.LoteDeServico == headerLote.LoteDeServico).ToList();
                int i = 0;
                int total = _segmentoTs.Count;
                foreach (var segmentoT in _segmentoTs)
                {
                    i++;
                    // Progress is reported on every 500th T of the batch, so a batch of 1200
                    // reports at 500 and 1000 but not at 1200. A null callback is skipped.
                    if (i % 500 == 0)
                    {
                        var msg = $"Realizando a leitura do arquivo, ocorrências lidas {i} de {total}";
                        progresso?.Invoke(i, total, msg);
                    }

                    // The U is the record whose batch matches the T and whose sequence is the T's
                    // sequence plus one. Sequences are compared as integers, so "00004" matches a
                    // T with "00003".
                    var segmentoU = segmentoUs.FirstOrDefault(u => u.LoteDeServico == segmentoT.LoteDeServico
                                                                    && u.SequencialRegistroLote.To<int>() == segmentoT.SequencialRegistroLote.To<int>() + 1);
                    // A T with no matching U produces no occurrence at all.
                    if (segmentoU == null)
                        continue;

                    // The Y of this slip follows its T and U: the T sequence plus two.
                    var segmentoY = segmentoYs.FirstOrDefault(u => u.LoteDeServico == segmentoT.LoteDeServico
                                                                    && u.SequencialRegistroLote.To<int>() == segmentoT.SequencialRegistroLote.To<int>() + 2);


                    // Reason codes are read from the T's reason field in two-character groups.
                    var motivos = segmentoT.MotivosOcorrencia.ListaDeStringsPorGroupDe(2);

                    var ocorrenciaCodigo = segmentoT.CodigoMovimentoRetorno;
                    var ocorrencia = ocorrencias.FirstOrDefault(x => x.Codigo == ocorrenciaCodigo);

                    var listaDeMotivos = new List<MotivoOcorrencia>();
                    foreach (var motivo in motivos)
                    {
                        // When the occurrence code is not in the bank table, no reason
                        // descriptions can be found. Then "00" is dropped, and any other code is
                        // kept with an empty description.
                        var motivoBanco = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                        if (motivoBanco == null && motivo == "00")
                            continue;

                        var _motovoEl = new MotivoOcorrencia
                        {
                            Codigo = motivoBanco?.Codigo ?? motivo,
                            Descricao = motivoBanco?.Descricao ?? ""
                        };
                        listaDeMotivos.Add(_motovoEl);
                    }

                    // Both U dates are parsed as ddMMyyyy and later written out as dd/MM/yyyy.
                    var dataDeCrtedio = segmentoU.DataCredito.ConverteStringParaData("ddMMyyyy");
                    // A title counts as paid when it has a credit date other than
                    // DateTime.MinValue and a positive net credit.
                    var pagamento = (dataDeCrtedio != DateTime.MinValue) && segmentoU.ValorLiquidoCredito > 0;
                    var dataDeOcorrencia = segmentoU.DataOcorrencia.ConverteStringParaData("ddMMyyyy");

                    // Even without a credit, an occurrence whose table status is 4 or 7 is marked
                    // as paid.
                    if (!pagamento && (ocorrencia?.StatusTitulo == 4 || ocorrencia?.StatusTitulo == 7))
                    {
                        pagamento = true;
                    }

                    // ValorPago falls back to the T's face value when the U reports zero paid, and
                    // the fine paid is always 0. NumeroControle strips leading zeros and then
                    // surrounding spaces, so "000123   " becomes "123".
                    var ocorre = new OcorrenciaCobranca
                    {
                        NossoNumero = segmentoT.NossoNumero,
                        Banco = segmentoT.Banco,
                        DataCredito = dataDeCrtedio.ConverteDataParaString("dd/MM/yyyy"),
                        OcorrenciaCodigo = segmentoT.CodigoMovimentoRetorno,
                        ValorCredito = segmentoU.ValorLiquidoCredito,
                        Carteira = segmentoT.CodigoCarteira,
                        Agencia = segmentoT.Agencia,
                        DataOcorrencia = dataDeOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
                        MotivosOcorrencia = listaDeMotivos,
                        NumeroControle = segmentoT.UsoEmpresa?.TrimStart('0').Trim(),
                        NumeroDocumento = segmentoT.NumeroDocumento,
                        ValorPago = segmentoU.ValorPago == 0 ? segmentoT.ValorDoTitulo : segmentoU.ValorPago,
                        ValorMultaPaga = 0,
                        ValorAbatimento = segmentoU.ValorAbatimentos,
                        ValorIof = segmentoU.ValorIof,
                        ValorTaxaCobranca = segmentoT.ValorTarifas,
                        ValorDesconto = segmentoU.ValorDescontos,
                        ValorJurosPago = segmentoU.ValosAcrescimos,
                        ValorOutrosAcrescimos = segmentoU.OutrosCreditos,
                        ValorOutrasDespesas = segmentoU.OutrasDespesas,
                        ContaBancaria = segmentoT.ContaCobranca,
                        Pagamento = pagamento
                    };

                    // The Y segment is optional. When it is present, its link field fills both
                    // QrCodePix and LinkUrlPix.
                    if (segmentoY != null)
                    {
                        ocorre.QrCodePix = segmentoY.LinkUrlPix?.Trim();
                        ocorre.LinkUrlPix = segmentoY.LinkUrlPix?.Trim();
                        ocorre.TxIdPix = segmentoY.TxIdPix?.Trim();
                    }

                    ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorre);

                }

            }
        }

        /// <summary>
        /// Fills and returns the same ContaCorrenteCobranca instance held by the base reader, so
        /// repeated calls replace its occurrence list.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {

            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
