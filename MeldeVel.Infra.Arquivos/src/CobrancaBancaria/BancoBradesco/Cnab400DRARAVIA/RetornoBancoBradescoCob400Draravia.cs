/*
 * Reads a Bradesco CNAB 400 return file with a FileHelpers multi-record engine that picks each
 * line's record type from its leading characters, then turns the type-1 detail records into
 * collection occurrences on the inherited ContaCorrenteCobranca. One override supplies the engine
 * and the other converts the parsed records. Only the header and type-1 details are read during
 * conversion; trailer and type-3 records are parsed but not converted. Each detail's reason codes
 * are resolved against the bank's occurrence table, and its payment flag comes from the credit
 * date, the credit value and the occurrence's title status.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DRARAVIA.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static MeldeVel.Infra.Tipos.Extensoes.ExtensoesDeString;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DRARAVIA
{
    public class RetornoBancoBradescoCob400Draravia : BaseLeitorDeArquivosCobranca
    {

        public RetornoBancoBradescoCob400Draravia()
        {
            // Sets the inherited layout to the DRARAVIA variant of the Bradesco CNAB 400 layout.
            LayoutBancario = new BancoBradescoCob400LayoutDraravia();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Registers the four record classes the engine may build; RecordSelector decides which
            // one applies to each line.
            return new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
                typeof(BancoBradescoCob400HeaderRetornoDraravia),
                typeof(BancoBradescoCob400Detalhe1RetornoDraravia),
                typeof(BancoBradescoCob400Detalhe3RetornoDraravia),
                typeof(BancoBradescoCob400TrailerRetornoDraravia)
            );
        }
        /// <summary>
        /// The header, trailer and detail prefixes do not overlap ("0", "9", "101"/"102", "3"), so
        /// the check order does not change the result. A line matching none of them throws, and the
        /// message includes that line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out Type type))
                return type;

            if (ValidaDetalhes(recordString, out Type type1))
                return type1;

            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");

        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetornoDraravia);
                return true;
            }
            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetornoDraravia);
                return true;
            }
            type = null;
            return false;
        }


        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1RetornoDraravia);
                return true;
            }
            if (SeForDetalhe3(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe3RetornoDraravia);
                return true;
            }
            type1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // A header must start with "0", then the integer value of EnumTipoDeArquivo.Retorno,
            // then "RETORNO", and must carry "237" at zero-based index 76. A line that matches the
            // prefix must be at least 79 characters long, or Substring throws.
            return recordString.StartsWith($"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}{"RETORNO"}") &&
                   recordString.Substring(76, 3).Equals("237");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // Any line starting with "9" counts as the trailer.
            return recordString.StartsWith("9");
        }

        private static bool SeForDetalhe1(string recordString)
        {
            // Only lines that start with "101" or "102" become type-1 details; a line such as
            // "103..." falls through and makes RecordSelector throw.
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }
        private static bool SeForDetalhe3(string recordString)
        {
            return recordString.StartsWith("3");
        }
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first keeps occurrences from an earlier read on the same instance from
            // piling up with the new ones.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            // The types are matched exactly with GetType, and only the first header is used;
            // header stays null when the file has none.
            var header = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetornoDraravia)).Cast<BancoBradescoCob400HeaderRetornoDraravia>().FirstOrDefault();
            var listaDeDetalhe = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe1RetornoDraravia)).Cast<BancoBradescoCob400Detalhe1RetornoDraravia>().ToList();

            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Keeps only the file name, so a value such as "C:\ret\CB01.RET" becomes
                // "CB01.RET".
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }
            var ocorrenciaBancarias = new TabelasDoBancoBradescoCob400Draravia().OcorrenciaBancarias();

            var contador = 0;
            var tamanho = listaDeDetalhe.Count;

            //detalhes
            foreach (var detalhe1Retorno in listaDeDetalhe)
            {
                contador++;
                // Progress is reported every 500 details, so 1200 details report at 500 and 1000
                // only, and the final count is never reported.
                if (contador % 500 == 0)
                    progresso?.Invoke(contador, tamanho, $"Realizando a leitura do arquivo, ocorrências lidas {contador} de {tamanho}");
                var motivos = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);
                // Stays null when the occurrence code is not in the table; every reason code is
                // then kept with an empty description.
                OcorrenciaBancaria ocorrenciaBancaria = ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                List<MotivoOcorrencia> codigosDeMotivo = new List<MotivoOcorrencia>();
                foreach (var motivo in motivos)
                {
                    var motivoOcorrencia = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // "00" is dropped only when the table has no entry for it. Other unknown codes
                    // are kept with their raw code.
                    if (motivoOcorrencia == null && motivo == "00")
                        continue;
                    var motivoOcorrenciaVm = new MotivoOcorrencia
                    {
                        Codigo = motivoOcorrencia?.Codigo ?? motivo,
                        Descricao = motivoOcorrencia?.Descricao ?? ""
                    };
                    codigosDeMotivo.Add(motivoOcorrenciaVm);
                }

                var dataGeracao = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");
                // A detail counts as a payment when its credit date is not DateTime.MinValue and
                // its credit value is positive.
                bool pagar = dataGeracao != DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0;

                // These fallbacks apply only when the occurrence's status is Baixado. With a
                // credit of 150.00 but no credit date, the occurrence date becomes the credit date
                // and the detail is paid. With a credit date but a zero credit, it is still marked
                // paid.
                if (!pagar && ocorrenciaBancaria?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhe1Retorno.ValorDoCredito > 0)
                {
                    dataGeracao = detalhe1Retorno.DataOcorrencia;
                    pagar = true;
                }
                else if (!pagar && ocorrenciaBancaria?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && dataGeracao != DateTime.MinValue)
                {
                    pagar = true;
                }

                // Banco falls back to "237" when there is no header. NumeroControle loses its
                // leading zeros and surrounding blanks, so "000123  " becomes "123". ValorPago
                // takes the title value, not the credit value.
                var ocorrencia = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = header?.Banco ?? "237",
                    DataCredito = dataGeracao.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorDoCredito,
                    Carteira = detalhe1Retorno.CodigoCarteira,
                    Agencia = detalhe1Retorno.AgenciaCobradora,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = codigosDeMotivo,
                    NumeroControle = detalhe1Retorno.NumeroControleParticipante?.TrimStart('0').Trim(),

                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.ValorMoraMulta,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutroCredito,
                    Pagamento = pagar
                };


                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrencia);

            }
        }

        /// <summary>
        /// Returns the same inherited instance that PreencheListaDeRegistro filled in place.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
