/*
 * Reads a Banco do Brasil return file made of fixed-width lines and turns its records into the
 * inherited ContaCorrenteCobranca. The FileHelpers engine built here hands each line to
 * RecordSelector, which picks a record type from the "001" prefix and fixed character positions.
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca then takes the parsed records and, for each batch
 * header, walks that batch's T segments. Each T is paired with the U segment whose sequence is one
 * higher and, optionally, the Y segment two higher. Each complete pair becomes one
 * OcorrenciaCobranca, added to a list that is cleared at the start of every conversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cbr454.Convenio7
{
    public class RetornoBancoDoBrasilCob250Convenio7 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoDoBrasilCob250Convenio7()
        {
            // Sets the layout whose tables and settings describe this return format.
            LayoutBancario = new BancoDoBrasilCob250Convenio7Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Lines are routed only through RecordSelector; the listed types are what it may
            // return.
            return new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
                typeof(BancoDoBrasilCob240Header),
                typeof(BancoDoBrasilCob240HeaderLote),
                typeof(BancoDoBrasilCob240SegmentoT),
                typeof(BancoDoBrasilCob240SegmentoU),
                typeof(BancoDoBrasilCob240SegmentoS1E2),
                typeof(BancoDoBrasilCob240TrailerLote),
                typeof(BancoDoBrasilCob240Trailer),
                typeof(BancoDoBrasilCob240SegmentoY4));
        }


        /// <summary>
        /// Never returns null: a line from another bank, or one that matches no known pattern,
        /// stops the read with an exception. Headers and trailers are tested before detail
        /// segments.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // A line too short for a later Substring call throws ArgumentOutOfRangeException
            // instead of this message.
            if (!recordString.StartsWith("001"))
                throw new Exception(
                    "Os dados do arquivo não corresponde ao banco [001 - BANCO DO BRASIL S.A] selecionado");

            Type type;

            /* para qualquer tipo de registro válido é necessario que a linha leida tenha as seguintes caracteristicas
             * - ter no caracter[7] para o registro header do arquivo, lote e trailer
             * - ter a caracter[13] para indicar o segmento do detalhe
             */

            if (ValidaHeadersTrailers(recordString, out type))
                return type;

            if (ValidaDetalhes(recordString, out type))
                return type;


            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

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

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type)
        {
            if (SeForSegmentoT(recordString))
            {
                type = typeof(BancoDoBrasilCob240SegmentoT);
                return true;
            }

            if (SeForSegmentoU(recordString))
            {
                type = typeof(BancoDoBrasilCob240SegmentoU);
                return true;
            }

            if (SeForSegmentoY03OuY04(recordString))
            {
                type = typeof(BancoDoBrasilCob240SegmentoY4);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// Positions 3 to 7 all zero mark the file header, for example "00100000...".
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("001") && recordString.Substring(3, 5).Equals("00000");
        }

        private static bool SeForHeaderDoLote(string recordString)
        {
            // Character 7 is '1' and character 8 is 'T'.
            return recordString.StartsWith("001") && recordString.Substring(7, 2).Equals("1T");
        }

        private static bool SeForTrailerDoLote(string recordString)
        {
            // This test runs before the detail tests, so any line with '5' at position 7 is taken
            // as a batch trailer.
            return recordString.StartsWith("001") && recordString.Substring(7, 1).Equals("5");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // Positions 3 to 7 all nines mark the file trailer.
            return recordString.StartsWith("001") && recordString.Substring(3, 5).Equals("99999");
        }

        private static bool SeForSegmentoT(string recordString)
        {
            // Detail lines have '3' at position 7 and the segment letter at position 13.
            return recordString.StartsWith("001") && recordString.Substring(7, 1).Equals("3") &&
                   recordString.Substring(13, 1).Equals("T");
        }

        private static bool SeForSegmentoU(string recordString)
        {
            return recordString.StartsWith("001") && recordString.Substring(7, 1).Equals("3") &&
                   recordString.Substring(13, 1).Equals("U");
        }

        /// <summary>
        /// Only Y lines with "03" or "04" at positions 17 and 18 are accepted. Any other Y code
        /// matches nothing here, so RecordSelector throws.
        /// </summary>
        private static bool SeForSegmentoY03OuY04(string recordString)
        {
            return recordString.StartsWith("001") && recordString.Substring(7, 1).Equals("3") &&
                   recordString.Substring(13, 1).Equals("Y") &&
                   (recordString.Substring(17, 2).Equals("03") || recordString.Substring(17, 2).Equals("04"));
        }

        /// <summary>
        /// Fills ContaCorrenteCobranca.OcorrenciasCobranca from the parsed records. The progress
        /// callback is optional.
        /// </summary>
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            // Clearing first means converting a second time does not duplicate occurrences.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Only the first file header is used. If there is none, the date, file name and bank
            // keep their earlier values.
            var headers = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoDoBrasilCob240Header))
                .Cast<BancoDoBrasilCob240Header>().FirstOrDefault();
            var headersLote = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoDoBrasilCob240HeaderLote))
                .Cast<BancoDoBrasilCob240HeaderLote>();
            var segmentoT = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoDoBrasilCob240SegmentoT))
                .Cast<BancoDoBrasilCob240SegmentoT>().ToList();
            var segmentoU = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoDoBrasilCob240SegmentoU))
                .Cast<BancoDoBrasilCob240SegmentoU>().ToList();
            var segmentoY4 = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoDoBrasilCob240SegmentoY4))
                .Cast<BancoDoBrasilCob240SegmentoY4>().ToList();

            if (headers != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headers.DataGeracao;
                // Keeps only the file name and drops any directory part.
                ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headers.Banco;
            }

            var ocorrenciaBancarias = new TabelasDoBancoDoBrasilCnab240().OcorrenciaBancarias();

            foreach (var headerLote in headersLote)
            {
                // Matching is by LoteDeServico, so T segments whose batch has no header are never
                // read.
                var segmentoTDoLote = segmentoT.Where(t => t.LoteDeServico == headerLote.LoteDeServico).ToList();
                var cont = 0;
                var total = segmentoTDoLote.Count;

                foreach (var t in segmentoTDoLote)
                {
                    cont++;

                    // The counter restarts for each batch. For a batch of 1200 T segments,
                    // progress is reported at 500 and at 1000 only.
                    if (cont % 500 == 0)
                    {
                        var msg = $"Realizando a leitura do arquivo, ocorrências lidas {cont} de {total}";
                        progresso?.Invoke(cont, total, msg);
                    }

                    // Sequence numbers are compared as integers, so T "00001" pairs with U
                    // "00002". A T without this U is skipped and produces no occurrence.
                    var u = segmentoU.FirstOrDefault(
                        c => c.LoteDeServico == t.LoteDeServico &&
                             c.SequencialRegistroLote.To<int>() == t.SequencialRegistroLote.To<int>() + 1);

                    if (u == null)
                        continue;

                    // Takes the Y segment right after this pair (the T sequence plus two) to
                    // supply the instant-payment link and id.
                    var ty4 = segmentoY4.FirstOrDefault(
                        c => c.LoteDeServico == t.LoteDeServico &&
                             c.SequencialRegistroLote.To<int>() == t.SequencialRegistroLote.To<int>() + 2);

                    // Reason codes are compared two characters at a time. Each one is looked up in
                    // the reason table of the matching occurrence code.
                    var motivos = t.MotivosOcorrencia.ListaDeStringsPorGroupDe(2);
                    var ocorrenciaBancaria = ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == t.CodigoMovimentoRetorno);
                    var motivosDescricaoPadrao = new List<MotivoOcorrencia>();

                    foreach (var motivo in motivos)
                    {
                        var item = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                        // An unknown "00" is dropped. Any other unknown code is kept with an empty
                        // description, for example "35" becomes code "35", description "". If the
                        // occurrence code itself is not in the table, every reason is treated as
                        // unknown.
                        if (item == null && motivo == "00")
                            continue;

                        var motivoOcorrencia = new MotivoOcorrencia
                        {
                            Codigo = item?.Codigo ?? motivo,
                            Descricao = item?.Descricao ?? ""
                        };

                        motivosDescricaoPadrao.Add(motivoOcorrencia);
                    }

                    var dataDeCredito = u.DataCredito.ConverteStringParaData("ddMMyyyy");
                    var dataDeOcorrencia = u.DataOcorrencia.ConverteStringParaData("ddMMyyyy");
                    // A credit date equal to DateTime.MinValue is treated as no credit. A payment
                    // needs both a credit date and a positive net credit.
                    var pagamento = dataDeCredito != DateTime.MinValue && u.ValorLiquidoCredito > 0;
                    
                    // Occurrence codes whose StatusTitulo is 4 or 7 count as payments even without
                    // credit data.
                    if (!pagamento && (ocorrenciaBancaria?.StatusTitulo == 4 || ocorrenciaBancaria?.StatusTitulo == 7))
                    {
                        pagamento = true;
                    }

                    var ocorrencia =
                        new OcorrenciaCobranca
                        {
                            NossoNumero = t.NossoNumero.Trim(),
                            Banco = t.Banco,
                            DataCredito = dataDeCredito.ConverteDataParaString(),
                            OcorrenciaCodigo = t.CodigoMovimentoRetorno,
                            ValorCredito = u.ValorLiquidoCredito,
                            Carteira = t.CodigoCarteira,
                            Agencia = t.Agencia,
                            ContaBancaria = t.Conta,
                            DataOcorrencia = dataDeOcorrencia.ConverteDataParaString(),
                            MotivosOcorrencia = motivosDescricaoPadrao,
                            NumeroControle = t.SeuNumero?.TrimStart('0').Trim(),
                            NumeroDocumento = t.NumeroDocumento,
                            ValorPago = u.ValorPago,
                            ValorMultaPaga = u.ValosJurosMultasAcrescimos,
                            ValorAbatimento = u.ValorAbatimentos,
                            ValorIof = u.ValorIof,
                            ValorTaxaCobranca = t.ValorTarifas,
                            ValorDesconto = u.ValorDescontos,
                            Pagamento = pagamento,
                            ModalidadeId = TipoCobrancaBancoDoBrasil.ObterModalidade(t.CodigoCarteira),
                            LinkUrlPix = ty4?.LinkUrlPix,
                            TxIdPix = ty4?.TxIdPix
                        };

                    ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrencia);
                }
            }
        }

        /// <summary>
        /// Returns the same ContaCorrenteCobranca instance that PreencheListaDeRegistro just
        /// filled.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(
            object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
