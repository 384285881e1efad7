/*
 * Reads a bank return file in the 400-column layout and turns its detail lines into
 * OcorrenciaCobranca entries on the ContaCorrenteCobranca held by the base reader. The engine
 * created here asks RecordSelector for each line's type, so header, detail and trailer lines come
 * back as separate record objects. ConvertaListaDeRegistrosEmOcorrenciaCobranca passes that record
 * array to PreencheListaDeRegistro. That method copies the header's date and bank, and matches
 * each detail's occurrence and reason codes against the table from TabelasDoBancoBradescoCob400.
 * It then decides whether each entry counts as a payment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400UNI.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400UNI
{
    public class RetornoBancoBradescoCob400Uni : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBradescoCob400Uni()
        {
            LayoutBancario = new BancoBradescoCob400LayoutUni();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The selector must return one of these three types for every line, or the engine
            // cannot map the line to a record class.
            return new MultiRecordEngine(RecordSelector, new[]
                                                             {
                                                                 typeof(BancoBradescoCob400HeaderRetornoUni),
                                                                 typeof(BancoBradescoCob400Detalhe1RetornoUni),
                                                                 typeof(BancoBradescoCob400TrailerRetornoUni)
                                                             });
        }

        /// <summary>
        /// Checks header and trailer first, so a line beginning with "0" or "9" is never tested as
        /// a detail. Any line matching none of the checks stops reading with an exception that
        /// quotes the line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var type)) return type;
            if (ValidaDetalhes(recordString, out var type1)) return type1;

            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetornoUni);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetornoUni);
                return true;
            }

            type = null;
            return false;

        }
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {

            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1RetornoUni);
                return true;
            }

            type1 = null;
            return false;
        }

        #region Métodos auxiliares 

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // Because && short-circuits, Substring runs only on lines that already start with the
            // header prefix. It then requires "084" in columns 77-79.
            return recordString.StartsWith(string.Format("{0}{1}{2}", "0", EnumTipoDeArquivo.Retorno.To<int>(), "RETORNO")) &&
                    recordString.Substring(76, 3).Equals("084");
        }
        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // Needs "9" followed by the Retorno enum value at the start, then "084" at index 4-6.
            return recordString.StartsWith(string.Format("{0}{1}", "9", EnumTipoDeArquivo.Retorno.To<int>())) &&
                         recordString.Substring(4, 3).Equals("084");
        }

        private static bool SeForDetalhe1(string recordString)
        {
            // A detail line must start with "101" or "102"; any other opening text fails the
            // detail check.
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }

        #endregion

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // The same ContaCorrenteCobranca instance is reused, so clearing first keeps entries
            // from an earlier read out of this result.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            var header = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetornoUni)).Cast<BancoBradescoCob400HeaderRetornoUni>().FirstOrDefault();
            var detalhes1 = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe1RetornoUni)).Cast<BancoBradescoCob400Detalhe1RetornoUni>().ToList();

            // Without a header, the date, file name and bank keep whatever values they already
            // had.
            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Keeps only the file-name part, so "in/ret.txt" becomes "ret.txt".
                ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }
            var ocorrenciasBancarias = new TabelasDoBancoBradescoCob400().OcorrenciaBancarias();

            int tot = 0;
            int totTotal = detalhes1.Count;

            foreach (var detalhe1Retorno in detalhes1)
            {

                tot++;

                // Reports only on every 500th detail: with 1200 details the callback fires at 500
                // and 1000, and not at the end. A null callback is skipped.
                if (tot % 500 == 0)
                {
                    var texto = string.Format("Realizando a leitura do arquivo, ocorrências lidas {0} de {1}", tot, totTotal);
                    progresso?.Invoke(tot, totTotal, texto);
                }

                // Each piece produced here is compared below with the Codigo of a reason in the
                // matched occurrence.
                var motivos = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);
                var ocorrenciaBancaria = ocorrenciasBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                var motivosParaOriginal = new List<MotivoOcorrencia>();

                foreach (var motivo in motivos)
                {
                    var motivoOcorrencia = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    // Drops "00" only when the table has no reason with that code. Other unknown
                    // codes are kept with an empty description, and so are all codes when the
                    // occurrence itself is not in the table.
                    if (motivoOcorrencia == null && motivo == "00")
                        continue;

                    var motivoParaOriginal = new MotivoOcorrencia
                    {
                        Codigo = motivoOcorrencia?.Codigo ?? motivo,
                        Descricao = motivoOcorrencia?.Descricao ?? ""
                    };
                    motivosParaOriginal.Add(motivoParaOriginal);
                }


                var dataCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");

                // A credit counts as a payment only if a credit date was parsed, meaning it is not
                // DateTime.MinValue, and the credited value is above zero.
                var inclusao = dataCredito != DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0;
                // Fallback: if the credit date is missing but the occurrence's status is Baixado
                // and the credit is 150.00, the occurrence date is used as the credit date and
                // Pagamento becomes true. A zero credit never counts as a payment.
                if (!inclusao && ocorrenciaBancaria?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhe1Retorno.ValorDoCredito > 0)
                {
                    dataCredito = detalhe1Retorno.DataOcorrencia;
                    inclusao = true;
                }

                // NumeroControle strips leading zeros before trimming blanks, so "000123  "
                // becomes "123". A value that begins with blanks keeps its zeros.
                var ocorrencia = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = header.Banco,
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorDoCredito,
                    Carteira = detalhe1Retorno.CodigoCarteira,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.ContaCorrente,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = motivosParaOriginal,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.ValorMoraMulta,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutroCredito,
                    Pagamento = inclusao
                };


                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrencia);
            }
        }

        /// <summary>
        /// Returns the shared ContaCorrenteCobranca instance that the fill step has just rebuilt,
        /// not a new object.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);

            return ContaCorrenteCobranca;
        }
    }
}
