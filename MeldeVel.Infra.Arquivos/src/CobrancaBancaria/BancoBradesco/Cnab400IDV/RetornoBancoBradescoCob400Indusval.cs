/*
 * Reads a bank return file for collection slips and turns it into collection occurrences. A
 * multi-record engine splits the file's lines into header, type-1 detail or trailer records,
 * choosing the type from each line's leading characters and the bank code. The conversion override
 * then fills the ContaCorrenteCobranca held by the base reader. It first clears any earlier
 * occurrences and copies the header's date and bank. Each detail's occurrence code and
 * two-character reason codes are then resolved against the bank's occurrence table, and the code
 * decides whether the line counts as a payment.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400IDV.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400IDV
{
    public class RetornoBancoBradescoCob400Indusval : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBradescoCob400Indusval()
        {
            LayoutBancario = new BancoBradescoCob400LayoutIndusval();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine knows only these three record types, so RecordSelector must return one of
            // them for every line.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector), typeof(BancoBradescoCob400HeaderRetornoIndusval),
                typeof(BancoBradescoCob400Detalhe1RetornoIndusval), typeof(BancoBradescoCob400TrailerRetornoIndusval));
        }

        /// <summary>
        /// Header and trailer checks run before the detail check. A line that matches none of them
        /// throws, which stops the read and puts the offending line in the message.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;
            if (ValidaHeadersTrailers(recordString, out type))
                return type;

            Type type1;
            if (ValidaDetalhes(recordString, out type1))
                return type1;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetornoIndusval);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetornoIndusval);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1RetornoIndusval);
                return true;
            }

            type1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // A header must start with "0", then the Retorno enum value as a number, then
            // "RETORNO". It must also carry "237" at zero-based offset 76, which is columns 77 to
            // 79.
            return recordString.StartsWith($"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}{"RETORNO"}") && recordString.Substring(76,3).Equals("237");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // A trailer starts with "9" followed by the Retorno enum value. It must also carry
            // "237" at zero-based offset 4, which is columns 5 to 7.
            return recordString.StartsWith($"{"9"}{EnumTipoDeArquivo.Retorno.To<int>()}") && recordString.Substring(4,3).Equals("237");
        }

        private static bool SeForDetalhe1(string recordString)
        {
            // Only lines starting with record type "1" followed by "01" or "02" are taken as
            // details; any other first characters fall through to the exception.
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first means a reused reader does not carry over occurrences from an earlier
            // file.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Only the first header is used. If the file has none, the stored date, file name and
            // bank are left as they were.
            var headerRetorno =
                listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetornoIndusval)).Cast<BancoBradescoCob400HeaderRetornoIndusval>()
                    .FirstOrDefault();

            var detalhes1Retorno =
                listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe1RetornoIndusval)).Cast<BancoBradescoCob400Detalhe1RetornoIndusval>()
                    .ToList();

            if (headerRetorno != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerRetorno.DataGeracao;
                // Keeps only the file-name part of the stored path and drops any directory.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerRetorno.Banco;
            }

            var layout = new TabelasDoBancoBradescoCob400();
            var ocorrencias = layout.OcorrenciaBancarias();


            int qtd = 0;
            var total = detalhes1Retorno.Count;

            foreach (var detalhe1Retorno in detalhes1Retorno)
            {
                qtd++;

                // Progress is reported at 500, 1000 and so on. A file with 499 details reports
                // nothing, and the final count is reported only when it is a multiple of 500.
                if (qtd % 500 == 0)
                {
                    var mensagem = $"Realizando a leitura do arquivo, ocorrências lidas {qtd} de {total}";
                    progresso?.Invoke(qtd, total, mensagem);
                }


                List<string> motivos;

                motivos = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);


                // When the code is missing from the bank table, ocorrencia is null. Each reason
                // then keeps its raw code with an empty description.
                OcorrenciaBancaria ocorrencia = ocorrencias.FirstOrDefault(x =>
                    x.Codigo == detalhe1Retorno.Ocorrencia);

                List<MotivoOcorrencia> motivosOcorrencia = new List<MotivoOcorrencia>();
                OcorrenciaBancariaMotivo motivo;
                foreach (var mot in motivos)
                {
                    motivo = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == mot);


                    // An unknown "00" is treated as no reason and skipped. A "00" that the table
                    // defines is kept.
                    if (motivo == null && mot == "00")
                        continue;

                    var mt = new MotivoOcorrencia()
                    {
                        Codigo = motivo?.Codigo ?? mot,
                        Descricao = motivo?.Descricao ?? ""
                    };

                    motivosOcorrencia.Add(mt);
                }


                // A detail counts as a payment only when the credit date yields a date other than
                // DateTime.MinValue and the credit value is above zero.
                DateTime dataDoPagamento = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                string dataDaOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");
                bool pagamentoDoTitulo = dataDoPagamento != DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0;

                // Fallback for a line with no usable credit date: if the table gives the
                // occurrence the Baixado status and credit is still positive, the occurrence date
                // becomes the payment date.
                if (!pagamentoDoTitulo && ocorrencia?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhe1Retorno.ValorDoCredito > 0)
                {
                    dataDoPagamento = detalhe1Retorno.DataOcorrencia;
                    pagamentoDoTitulo = true;
                }

                // NumeroControle strips leading zeros and then surrounding spaces, so "000123 "
                // becomes "123". Note that DataCredito is filled from the possibly replaced
                // payment date.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = detalhe1Retorno.Banco,
                    DataCredito = dataDoPagamento.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorDoCredito,
                    Carteira = detalhe1Retorno.CodigoCarteira,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.ContaCorrente,
                    DataOcorrencia = dataDaOcorrencia,
                    MotivosOcorrencia = motivosOcorrencia,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart(new[] {'0'}).Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.ValorMoraMulta,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutroCredito,
                    Pagamento = pagamentoDoTitulo
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Returns the same instance the reader holds, so a later read clears and refills the
        /// object an earlier caller received.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);

            return ContaCorrenteCobranca;
        }

    }
}
