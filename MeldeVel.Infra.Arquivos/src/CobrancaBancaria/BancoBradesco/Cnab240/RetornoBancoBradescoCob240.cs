/*
 * Reads a CNAB 240 return file whose lines start with bank code 237 and turns its payment records
 * into OcorrenciaCobranca entries on ContaCorrenteCobranca. The FileHelpers MultiRecordEngine
 * parses each line into a typed record chosen by RecordSelector. The selector first tries the file
 * and batch header and trailer shapes, then the T, U and Y detail segments, and throws on any line
 * it cannot place. PreencheListaDeRegistro then walks each batch's T segments. It pairs each T
 * with the U segment one sequence number later and, for Pix data, with a return Y segment two
 * later.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240.Registros.Retorno;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240
{
    public class RetornoBancoBradescoCob240 : BaseLeitorDeArquivosCobranca 
    {
        public RetornoBancoBradescoCob240()
        {
            // The layout is set on construction so the base reader has it before any file is
            // parsed.
            LayoutBancario = new BancoBradescoCob240Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every type the selector can return must be listed here, or the engine cannot build
            // that record.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector), typeof(BancoBradescoCob240Header), typeof(BancoBradescoCob240HeaderLote), typeof(BancoBradescoCob240SegmentoT), typeof(BancoBradescoCob240SegmentoU), typeof(BancoBradescoCob240SegmentoY), typeof(BancoBradescoCob240SegmentoY04Retorno), typeof(BancoBradescoCob240TrailerLote), typeof(BancoBradescoCob240Trailer));
        }

        /// <summary>
        /// Any line that does not begin with 237 aborts the whole read with an exception. A line
        /// that matches no known shape also throws instead of being skipped. Each check cuts fixed
        /// substrings, so a line too short for a check, for example under 8 characters for the
        /// header test or under 19 for the Y return test, makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (!recordString.StartsWith("237"))
                throw new Exception("Os dados do arquivo não corresponde ao banco [237 - BANCO BRADESCO S.A] selecionado");

            // The header and trailer shapes are tested before the detail segments. The batch
            // trailer is recognised by position 7 being 5, while details need 3 there, so these
            // tests do not overlap.
            if (ValidaHeadersTrailers(recordString, out System.Type type))
                return type;

            if (ValidaDetalhes(recordString, out System.Type type1))
                return type1;

            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob240Header);

                return true;
            }

            if (SeForHeaderDoLote(recordString))
            {
                type = typeof(BancoBradescoCob240HeaderLote);

                return true;
            }

            if (SeForTrailerDoLote(recordString))
            {
                type = typeof(BancoBradescoCob240TrailerLote);

                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob240Trailer);

                return true;
            }

            type = null;

            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForSegmentoT(recordString))
            {
                type1 = typeof(BancoBradescoCob240SegmentoT);
                return true;
            }

            if (SeForSegmentoU(recordString))
            {
                type1 = typeof(BancoBradescoCob240SegmentoU);
                return true;
            }

            // SeForSegmentoY excludes exactly the lines that SeForSegmentoY04Retorno accepts, so a
            // Y line goes to only one of the two types whatever the order of these tests.
            if (SeForSegmentoY(recordString))
            {
                type1 = typeof(BancoBradescoCob240SegmentoY);
                return true;
            }

            if (SeForSegmentoY04Retorno(recordString))
            {
                type1 = typeof(BancoBradescoCob240SegmentoY04Retorno);
                return true;
            }

            type1 = null;

            return false;
        }
        
        /// <summary>
        /// Positions 3 to 7 all zero mark the file header, for example 23700000... A file trailer
        /// has 99999 in the same place.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("237") &&
                   recordString.Substring(3, 5).Equals("00000");
        }

        /// <summary>
        /// A batch header has 1 at position 7 and T at position 8, so it cannot be mistaken for a
        /// detail segment, which needs 3 at position 7.
        /// </summary>
        private static bool SeForHeaderDoLote(string recordString)
        {
            return recordString.StartsWith("237") &&
                   recordString.Substring(7, 2).Equals("1T");
        }

        private static bool SeForTrailerDoLote(string recordString)
        {
            return recordString.StartsWith("237") &&
                   recordString.Substring(7, 1).Equals("5");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("237") &&
                   recordString.Substring(3, 5).Equals("99999");
        }

        private static bool SeForSegmentoT(string recordString)
        {
            return recordString.StartsWith("237") &&
                   recordString.Substring(7, 1).Equals("3") &&
                   recordString.Substring(13, 1).Equals("T");
        }

        private static bool SeForSegmentoU(string recordString)
        {
            return recordString.StartsWith("237") &&
                   recordString.Substring(7, 1).Equals("3") &&
                   recordString.Substring(13, 1).Equals("U");
        }

        /// <summary>
        /// A Y segment whose two characters at positions 17 and 18 are 03 or 04 is a return Y and
        /// is routed to the other record type. Any other Y stays a plain Y segment, which the
        /// conversion never reads.
        /// </summary>
        private static bool SeForSegmentoY(string recordString)
        {
            return recordString.StartsWith("237") &&
                   recordString.Substring(7, 1).Equals("3") &&
                   recordString.Substring(13, 1).Equals("Y") &&
                   !SeForSegmentoY04Retorno(recordString);
        }

        private static bool SeForSegmentoY04Retorno(string recordString)
        {
            return recordString.StartsWith("237") &&
                   recordString.Substring(7, 1).Equals("3") &&
                   recordString.Substring(13, 1).Equals("Y") &&
                   (recordString.Substring(17, 2).Equals("03") || recordString.Substring(17, 2).Equals("04"));
        }

        /// <summary>
        /// Fills the shared ContaCorrenteCobranca in place. Y records are only attached to an
        /// entry; they never create one. Progress is reported for every 500th T segment of a batch,
        /// so a batch with 499 segments reports nothing.
        /// </summary>
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // The list is cleared first so that reading another file with the same instance does
            // not keep entries from the previous run.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Records are filtered by exact runtime type. Only the first file header is used, and
            // when there is none the account's date, name and bank stay as they were.
            var headerArquivo = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob240Header)).Cast<BancoBradescoCob240Header>().FirstOrDefault();
            var headersLote = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob240HeaderLote)).Cast<BancoBradescoCob240HeaderLote>();
            var segmentosT = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob240SegmentoT)).Cast<BancoBradescoCob240SegmentoT>().ToList();
            var segmentosU = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob240SegmentoU)).Cast<BancoBradescoCob240SegmentoU>().ToList();
            var segmentosYRetorno = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob240SegmentoY04Retorno)).Cast<BancoBradescoCob240SegmentoY04Retorno>().ToList();

            if (headerArquivo != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerArquivo.DataGeracao;
                // Only the file name is kept from the stored path, so dir/arq.ret becomes arq.ret.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerArquivo.Banco;
            }

            var tabelaDePagamentosDoBanco = new TabelasDoBancoBradescoCob240();
            var ocorrenciasBancarias = tabelaDePagamentosDoBanco.OcorrenciaBancarias();

            foreach (var headerLote in headersLote)
            {
                // T segments are taken per batch header, so a T whose batch number has no header
                // record is never converted.
                var detalhes = segmentosT.Where(t => t.LoteDeServico == headerLote.LoteDeServico).ToList();
                var scontador = 0;
                var qtdRegistrosLocalizados = detalhes.Count;
                foreach (var segmentoT in detalhes)
                {
                    scontador++;
                    if ((scontador % 500) == 0)
                    {
                        var s = $"Realizando a leitura do arquivo, ocorrências lidas {scontador} de {qtdRegistrosLocalizados}";
                        progresso?.Invoke(scontador, qtdRegistrosLocalizados, s);
                    }

                    // The matching U must share the batch and have the next sequence number, for
                    // example T 00001 with U 00002. A T without such a U is dropped.
                    var segmentoU = segmentosU.FirstOrDefault(u => u.LoteDeServico == segmentoT.LoteDeServico && u.SequencialRegistroLote.To<int>() == segmentoT.SequencialRegistroLote.To<int>() + 1);
                    if (segmentoU is null)
                        continue;

                    var listaMotivos = segmentoT.MotivosOcorrencia.ListaDeStringsPorGroupDe(2);
                    var ocorrenciaBanco = ocorrenciasBancarias.FirstOrDefault(x => x.Codigo == segmentoT.Ocorrencia);

                    var motivos = new System.Collections.Generic.List<MotivoOcorrencia>();
                    foreach (var motivo in listaMotivos)
                    {
                        // A motive code found in the bank table keeps that table's description. An
                        // unknown code is still added with an empty description, except 00, which
                        // is left out.
                        var motivoOcorrencia = ocorrenciaBanco?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                        if (motivoOcorrencia == null && motivo == "00")
                            continue;

                        var add = new MotivoOcorrencia { Codigo = motivoOcorrencia?.Codigo ?? motivo, Descricao = motivoOcorrencia?.Descricao ?? "" };
                        motivos.Add(add);
                    }

                    var dataDeCredito = segmentoU.DataCredito.ConverteStringParaData("ddMMyyyy");
                    var dataDaOcorrencia = segmentoU.DataOcorrencia.ConverteStringParaData("ddMMyyyy");
                    var valorCreditado = segmentoU.ValorLiquidoCredito;

                    // A payment counts as successful when the credit date converts to a value
                    // other than DateTime.MinValue and the net credited value is above zero.
                    var pagamentoComSucesso = dataDeCredito != DateTime.MinValue && valorCreditado > 0;

                    // Even without a credit date or net credit, a movement whose table status is 4
                    // and whose paid value is positive is still treated as paid.
                    if (!pagamentoComSucesso && ocorrenciaBanco?.StatusTitulo == 4 && segmentoU.ValorPago > 0)
                        pagamentoComSucesso = true;

                    var nossoNumero = segmentoT.NossoNumero.Trim();
                    // Only the last 12 characters are kept, so 0000012345678901 becomes
                    // 012345678901.
                    if (nossoNumero.Length > 12)
                        nossoNumero = nossoNumero.Substring(nossoNumero.Length - 12, 12);

                    // NumeroControle drops leading zeros and surrounding spaces, so 000123 with
                    // trailing spaces becomes 123. A null SeuNumero stays null.
                    var ocorrenciaCobranca = new OcorrenciaCobranca
                    {
                        NossoNumero = nossoNumero,
                        Banco = segmentoT.Banco,
                        DataCredito = dataDeCredito.ConverteDataParaString("dd/MM/yyyy"),
                        OcorrenciaCodigo = segmentoT.Ocorrencia,
                        ValorCredito = valorCreditado,
                        Carteira = segmentoT.Carteira,
                        Agencia = segmentoT.Agencia,
                        ContaBancaria = segmentoT.Conta,
                        DataOcorrencia = dataDaOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
                        MotivosOcorrencia = motivos,
                        NumeroControle = segmentoT.SeuNumero?.TrimStart('0').Trim(),
                        NumeroDocumento = segmentoT.NumeroDocumento,
                        ValorPago = segmentoU.ValorPago,
                        ValorMultaPaga = segmentoU.ValorJurosMulta,
                        ValorAbatimento = segmentoU.ValorAbatimentos,
                        ValorIof = segmentoU.ValorIof,
                        ValorTaxaCobranca = segmentoT.ValorTarifas,
                        ValorDesconto = segmentoU.ValorDescontos,
                        Pagamento = pagamentoComSucesso
                    };

                    // Pix data is taken from a return Y record in the same batch whose record
                    // number is the T sequence plus two. When there is none, the Pix fields stay
                    // unset.
                    var segmentoYRetorno = segmentosYRetorno.FirstOrDefault(y => y.Lote == segmentoT.LoteDeServico && y.NumeroRegistro.To<int>() == segmentoT.SequencialRegistroLote.To<int>() + 2);
                    if (segmentoYRetorno != null)
                    {
                        ocorrenciaCobranca.QrCodePix = segmentoYRetorno.ChavePix.Trim();
                        ocorrenciaCobranca.LinkUrlPix = segmentoYRetorno.ChavePix.Trim();
                        ocorrenciaCobranca.TxIdPix = segmentoYRetorno.Txid.Trim();
                    }

                    // Only T segments that found their U reach this point, so the number of
                    // entries can be lower than the number of T records.
                    ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
                }
            }
        }

        /// <summary>
        /// Returns the same ContaCorrenteCobranca instance that was just rebuilt, not a copy.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {            
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
