/*
 * Reads a Bradesco CNAB 400 return file into the inherited ContaCorrenteCobranca, accepting only
 * header and trailer lines that carry bank code "237". CrieEngineDeGeracaoDoArquivo builds a
 * FileHelpers multi-record engine whose selector sorts each raw line into header, trailer or
 * type-1 detail, and throws on any other line. ConvertaListaDeRegistrosEmOcorrenciaCobranca then
 * takes the parsed records, clears the previous occurrences, copies the file date and bank from
 * the first header, and turns each detail into an OcorrenciaCobranca. Each of those carries reason
 * descriptions looked up in the Bradesco occurrence table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BMA.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BMA
{
    public class RetornoBancoBradescoCob400Bma : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBradescoCob400Bma()
        {
            LayoutBancario = new BancoBradescoCob400LayoutBma();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The selector may only return one of the three types registered here; adding a record
            // kind means registering it here as well as in RecordSelector.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector), typeof(BancoBradescoCob400HeaderRetornoBma), typeof(BancoBradescoCob400Detalhe1RetornoBma), typeof(BancoBradescoCob400TrailerRetornoBma));
        }

        /// <summary>
        /// Header and trailer are tested before details. A line matching none of them throws with
        /// the raw line in the message, which aborts the whole read instead of skipping that line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {

            Type type;

            if (ValidaHeadersTrailers(recordString, out type)) return type;

            Type type1;
            if (ValidaDetalhes(recordString, out type1)) return type1;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetornoBma);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetornoBma);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1RetornoBma);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// The prefix is "0", then the Retorno enum's integer, then "RETORNO". "237" must sit at
        /// zero-based index 76 (positions 77–79). The &amp;&amp; skips Substring when the prefix
        /// fails, but a matching line shorter than 79 characters throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith($"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}{"RETORNO"}") && recordString.Substring(76, 3).Equals("237");
        /// <summary>
        /// The trailer needs "9" and the Retorno integer, followed by "237" at zero-based index 4.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith($"{"9"}{EnumTipoDeArquivo.Retorno.To<int>()}") && recordString.Substring(4, 3).Equals("237");
        /// <summary>
        /// Only lines starting "101" or "102" count as details. Any other line starting with "1"
        /// falls through to the exception in RecordSelector.
        /// </summary>
        private static bool SeForDetalhe1(string recordString) => recordString.StartsWith("101") || recordString.StartsWith("102");

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // The list lives on the shared instance, so without this clear a second read would
            // append to the first read's occurrences.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Matching uses the exact runtime type and keeps only the first header. With no
            // header, the file date, name and bank are left as they were.
            var headerRetorno = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetornoBma)).Cast<BancoBradescoCob400HeaderRetornoBma>().FirstOrDefault();
            var detalhes1Retorno = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe1RetornoBma)).Cast<BancoBradescoCob400Detalhe1RetornoBma>().ToList();
            if (headerRetorno != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerRetorno.DataGeracao;
                // Keeps only the file name, dropping any directory part.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerRetorno.Banco;
            }

            var tabela = new TabelasDoBancoBradescoCob400();
            var ocorrencias = tabela.OcorrenciaBancarias();

            var registroAtual = 0;
            var maximoRegistros = detalhes1Retorno.Count;
            foreach (var detalhe1Retorno in detalhes1Retorno)
            {
                registroAtual++;

                // Progress is reported every 500 details. For 1200 details it fires at 500 and
                // 1000, and never at the final count. A null callback is allowed.
                if (registroAtual % 500 == 0)
                {
                    var mensagemProgresso = $"Realizando a leitura do arquivo, ocorrências lidas {registroAtual} de {maximoRegistros}";
                    progresso?.Invoke(registroAtual, maximoRegistros, mensagemProgresso);
                }



                var motivosOcorrencias = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);

                // An occurrence code missing from the table yields null. Each reason then keeps
                // its raw code with an empty description.
                var ocorrencia = ocorrencias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);
                var motivos = new List<MotivoOcorrencia>();
                foreach (var motivo in motivosOcorrencias)
                {
                    var descricaoMotivo = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    // "00" is dropped only when the occurrence's table does not define it. If "00"
                    // is listed, it is kept with its description.
                    if (descricaoMotivo == null && motivo == "00")
                        continue;

                    var motivoOcorrencia = new MotivoOcorrencia
                                           {
                                               Codigo = descricaoMotivo?.Codigo ?? motivo,
                                               Descricao = descricaoMotivo?.Descricao ?? ""
                                           };
                    motivos.Add(motivoOcorrencia);
                }

                var dataCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia
                                                    .ConverteDataParaString("dd/MM/yyyy");
                // The title counts as paid only when the credit date converts to something other
                // than DateTime.MinValue and the credit value is above zero.
                var liquidada = dataCredito != DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0;
                // NumeroControle strips leading zeros, then surrounding spaces: "000123 " becomes
                // "123". Note that ValorPago takes the title value, while ValorCredito takes the
                // credited amount.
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
                                             MotivosOcorrencia = motivos,
                                             NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                                             NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                                             ValorPago = detalhe1Retorno.ValorDoTitulo,
                                             ValorMultaPaga = detalhe1Retorno.ValorMoraMulta,
                                             ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                                             ValorIof = detalhe1Retorno.ValorIof,
                                             ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                                             ValorDesconto = detalhe1Retorno.ValorDesconto,
                                             ValorOutrosAcrescimos = detalhe1Retorno.ValorOutroCredito,
                                             Pagamento = liquidada
                                         };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }
        /// <summary>
        /// Fills and returns the same shared ContaCorrenteCobranca instance, so every call replaces
        /// its occurrences.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
