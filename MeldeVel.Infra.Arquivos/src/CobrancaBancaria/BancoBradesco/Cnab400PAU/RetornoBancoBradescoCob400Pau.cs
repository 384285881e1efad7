/*
 * Reads a Bradesco CNAB 400 return file. The engine built here gives each text line to
 * RecordSelector, which maps it to a header, detail or trailer record type by its leading
 * characters and throws on any line it cannot place. The conversion override takes the parsed
 * records and rebuilds ContaCorrenteCobranca from them. Each call first clears OcorrenciasCobranca
 * and then adds one OcorrenciaCobranca per detail record, so results from earlier calls do not
 * carry over.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PAU.Registros.Retorno;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Tipos.Extensoes;
using System.IO;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PAU
{
    public class RetornoBancoBradescoCob400Pau : BaseLeitorDeArquivosCobranca
    {

        public RetornoBancoBradescoCob400Pau()
        {
            LayoutBancario = new BancoBradescoCob400LayoutPau();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Only these three record types are registered, so every line must match one of the
            // tests in RecordSelector.
            var engine = new MultiRecordEngine(RecordSelector, typeof(BancoBradescoCob400HeaderRetornoPau), typeof(BancoBradescoCob400Detalhe1RetornoPau), typeof(BancoBradescoCob400TrailerRetornoPau));

            return engine;
        }

        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var type)) return type;

            if (ValidaDetalhes(recordString, out var type1)) return type1;

            // Because the selector throws here, one unrecognised line stops the whole read; lines
            // are never skipped.
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            // header
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetornoPau);
                return true;
            }

            // trailer
            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetornoPau);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            // Detalhe 
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1RetornoPau);
                return true;
            }

            type1 = null;
            return false;
        }

        static bool SeForHeaderDoArquivo(string recordString)
        {
            // The header must start with "0", then the integer of EnumTipoDeArquivo.Retorno, then
            // "RETORNO". Characters 77 to 79 (1-based) must also equal "611". The && runs
            // StartsWith first, so Substring only sees lines that already matched the prefix.
            return recordString.StartsWith($"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") && recordString.Substring(76, 3).Equals("611");
        }

        static bool SeForTrailerDoArquivo(string recordString)
        {
            // The trailer check is "9" followed by the same Retorno integer, with characters 5 to
            // 7 (1-based) equal to "611".
            return recordString.StartsWith($"{"9"}{EnumTipoDeArquivo.Retorno.To<int>()}") && recordString.Substring(4, 3).Equals("611");
        }

        static bool SeForDetalhe1(string recordString)
        {
            // Only "101" and "102" prefixes are details. A line starting with "1" and any other
            // digits falls through to the exception.
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Only the first header is used. If there is none, the file date, file name and bank
            // keep whatever values they held before.
            var header = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetornoPau)).Cast<BancoBradescoCob400HeaderRetornoPau>().FirstOrDefault();
            var listaRegistrosDetalhe1 = listaDeRegistrosDoArquivoDeExtrato.Where(c => 
                c.GetType() == typeof(BancoBradescoCob400Detalhe1RetornoPau)).Cast<BancoBradescoCob400Detalhe1RetornoPau>().ToList();

            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Keeps only the file name and drops any directory part from the path already
                // stored.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            var ocorrenciasBancaria = new TabelasDoBancoBradescoCob400().OcorrenciaBancarias();

            var i = 0;
            var total = listaRegistrosDetalhe1.Count;

            foreach (var detalhe1Retorno in listaRegistrosDetalhe1)
            {
                // Progress is reported only on multiples of 500. For example, with 1,200 details
                // there are callbacks at 500 and 1,000, and none for the last 200.
                var registroAtual = ++i;
                if (registroAtual % 500 == 0)
                {
                    var flattedLogMessage = $"Realizando a leitura do arquivo, ocorrências lidas {registroAtual} de {total}";
                    progresso?.Invoke(i, total, flattedLogMessage);
                }

                // Each element is compared below as a two-character reason code. For example,
                // "0314" gives "03" and "14".
                var arrayVazio = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);

                // If the code is not in the bank table, ocorrencia is null. Reasons are still
                // recorded, but their description is empty.
                var ocorrencia = ocorrenciasBancaria.FirstOrDefault(x => x.Codigo == detalhe1Retorno.CodigoOcorrencia);

                var motivos = new List<MotivoOcorrencia>();
                foreach (var motivo in arrayVazio)
                {
                    var motivoCobranca = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    // "00" is dropped only when the table does not list it for this occurrence. A
                    // listed "00" is kept.
                    if (motivoCobranca == null && motivo == "00") continue;

                    var motivoOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = motivoCobranca?.Codigo ?? motivo,
                        Descricao = motivoCobranca?.Descricao ?? ""
                    };

                    motivos.Add(motivoOcorrencia);
                }

                var dataCredito = detalhe1Retorno.DataDoCredito.ConverteStringParaData("ddMMyy");
                var dataDaOcorrencia = detalhe1Retorno.DataDaOcorrencia.ConverteStringParaData("ddMMyy");

                // A payment needs both a credit date other than DateTime.MinValue and a positive
                // ValorPago.
                var pagamento = dataCredito != DateTime.MinValue && detalhe1Retorno.ValorPago > 0;

                // Se o banco retornar esse código de ocorrência, mas com valor pago, pagamento é que ocorre um acerto por parte do banco. 
                // Sendo assim, é tratado como pagamento.
                if (!pagamento && ocorrencia?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhe1Retorno.ValorPago > 0)
                {
                    // The occurrence date is used as the credit date, so the DataCredito field
                    // gets a real date.
                    dataCredito = dataDaOcorrencia;
                    pagamento = true;
                }

                // The bank is fixed to "237" here, not taken from the header. ValorCredito takes
                // ValorPago, while ValorPago takes ValorDoTitulo. NumeroControle drops leading
                // zeros, so "000000000000000012345" becomes "12345". If the credit date is still
                // DateTime.MinValue, DataCredito is written as "01/01/0001".
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero?.Trim(),
                    Banco = "237",
                    DataCredito = dataCredito.ToString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.CodigoOcorrencia,
                    ValorCredito = detalhe1Retorno.ValorPago,
                    Carteira = detalhe1Retorno.Carteira,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.ContaCorrente,
                    DataOcorrencia = dataDaOcorrencia.ToString("dd/MM/yyyy"),
                    MotivosOcorrencia = motivos,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDoDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.ValorTarifa,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorJurosPago = detalhe1Retorno.ValorJuros,
                    Pagamento = pagamento
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }

        }
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Returns the inherited instance that PreencheListaDeRegistro has just refilled, not a
            // new object.
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);

            return ContaCorrenteCobranca;
        }
    }
}
