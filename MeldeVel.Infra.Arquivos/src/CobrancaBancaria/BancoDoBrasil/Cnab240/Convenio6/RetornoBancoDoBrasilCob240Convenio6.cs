/*
 * Reads a Banco do Brasil CNAB240 return file and turns each slip into an OcorrenciaCobranca on
 * the inherited ContaCorrenteCobranca. The engine built here asks RecordSelector for the record
 * type of each line. The selector tries header and trailer shapes first and detail segments
 * second. The parsed records then reach ConvertaListaDeRegistrosEmOcorrenciaCobranca. It walks the
 * records lot by lot and pairs each T segment with the U and optional Y segment that follow it. It
 * also resolves occurrence and motive descriptions from the bank tables and derives the payment
 * flag and the paid value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Convenio6
{
    public class RetornoBancoDoBrasilCob240Convenio6 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoDoBrasilCob240Convenio6()
        {
            // Uses the six-position agreement layout as the inherited LayoutBancario.
            LayoutBancario = new BancoDoBrasilCob240Convenio6Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Any type the selector returns has to be registered here, or the engine cannot build
            // that record.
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

        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Every line must start with bank code "001". A line from another bank stops the whole
            // read with an exception; it is not skipped.
            if (!recordString.StartsWith("001"))
                throw new Exception("Os dados do arquivo não corresponde ao banco [001 - BANCO DO BRASIL S.A] selecionado");

            // Headers and trailers are tried before segments. A line matching neither group, such
            // as a Y segment other than 03 or 04, throws with the line text.
            if (ValidaHeadersTrailers(recordString, out Type type)) return type;
            if (ValidaDetalhes(recordString, out Type type1)) return type1;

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

            type1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // File header: the five characters from offset 3 are "00000"; the file trailer test
            // below uses "99999" at the same place.
            return recordString.StartsWith("001") && recordString.Substring(3, 5).Equals("00000");
        }

        private static bool SeForHeaderDoLote(string recordString)
        {
            // Lot header: offset 7 holds "1" and offset 8 holds "T".
            return recordString.StartsWith("001") && recordString.Substring(7, 2).Equals("1T");
        }

        private static bool SeForTrailerDoLote(string recordString)
        {
            // Lot trailer: record type "5" at offset 7.
            return recordString.StartsWith("001") && recordString.Substring(7, 1).Equals("5");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("001") && recordString.Substring(3, 5).Equals("99999");
        }

        private static bool SeForSegmentoT(string recordString)
        {
            // Detail record, type "3" at offset 7, with segment letter T at offset 13.
            return recordString.StartsWith("001") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("T");
        }

        private static bool SeForSegmentoU(string recordString)
        {
            return recordString.StartsWith("001") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("U");
        }

        private static bool SeForSegmentoY03OuY04(string recordString)
        {
            // Y segments are accepted only when offsets 17–18 read "03" or "04", and both map to
            // the same record class.
            return recordString.StartsWith("001") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("Y") &&
                   (recordString.Substring(17, 2).Equals("03") || recordString.Substring(17, 2).Equals("04"));
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            // ContaCorrenteCobranca lives on the instance, so occurrences from an earlier read are
            // cleared first.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Records are split by exact runtime type. Only the first file header is used; with no
            // header, the file date, name and bank keep their earlier values.
            var headerDoArquivo = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoDoBrasilCob240Header)).Cast<BancoDoBrasilCob240Header>().FirstOrDefault();
            var headersDoLote = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoDoBrasilCob240HeaderLote)).Cast<BancoDoBrasilCob240HeaderLote>();
            var segmentosT = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoDoBrasilCob240SegmentoT)).Cast<BancoDoBrasilCob240SegmentoT>().ToList();
            var segmentosU = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoDoBrasilCob240SegmentoU)).Cast<BancoDoBrasilCob240SegmentoU>().ToList();
            var segmentosY4 = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoDoBrasilCob240SegmentoY4)).Cast<BancoDoBrasilCob240SegmentoY4>().ToList();

            if (headerDoArquivo != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerDoArquivo.DataGeracao;
                // Reduces the stored path to its file name, e.g. "C:\ret\cob.ret" becomes
                // "cob.ret".
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerDoArquivo.Banco;
            }

            // Built once per read and searched by occurrence code for every T segment.
            var listaDeOcorrenciasBancarias = new TabelasDoBancoDoBrasilCnab240().OcorrenciaBancarias();

            foreach (var headerLote in headersDoLote)
            {
                // T segments are read lot by lot, so a T whose lot has no header is never read.
                var listaSementosT = segmentosT.Where(t => t.LoteDeServico == headerLote.LoteDeServico).ToList();

                var contadorDeProgresso = 0;
                var totalListaSementosT = listaSementosT.Count;

                foreach (var segmentoT in listaSementosT)
                {
                    contadorDeProgresso++;

                    // The counter restarts for each lot. With 1,200 Ts the callback fires at 500
                    // and 1000, and a lot of under 500 reports nothing; a null callback is
                    // skipped.
                    if (contadorDeProgresso % 500 == 0)
                        progresso?.Invoke(contadorDeProgresso, totalListaSementosT, $"Realizando a leitura do arquivo, ocorrências lidas {contadorDeProgresso} de {totalListaSementosT}");

                    // The U must be in the same lot, with a sequence exactly one above the T: T 4
                    // pairs with U 5. Both sequences are compared as ints, so zero padding does
                    // not matter. A T with no such U produces no occurrence.
                    var segmentoU = segmentosU.FirstOrDefault(u => u.LoteDeServico == segmentoT.LoteDeServico && u.SequencialRegistroLote.To<int>() == segmentoT.SequencialRegistroLote.To<int>() + 1);
                    if (segmentoU == null) continue;

                    // Takes the Y segment right after the U in the same lot (the T sequence plus
                    // two), so a later slip's Y is never attached to this one.
                    var segmentoY4 = segmentosY4.FirstOrDefault(u => u.LoteDeServico == segmentoT.LoteDeServico && u.SequencialRegistroLote.To<int>() == segmentoT.SequencialRegistroLote.To<int>() + 2);

                    // Each motive code from ListaDeStringsPorGroupDe(2) is looked up among the
                    // motives of the occurrence matched below.
                    var motivosDaOcorrencia = segmentoT.MotivosOcorrencia.ListaDeStringsPorGroupDe(2);

                    var ocorrenciaBancaria = listaDeOcorrenciasBancarias.FirstOrDefault(x => x.Codigo == segmentoT.CodigoMovimentoRetorno);
                    var listaDeMotivos = new List<MotivoOcorrencia>();
                    foreach (var motivo in motivosDaOcorrencia)
                    {
                        var ocorrenciaMotivo = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                        // A "00" motive is dropped only when the table has no entry for it. Any
                        // other unknown code is kept with an empty description. When the
                        // occurrence code itself is unknown, every motive counts as unknown.
                        if (ocorrenciaMotivo == null && motivo == "00") continue;
                        var add = new MotivoOcorrencia
                        {
                            Codigo = ocorrenciaMotivo?.Codigo ?? motivo,
                            Descricao = ocorrenciaMotivo?.Descricao ?? ""
                        };                        
                        listaDeMotivos.Add(add);
                    }
                    

                    var dataCredito = segmentoU.DataCredito.ConverteStringParaData("ddMMyyyy");
                    var dataOcorrencia = segmentoU.DataOcorrencia.ConverteStringParaData("ddMMyyyy");
                    // Paid when the parsed credit date differs from DateTime.MinValue and the net
                    // credit is above zero.
                    var pagamento = dataCredito != DateTime.MinValue && segmentoU.ValorLiquidoCredito > 0;
                    var modalidadeId = TipoCobrancaBancoDoBrasil.ObterModalidade(segmentoT.CodigoCarteira);

                    // Otherwise, a matched occurrence with StatusTitulo 4 or 7 still marks the
                    // slip paid. An unknown occurrence code makes both comparisons false.
                    if (!pagamento && (ocorrenciaBancaria?.StatusTitulo == 4 || ocorrenciaBancaria?.StatusTitulo == 7))
                    {
                        pagamento = true;
                    }

                    var valorPago = segmentoU.ValorPago;
                    // E.g. U paid 0.00 and T value 150.00 give 150.00; any other modality keeps
                    // the U value even when it is zero.
                    if (modalidadeId == 2 && valorPago <= 0) //Modalidade escritural, detalha o valor do título no segmento U
                    {
                        valorPago = segmentoT.ValorDoTitulo;
                    }

                    // Account and control number lose leading zeros ("000123" becomes "123"), and
                    // a null stays null through ?.; the Pix fields are null when no Y segment
                    // followed.
                    var ocorrenciaCobranca = new OcorrenciaCobranca
                    {
                        NossoNumero = segmentoT.NossoNumero.Trim(),
                        Banco = segmentoT.Banco,
                        DataCredito = dataCredito.ConverteDataParaString(),
                        OcorrenciaCodigo = segmentoT.CodigoMovimentoRetorno,
                        ValorCredito = segmentoU.ValorLiquidoCredito,
                        Carteira = segmentoT.CodigoCarteira,
                        Agencia = segmentoT.Agencia,
                        ContaBancaria = segmentoT.Conta?.TrimStart(new char[] { '0' }),
                        DataOcorrencia = dataOcorrencia.ConverteDataParaString(),
                        MotivosOcorrencia = listaDeMotivos,
                        NumeroControle = segmentoT.SeuNumero?.TrimStart(new char[] { '0' }).Trim(),
                        NumeroDocumento = segmentoT.NumeroDocumento,
                        ValorPago = valorPago,
                        ValorMultaPaga = segmentoU.ValosJurosMultasAcrescimos,
                        ValorAbatimento = segmentoU.ValorAbatimentos,
                        ValorIof = segmentoU.ValorIof,
                        ValorTaxaCobranca = segmentoT.ValorTarifas,
                        ValorDesconto = segmentoU.ValorDescontos,
                        Pagamento = pagamento,
                        ModalidadeId = modalidadeId,
                        LinkUrlPix = segmentoY4?.LinkUrlPix,
                        TxIdPix = segmentoY4?.TxIdPix
                    };

                    // Occurrences are added in T order within each lot, with lots in header order.
                    ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
                }
            }
        }

        /// <summary>
        /// Fills and returns the same instance-held object, so a second call replaces the
        /// occurrences from the first call on that object.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
