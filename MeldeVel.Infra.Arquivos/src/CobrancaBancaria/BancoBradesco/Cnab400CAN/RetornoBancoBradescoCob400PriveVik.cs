/*
 * Reads a Bradesco CNAB 400 return file into the inherited ContaCorrenteCobranca. The engine calls
 * RecordSelector to choose each line's record type from its leading characters, and it throws on
 * any line that matches no header, trailer or detail pattern.
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca then passes the parsed records to
 * PreencheListaDeRegistro. That method replaces the account's occurrences with one per detail,
 * resolves occurrence and motive codes against the bank's table, and decides whether each entry
 * counts as a payment.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400CAN.Regsitros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400CAN.Regsitros.Retorno;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400CAN
{
    public class RetornoBancoBradescoCob400PriveVik : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBradescoCob400PriveVik()
        {
            LayoutBancario = new BancoBradescoCob400LayoutPriveVik();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Passing RecordSelector makes the engine ask it for the type of every line.
            var engine = new MultiRecordEngine(RecordSelector, typeof(BancoBradescoCob400HeaderRetornoPriveVik),
                typeof(BancoBradescoCob400Detalhe1RetornoPriveVik),
                typeof(BancoBradescoCob400TrailerPriveVik));
            return engine;
        }

        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Header and trailer patterns are tested before the detail pattern. A line matching
            // none of them stops the whole read with an exception that quotes the line.
            if (ValidaHeadersTrailers(recordString, out var type)) return type;

            if (ValidaDetalhes(recordString, out var type1)) return type1;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetornoPriveVik);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerPriveVik);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1RetornoPriveVik);
                return true;
            }

            type1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // A header starts with "0" followed by the integer value of EnumTipoDeArquivo.Retorno.
            // The seven characters from index 2 must also read RETORNO in any letter case.
            return recordString.StartsWith($"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}") &&
                   recordString.Substring(2, 7).ToUpper().Equals("RETORNO");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // A trailer only needs "9" followed by the same integer prefix.
            return recordString.StartsWith($"{"9"}{EnumTipoDeArquivo.Retorno.To<int>()}");
        }

        private static bool SeForDetalhe1(string recordString)
        {
            // Detail lines are recognised by either of two three-character prefixes, and both map
            // to the same record type.
            return recordString.StartsWith("101") ||
                   recordString.StartsWith("102");
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato,
            Action<int, int, string> progresso)
        {
            // Clearing first makes each read replace, rather than add to, any occurrences left
            // from an earlier read.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Only the first header is used. Without one, the account fields below stay unchanged
            // and each occurrence's bank falls back to "237".
            var header = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() ==
                            typeof(BancoBradescoCob400HeaderRetornoPriveVik))
                .Cast<BancoBradescoCob400HeaderRetornoPriveVik>()
                .FirstOrDefault();

            var registrosDetalhe1 =
                listaDeRegistrosDoArquivoDeExtrato
                    .Where(c => c.GetType() ==
                                typeof(BancoBradescoCob400Detalhe1RetornoPriveVik))
                    .Cast<BancoBradescoCob400Detalhe1RetornoPriveVik>()
                    .ToList();

            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Keeps only the file-name part of the stored path.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            var ocorrenciasBradesco = new TabelasDoBancoBradescoCob400().OcorrenciaBancarias();

            var i = 0;
            var totalDeOcorrencias = registrosDetalhe1.Count;
            foreach (var detalhe1Retorno in registrosDetalhe1)
            {
                i++;
                // Reports progress only every 500 details. With 1200 details the callback runs at
                // 500 and 1000, and with fewer than 500 it never runs.
                if (i % 500 == 0)
                {
                    var msgDoProgresso = $"Realizando a leitura do arquivo, ocorrências lidas {i} de {totalDeOcorrencias}";
                    progresso?.Invoke(i, totalDeOcorrencias, msgDoProgresso);
                }

                // The same Ocorrencia value is used both as the code looked up in the occurrence
                // table and as the source of the motive codes produced by
                // ListaDeStringsPorGroupDe(2).
                var listaDeMotivos = detalhe1Retorno.Ocorrencia.ListaDeStringsPorGroupDe(2);
                var ocorrencia = ocorrenciasBradesco.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);
                var motivoOcorrencia = new List<MotivoOcorrencia>();

                foreach (var motivo in listaDeMotivos)
                {
                    var motivoDaOcorrencia = ocorrencia?.Motivos
                        .FirstOrDefault(m => m.Codigo == motivo);

                    // An unmatched "00" is dropped. Any other unmatched code is kept with an empty
                    // description, and a matched code takes the table's description.
                    if (motivoDaOcorrencia == null && motivo == "00") continue;

                    var motivo1 = new MotivoOcorrencia
                    {
                        Codigo = motivoDaOcorrencia?.Codigo ?? motivo,
                        Descricao = motivoDaOcorrencia?.Descricao ?? ""
                    };
                    motivoOcorrencia.Add(motivo1);
                }

                var dataPagamento = detalhe1Retorno.DataPagamento.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteStringParaData("ddMMyy");
                // An entry first counts as a payment when the payment date converts to something
                // other than DateTime.MinValue and the paid value is positive.
                var pagamentoIndexado = dataPagamento != DateTime.MinValue && detalhe1Retorno.ValorPago > 0;

                // Covers a Baixado occurrence with a positive value but a payment date that
                // converts to MinValue. In that case the occurrence date, parsed with the default
                // format, becomes the payment date. Example: ValorPago 150 with status Baixado
                // gives DataCredito equal to the occurrence date and Pagamento true.
                if (pagamentoIndexado == false && ocorrencia?.StatusTitulo ==
                    StatusDeBoletoEnum.Baixado.To<int>() && detalhe1Retorno.ValorPago > 0)
                {
                    dataPagamento = detalhe1Retorno.DataOcorrencia.ConverteStringParaData();
                    pagamentoIndexado = true;
                }
                else if (pagamentoIndexado == false && ocorrencia?.StatusTitulo ==
                         StatusDeBoletoEnum.Baixado.To<int>() && dataPagamento > DateTime.MinValue)
                {
                    // Reached for a Baixado occurrence that has a payment date but a paid value
                    // that is not positive; the entry still counts as a payment.
                    pagamentoIndexado = true;
                }

                // ValorCredito takes the detail's ValorPago, while ValorPago takes the detail's
                // ValorDoTitulo. Both dates are written back as dd/MM/yyyy strings.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = header?.Banco ?? "237",
                    DataCredito = dataPagamento.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorPago,
                    DataOcorrencia = dataOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
                    MotivosOcorrencia = motivoOcorrencia,
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    Pagamento = pagamentoIndexado
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(
            object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Fills the shared ContaCorrenteCobranca in place and returns that same instance.
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);

            return ContaCorrenteCobranca;
        }
    }
}
