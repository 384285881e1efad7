/*
 * Turns a Bradesco CNAB 400 return file into a ContaCorrenteCobranca. The FileHelpers
 * MultiRecordEngine calls RecordSelector for each line. RecordSelector maps the line to a header,
 * trailer or detail record type by its prefix and, for headers and trailers, the bank code "237".
 * The parsed records passed to ConvertaListaDeRegistrosEmOcorrenciaCobranca are then turned into
 * OcorrenciaCobranca entries on the shared ContaCorrenteCobranca. Each entry gets motive
 * descriptions from the bank's occurrence table and a payment flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400OSS.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400OSS
{
    public class RetornoBancoBradescoCob400OssOss : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBradescoCob400OssOss()
        {
            LayoutBancario = new BancoBradescoCob400OssLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine knows only these three record classes, and RecordSelector picks one of
            // them for every line it reads.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector), typeof(BancoBradescoCob400OssHeaderRetorno), typeof(BancoBradescoCob400OssDetalhe1Retorno), typeof(BancoBradescoCob400OssTrailerRetorno));
        }

        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type tipo;

            // Header and trailer tests run first. A line that matches none of the three patterns
            // throws, which stops the read with the offending line's text in the message.
            if (ValidaHeadersTrailers(recordString, out tipo))
                return tipo;

            if (ValidaDetalhes(recordString, out tipo))
                return tipo;

            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400OssHeaderRetorno);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400OssTrailerRetorno);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400OssDetalhe1Retorno);
                return true;
            }

            type1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // A header must start with "0", the integer value of EnumTipoDeArquivo.Retorno and
            // "RETORNO", and must hold "237" at zero-based positions 76 to 78. Because of the &&
            // short-circuit, Substring runs only after the prefix matches.
            return recordString.StartsWith(string.Format("{0}{1}{2}", 0, (int)EnumTipoDeArquivo.Retorno, "RETORNO")) &&
                   recordString.Substring(76, 3).Equals("237");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // A trailer must start with "9" and the Retorno enum value, and must hold "237" at
            // zero-based positions 4 to 6.
            return recordString.StartsWith(string.Format("{0}{1}", 9, (int)EnumTipoDeArquivo.Retorno)) && recordString.Substring(4, 3).Equals("237");
        }

        private static bool SeForDetalhe1(string recordString)
        {
            // Only lines beginning "101" or "102" count as details. Any other line starting with
            // "1" reaches the exception in RecordSelector.
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clears the list so a second read on the same instance does not keep occurrences from
            // an earlier file.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Only the first header is used. Without one, the account's date, name and bank stay
            // as they were, and each occurrence's Banco falls back to "237".
            BancoBradescoCob400OssHeaderRetorno headerRetorno =
                listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400OssHeaderRetorno)).Cast<BancoBradescoCob400OssHeaderRetorno>().FirstOrDefault();

            List<BancoBradescoCob400OssDetalhe1Retorno> lista = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400OssDetalhe1Retorno)).Cast<BancoBradescoCob400OssDetalhe1Retorno>().ToList();

            if (headerRetorno != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerRetorno.DataGeracao;
                // Keeps only the file name, dropping any directory, so "C:\ret\arq.ret" becomes
                // "arq.ret".
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerRetorno.Banco;
            }

            // The occurrence table is built again on each call.
            List<OcorrenciaBancaria> tabelaOcorrencia = new TabelasDoBancoBradescoCob400Oss().OcorrenciaBancarias();

            int cont = 0;
            int total = lista.Count;

            foreach (BancoBradescoCob400OssDetalhe1Retorno arquivoRetornoDetalhe1 in lista)
            {
                cont++;
                // Progress fires every 500 details, so 1200 details report at 500 and 1000 only. A
                // final count is reported only when the total is a multiple of 500.
                if (cont % 500 == 0) { progresso?.Invoke(cont, total, $"Realizando a leitura do arquivo, ocorrências lidas {cont} de {total}"); }

                // Each item from the rejection field is treated as one motive code and matched
                // against the motives of this record's occurrence.
                var motivos = arquivoRetornoDetalhe1.MotivoRejeicao.ListaDeStringsPorGroupDe(2);

                // An occurrence code missing from the table yields null. Its motives then keep
                // their raw codes with empty descriptions, and the Baixado checks below are false.
                var ocorrenciaBanco = tabelaOcorrencia.FirstOrDefault(x => x.Codigo == arquivoRetornoDetalhe1.Ocorrencia);

                var motivosOcorrencia = new List<MotivoOcorrencia>();

                foreach (var motivo in motivos)
                {
                    var mot = ocorrenciaBanco?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    // A "00" code not found in the table is skipped. Any other unknown code is
                    // kept with an empty description.
                    if (mot == null && motivo == "00")
                    {
                        continue;
                    }

                    var motv = new MotivoOcorrencia()
                    {
                        Codigo = mot?.Codigo ?? motivo,
                        Descricao = mot?.Descricao ?? ""
                    };

                    motivosOcorrencia.Add(motv);
                }



                var dataPagamento = arquivoRetornoDetalhe1.DataCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = arquivoRetornoDetalhe1.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");
                // A record counts as a payment when the credit date is not DateTime.MinValue and
                // the credit value is positive.
                var pagamento = dataPagamento != DateTime.MinValue && arquivoRetornoDetalhe1.ValorDoCredito > 0;

                // For an occurrence whose status is Baixado, a positive credit with no usable
                // credit date takes the occurrence date as the payment date. A usable credit date
                // with a zero credit still marks the record as a payment.
                if (!pagamento && ocorrenciaBanco?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() &&
                    arquivoRetornoDetalhe1.ValorDoCredito > 0)
                {
                    dataPagamento = arquivoRetornoDetalhe1.DataOcorrencia;
                    pagamento = true;
                }
                else if (!pagamento && ocorrenciaBanco?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && dataPagamento != DateTime.MinValue)
                {
                    pagamento = true;
                }

                // NumeroControle removes leading zeros from SeuNumero and then trims spaces, so
                // "000123  " becomes "123".
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = arquivoRetornoDetalhe1.NossoNumero,
                    Banco = headerRetorno?.Banco ?? "237",
                    DataCredito = dataPagamento.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = arquivoRetornoDetalhe1.Ocorrencia,
                    ValorCredito = arquivoRetornoDetalhe1.ValorDoCredito,
                    Carteira = arquivoRetornoDetalhe1.CodigoCarteira,
                    Agencia = arquivoRetornoDetalhe1.Agencia,
                    ContaBancaria = arquivoRetornoDetalhe1.ContaCorrente,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = motivosOcorrencia,
                    NumeroControle = arquivoRetornoDetalhe1.SeuNumero?.TrimStart(new[] { '0' }).Trim(),
                    NumeroDocumento = arquivoRetornoDetalhe1.NumeroDocumento,
                    ValorPago = arquivoRetornoDetalhe1.ValorDoTitulo,
                    ValorMultaPaga = arquivoRetornoDetalhe1.ValorMoraMulta,
                    ValorAbatimento = arquivoRetornoDetalhe1.ValorAbatimento,
                    ValorIof = arquivoRetornoDetalhe1.ValorIof,
                    ValorTaxaCobranca = arquivoRetornoDetalhe1.TarifaCobranca,
                    ValorDesconto = arquivoRetornoDetalhe1.ValorDesconto,
                    ValorOutrosAcrescimos = arquivoRetornoDetalhe1.ValorOutroCredito,
                    Pagamento = pagamento,
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }



        }
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Fills and returns the same shared ContaCorrenteCobranca instance. A reference
            // returned earlier will therefore show the contents of a later read.
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);

            return ContaCorrenteCobranca;
        }


    }


}
