/*
 * Turns a parsed return file into the ContaCorrenteCobranca member of the base reader. The
 * MultiRecordEngine built here sends each line through RecordSelector, which recognises a header,
 * a trailer or a type-1 detail by its leading characters and throws on any other line.
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca then clears the occurrence list and copies date,
 * file name and bank from the first header. It turns every detail into an OcorrenciaCobranca
 * carrying reason descriptions from the TabelasDoBancoBradescoCob400 table and a payment flag, and
 * reports progress every 500 details.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SOF.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SOF
{
    public class RetornoBancoBradescoCob400Ixmevik : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBradescoCob400Ixmevik()
        {
            LayoutBancario = new BancoBradescoCob400LayoutIxmevik();
        }

#pragma warning disable CS0672 // O membro sobrescreve obsoleto membro
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
#pragma warning restore CS0672 // O membro sobrescreve obsoleto membro
        {
            return new MultiRecordEngine(RecordSelector,
                typeof(BancoBradescoCob400HeaderRetornoIxmevik), typeof(BancoBradescoCob400Detalhe1RetornoIxmevik),
                typeof(BancoBradescoCob400TrailerRetornoIxmevik));
        }

        /// <summary>
        /// Header and trailer tests run before the detail test, and a line matching none of them
        /// throws an exception whose message contains the line text.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, String recordString)
        {
            Type type;
            if (ValidaHeadersTrailers(recordString, out type))
                return type;
            Type type1;
            if (ValidaDetalhes(recordString, out type1))
                return type1;
            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof (BancoBradescoCob400HeaderRetornoIxmevik);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof (BancoBradescoCob400TrailerRetornoIxmevik);
                return true;
            }
            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof (BancoBradescoCob400Detalhe1RetornoIxmevik);
                return true;
            }

            type1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // The line must start with "0", the integer value of EnumTipoDeArquivo.Retorno and the
            // literal RETORNO, and have "237" in the three characters from zero-based offset 76.
            // The && keeps Substring from running on lines without that prefix, but a matching
            // line shorter than 79 characters raises ArgumentOutOfRangeException.
            return recordString.StartsWith($"0{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") && recordString.Substring(76, 3).Equals("237");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // Same pattern for the trailer: "9" plus the Retorno value at the start, then "237"
            // from zero-based offset 4.
            return recordString.StartsWith($"9{EnumTipoDeArquivo.Retorno.To<int>()}") && recordString.Substring(4, 3).Equals("237");
        }

        private static bool SeForDetalhe1(string recordString)
        {
            // Only lines starting with "101" or "102" count as type-1 details, and any other line
            // starting with "1" ends in RecordSelector's exception.
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Cleared first so that converting again with the same reader does not keep
            // occurrences from an earlier file.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            // Only the first header is used, and trailer records are not read here. Without a
            // header, DataDoArquivo, NomeArquivo and Banco keep their current values.
            var headerRetornoIxmevik = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetornoIxmevik)).Cast<BancoBradescoCob400HeaderRetornoIxmevik>().FirstOrDefault();
            var detalhes = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe1RetornoIxmevik)).Cast<BancoBradescoCob400Detalhe1RetornoIxmevik>().ToList();

            if (headerRetornoIxmevik != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerRetornoIxmevik.DataGeracao;
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerRetornoIxmevik.Banco;
            }

            var ocorrenciasBancarias = new TabelasDoBancoBradescoCob400().OcorrenciaBancarias();
            int contadorDeOcorrenciasLidas = 0;
            int totalDeOcorrenciasProcessadas = detalhes.Count;

            foreach (var detalhe1Retorno in detalhes)
            {
                contadorDeOcorrenciasLidas += 1;
                // Reports only on every 500th detail, so with 1200 details progresso is called at
                // 500 and 1000 but not at the end. A null progresso is skipped.
                if (contadorDeOcorrenciasLidas%500 == 0)
                {
                    var mensagem = $"Realizando a leitura do arquivo, ocorrências lidas {contadorDeOcorrenciasLidas} de {totalDeOcorrenciasProcessadas}";
                    progresso?.Invoke(contadorDeOcorrenciasLidas, totalDeOcorrenciasProcessadas, mensagem);
                }

                // Each element of the list built from MotivoRejeicao with group size 2 is treated
                // as one reason code. When the occurrence code is missing from the table,
                // ocorrenciaBancaria is null and every reason keeps its raw code with an empty
                // description.
                var listaDeMotivosDaOcorrencia = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);
                var ocorrenciaBancaria = ocorrenciasBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);
                var listDeMotivoDaOcorrenciaCobranca = new List<MotivoOcorrencia>();

                foreach (var motivo in listaDeMotivosDaOcorrencia)
                {
                    var ocorrenciaBancariaMotivo = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // A "00" reason is dropped only when the table has no entry for it; a listed
                    // "00" is kept with its description.
                    if (ocorrenciaBancariaMotivo == null && motivo == "00")
                        continue;
                    var motivoOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = ocorrenciaBancariaMotivo?.Codigo ?? motivo,
                        Descricao = ocorrenciaBancariaMotivo?.Descricao ?? ""
                    };

                    listDeMotivoDaOcorrenciaCobranca.Add(motivoOcorrencia);
                }

                // A credit date that converts to DateTime.MinValue, or a credit value of zero or
                // less, means no payment at this point.
                var dataCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");
                var pagamento = dataCredito != DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0;

                // Fallback for settled titles: if the table gives this occurrence the integer
                // status of StatusDeBoletoEnum.Baixado and ValorDoCredito is above zero (say
                // 150.00 with no usable credit date), the row counts as paid and DataOcorrencia
                // becomes its credit date.
                if ((!pagamento) && ocorrenciaBancaria?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhe1Retorno.ValorDoCredito > 0)
                {
                    dataCredito = detalhe1Retorno.DataOcorrencia;
                    pagamento = true;
                }

                // ValorPago takes ValorDoTitulo, while the credited amount goes to ValorCredito.
                // NumeroControle strips leading zeros and then surrounding spaces, so "000123  "
                // becomes "123", but "  0012" becomes "0012" because TrimStart stops at the first
                // space.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = detalhe1Retorno.Banco,
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorDoCredito,
                    Carteira = detalhe1Retorno.CodigoCarteira,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.ContaCorrente,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = listDeMotivoDaOcorrenciaCobranca,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.ValorMoraMulta,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutroCredito,
                    Pagamento = pagamento,
                    ValorJurosPago = detalhe1Retorno.JurosPorAtraso
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }

        }


        /// <summary>
        /// Returns the same ContaCorrenteCobranca instance that PreencheListaDeRegistro filled in
        /// place.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
