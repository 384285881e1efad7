/*
 * Reads a bank 341 CNAB 240 return file in two stages. First, a FileHelpers MultiRecordEngine asks
 * RecordSelector for the record class of each line, based on fixed character positions. Second,
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca turns the parsed objects into OcorrenciaCobranca
 * entries on the inherited ContaCorrenteCobranca. Each T segment is paired with the U segment that
 * directly follows it in the same lot. Occurrence and reason descriptions come from the
 * TabelasDoBancoItau tables.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240
{
    public class RetornoBancoItauCob240 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoItauCob240()
        {
            // LayoutBancario is inherited state and is set before any read.
            LayoutBancario = new BancoItauCob240Layout();
        }

        protected override FileHelpers.MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every type RecordSelector can return must be in this list, or the engine cannot
            // build that record.
            return new FileHelpers.MultiRecordEngine(
                new FileHelpers.RecordTypeSelector(RecordSelector),
                typeof(BancoItauCob240Header),
                typeof(BancoItauCob240HeaderLote),
                typeof(BancoItauCob240SegmentoT),
                typeof(BancoItauCob240SegmentoU),
                typeof(BancoItauCob240SegmentoY),
                typeof(BancoItauCob240TrailerLote),
                typeof(BancoItauCob240Trailer));
        }

        /// <summary>
        /// The engine calls this for every line. A line that does not start with the bank code
        /// "341", or that matches no known layout, throws and stops the read. Headers and trailers
        /// are tested before detail segments.
        /// </summary>
        private Type RecordSelector(FileHelpers.MultiRecordEngine engine, string recordString)
        {
            if (!recordString.StartsWith("341"))
                throw new Exception("Os dados do arquivo não corresponde ao banco [341 - BANCO ITAU SA] selecionado");
            else if (ValidaHeadersTrailers(recordString, out var type))
                return type;
            else if (ValidaDetalhes(recordString, out var typeDs))
                return typeDs;
            else
                throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            // The file header ("00000" at index 3) is tested before the lot header ("1T" at index
            // 7), so a file header is never taken for a lot header.
            if (SeForHeaderDoArquivo(recordString))
                type = typeof(BancoItauCob240Header);
            else if (SeForHeaderDoLote(recordString))
                type = typeof(BancoItauCob240HeaderLote);
            else if (SeForTrailerDoLote(recordString))
                type = typeof(BancoItauCob240TrailerLote);
            else if (SeForTrailerDoArquivo(recordString))
                type = typeof(BancoItauCob240Trailer);
            else
                type = null;
            return type != null;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForSegmentoT(recordString))
                type1 = typeof(BancoItauCob240SegmentoT);
            else if (SeForSegmentoU(recordString))
                type1 = typeof(BancoItauCob240SegmentoU);
            else if (SeForSegmentoY(recordString))
                type1 = typeof(BancoItauCob240SegmentoY);
            else
                type1 = null;
            return type1 != null;
        }

        /// <summary>
        /// Substring throws on a line shorter than 8 characters instead of returning false. The
        /// segment tests need at least 14 characters.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("341") && recordString.Substring(3, 5).Equals("00000");

        private static bool SeForHeaderDoLote(string recordString) => recordString.StartsWith("341") && recordString.Substring(7, 2).Equals("1T");

        private static bool SeForTrailerDoLote(string recordString) => recordString.StartsWith("341") && recordString.Substring(7, 1).Equals("5");

        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("341") && recordString.Substring(3, 5).Equals("99999");

        /// <summary>
        /// Index 7 "3" marks a detail record, and index 13 holds the segment letter. Example: "3"
        /// at 7 and "U" at 13 gives a U segment.
        /// </summary>
        private static bool SeForSegmentoT(string recordString) => recordString.StartsWith("341") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("T");

        private static bool SeForSegmentoU(string recordString) => recordString.StartsWith("341") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("U");

        private static bool SeForSegmentoY(string recordString) => recordString.StartsWith("341") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("Y");

        /// <summary>
        /// Rebuilds ContaCorrenteCobranca.OcorrenciasCobranca from the parsed records, one entry
        /// per T segment that has a matching U segment. Y segments and trailers are parsed but not
        /// used here.
        /// </summary>
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso = null)
        {
            // Clearing first keeps a second read from adding to the entries of the previous one.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            // Exact GetType comparison, so subclasses are not matched. Only the first file header
            // is used, and when there is none the header fields are left as they were.
            var headerDoArquivo = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoItauCob240Header)).Cast<BancoItauCob240Header>().FirstOrDefault();
            var headersLote = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoItauCob240HeaderLote)).Cast<BancoItauCob240HeaderLote>();

            var segmentosTs = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoItauCob240SegmentoT)).Cast<BancoItauCob240SegmentoT>().ToList();
            var segmentosUs = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoItauCob240SegmentoU)).Cast<BancoItauCob240SegmentoU>().ToList();

            if (headerDoArquivo != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerDoArquivo.DataGeracao;
                // Keeps only the file name and drops any directory part.
                ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerDoArquivo.Banco;
            }

            var ocorrenciaBancarias = new TabelasDoBancoItau().OcorrenciaBancarias();

            // T segments are gathered per lot header, so T segments whose lot has no lot header
            // line are never read.
            foreach (var headerLote in headersLote)
            {
                var segmentosTsLote = segmentosTs.Where(t => t.LoteDeServico == headerLote.LoteDeServico).ToList();
                var totalDeRegistrouDeDetalhe = segmentosTsLote.Count;
                var registroLido = 0;
                
                foreach (var segmentoT in segmentosTsLote)
                {
                    registroLido++;

                    // Progress is reported only on every 500th record. With 1200 records it fires
                    // at 500 and 1000, and not at the end.
                    if (registroLido % 500 == 0)
                    {
                        var msg = $"Realizando a leitura do arquivo, ocorrências lidas {registroLido} de {totalDeRegistrouDeDetalhe}";
                        progresso?.Invoke(registroLido, totalDeRegistrouDeDetalhe, msg);
                    }
                    
                    // Both sequence numbers are converted to int, so zero padding does not matter.
                    // Example: T with sequence "00001" pairs with U "00002" in the same lot. A T
                    // with no such U is skipped and adds no entry.
                    var segmentoU = segmentosUs.FirstOrDefault(u => u.LoteDeServico == segmentoT.LoteDeServico && ConvertExtentions.To<int>(u.SequencialRegistroLote) == ConvertExtentions.To<int>(segmentoT.SequencialRegistroLote)+1);
                    if (segmentoU == null) 
                        continue;

                    var codigosMotivos = segmentoT.MotivosOcorrencia.ListaDeStringsPorGroupDe(2);
                    // When no table entry has this code, ocorrencia is null, and every reason is
                    // then kept with an empty description.
                    var ocorrencia = ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == segmentoT.Ocorrencia);

                    var motivos = new System.Collections.Generic.List<MotivoOcorrencia>();
                    foreach (var motivo in codigosMotivos)
                    {
                        var mot = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                        // A "00" code is dropped only when the table does not know it. Any other
                        // unknown code is kept with an empty description.
                        if (mot == null && motivo == "00")
                            continue;

                        var motivoOcorrencia = new MotivoOcorrencia
                        {
                            Codigo = mot?.Codigo ?? motivo,
                            Descricao = mot?.Descricao ?? ""
                        };
                        motivos.Add(motivoOcorrencia);
                    }

                    var dataCredito = segmentoU.DataCredito.ConverteStringParaData("ddMMyyyy");
                    var dataOcor = segmentoU.DataOcorrenciaNoBanco.ConverteStringParaData("ddMMyyyy");
                    // Computed before the fallback below, so an occurrence date that fills in a
                    // missing credit date does not turn the entry into a payment.
                    // DateTime.MinValue is treated as no credit date.
                    var pagamento = (dataCredito != DateTime.MinValue && segmentoU.ValorLiquidoCredito > 0) || ocorrencia?.StatusTitulo == 4;

                    if (dataCredito == DateTime.MinValue) dataCredito = dataOcor;
                    var ocorrenciaCobranca = new OcorrenciaCobranca
                    {
                        NossoNumero = segmentoT.NossoNumero,
                        Banco = segmentoT.Banco,
                        DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                        OcorrenciaCodigo = segmentoT.Ocorrencia,
                        ValorCredito = segmentoU.ValorLiquidoCredito,
                        Carteira = segmentoT.NumeroCarteira,
                        Agencia = segmentoT.Agencia,
                        ContaBancaria = segmentoT.Conta,
                        DataOcorrencia = dataOcor.ConverteDataParaString("dd/MM/yyyy"),
                        MotivosOcorrencia = motivos,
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
        /// Override hook for the base reader. It returns the shared ContaCorrenteCobranca instance
        /// filled above, not a new object.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
