/*
 * Reads a CNAB 400 return file into the inherited ContaCorrenteCobranca. The MultiRecordEngine
 * built here passes each line to RecordSelector, which picks the header, trailer or type-1 detail
 * type through prefix and fixed-column checks and throws on any other line. The parsed records
 * arrive as an object array in ConvertaListaDeRegistrosEmOcorrenciaCobranca. That method clears
 * the account's occurrence list and copies date, file name and bank from the first header. It then
 * turns each detail into an OcorrenciaCobranca whose motives are resolved against the bank's
 * occurrence table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400ATH.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.Arquivos;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400ATH
{

    public class RetornoBancoBradescoCob400Obmelor : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBradescoCob400Obmelor()
        {
            LayoutBancario = new BancoBradescoCob400LayoutObmelor();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Only these three record types can come out of parsing, because the selector throws
            // for any line that matches none of them.
            return new MultiRecordEngine(RecordSelector,
                 typeof(BancoBradescoCob400HeaderRetornoObmelor),
                 typeof(BancoBradescoCob400Detalhe1RetornoObmelor),
                 typeof(BancoBradescoCob400TrailerRetornoObmelor));
        }

        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;
            // Header and trailer are tried first, then the type-1 detail; a line that matches none
            // stops parsing with an exception that quotes the line.
            if (ValidaHeadersTrailers(recordString, out type)) return type;

            Type type1;
            if (ValidaDetalhes(recordString, out type1)) return type1;

            throw new Exception(
                $"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetornoObmelor);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetornoObmelor);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1RetornoObmelor);
                return true;
            }

            type1 = null;
            return false;
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            // This reader builds no records of its own, so this call always throws.
            throw new NotSupportedException();
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // A header starts with "0", the retorno digit taken from EnumTipoDeArquivo and the
            // text RETORNO, and carries 237 at zero-based columns 76 to 78. A line that passes the
            // prefix test but is shorter than 79 characters makes Substring throw
            // ArgumentOutOfRangeException.
            return
                recordString.StartsWith($"{"0"}{((int)EnumTipoDeArquivo.Retorno).To<int>()}RETORNO") &&
                recordString.Substring(76, 3).Equals("237");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // A trailer starts with "9" and the retorno digit, and carries 237 at columns 4 to 6.
            return recordString.StartsWith($"{"9"}{((int)EnumTipoDeArquivo.Retorno).To<int>()}") && recordString
                       .Substring(4, 3).Equals("237");
        }

        private static bool SeForDetalhe1(string recordString)
        {
            // Details start with 101 or 102 and must have "00" at columns 21 and 22; a line
            // failing either test falls through, and the selector throws.
            return (recordString.StartsWith("101") || recordString.StartsWith("102")) && recordString
                       .Substring(21, 2).Equals("00");
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Cleared first so that converting another file does not append to the occurrences of
            // the previous one.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            // Only the first header is used; with no header, date, file name and bank keep
            // whatever values they already had.
            var headerDoArquivoDeRetorno =
                listaDeRegistrosDoArquivoDeExtrato.Where(c =>
                        c.GetType() == typeof(BancoBradescoCob400HeaderRetornoObmelor))
                    .Cast<BancoBradescoCob400HeaderRetornoObmelor>().FirstOrDefault();
            var listaDeDetalheRetorno = listaDeRegistrosDoArquivoDeExtrato.Where(c =>
                    c.GetType() == typeof(BancoBradescoCob400Detalhe1RetornoObmelor))
                .Cast<BancoBradescoCob400Detalhe1RetornoObmelor>().ToList();

            if (headerDoArquivoDeRetorno != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerDoArquivoDeRetorno.DataGeracao;
                // Keeps only the file-name part of the stored path, so dir/arquivo.ret becomes
                // arquivo.ret.
                ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerDoArquivoDeRetorno.Banco;
            }

            var listaDeocorrenciasEstadoDoRegistroBradesco = new TabelasDoBancoBradescoCob400().OcorrenciaBancarias();
            var i = 0;
            var quantidadeDeDetalhes = listaDeDetalheRetorno.Count;
            foreach (var detalhe1Retorno in listaDeDetalheRetorno)
            {
                i++;
                // Progress is reported every 500 details: with 1,200 details it fires at 500 and
                // 1,000 but not at the end, and a null callback is skipped.
                if (i % 500 == 0)
                    progresso?.Invoke(i, quantidadeDeDetalhes,
                        $"Realizando a leitura do arquivo, ocorrências lidas {i} de {quantidadeDeDetalhes}");
                var motivoOcorrencia = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);
                // With no matching occurrence code in the bank table, every motive keeps its raw
                // code and gets an empty description.
                var ocorrenciaBancariaEncontrada = listaDeocorrenciasEstadoDoRegistroBradesco.FirstOrDefault(x =>
                    x.Codigo == detalhe1Retorno.Ocorrencia);
                var listaDeMotivoOcorrencia = new List<MotivoOcorrencia>();
                foreach (var motivo in motivoOcorrencia)
                {
                    var motivoOcorrenciaEncontrado = ocorrenciaBancariaEncontrada?.Motivos.FirstOrDefault(x =>
                        x.Codigo == motivo);

                    // A "00" motive is dropped only when the table does not list it; an unknown
                    // non-zero code is still kept.
                    if (motivoOcorrenciaEncontrado == null && motivo == "00") continue;

                    var motivoOcorrencia1 = new MotivoOcorrencia
                    {
                        Codigo = motivoOcorrenciaEncontrado?.Codigo ?? motivo,
                        Descricao = motivoOcorrenciaEncontrado?.Descricao ?? ""
                    };

                    listaDeMotivoOcorrencia.Add(motivoOcorrencia1);
                }

                // DataCredito is parsed from ddMMyy text here and written back as dd/MM/yyyy on
                // the occurrence below.
                var dataCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia =
                    detalhe1Retorno.DataOcorrencia.ConverteDataParaString(
                        "dd/MM/yyyy");
                // A detail counts as a payment only when its credit date is not DateTime.MinValue
                // and its credit value is above zero.
                var pagamento = dataCredito != DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0;

                // NumeroControle strips leading zeros and then surrounding blanks. "000123 "
                // becomes "123", while " 0012" keeps its zeros because the leading space stops
                // TrimStart, giving "0012"; a null SeuNumero stays null.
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
                    MotivosOcorrencia = listaDeMotivoOcorrencia,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart(new char[] { '0' }).Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.ValorMoraMulta,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutroCredito,
                    Pagamento = pagamento
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(
            object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);

            // The result is the inherited ContaCorrenteCobranca, whose occurrence list is replaced
            // on each call.
            return ContaCorrenteCobranca;
        }
    }
}
