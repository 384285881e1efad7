/*
 * Reads a CNAB 240 debit return file and turns its segment A lines into OcorrenciaCobranca entries
 * on the inherited ContaCorrenteCobranca. The FileHelpers engine calls RecordSelector for each
 * line. RecordSelector requires the prefix "341" and then maps the line to a header, trailer or
 * segment A record type by fixed character positions. The parsed records then reach
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca, which groups segments under their batch headers
 * and resolves occurrence codes against a bank table. From each segment it also derives the
 * payment flag, the dates and the amounts.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240Deb.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240Deb
{
    public class RetornoBancoItauCob240Debito : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoItauCob240Debito()
        {
            LayoutBancario = new BancoItauCob240DebLayout();
        }

        /// <summary>
        /// The list inside ContaCorrenteCobranca is cleared before it is filled, so each call
        /// replaces the previous occurrences rather than adding to them, and the same instance is
        /// returned.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
            return ContaCorrenteCobranca;
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every type RecordSelector can return is registered here, so a new record kind needs
            // both a selector branch and an entry in this list.
            return new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
                typeof(BancoItauCob240DebHeader),
                typeof(BancoItauCob240DebHeaderLote),
                typeof(BancoItauCob240DebSegmentoA),
                typeof(BancoItauCob240DebTrailer),
                typeof(BancoItauCob240DebTrailerLote));

        }
        /// <summary>
        /// Headers and trailers are tested before segment A, and a line that matches none of them
        /// throws with the line text in the message.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (!recordString.StartsWith("341"))
                throw new Exception("Os dados do arquivo não corresponde ao banco [341 - BANCO ITAU SA] selecionado");

            Type type;
            if (ValidaHeadersTrailers(recordString, out type))
                return type;

            else if (ValidaDetalhes(recordString, out type))
                return type;

            else
                throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");

        }
        /// <summary>
        /// Segment A is the only detail recognised, so a detail line with any other segment letter
        /// returns false here and ends in the RecordSelector exception.
        /// </summary>
        private bool ValidaDetalhes(string recordString, out Type type)
        {
            if (SeForSegmentoA(recordString))
            {
                type = typeof(BancoItauCob240DebSegmentoA);
                return true;


            }


            type = null;
            return false;


        }
        static bool SeForSegmentoA(string recordString)
        {
            // Positions are zero-based: for "3410001300001A..." index 7 is "3" and index 13 is
            // "A". A line shorter than 14 characters makes Substring throw
            // ArgumentOutOfRangeException.
            return recordString.StartsWith("341") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("A");

        }
        /// <summary>
        /// Tries file header, batch header, batch trailer and file trailer in that order, and sets
        /// type to null on no match so the caller falls through to the detail test.
        /// </summary>
        private bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoItauCob240DebHeader);
                return true;


            }

            if (SeForHeaderDoLote(recordString))
            {
                type = typeof(BancoItauCob240DebHeaderLote);
                return true;


            }

            if (SeForTrailerDoLote(recordString))
            {
                type = typeof(BancoItauCob240DebTrailerLote);
                return true;


            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoItauCob240DebTrailer);
                return true;


            }

            type = null;
            return false;


        }

        static bool SeForHeaderDoArquivo(string recordString)
        {

            return recordString.StartsWith("341") && recordString.Substring(3, 5).Equals("00000");
        }
        static bool SeForHeaderDoLote(string recordString)
        {
            // Index 7 must be "1" and index 8 "D", so a line with "1" followed by another letter
            // is neither a batch header nor a detail.
            return recordString.StartsWith("341") && recordString.Substring(7, 2).Equals("1D");
        }
        static bool SeForTrailerDoLote(string recordString)
        {
            // Only index 7 is checked, so any "341" line with "5" there counts as a batch trailer.
            return recordString.StartsWith("341") && recordString.Substring(7, 1).Equals("5");
        }
        static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("341") && recordString.Substring(3, 5).Equals("99999");
        }

        /// <summary>
        /// Records are picked by exact GetType() equality, so subclasses of these record types are
        /// ignored.
        /// </summary>
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {

            // limpar a lista de registros
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Headers do Lote
            var headerLotes = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoItauCob240DebHeaderLote)).Cast<BancoItauCob240DebHeaderLote>();




            // segmentos A
            var segmentoA = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoItauCob240DebSegmentoA)).Cast<BancoItauCob240DebSegmentoA>().ToList();

            // The table is built once per file and shared by every segment lookup below.
            var ocorrenciaBancaria = new TabelasDoBancoItau().OcorrenciaBancarias();





            // Output follows batch-header order and then file order. A segment whose LoteDeServico
            // matches no header is never added, and two headers with the same number add that
            // batch's segments twice.
            foreach (var headerLote in headerLotes)
            {

                var segmentos = segmentoA.Where(t => t.LoteDeServico == headerLote.LoteDeServico).ToList();

                var registroAtual = 0;
                var totalRegistros = segmentos.Count;
                foreach (var segmento in segmentos)
                {
                    registroAtual++;
                    // The counter restarts for each batch: a batch of 1,200 reports at 500 and
                    // 1,000, while a batch of 499 never reports.
                    if (registroAtual % 500 == 0)
                        progresso?.Invoke(registroAtual, totalRegistros, $"Realizando a leitura do arquivo, ocorrências lidas {registroAtual} de {totalRegistros}");
                    // Each piece that ListaDeStringsPorGroupDe(2) returns is compared below with
                    // two-character table codes.
                    var ocorrencias = segmento.Ocorrencias?.Trim().ListaDeStringsPorGroupDe(2);



                    // The table lookup takes the first code in the field that has an entry in the
                    // table.
                    var ocorrencia = ocorrencias?.Select(c => ocorrenciaBancaria.FirstOrDefault(x => x.Codigo == c)).FirstOrDefault(x => x != null);
                    var motivos = new List<MotivoOcorrencia>();

                    // Every piece, including the one that selected the occurrence, is also tried
                    // as a reason code of that occurrence.
                    foreach (var motivo in ocorrencias)
                    {
                        var ocorrenciaBancariaMotivo = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                        // An unmatched "00" is dropped, while any other unmatched piece is kept
                        // with an empty description.
                        if (ocorrenciaBancariaMotivo == null && motivo == "00")
                            continue;
                        var motivoOcorrencia = new MotivoOcorrencia
                        {
                            Codigo = ocorrenciaBancariaMotivo?.Codigo ?? motivo,
                            Descricao = ocorrenciaBancariaMotivo?.Descricao ?? ""
                        };

                        motivos.Add(motivoOcorrencia);
                    }

                    var valor = segmento.ValorCobrado.ToDecimal(2);


                    var dataDeCredito = segmento.DataCobrada.ConverteStringParaData("ddMMyyyy");
                    var dataOcorrencia = segmento.DataLacamentoDebito;

                    // A segment counts as paid when the credit date is not DateTime.MinValue and
                    // the amount is positive, or when the occurrence status is Baixado. A null
                    // occurrence never matches Baixado. The flag is computed before the date
                    // fallback, so a substituted date never counts as a credit date.
                    var pagamento = (dataDeCredito != DateTime.MinValue && valor > 0) || ocorrencia?.StatusTitulo == (int)StatusDeBoletoEnum.Baixado;
                    // With no credit date, DataCredito falls back to the debit date
                    // DataLacamentoDebito.
                    if (dataDeCredito == DateTime.MinValue)
                    {
                        dataDeCredito = dataOcorrencia;
                    }

                    // OcorrenciaCodigo keeps the whole trimmed field, not just the matched code.
                    // NumeroControle strips leading zeros and then spaces: "000123  " becomes
                    // "123", while " 00123" keeps its zeros and becomes "00123".
                    var ocorrenciaCobranca = new OcorrenciaCobranca()
                    {
                        NossoNumero = segmento.NossoNumero,
                        Banco = segmento.Banco,
                        DataCredito = dataDeCredito.ConverteDataParaString(),
                        OcorrenciaCodigo = segmento.Ocorrencias?.Trim(),

                        ValorCredito = valor,
                        Agencia = segmento.Agencia,
                        ContaBancaria = segmento.Conta,
                        DataOcorrencia = dataOcorrencia.ConverteDataParaString(),
                        MotivosOcorrencia = motivos,
                        NumeroControle = segmento.SeuNumero?.TrimStart('0').Trim(),
                        NumeroDocumento = segmento.NossoNumero,
                        ValorPago = segmento.ValorDoLancamento,
                        Pagamento = pagamento,
                    };

                    ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
                }
            }



        }
    }
}
