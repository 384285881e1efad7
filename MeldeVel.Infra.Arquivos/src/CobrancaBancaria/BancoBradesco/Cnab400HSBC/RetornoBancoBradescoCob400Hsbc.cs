/*
 * Reads an HSBC-layout CNAB 400 return file and turns its records into OcorrenciaCobranca entries
 * on the base class's ContaCorrenteCobranca. A record selector classifies each line by its prefix
 * as header, detail or trailer so FileHelpers can parse it, and any line matching none of these
 * aborts the read with an exception. The header sets the file date, bank and file name. Each
 * detail is looked up in the Bradesco CNAB 400 occurrence table to describe its reason codes and
 * decide whether it counts as paid. A progress callback fires every 500 details.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400HSBC.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400HSBC
{
    public class RetornoBancoBradescoCob400Hsbc : BaseLeitorDeArquivosCobranca
    {
        /// <summary>
        /// Bank code the header must carry at zero-based positions 76 to 78.
        /// </summary>
        private const string CodigoBancoCorrespodente = "269";

        public RetornoBancoBradescoCob400Hsbc()
        {
            LayoutBancario = new BancoBradescoCob400LayoutHsbc();
        }

         protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                                                   typeof(BancoBradescoCob400HeaderRetornoHsbc),
                                                   typeof(BancoBradescoCob400Detalhe1RetornoHsbc),
                                                   typeof(BancoBradescoCob400TrailerRetornoHsbc));
        }

        /// <summary>
        /// Checks header and trailer before details; a line matching none of them throws, which
        /// stops parsing of the whole file.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var t)) return t;
            if (ValidaDetalhes(recordString, out var t1)) return t1;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {

            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetornoHsbc);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetornoHsbc);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1RetornoHsbc);
                return true;
        }

            type1 = null;
            return false;
        }

        /// <summary>
        /// The Substring check runs only after the prefix matches, and it needs a line of at least
        /// 79 characters.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith(
                                             $"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") &&
                                             recordString.Substring(76, 3).Equals(CodigoBancoCorrespodente)
                                             ;
        }

        /// <summary>
        /// The trailer is recognised by its prefix alone, with no bank check.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith($"{"9"}{EnumTipoDeArquivo.Retorno.To<int>()}");

        /// <summary>
        /// Detail lines are recognised by the prefixes "101" or "102" only.
        /// </summary>
        private static bool SeForDetalhe1(string recordString) => recordString.StartsWith("101") || recordString.StartsWith("102");


        /// <summary>
        /// Clears earlier occurrences first, so the account ends up holding only this file's
        /// entries.
        /// </summary>
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato,
            Action<int, int, string> progresso)
        {
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Only the first header is used; without a header, the date, name and bank keep their
            // previous values.
            var registroHeaderRetorno = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetornoHsbc)).Cast<BancoBradescoCob400HeaderRetornoHsbc>().FirstOrDefault();

            var detalhe1RegistroRetorno = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe1RetornoHsbc)).Cast<BancoBradescoCob400Detalhe1RetornoHsbc>().ToList();

            if (registroHeaderRetorno != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = registroHeaderRetorno.DataGeracao;
                // Keeps only the file-name part of the path already stored.
                ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = registroHeaderRetorno.Banco;
            }

            var tabelaOcorrenciaBancaria = new TabelasDoBancoBradescoCob400().OcorrenciaBancarias();
            
            var quantidadeDeRegistrosDetalhe = detalhe1RegistroRetorno.Count;
            var indexDeRegistro = 0;

            foreach (var detalhe1Retorno in detalhe1RegistroRetorno)
            {
                indexDeRegistro++;

                // Reports at 500, 1000 and so on, so a final count that is not a multiple of 500
                // is never reported; a null callback is skipped.
                if (indexDeRegistro % 500 == 0)
                {
                    var mensagemProgresso = $"Realizando a leitura do arquivo, ocorrências lidas {indexDeRegistro} de {quantidadeDeRegistrosDetalhe}";
                    progresso?.Invoke(indexDeRegistro, quantidadeDeRegistrosDetalhe, mensagemProgresso);
                }

                // The reason field is split into 2-character codes. Codes found under the
                // occurrence get their description, "00" codes missing from the table are dropped,
                // and other unknown codes are kept with an empty description.
                var motivoOcorrencia = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);
                var ocorrenciaBancaria = tabelaOcorrenciaBancaria.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                var ocorrenciaCobrancaMotivoOcorrencia = new List<MotivoOcorrencia>();

                foreach (var motivo in motivoOcorrencia)
                {
                    var ocorrenciaDoBancoMotivo = ocorrenciaBancaria?.Motivos
                        .FirstOrDefault(m => m.Codigo == motivo);

                    if (ocorrenciaDoBancoMotivo == null && motivo == "00")
                        continue;

                    var ocorrenciaMotivo = new MotivoOcorrencia
                    {
                        Codigo = ocorrenciaDoBancoMotivo?.Codigo ?? motivo,
                        Descricao = ocorrenciaDoBancoMotivo?.Descricao ?? ""
                    };

                    ocorrenciaCobrancaMotivoOcorrencia.Add(ocorrenciaMotivo);
                }

                var dataPagamento = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");

                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");

                // Counts as paid when the credit date parses to something other than
                // DateTime.MinValue and the credited value is positive.
                var foiPago = dataPagamento != DateTime.MinValue &&
                              detalhe1Retorno.ValorDoCredito > 0;

                // A settled (Baixado) occurrence with a positive credit but no usable credit date
                // is still treated as paid, using the occurrence date.
                if (!foiPago && ocorrenciaBancaria?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() &&
                    detalhe1Retorno.ValorDoCredito > 0)
                {
                    dataPagamento = detalhe1Retorno.DataOcorrencia;
                    foiPago = true;
                }

                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero.NoSimbols().PadLeft(11, '0'),
                    Banco = detalhe1Retorno.Banco,
                    DataCredito = dataPagamento.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorDoCredito,
                    Carteira = detalhe1Retorno.Carteira,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.ContaCorrente,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = ocorrenciaCobrancaMotivoOcorrencia,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart(new char[] { '0' }).Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.ValorMoraMulta,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutroCredito,
                    Pagamento = foiPago
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Base-class hook: it fills the inherited account and returns that same instance.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato,
            Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);

            return ContaCorrenteCobranca;
        }
    }
}
