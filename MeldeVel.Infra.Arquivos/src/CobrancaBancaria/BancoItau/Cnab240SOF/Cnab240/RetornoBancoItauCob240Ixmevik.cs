/*
 * Turns bank-return files whose lines all begin with bank code 637 into collection occurrences. A
 * FileHelpers MultiRecordEngine calls RecordSelector for each line, and fixed character positions
 * pick a header, trailer or T/U/Y segment record type.
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca receives the parsed record array. For each batch
 * header it pairs every T segment with the U segment that follows it. Each pair becomes one
 * OcorrenciaCobranca on the inherited ContaCorrenteCobranca, which is the shared state the
 * conversion fills and returns.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240SOF.Cnab240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240SOF.Cnab240
{
    /// <summary>
    /// Results live in the inherited ContaCorrenteCobranca, whose occurrence list is cleared at the
    /// start of each conversion, so it reflects only the last record array converted.
    /// </summary>
    public class RetornoBancoItauCob240Ixmevik : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoItauCob240Ixmevik()
        {
            LayoutBancario = new BancoItauCob240LayoutIxmevik();
        }
        /// <summary>
        /// The type list must cover every type RecordSelector can return; the engine uses the
        /// selected type to parse each line.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
            typeof(BancoItauCob240HeaderArquivoIxmevik),
            typeof(BancoItauCob240HeaderLoteIxmevik),
            typeof(BancoItauCob240SegmentoTIxmevik),
            typeof(BancoItauCob240SegmentoUIxmevik),
            typeof(BancoItauCob240SegmentoY1Ixmevik),
            typeof(BancoItauCob240TrailerLoteIxmevik),
            typeof(BancoItauCob240TrailerArquivoIxmevik));

        /// <summary>
        /// Any line that fails to start with 637 throws, so a file from another bank stops on its
        /// first line. Otherwise header and trailer tests run before detail tests, and the first
        /// match wins.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (!recordString.StartsWith("637"))
                throw new Exception("Os dados do arquivo não corresponde ao banco [637 - BANCO IXMEVIK SA] selecionado");

            if (ValidaHeadersTrailers(recordString, out Type tipoHeaderTrailer))
                return tipoHeaderTrailer;

            if (ValidaDetalhes(recordString, out Type tipoDetalhe))
                return tipoDetalhe;

            // Lines that start with 637 but match no known type also abort the read.
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        /// <summary>
        /// A file header has 00000 at index 3 and a file trailer has 99999 there. A batch header
        /// has 1T at index 7 and a batch trailer has 5 at index 7. The file trailer's index 7 is
        /// '9' and the file header's is '0', so these four tests cannot overlap.
        /// </summary>
        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoItauCob240HeaderArquivoIxmevik);
                return true;
            }
            if (SeForHeaderDoLote(recordString))
            {
                type = typeof(BancoItauCob240HeaderLoteIxmevik);
                return true;
            }
            if (SeForTrailerDoLote(recordString))
            {
                type = typeof(BancoItauCob240TrailerLoteIxmevik);
                return true;
            }
            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoItauCob240TrailerArquivoIxmevik);
                return true;
            }
            type = null;
            return false;
        }

        /// <summary>
        /// Detail lines carry '3' at index 7 and the segment letter at index 13. For example,
        /// "6370001300003T..." becomes a T segment. A Y at index 13 is matched by letter alone.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForSegmentoT(recordString))
            {
                type1 = typeof(BancoItauCob240SegmentoTIxmevik);
                return true;
            }
            if (SeForSegmentoU(recordString))
            {
                type1 = typeof(BancoItauCob240SegmentoUIxmevik);
                return true;
            }
            if (SeForSegmentoY1(recordString))
            {
                type1 = typeof(BancoItauCob240SegmentoY1Ixmevik);
                return true;
            }
            type1 = null;
            return false;
        }

        /// <summary>
        /// Substring throws ArgumentOutOfRangeException when a line is too short for the positions
        /// read, which also aborts the read. Index 8 must exist for the header tests and index 13
        /// for the segment tests.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("637") && recordString.Substring(3, 5).Equals("00000");
        private static bool SeForHeaderDoLote(string recordString) => recordString.StartsWith("637") && recordString.Substring(7, 2).Equals("1T");
        private static bool SeForTrailerDoLote(string recordString) => recordString.StartsWith("637") && recordString.Substring(7, 1).Equals("5");
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("637") && recordString.Substring(3, 5).Equals("99999");
        private static bool SeForSegmentoT(string recordString) => recordString.StartsWith("637") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("T");
        private static bool SeForSegmentoU(string recordString) => recordString.StartsWith("637") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("U");
        private static bool SeForSegmentoY1(string recordString) => recordString.StartsWith("637") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("Y");

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first keeps occurrences from an earlier conversion on the same instance out
            // of this result.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            // GetType() == typeof(...) matches exact types only, so a derived record type would
            // not be picked up by these filters.
            var headerArquivo = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoItauCob240HeaderArquivoIxmevik)).Cast<BancoItauCob240HeaderArquivoIxmevik>().FirstOrDefault();
            var headersLotes = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoItauCob240HeaderLoteIxmevik)).Cast<BancoItauCob240HeaderLoteIxmevik>();
            var segmentoTs = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoItauCob240SegmentoTIxmevik)).Cast<BancoItauCob240SegmentoTIxmevik>().ToList();
            var segmentoUs = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoItauCob240SegmentoUIxmevik)).Cast<BancoItauCob240SegmentoUIxmevik>().ToList();

            // With no file header, DataDoArquivo, NomeArquivo and Banco keep whatever values they
            // already had.
            if (headerArquivo != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerArquivo.DataGeracao;
                // Keeps only the file name, e.g. "C:\ret\arq.ret" becomes "arq.ret".
                ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerArquivo.Banco;
            }

            var ocorrenciaBancarias = new TabelasDoBancoItauCob240Ixmevik().OcorrenciaBancarias();
            foreach (var headerLote in headersLotes)
            {
                // T segments are grouped by batch, so a T whose LoteDeServico matches no batch
                // header produces no occurrence.
                var segmentosT = segmentoTs.Where(t => t.LoteDeServico == headerLote.LoteServico).ToList();
                var segmentosTatual = 0;
                var qtdeT = segmentosT.Count;
                foreach (var segmentoT in segmentosT)
                {
                    segmentosTatual++;
                    // Progress fires only on multiples of 500. With 1200 T segments it reports 500
                    // and 1000 but not the final 1200.
                    if (segmentosTatual % 500 == 0)
                    {
                        var msgprogresso = $"Realizando a leitura do arquivo, ocorrências lidas {segmentosTatual} de {qtdeT}";
                        progresso?.Invoke(segmentosTatual, qtdeT, msgprogresso);
                    }
                    // The matching U is the one in the same batch whose sequence number is the T's
                    // plus one, e.g. T 00003 pairs with U 00004. A T without that U is skipped.
                    var segmentoU = segmentoUs.FirstOrDefault(u => u.LoteDeServico == segmentoT.LoteDeServico && u.SequencialRegistroLote.To<int>() == segmentoT.SequencialRegistroLote.To<int>() + 1);
                    if (segmentoU == null)
                        continue;

                    // The motive field is split with ListaDeStringsPorGroupDe(2). Each piece is
                    // looked up among the motives of the table entry whose Codigo equals the T's
                    // CodigoMovimentoRetorno.
                    var motivos = segmentoT.MotivosOcorrencia.ListaDeStringsPorGroupDe(2);
                    var ocorrenciaBancaria = ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == segmentoT.CodigoMovimentoRetorno);

                    var motivosClasse = motivos.Select(motivo => new
                    {
                        Motivo = motivo,
                        OcorrenciaBancariaMotivo = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo)
                    }).ToList();

                    var motivosDaOcorrencia = new List<MotivoOcorrencia>();
                    foreach (var x in motivosClasse)
                    {
                        // A "00" piece is dropped only when the table has no entry for it. Other
                        // unknown codes are kept with their raw code and an empty description.
                        if (x.OcorrenciaBancariaMotivo == null && x.Motivo == "00")
                            continue;
                        var motivoOcorrencia = new MotivoOcorrencia() { Codigo = x.OcorrenciaBancariaMotivo?.Codigo ?? x.Motivo, Descricao = x.OcorrenciaBancariaMotivo?.Descricao ?? "" };
                        motivosDaOcorrencia.Add(motivoOcorrencia);
                    }
                    var dataCredito = segmentoU.DataCredito.ConverteStringParaData("ddMMyyyy");
                    // An occurrence counts as a payment only when the credit date differs from
                    // DateTime.MinValue and the net credit is positive. A dated credit of zero is
                    // therefore not a payment.
                    var pagamento = dataCredito != DateTime.MinValue && segmentoU.ValorLiquidoCredito > 0;
                    var dataDaOcorrencia = segmentoU.DataOcorrencia.ConverteStringParaData("ddMMyyyy");

                    // Both numbers lose surrounding spaces and leading zeros, then are left-padded
                    // with spaces to the mask length plus one. With an 8-character mask,
                    // "000012345" becomes "    12345". NossoNumero comes from the U segment and
                    // NossoNumeroCorrespondente from the T segment.
                    var ocorrenciaDeCobranca = new OcorrenciaCobranca()
                    {
                        NossoNumero = segmentoU.NossoNumeroBcoCorrespondente?.Trim().TrimStart('0').PadLeft(ContaCorrenteCobranca.PropriedadeDaLicenca.NossoNumeroMascara.Length + 1),
                        NossoNumeroCorrespondente = segmentoT.NossoNumero?.Trim().TrimStart('0').PadLeft(ContaCorrenteCobranca.PropriedadeDaLicenca.NossoNumeroMascara.Length + 1),
                        Banco = segmentoT.Banco,
                        DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                        OcorrenciaCodigo = segmentoT.CodigoMovimentoRetorno,
                        ValorCredito = segmentoU.ValorLiquidoCredito,
                        Carteira = segmentoT.CodigoCarteira,
                        Agencia = segmentoT.AgenciaCobranca,
                        DataOcorrencia = dataDaOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
                        MotivosOcorrencia = motivosDaOcorrencia,
                        NumeroControle = segmentoT.UsoEmpresa?.TrimStart('0').Trim(),
                        NumeroDocumento = segmentoT.NumeroDocumento,
                        ValorPago = segmentoU.ValorPago == 0 ? segmentoT.ValorDoTitulo : segmentoU.ValorPago,
                        ValorMultaPaga = segmentoU.ValosAcrescimos,
                        ValorAbatimento = segmentoU.ValorAbatimentos,
                        ValorIof = segmentoU.ValorIof,
                        ValorTaxaCobranca = segmentoT.ValorTarifas,
                        ValorDesconto = segmentoU.ValorDescontos,
                        TipoDeCobranca = segmentoT.ModalidadeCobranca,
                        TipoDeCobrancaAnterior = segmentoT.ModalidadeCorrespondente,
                        Pagamento = pagamento,
                    };
                    ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaDeCobranca);
                }
            }

        }

        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // The returned object is the same inherited instance that PreencheListaDeRegistro
            // filled, not a copy.
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
