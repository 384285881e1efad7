/*
 * Reads a Daycoval CNAB 400 return file and turns its detail lines into collection occurrences.
 * FileHelpers' MultiRecordEngine calls RecordSelector on each line, which picks the header, detail
 * or trailer type by prefix and bank code. ConvertaListaDeRegistrosEmOcorrenciaCobranca then
 * clears and refills the inherited ContaCorrenteCobranca from the header and each detail, looking
 * up descriptions in the Bradesco CNAB 400 table, and returns that same object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DAY.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;



namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DAY
{
    public class RetornoBancoBradescoCob400Daycoval : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBradescoCob400Daycoval()
        {
            LayoutBancario = new BancoBradescoCob400LayoutDaycoval();
        }

        /// <summary>
        /// RecordSelector must return one of these three types for every line, or it throws.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(RecordSelector, typeof(BancoBradescoCob400HeaderRetornoDaycoval), typeof(BancoBradescoCob400Detalhe1RetornoDaycoval),
                                         typeof(BancoBradescoCob400TrailerRetornoDaycoval));
        }

        /// <summary>
        /// Header lines start with "0", trailers with "9" and details with "101" or "102", so the
        /// test order cannot change the match. Any other line throws with its text in the message.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            var result = ValidaHeadersTrailers(recordString, out var type);
            if (result) return type;

            result = ValidaDetalhes(recordString, out var type1);
            if (result) return type1;
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetornoDaycoval);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetornoDaycoval);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1RetornoDaycoval);
                return true;
            }

            type1 = null;

            return false;
        }

        /// <summary>
        /// Requires "0", the integer value of EnumTipoDeArquivo.Retorno and "RETORNO" as a prefix,
        /// plus "707" at positions 76 to 78. A line that matches the prefix but is shorter than 79
        /// characters makes Substring throw.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith(
                           $"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}{"RETORNO"}")
                   && recordString.Substring(76, 3).Equals("707");
        }

        /// <summary>
        /// Requires "9" plus the Retorno value, then "707" at positions 4 to 6.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith(
                       $"{"9"}{EnumTipoDeArquivo.Retorno.To<int>()}")
                   && recordString.Substring(4, 3).Equals("707");
        }


        private static bool SeForDetalhe1(string recordString)
        {
            return recordString.StartsWith("101") ||
                   recordString.StartsWith("102");
        }

       

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)

        {
            // Clearing first stops a second call on the same instance from adding to an earlier
            // file's occurrences.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Only the first header is used. Without one, the file date, name and bank keep their
            // earlier values.
            var header = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetornoDaycoval))
                                                           .Cast<BancoBradescoCob400HeaderRetornoDaycoval>()
                                                           .FirstOrDefault();
            var listaRegistros = listaDeRegistrosDoArquivoDeExtrato.Where(
                                                                               c => c.GetType() == typeof(BancoBradescoCob400Detalhe1RetornoDaycoval))
                                                                           .Cast<BancoBradescoCob400Detalhe1RetornoDaycoval>().ToList();

            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Keeps only the final path component of the stored name, e.g. "retorno.ret".
                ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            var tabelaDeOcorrencias = new TabelasDoBancoBradescoCob400().OcorrenciaBancarias();
            var sequencial = 0;
            var totalRegistros = listaRegistros.Count;


            foreach (var detalhe1Retorno in listaRegistros)
            {
                sequencial++;

                // Progress fires only on every 500th detail. With 1200 details the callback sees
                // 500 and 1000 but never 1200, and a null progresso is skipped.
                if (sequencial % 500 == 0)
                {
                    var mensagem = $"Realizando a leitura do arquivo, ocorrências lidas {sequencial} de {totalRegistros}";
                    progresso?.Invoke(sequencial, totalRegistros, mensagem);
                }
                var motivos = detalhe1Retorno.RetornoErro.ListaDeStringsPorGroupDe(2);

                // When the occurrence code is missing from the table, ocorrencia is null and no
                // reason finds a description.
                var ocorrencia =
                    tabelaDeOcorrencias.FirstOrDefault(
                                                                       x => x.Codigo == detalhe1Retorno.Ocorrencia);

                var motivosOcorrenciaDoArquivo = new List<MotivoOcorrencia>();
                foreach (var motivo in motivos)
                {
                    var motivoDoBanco = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // An unlisted "00" is dropped, and any other unlisted code is kept with an
                    // empty description. For example, groups "00" and "14" with only "14" listed
                    // yield the single reason "14".
                    if (motivoDoBanco == null && motivo == "00")
                        continue;

                    var motivoDoArquivo = new MotivoOcorrencia
                    {
                        Codigo = motivoDoBanco?.Codigo ?? motivo,
                        Descricao = motivoDoBanco?.Descricao ?? ""
                    };

                    motivosOcorrenciaDoArquivo.Add(motivoDoArquivo);
                }

                var dataPagamento = detalhe1Retorno.DataGravacao.ConverteStringParaData("ddMMyy");
                var dataProcessamento = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");
                // A detail counts as a payment only when DataGravacao converts to something other
                // than DateTime.MinValue and ValorPrincipal is above zero.
                var pagamento = dataPagamento != DateTime.MinValue && detalhe1Retorno.ValorPrincipal > 0;

                // NossoNumero is trimmed, stripped of leading zeros and padded back to 12 digits,
                // so " 000123456" gives "000000123456" and an all-zero value gives twelve zeros.
                // NumeroControle strips zeros before trimming, so a leading space keeps its zeros.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero?.Trim().TrimStart('0').PadLeft(12, '0'),
                    NumeroControle = detalhe1Retorno.NumeroControle?.TrimStart('0').Trim(),
                    DataCredito = dataPagamento.ConverteDataParaString("dd/MM/yyyy"),
                    ContaBancaria = dataPagamento.ConverteDataParaString("dd/MM/yyyy"),
                    Banco = detalhe1Retorno.Banco,
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorPrincipal,
                    Carteira = detalhe1Retorno.CodigoCarteira,
                    Agencia = detalhe1Retorno.AgenciaCobradora,
                    DataOcorrencia = dataProcessamento,
                    MotivosOcorrencia = motivosOcorrenciaDoArquivo,
                    ValorPago = detalhe1Retorno.ValorPrincipal,
                    ValorMultaPaga = detalhe1Retorno.ValorMoraMulta,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    Pagamento = pagamento
                };


                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Fills the shared ContaCorrenteCobranca and returns that same instance.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(
            object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
