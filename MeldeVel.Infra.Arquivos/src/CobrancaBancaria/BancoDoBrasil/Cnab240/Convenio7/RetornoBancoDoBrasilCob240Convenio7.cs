/*
 * Reads Banco do Brasil CNAB 240 return files and turns them into collection occurrences. A
 * FileHelpers MultiRecordEngine uses RecordSelector to map each line to a record type by checking
 * characters at fixed positions. ConvertaListaDeRegistrosEmOcorrenciaCobranca then receives the
 * parsed objects and fills the shared ContaCorrenteCobranca. Within each lot it pairs every T
 * segment with the U segment at sequence+1 and an optional Y segment at sequence+2. Payment, value
 * and credit rules come from the U amounts, the wallet modality and the bank's occurrence table.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Convenio7
{
    public class RetornoBancoDoBrasilCob240Convenio7 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoDoBrasilCob240Convenio7()
        {
            // Links this reader to the seven-position agreement layout, whose tables and wallets
            // describe the files it accepts.
            LayoutBancario = new BancoDoBrasilCob240Convenio7Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The selector returns only some of these types, so for each line the choice made by
            // RecordSelector decides which record class is filled.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                typeof(BancoDoBrasilCob240Header),
                typeof(BancoDoBrasilCob240HeaderLote),
                typeof(BancoDoBrasilCob240SegmentoT),
                typeof(BancoDoBrasilCob240SegmentoU),
                typeof(BancoDoBrasilCob240SegmentoS1E2),
                typeof(BancoDoBrasilCob240TrailerLote),
                typeof(BancoDoBrasilCob240Trailer),
                typeof(BancoDoBrasilCob240SegmentoY4)
            );
        }

        /// <summary>
        /// Every line must begin with "001", or the whole read fails. Headers and trailers are
        /// tested before detail segments, and a line that matches neither group also throws, naming
        /// the offending line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (!recordString.StartsWith("001"))
                throw new Exception("Os dados do arquivo não corresponde ao banco [001 - BANCO DO BRASIL S.A] selecionado");

            if (ValidaHeadersTrailers(recordString, out var headersTrailers))
                return headersTrailers;

            if (ValidaDetalhes(recordString, out var detalhes))
                return detalhes;
           
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            // Each test reads zero-based positions: file header "00000" at 3–7, lot header "1T" at
            // 7–8, lot trailer "5" at 7, file trailer "99999" at 3–7. The character at position 7
            // differs for each kind, so the order of the tests does not change the result.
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
            // A Y segment is accepted only with "03" or "04" at positions 17–18; any other Y makes
            // RecordSelector throw.
            if (SeForSegmentoY03OuY04(recordString))
            {
                type = typeof(BancoDoBrasilCob240SegmentoY4);
                return true;
            }

            type = null;
            return false;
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

        private static bool SeForSegmentoY03OuY04(string recordString)
        {
            return recordString.StartsWith("001") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("Y") && (recordString.Substring(17, 2).Equals("03") || recordString.Substring(17, 2).Equals("04"));
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            // Clears occurrences left by an earlier conversion, because the same
            // ContaCorrenteCobranca instance is reused and returned.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            // Filtering uses exact GetType equality, so each list holds only objects of that exact
            // class.
            var headersArquivo = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoDoBrasilCob240Header)).Cast<BancoDoBrasilCob240Header>().ToList();
            var headersLote = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoDoBrasilCob240HeaderLote)).Cast<BancoDoBrasilCob240HeaderLote>();
            var segmentoT = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoDoBrasilCob240SegmentoT)).Cast<BancoDoBrasilCob240SegmentoT>().ToList();
            var segmentoU = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoDoBrasilCob240SegmentoU)).Cast<BancoDoBrasilCob240SegmentoU>().ToList();
            var segmentoY4 = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoDoBrasilCob240SegmentoY4)).Cast<BancoDoBrasilCob240SegmentoY4>().ToList();
            // Only the first file header is used; with none, the date, name and bank on
            // ContaCorrenteCobranca keep their earlier values.
            var headerArquivo = headersArquivo?.FirstOrDefault();

            if (headerArquivo != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerArquivo.DataGeracao;
                // Keeps only the file-name part of the stored path, e.g. "C:\ret\x.ret" becomes
                // "x.ret".
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerArquivo.Banco;
            }

            var tabStatus = new TabelasDoBancoDoBrasilCnab240();
            // The occurrence table is loaded once per conversion; each T segment's
            // CodigoMovimentoRetorno is matched against its Codigo.
            var statusList = tabStatus.OcorrenciaBancarias();
            
            foreach (var headerLote in headersLote)
            {
                // T segments are grouped by lot number, so a T is processed only when its lot has
                // a lot header.
                var segmentoTDoLote = segmentoT.Where(t => t.LoteDeServico == headerLote.LoteDeServico).ToList();
                var registroAtual = 0;
                var totalRegisto = segmentoTDoLote.Count;
                foreach (var trailerSegmentoT in segmentoTDoLote)
                {
                    registroAtual++;
                    // Progress is reported every 500 T segments in a lot, e.g. 1200 reports at 500
                    // and 1000; a lot under 500 reports nothing.
                    if (registroAtual % 500 == 0)
                    {
                        var msg = string.Format("Realizando a leitura do arquivo, ocorrências lidas {0} de {1}", registroAtual, totalRegisto);
                        progresso?.Invoke(registroAtual, totalRegisto, msg);
                    }

                    // The matching U must share the lot and sit one sequence number after the T; a
                    // T with no such U produces no occurrence.
                    var segmentoUGeral = segmentoU.FirstOrDefault(u => u.LoteDeServico == trailerSegmentoT.LoteDeServico && u.SequencialRegistroLote.To<int>() == trailerSegmentoT.SequencialRegistroLote.To<int>() + 1);
                    if (segmentoUGeral == null)
                        continue;

                    // Takes the Y segment right after the paired U (the T sequence plus two), so a
                    // later title's Y is never taken.
                    var y4 = segmentoY4.FirstOrDefault(u => u.LoteDeServico == trailerSegmentoT.LoteDeServico && u.SequencialRegistroLote.To<int>() == trailerSegmentoT.SequencialRegistroLote.To<int>() + 2);
                    // The motive field is cut into two-character pieces, each looked up among the
                    // motives of the matched occurrence status.
                    var codigoMotivoSegmentoT = trailerSegmentoT.MotivosOcorrencia.ListaDeStringsPorGroupDe(2);
                    var statusOc = statusList.FirstOrDefault(x => x.Codigo == trailerSegmentoT.CodigoMovimentoRetorno);
                    var codigoMotivo = new List<MotivoOcorrencia>();
                    foreach (var motivo in codigoMotivoSegmentoT)
                    {
                        var codigoMotivoBanco = statusOc?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                        // An "00" piece with no entry in the table is dropped. Other unknown
                        // pieces, including every piece when the status code is not found, are
                        // kept with an empty description.
                        if (codigoMotivoBanco == null && motivo == "00")
                            continue;
                        var motivoOcorrencia = new MotivoOcorrencia
                                               {
                            Codigo = codigoMotivoBanco?.Codigo ?? motivo,
                            Descricao = codigoMotivoBanco?.Descricao ?? ""
                        };
                        codigoMotivo.Add(motivoOcorrencia);
                    }

                    // Both U dates are parsed as ddMMyyyy; the payment test below treats
                    // DateTime.MinValue as having no credit date.
                    var dataDoCredito = segmentoUGeral.DataCredito.ConverteStringParaData("ddMMyyyy");
                    var dataDaOcorrencia = segmentoUGeral.DataOcorrencia.ConverteStringParaData("ddMMyyyy");
                    // A return counts as a payment when a credit date is present and the net
                    // credit is above zero. Otherwise it is still marked paid when the
                    // occurrence's StatusTitulo is 4 or 7.
                    var pagamento = dataDoCredito != DateTime.MinValue && segmentoUGeral.ValorLiquidoCredito > 0;
                    // The modality comes from the T segment's wallet code and is used again in the
                    // value rule below.
                    var modId = TipoCobrancaBancoDoBrasil.ObterModalidade(trailerSegmentoT.CodigoCarteira);
                    if (!pagamento && (statusOc?.StatusTitulo == 4 || statusOc?.StatusTitulo == 7))
                    {
                        pagamento = true;
                    }

                    var valor = segmentoUGeral.ValorPago;
                    // Reads as (modality 2 and paid ≤ 0) or (title + interest/fines = paid). For
                    // example, title 100.00 with 2.50 interest and 102.50 paid reports 100.00, and
                    // modality 2 with nothing paid also reports the title value.
                    if (modId == 2 && valor <= 0 || trailerSegmentoT.ValorDoTitulo + segmentoUGeral.ValosJurosMultasAcrescimos == segmentoUGeral.ValorPago)
                    {
                        valor = trailerSegmentoT.ValorDoTitulo;
                    }
                    var valorCred = segmentoUGeral.ValorLiquidoCredito;
                    // When there is an abatement and a fee, and net credit is below the value, the
                    // fee is added back: value 100, abatement 10, fee 3, net 87 gives 90.
                    if (segmentoUGeral.ValorAbatimentos > 0 && trailerSegmentoT.ValorTarifas > 0 && valorCred < valor)
                        valorCred += trailerSegmentoT.ValorTarifas;

                    var ocorrenciaCobranca = new OcorrenciaCobranca
                                             {
                        NossoNumero = trailerSegmentoT.NossoNumero.Trim(),
                        Banco = trailerSegmentoT.Banco,
                        DataCredito = dataDoCredito.ConverteDataParaString(),
                        OcorrenciaCodigo = trailerSegmentoT.CodigoMovimentoRetorno,
                        ValorCredito = valorCred,
                        Carteira = trailerSegmentoT.CodigoCarteira,
                        Agencia = trailerSegmentoT.Agencia,
                        ContaBancaria = trailerSegmentoT.Conta?.TrimStart('0'),
                        DataOcorrencia = dataDaOcorrencia.ConverteDataParaString(),
                        MotivosOcorrencia = codigoMotivo,
                        NumeroControle = trailerSegmentoT.SeuNumero?.TrimStart('0').Trim(),
                        NumeroDocumento = trailerSegmentoT.NumeroDocumento,
                         ValorPago = valor,
                        ValorMultaPaga = segmentoUGeral.ValosJurosMultasAcrescimos,
                        ValorAbatimento = segmentoUGeral.ValorAbatimentos,
                        ValorIof = segmentoUGeral.ValorIof,
                        ValorTaxaCobranca = trailerSegmentoT.ValorTarifas,
                        ValorDesconto = segmentoUGeral.ValorDescontos,
                         Pagamento = pagamento,
                        ModalidadeId = modId,
                        LinkUrlPix = y4?.LinkUrlPix,
                        TxIdPix = y4?.TxIdPix,
                    };

                    ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
                }
            }
        }


        /// <summary>
        /// Fills the shared ContaCorrenteCobranca and returns that same instance, so every call
        /// replaces the occurrences from the previous one.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);

            return ContaCorrenteCobranca;
        }
    }
}
