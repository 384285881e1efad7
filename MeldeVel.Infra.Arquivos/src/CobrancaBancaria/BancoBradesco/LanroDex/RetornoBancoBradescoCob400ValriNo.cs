/*
 * Reads a bank collection return file and turns it into a ContaCorrenteCobranca with one
 * OcorrenciaCobranca per detail line. CrieEngineDeGeracaoDoArquivo builds a FileHelpers
 * MultiRecordEngine whose RecordSelector classifies each line as header, detail or trailer by its
 * leading characters. ConvertaListaDeRegistrosEmOcorrenciaCobranca then takes the file date and
 * bank from the header and looks each detail's occurrence code up in TabelasDoBancoBradescoCob400.
 * It resolves the two-character reason codes and decides whether each line is a payment. All
 * results go into the inherited ContaCorrenteCobranca, which is cleared and refilled on every
 * conversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.LanroDex.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;
using System.IO;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.LanroDex
{
    public class RetornoBancoBradescoCob400ValriNo : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBradescoCob400ValriNo()
        {
            LayoutBancario = new BancoBradescoCob400LayoutValriNo();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Only the three return record types are registered, so the selector must map every
            // line to one of them.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                typeof(BancoBradescoCob400HeaderRetornoValriNo),
                typeof(BancoBradescoCob400Detalhe1RetornoValriNo),
                typeof(BancoBradescoCob400TrailerRetornoValriNo)
            );
        }

        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // The header and trailer tests run before the detail test. A line that matches none of
            // them aborts the whole read with an exception that carries the line's text.
            if (ValidaHeadersTrailers(recordString, out var headerTrailerRecordType)) return headerTrailerRecordType;
            if (ValidaDetalhes(recordString, out var detailRecordType)) return detailRecordType;
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetornoValriNo);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetornoValriNo);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1RetornoValriNo);
                return true;
            }

            type1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // A header starts with "0", the integer value of EnumTipoDeArquivo.Retorno and
            // "RETORNO", and has the literal "237" at zero-based index 76 (columns 77 to 79).
            return recordString.StartsWith($"0{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") && recordString.Substring(76, 3).Equals("237");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // A trailer starts with "9" plus the integer value of Retorno and has "237" at
            // zero-based index 4 (columns 5 to 7).
            return recordString.StartsWith($"9{EnumTipoDeArquivo.Retorno.To<int>()}") && recordString.Substring(4, 3).Equals("237");
        }

        private static bool SeForDetalhe1(string recordString)
        {
            // Detail lines are recognised only by the prefixes "101" and "102". Any other detail
            // line falls through to the exception in RecordSelector.
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first keeps occurrences from an earlier conversion out of this result,
            // since the list lives on the shared ContaCorrenteCobranca.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            var headerArquivo = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetornoValriNo)).Cast<BancoBradescoCob400HeaderRetornoValriNo>().FirstOrDefault();
            var registrosRetorno = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe1RetornoValriNo)).Cast<BancoBradescoCob400Detalhe1RetornoValriNo>().ToList();

            // Without a header, the file date, name and bank keep whatever values they already
            // had, but the details are still converted.
            if (headerArquivo != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerArquivo.DataGeracao;
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerArquivo.Banco;
            }

            var bancoBradescoCob400TabelasDePosicao = new TabelasDoBancoBradescoCob400();

            var ocorrenciasBancaria = bancoBradescoCob400TabelasDePosicao.OcorrenciaBancarias();

            var totalProcessado = 0;
            var totalRegistros = registrosRetorno.Count;

            foreach (var detalhe1Retorno in registrosRetorno)
            {
                totalProcessado++;
                // Progress is reported only every 500 lines. With 1,200 details the callback fires
                // at 500 and 1,000 but not at the end, and a null callback is skipped.
                if (totalProcessado % 500 == 0)
                {
                    var strProgress = $"Realizando a leitura do arquivo, ocorrências lidas {totalProcessado} de {totalRegistros}";
                    progresso?.Invoke(totalProcessado, totalRegistros, strProgress);
                }

                // MotivoRejeicao is cut into two-character codes, for example "0314" gives "03"
                // and "14". Each code is looked up among the motives of the matched occurrence,
                // which may be null when the occurrence code is not in the table.
                var motivos = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);
                var ocorrencia = ocorrenciasBancaria.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                var listaMotivo = new List<MotivoOcorrencia>();
                foreach (var motivo in motivos)
                {
                    var motivoPorStatusPago = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    // An unmatched "00" is dropped as an empty reason. Any other unmatched code is
                    // kept with an empty description so it is not lost.
                    if (motivoPorStatusPago == null && motivo == "00")
                        continue;

                    var itemMotivo = new MotivoOcorrencia { Codigo = motivoPorStatusPago?.Codigo ?? motivo, Descricao = motivoPorStatusPago?.Descricao ?? "" };
                    listaMotivo.Add(itemMotivo);
                }

                var dataCreditoContaDoCedente = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                var strDataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");

                // The credit date comes from the ddMMyy DataCredito text. A line is a payment when
                // that date is not DateTime.MinValue and the credited value is positive.
                var pagamento = dataCreditoContaDoCedente != DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0;

                // Fallback: when the matched occurrence marks the title as Baixado and money was
                // credited without a usable credit date, the occurrence date is used instead. For
                // example, a credit of 150.00 with a MinValue date becomes a payment dated on
                // DataOcorrencia.
                if (!pagamento && ocorrencia?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhe1Retorno.ValorDoCredito > 0)
                {
                    dataCreditoContaDoCedente = detalhe1Retorno.DataOcorrencia;
                    pagamento = true;
                }

                // ValorPago takes the title value, not the credited value. NumeroControle loses
                // leading zeros and surrounding spaces, so "000123 " becomes "123" and "0000"
                // becomes an empty string.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = detalhe1Retorno.Banco,
                    DataCredito = dataCreditoContaDoCedente.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorDoCredito,
                    Carteira = detalhe1Retorno.CodigoCarteira,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.ContaCorrente,
                    DataOcorrencia = strDataOcorrencia,
                    MotivosOcorrencia = listaMotivo,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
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

        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            // Returns the same inherited instance that PreencheListaDeRegistro filled.
            return ContaCorrenteCobranca;
        }
    }
}
