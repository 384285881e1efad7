/*
 * Reads a fixed-width bank return file and turns it into billing occurrences. The FileHelpers
 * MultiRecordEngine built here classifies each line through RecordSelector as a header, a detail
 * or a trailer record. The conversion override then fills the inherited ContaCorrenteCobranca,
 * clearing any earlier occurrences first. It takes file data from the header and builds one
 * OcorrenciaCobranca per detail record, using the occurrence and motive table from
 * TabelasDoBancoBradescoCob400Ser.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SER.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SER
{
    public class RetornoBancoBradescoCob400Ser : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBradescoCob400Ser()
        {
            LayoutBancario = new BancoBradescoCob400SerLayout();
        }

        /// <summary>
        /// The engine knows only these three record types, so every line must be matched by
        /// RecordSelector to one of them.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
                typeof(BancoBradescoCob400HeaderRetornoSer),
                typeof(BancoBradescoCob400Detalhe1RetornoSer),
                typeof(BancoBradescoCob400TrailerRetornoSer));
        }

        /// <summary>
        /// Header and trailer checks run before the detail check. A line that matches neither
        /// raises an Exception that carries the line text.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type retorno;
            if (ValidaHeadersTrailers(recordString, out retorno)) return retorno;
            if (ValidaDetalhes(recordString, out retorno)) return retorno;
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetornoSer);
                return true;
            }
            
            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetornoSer);
                return true;
            }

            type = null;
            return false;
        }
        
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1RetornoSer);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// The prefix is "0", then the integer value of EnumTipoDeArquivo.Retorno, then "RETORNO".
        /// Because &amp;&amp; short-circuits, the three characters at offset 76 are read only on
        /// lines that already have that prefix.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
            => recordString.StartsWith($"0{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") && recordString.Substring(76, 3).Equals("237");

        /// <summary>
        /// The prefix is "9" plus the Retorno value, and the three characters at offset 4 must
        /// equal "237".
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString)
            => recordString.StartsWith($"9{EnumTipoDeArquivo.Retorno.To<int>()}") && recordString.Substring(4, 3).Equals("237");

        /// <summary>
        /// Only lines starting with "101" or "102" count as details; any other prefix falls through
        /// to the exception in RecordSelector.
        /// </summary>
        private static bool SeForDetalhe1(string recordString)
            => recordString.StartsWith("101") || recordString.StartsWith("102");

        /// <summary>
        /// Uses only the first header and keeps the details in file order; trailer records are
        /// ignored. Without a header, the date, name and bank on ContaCorrenteCobranca are left as
        /// they were.
        /// </summary>
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            BancoBradescoCob400HeaderRetornoSer headerRetornoSer = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetornoSer))
                .Cast<BancoBradescoCob400HeaderRetornoSer>().FirstOrDefault();
            List<BancoBradescoCob400Detalhe1RetornoSer> detalhe1s = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe1RetornoSer))
                .Cast<BancoBradescoCob400Detalhe1RetornoSer>().ToList();

            if (headerRetornoSer != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerRetornoSer.DataGeracao;
                // Keeps only the file name and drops any directory part of the stored path.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerRetornoSer.Banco;
            }
            var ocorrenciaBancarias = new TabelasDoBancoBradescoCob400Ser().OcorrenciaBancarias();

            var contregistrosdoarquivo = 0;
            var totalDeRegistrosDoArquivoDeExtrato = detalhe1s.Count;
            foreach (BancoBradescoCob400Detalhe1RetornoSer detalhe1Retorno in detalhe1s)
            {
                contregistrosdoarquivo++;

                // Progress is reported only on every 500th detail. With 1200 details it fires at
                // 500 and 1000, with no call at the end, and nothing happens when progresso is
                // null.
                if (contregistrosdoarquivo%500 == 0)
                {
                    var mensagem =
                        $"Realizando a leitura do arquivo, ocorrências lidas {contregistrosdoarquivo} de {totalDeRegistrosDoArquivoDeExtrato}";
                    progresso?.Invoke(contregistrosdoarquivo, totalDeRegistrosDoArquivoDeExtrato, mensagem);
                }

                var motivos = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);
                // An occurrence code missing from the table gives null. Then no motive matches,
                // and each motive other than "00" is kept with an empty description.
                OcorrenciaBancaria ocorrenciaBancaria = ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);
                var listaDeMotivos = new List<MotivoOcorrencia>();
                foreach (string motivo in motivos)
                {
                    OcorrenciaBancariaMotivo motivoOcorrencia = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    // "00" is dropped only when the table lacks it for this occurrence. If the
                    // table defines "00", it is kept with its description.
                    if (motivoOcorrencia == null && motivo == "00") continue;
                    
                    var motivoOcorrenciaDe = new MotivoOcorrencia
                    {
                        Codigo = motivoOcorrencia?.Codigo ?? motivo,
                        Descricao = motivoOcorrencia?.Descricao ?? ""
                    };
                    listaDeMotivos.Add(motivoOcorrenciaDe);
                }

                DateTime dataCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");

                // A detail counts as paid when it has a credit date (not DateTime.MinValue) and a
                // positive credit value.
                var pagamento = dataCredito != DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0;

                // Fallback for occurrences whose table status is Baixado: with a positive value
                // but no credit date, the occurrence date becomes the credit date. With a credit
                // date but no positive value, the detail is simply marked paid. An unknown
                // occurrence makes the ?. comparison false, so neither branch runs.
                if ((!pagamento && ocorrenciaBancaria?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhe1Retorno.ValorDoCredito > 0))
                {
                    dataCredito = detalhe1Retorno.DataOcorrencia;
                    pagamento = true;
                }
                else if (!pagamento && ocorrenciaBancaria?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() &&
                    dataCredito != DateTime.MinValue)
                {
                    pagamento = true;
                }

                // Banco falls back to "237" when there is no header. NumeroControle strips leading
                // zeros and then whitespace, so "000123 " becomes "123" and "0000" becomes an
                // empty string. ValorPago takes ValorDoTitulo, while ValorCredito takes
                // ValorDoCredito.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = headerRetornoSer?.Banco ?? "237",
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorDoCredito,
                    Carteira = detalhe1Retorno.CodigoCarteira,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.ContaCorrente,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = listaDeMotivos,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutroCredito,
                    Pagamento = pagamento
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Returns the same inherited instance that PreencheListaDeRegistro mutated, so earlier
        /// references to it see the new occurrences.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
