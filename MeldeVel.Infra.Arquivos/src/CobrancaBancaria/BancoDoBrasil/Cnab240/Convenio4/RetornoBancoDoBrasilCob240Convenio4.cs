/*
 * Reads a CNAB 240 return file in this bank's convenio 4 layout into the shared
 * ContaCorrenteCobranca. A FileHelpers MultiRecordEngine parses each line into the record type
 * that RecordSelector picks from the bank prefix and fixed character positions.
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca then receives the parsed records. In each batch,
 * every T segment is paired with the U segment that follows it and, when present, the Y segment
 * after that. Each pair becomes one OcorrenciaCobranca, and these replace whatever occurrences the
 * account held before.
 */
using System;
using System.Collections.Generic;
using FileHelpers;
using System.Linq;
using System.IO;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Convenio4
{
    public class RetornoBancoDoBrasilCob240Convenio4 : BaseLeitorDeArquivosCobranca
    {
        #region CONSTRUTORES

        public RetornoBancoDoBrasilCob240Convenio4()
        {
            LayoutBancario = new BancoDoBrasilCob240Convenio4Layout();
        }

        #endregion

        #region MÉTODOS

        /// <summary>
        /// The engine accepts only the types listed here, and RecordSelector must return one of
        /// them for every line.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                typeof (BancoDoBrasilCob240Header),
                typeof (BancoDoBrasilCob240HeaderLote),
                typeof (BancoDoBrasilCob240SegmentoT),
                typeof (BancoDoBrasilCob240SegmentoU),
                typeof (BancoDoBrasilCob240SegmentoS1E2),
                typeof (BancoDoBrasilCob240TrailerLote),
                typeof (BancoDoBrasilCob240Trailer),
                typeof (BancoDoBrasilCob240SegmentoY4)
                );
        }

        /// <summary>
        /// Lines are sorted into headers and trailers first, then into details. A line that matches
        /// neither group stops the read with an exception that quotes the line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Every line must start with bank code "001", so a file from another bank fails on its
            // first line.
            if(!recordString.StartsWith("001"))
                throw new Exception("Os dados do arquivo não corresponde ao banco [001 - BANCO DO BRASIL S.A] selecionado");

            Type type;
            if (ValidaHeadersTrailers(recordString, out type))
                return type;

            Type type1;
            if (ValidaDetalhes(recordString, out type1))
                return type1;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        /// <summary>
        /// The checks do not overlap. The file header has "00000" at indexes 3-7, the batch header
        /// "1T" at indexes 7-8, the batch trailer "5" at index 7, and the file trailer "99999" at
        /// indexes 3-7.
        /// </summary>
        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoDoBrasilCob240Header);
                return true;
            }
            if (SeForHeaderDoLote(recordString))
            {
                type = typeof(BancoDoBrasilCob240HeaderLote);
                return true;
            }
            if (SeForTrailerDoLote(recordString))
            {
                type = typeof(BancoDoBrasilCob240TrailerLote);
                return true;
            }
            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoDoBrasilCob240Trailer);
                return true;
            }

            {
                type = null;
                return false;
            }

        }

        /// <summary>
        /// Detail lines carry "3" at index 7 and the segment letter at index 13. For example,
        /// "0010001300001T..." is a T segment.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForSegmentoT(recordString))
            {
                type1 = typeof(BancoDoBrasilCob240SegmentoT);
                return true;
            }
            if (SeForSegmentoU(recordString))
            {
                type1 = typeof(BancoDoBrasilCob240SegmentoU);
                return true;
            }
            if (SeForSegmentoY03OuY04(recordString))
            {
                type1 = typeof(BancoDoBrasilCob240SegmentoY4);
                return true;
            }

            {
                type1 = null;
                return false;
            }

        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("001") && recordString.Substring(3, 5).Equals("00000");
        }

        private static bool SeForHeaderDoLote(string recordString)
        {
            return recordString.StartsWith("001") && recordString.Substring(7, 2).Equals("1T");
        }

        private static bool SeForTrailerDoLote(string recordString)
        {
            return recordString.StartsWith("001") && recordString.Substring(7, 1).Equals("5");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("001") && recordString.Substring(3, 5).Equals("99999");
        }

        private static bool SeForSegmentoT(string recordString)
        {
            return recordString.StartsWith("001") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("T");
        }

        private static bool SeForSegmentoU(string recordString)
        {
            return recordString.StartsWith("001") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("U");
        }

        /// <summary>
        /// A Y line only matches when indexes 17-18 hold "03" or "04". Any other Y line matches
        /// nothing, so RecordSelector throws on it.
        /// </summary>
        private static bool SeForSegmentoY03OuY04(string recordString)
        {
            return recordString.StartsWith("001") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("Y") && (recordString.Substring(17, 2).Equals("03") || recordString.Substring(17, 2).Equals("04"));
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            // Clearing first means a second read with the same instance does not add to the
            // occurrences from the first.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // When there is no file header, the date, file name and bank keep the values they
            // already had.
            var headerArquivo = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoDoBrasilCob240Header)).Cast<BancoDoBrasilCob240Header>().FirstOrDefault();

            var registrosDoArquivoHeaderLote = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoDoBrasilCob240HeaderLote)).Cast<BancoDoBrasilCob240HeaderLote>();

            var registrosDoArquivoSegmentoT = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoDoBrasilCob240SegmentoT)).Cast<BancoDoBrasilCob240SegmentoT>().ToList();

            var registrosDoArquivoSegmentoU = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoDoBrasilCob240SegmentoU)).Cast<BancoDoBrasilCob240SegmentoU>().ToList();

            var registrosDoArquivoSegmentoY4 = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoDoBrasilCob240SegmentoY4)).Cast<BancoDoBrasilCob240SegmentoY4>().ToList();

            if (headerArquivo != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerArquivo.DataGeracao;
                // Strips the directory part from the name already stored, so "C:\in\ret.txt"
                // becomes "ret.txt".
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerArquivo.Banco;
            }

            // The occurrence and reason table is built once per read and looked up for every T
            // segment.
            var tabelaOcorrencias = new TabelasDoBancoDoBrasilCnab240();
            var ocorrenciasBancDoBrasilCnab240 = tabelaOcorrencias.OcorrenciaBancarias();

            // T segments are grouped by the LoteDeServico of each batch header. T segments whose
            // batch has no header are never read.
            foreach (var headerLote in registrosDoArquivoHeaderLote)
            {
                var listaDeSegmentosT = registrosDoArquivoSegmentoT.Where(t => t.LoteDeServico == headerLote.LoteDeServico).ToList();

                var count = 0;
                var totQtdeCobrancas = listaDeSegmentosT.Count;
                foreach (var segmentoT in listaDeSegmentosT)
                {
                    count++;

                    // Progress is reported on every 500th T segment of a batch. With 1200 of them,
                    // reports come at 500 and 1000 only, and there is no final report.
                    if (count%500 == 0)
                    {
                        string mensagem = $"Realizando a leitura do arquivo, ocorrências lidas {count} de {totQtdeCobrancas}";
                        progresso?.Invoke(count, totQtdeCobrancas, mensagem);
                    }

                    // The U segment must be in the same batch and carry the T sequence plus one,
                    // for example T 00005 with U 00006. A T segment without its U produces no
                    // occurrence.
                    var segmentoU = registrosDoArquivoSegmentoU.FirstOrDefault(u => u.LoteDeServico == segmentoT.LoteDeServico && u.SequencialRegistroLote.To<int>() == (segmentoT.SequencialRegistroLote.To<int>() + 1));

                    if (segmentoU == null)
                        continue;

                    // Takes the Y right after the U (the T sequence plus two); null when there is
                    // none, which leaves the instant-payment fields null.
                    var segmentoY4 = registrosDoArquivoSegmentoY4.FirstOrDefault(u => u.LoteDeServico == segmentoT.LoteDeServico && u.SequencialRegistroLote.To<int>() == (segmentoT.SequencialRegistroLote.To<int>() + 2));

                    // The reason field is cut into two-character codes, for example "0300" into
                    // "03" and "00". Each code is looked up under the occurrence below.
                    var motivosDaOcorrenciaLidos = segmentoT.MotivosOcorrencia.ListaDeStringsPorGroupDe(2);

                    // This is null when the return code is not in the table. In that case every
                    // reason except "00" is kept with its raw code and an empty description.
                    var ocorrenciaBancaria = ocorrenciasBancDoBrasilCnab240.FirstOrDefault(x => x.Codigo == segmentoT.CodigoMovimentoRetorno);

                    var listaMotivosOcorrencia = new List<MotivoOcorrencia>();

                    foreach (var motivo in motivosDaOcorrenciaLidos)
                    {
                        var motivoOcorrencia = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);


                        //se não achar o motivo e se for igual a 00
                        //não deixe incluir na lista por conta do pivotamento
                        if (motivoOcorrencia == null && motivo == "00")
                            continue;

                        // A reason code that is not in the table is still recorded, with its own
                        // code and an empty description.
                        var add = new MotivoOcorrencia
                        {
                            Codigo = motivoOcorrencia?.Codigo ?? motivo,
                            Descricao = motivoOcorrencia?.Descricao ?? ""
                        };
                            

                        listaMotivosOcorrencia.Add(add);
                    }

                    var dataCredito = segmentoU.DataCredito.ConverteStringParaData("ddMMyyyy");
                    var dataOcorrencia = segmentoU.DataOcorrencia.ConverteStringParaData("ddMMyyyy");

                    // A title counts as paid when the credit date is not DateTime.MinValue and the
                    // net credit is above zero.
                    var pagamento = dataCredito != DateTime.MinValue && segmentoU.ValorLiquidoCredito > 0;

                    //se não estiver marcado como pagamento
                    //usar os codigo de ocorrencias mesmo, aqui deve ser visto somente os casos onde realmente o boleto
                    //foi pago, pois o banco pode alegar ausencia do codigo de pagamento
                    var idModalidade = TipoCobrancaBancoDoBrasil.ObterModalidade(segmentoT.CodigoCarteira);

                    // An occurrence whose status is Baixado or DespesaCartorio is also treated as
                    // paid, even without a credit.
                    if(!pagamento && (ocorrenciaBancaria?.StatusTitulo == (Int32) StatusDeBoletoEnum.Baixado || ocorrenciaBancaria?.StatusTitulo == (Int32) StatusDeBoletoEnum.DespesaCartorio))
                    {
                        pagamento = true;
                    }

                    var valorPago = segmentoU.ValorPago;

                    // For modality 2 with no amount paid, the face value is used instead. For
                    // example, ValorPago 0 with ValorDoTitulo 150.00 gives 150.00.
                    if (idModalidade == 2 && valorPago <= 0)
                    {
                        valorPago = segmentoT.ValorDoTitulo;
                    }


                    // Leading zeros are removed from the account, so "000012345" becomes "12345".
                    // The reference number has zeros removed before spaces, so "00123  " becomes
                    // "123", while " 0012" becomes "0012".
                    var ocorrencia = new OcorrenciaCobranca
                    {
                        NossoNumero = segmentoT.NossoNumero.Trim(),
                        Banco = segmentoT.Banco,
                        DataCredito = dataCredito.ConverteDataParaString(),
                        OcorrenciaCodigo = segmentoT.CodigoMovimentoRetorno,
                        ValorCredito = segmentoU.ValorLiquidoCredito,
                        Carteira = segmentoT.CodigoCarteira,
                        Agencia = segmentoT.Agencia,
                        ContaBancaria = segmentoT.Conta?.TrimStart('0'),
                        DataOcorrencia = dataOcorrencia.ConverteDataParaString(),
                        MotivosOcorrencia = listaMotivosOcorrencia,
                        NumeroControle = segmentoT.SeuNumero?.TrimStart('0').Trim(),
                        NumeroDocumento = segmentoT.NumeroDocumento,
                        ValorPago = valorPago,
                        ValorMultaPaga = segmentoU.ValosJurosMultasAcrescimos,
                        ValorAbatimento = segmentoU.ValorAbatimentos,
                        ValorIof = segmentoU.ValorIof,
                        ValorTaxaCobranca = segmentoT.ValorTarifas,
                        ValorDesconto = segmentoU.ValorDescontos,
                        Pagamento = pagamento,
                        ModalidadeId = idModalidade,
                        LinkUrlPix = segmentoY4?.LinkUrlPix,
                        TxIdPix = segmentoY4?.TxIdPix
                    };

                    // One occurrence is added per T-U pair, following the order of batches and
                    // then of T segments.
                    ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrencia);
                }

            }
        }

        /// <summary>
        /// Returns the same shared ContaCorrenteCobranca instance that PreencheListaDeRegistro has
        /// just refilled.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);

            return ContaCorrenteCobranca;
        }

        #endregion
    }
}
