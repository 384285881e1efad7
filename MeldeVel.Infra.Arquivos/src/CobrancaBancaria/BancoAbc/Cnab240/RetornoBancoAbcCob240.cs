/*
 * Reads a Banco ABC CNAB 240 return file and turns it into cobrança occurrences held on the shared
 * ContaCorrenteCobranca. The engine built here asks RecordSelector to map each line to a record
 * type from its fixed-position markers. The base reader then hands the parsed records to
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca. From those records, only the file header, lote
 * headers and T and U segments feed the result, each T segment paired with the U segment that
 * follows it in the same lote.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab240
{
    /// <summary>
    /// Banco ABC Banco 246 
    ///  https://www.bancoabc.com.br/arquivos/empresas_servicos/2019/Guia_Cobranca_044.pdf
    /// </summary>
    public class RetornoBancoAbcCob240 : BaseLeitorDeArquivosCobranca
    {
        /// <summary>
        /// Sets the layout the base reader works with for this bank.
        /// </summary>
        public RetornoBancoAbcCob240()
        {
            LayoutBancario = new BancoAbcCob240Layout();
        }
        /// <summary>
        /// Lists every record type the selector may return; a type returned by RecordSelector but
        /// missing here could not be parsed by the engine.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() =>
            new MultiRecordEngine(RecordSelector, typeof(BancoAbcCob240Header), typeof(BancoAbcCob240HeaderLote), typeof(BancoAbcCob240SegmentoT),
                typeof(BancoAbcCob240SegmentoU), typeof(BancoAbcCob240SegmentoY1), typeof(BancoAbcCob240SegmentoY3), typeof(BancoAbcCob240SegmentoY52),
                typeof(BancoAbcCob240SegmentoY53), typeof(BancoAbcCob240TrailerLote), typeof(BancoAbcCob240Trailer));
        /// <summary>
        /// Called by the engine for each line. It rejects any line not starting with bank code 246,
        /// tries header and trailer markers before detail markers, and throws when nothing matches.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Every predicate below repeats the 246 check, so from here on they only tell record
            // kinds apart.
            if (!recordString.StartsWith("246"))
                throw new Exception("Os dados do arquivo não corresponde ao banco [246 - BCO ABC BRASIL] selecionado");
            if (ValidaHeadersTrailers(recordString, out var typeHeaderTrailer)) return typeHeaderTrailer;
            if (ValidaDetalhes(recordString, out var typeDetalhe)) return typeDetalhe;
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        /// <summary>
        /// The four checks look at different markers, so they do not overlap: file header has '0'
        /// at index 7, lote header "1T" at 7-8, lote trailer '5' at 7, and file trailer '9' at 7.
        /// </summary>
        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoAbcCob240Header);
                return true;
            }
            if (SeForHeaderDoLote(recordString))
            {
                type = typeof(BancoAbcCob240HeaderLote);
                return true;
            }
            if (SeForTrailerDoLote(recordString))
            {
                type = typeof(BancoAbcCob240TrailerLote);
                return true;
            }
            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoAbcCob240Trailer);
                return true;
            }
            type = null;
            return false;
        }
        /// <summary>
        /// Detail records carry '3' at index 7 and the segment letter at index 13. Y segments are
        /// further split by the two characters at indexes 17-18 ("01", "03", "52", "53"), and the
        /// first Y code that matches decides the type.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForSegmentoT(recordString))
            {
                type1 = typeof(BancoAbcCob240SegmentoT);
                return true;
            }
            if (SeForSegmentoU(recordString))
            {
                type1 = typeof(BancoAbcCob240SegmentoU);
                return true;
            }
            if (recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("Y") && recordString.Substring(17, 2).Equals("01"))
            {
                type1 = typeof(BancoAbcCob240SegmentoY1);
                return true;
            }
            if (recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("Y") && recordString.Substring(17, 2).Equals("03"))
            {
                type1 = typeof(BancoAbcCob240SegmentoY3);
                return true;
            }
            if (SeForSegmentoY52(recordString))
            {
                type1 = typeof(BancoAbcCob240SegmentoY52);
                return true;
            }
            if (SeForSegmentoY53(recordString))
            {
                type1 = typeof(BancoAbcCob240SegmentoY53);
                return true;
            }
            type1 = null;
            return false;
        }
        /// <summary>
        /// Lote "0000" followed by record type '0' gives "00000" at indexes 3-7.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) =>
            recordString.StartsWith("246") &&
            recordString.Substring(3, 5).Equals("00000");
        /// <summary>
        /// Matches record type '1' followed by operation 'T', so only return-type lote headers are
        /// recognized.
        /// </summary>
        private static bool SeForHeaderDoLote(string recordString) => recordString.StartsWith("246") && recordString.Substring(7, 2).Equals("1T");
        private static bool SeForTrailerDoLote(string recordString) => recordString.StartsWith("246") && recordString.Substring(7, 1).Equals("5");
        /// <summary>
        /// Lote "9999" followed by record type '9' gives "99999".
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString) =>
            recordString.StartsWith("246") &&
            recordString.Substring(3, 5).Equals("99999");
        private static bool SeForSegmentoT(string recordString) =>
            recordString.StartsWith("246") &&
            recordString.Substring(7, 1).Equals("3") &&
            recordString.Substring(13, 1).Equals("T");
        private static bool SeForSegmentoU(string recordString) =>
            recordString.StartsWith("246") &&
            recordString.Substring(7, 1).Equals("3") &&
            recordString.Substring(13, 1).Equals("U");
        private static bool SeForSegmentoY52(string recordString) =>
            recordString.StartsWith("246") &&
            recordString.Substring(7, 1).Equals("3") &&
            recordString.Substring(13, 1).Equals("Y") &&
            recordString.Substring(17, 2).Equals("52");
        private static bool SeForSegmentoY53(string recordString) =>
            recordString.StartsWith("246") &&
            recordString.Substring(7, 1).Equals("3") &&
            recordString.Substring(13, 1).Equals("Y") &&
            recordString.Substring(17, 2).Equals("53");
        /// <summary>
        /// Rebuilds the occurrence list from scratch on each call. The GetType equality filters
        /// match exact record types only, and a missing file header leaves the account's date, name
        /// and bank untouched.
        /// </summary>
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // limpa a lista importada
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // pega os registros do arquivo
            var headers = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoAbcCob240Header)).Cast<BancoAbcCob240Header>().FirstOrDefault();
            var headersLote = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoAbcCob240HeaderLote)).Cast<BancoAbcCob240HeaderLote>();
            var segmentoT = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoAbcCob240SegmentoT)).Cast<BancoAbcCob240SegmentoT>().ToList();
            var segmentosU = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoAbcCob240SegmentoU)).Cast<BancoAbcCob240SegmentoU>().ToList();

            if (headers != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headers.DataGeracao;
                // Keeps only the file name, dropping any directory part already stored.
                ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headers.Banco;
            }

            // The occurrence table is loaded once and reused for every T segment.
            var ocorrenciaBancarias = new TabelasDoBancoAbc().OcorrenciaBancarias();
            foreach (var headerLote in headersLote)
            {
                // Lotes are matched by comparing LoteDeServico as strings, so both records must
                // carry the same padded text.
                var segmentosT = segmentoT.Where(t => t.LoteDeServico == headerLote.LoteDeServico).ToList();

                var contador = 0;
                var count = segmentosT.Count;
                foreach (var segmentoT1 in segmentosT)
                {
                    contador++;
                    // Progress is reported only on every 500th T segment of a lote. With 1200
                    // segments it fires at 500 and 1000, never at the end.
                    if (contador % 500 == 0)
                    {
                        var msg = string.Format("Realizando a leitura do arquivo, ocorrências lidas {0} de {1}", contador, count);
                        progresso?.Invoke(contador, count, msg);
                    }

                    // The partner U segment is the one in the same lote whose sequential number is
                    // exactly one more. For example, T at "00003" pairs with U at "00004". A T
                    // without such a U produces no occurrence.
                    var segmentoU = segmentosU.FirstOrDefault(u => u.LoteDeServico == segmentoT1.LoteDeServico &&
                                                                   u.SequencialRegistroLote.To<int>() == segmentoT1.SequencialRegistroLote.To<int>() + 1);
                    if (segmentoU == null) continue;
                    // The motive field is split into two-character codes, each looked up among the
                    // motives of the table entry for this T segment's movement code.
                    var motivosOcorrenciaDb = segmentoT1.MotivosOcorrencia.ListaDeStringsPorGroupDe(2);
                    var ocorrenciaBancaria1 = ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == segmentoT1.CodigoMovimentoRetorno);
                    var motivoOcorrencias = new List<MotivoOcorrencia>();

                    foreach (var motivo in motivosOcorrenciaDb)
                    {
                        var ocorrenciaBancariaMotivo =
                            ocorrenciaBancaria1?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                        // An unknown "00" is treated as an empty slot and dropped. Any other
                        // unknown code is still kept, with its raw code and an empty description.
                        if (ocorrenciaBancariaMotivo == null && motivo == "00")
                            continue;

                        var motivoOcorrencia = new MotivoOcorrencia
                        {
                            Codigo = ocorrenciaBancariaMotivo?.Codigo ?? motivo,
                            Descricao = ocorrenciaBancariaMotivo?.Descricao ?? ""
                        };

                        motivoOcorrencias.Add(motivoOcorrencia);
                    }

                    // Both dates are parsed with the ddMMyyyy pattern of the U segment.
                    var dataCredito = (segmentoU.DataCredito).ConverteStringParaData("ddMMyyyy");
                    // A payment needs a credit date other than DateTime.MinValue and a positive
                    // net credit. A zero net credit makes it false even when the date is set.
                    var pagamento = dataCredito != DateTime.MinValue && segmentoU.ValorLiquidoCredito > 0;
                    var dataOcorrida = (segmentoU.DataOcorrencia).ConverteStringParaData("ddMMyyyy");

                    var ocorrenciaCobranca = new OcorrenciaCobranca
                    {
                        // campos comuns
                        NossoNumero = segmentoT1.NossoNumero,
                        Banco = segmentoT1.Banco,
                        DataCredito = (dataCredito).ConverteDataParaString("dd/MM/yyyy"),
                        OcorrenciaCodigo = segmentoT1.CodigoMovimentoRetorno,
                        ValorCredito = segmentoU.ValorLiquidoCredito,
                        Carteira = segmentoT1.CodigoCarteira,
                        Agencia = segmentoT1.AgenciaCobranca,
                        DataOcorrencia = (dataOcorrida).ConverteDataParaString("dd/MM/yyyy"),
                        MotivosOcorrencia = motivoOcorrencias,
                        NumeroControle = segmentoT1.UsoEmpresa?.TrimStart('0').Trim(),
                        NumeroDocumento = segmentoT1.NumeroDocumento,
                        ValorPago = segmentoU.ValorPago == 0 ? segmentoT1.ValorDoTitulo : segmentoU.ValorPago,
                        ValorMultaPaga = segmentoU.ValosAcrescimos,
                        ValorAbatimento = segmentoU.ValorAbatimentos,
                        ValorIof = segmentoU.ValorIof,
                        ValorTaxaCobranca = segmentoT1.ValorTarifas,
                        ValorDesconto = segmentoU.ValorDescontos,
                        TipoDeCobranca = segmentoT1.ModalidadeCobranca,
                        TipoDeCobrancaAnterior = segmentoT1.ModalidadeCorrespondente,
                        Pagamento = pagamento
                    };

                    ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
                }
            }
        }

        /// <summary>
        /// Fills the shared account object in place and returns that same instance, so callers see
        /// the list left by the last call.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
