/*
 * Reads a bank return file and turns it into a ContaCorrenteCobranca holding one
 * OcorrenciaCobranca per first-detail line. CrieEngineDeGeracaoDoArquivo builds a FileHelpers
 * MultiRecordEngine whose selector classifies each raw line by its leading characters as a header,
 * first detail or trailer, and throws on anything else.
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca then takes the parsed objects and copies file data
 * from the header. It maps each detail through the occurrence table from
 * TabelasDoBancoBradescoCob400 to attach motives and decide whether it counts as a payment.
 */
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400C6.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400C6
{
    public class RetornoBancoBradescoCob400C6 : BaseLeitorDeArquivosCobranca
    {
        #region Constructors

        public RetornoBancoBradescoCob400C6()
        {
            // LayoutBancario is set once per instance to the C6 layout object; nothing in this
            // class reads it.
            LayoutBancario = new BancoBradescoCob400LayoutC6();
        }

        #endregion Constructors

        protected override FileHelpers.MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Only these three record types are registered, so RecordSelector must map every line
            // to one of them.
            return new FileHelpers.MultiRecordEngine(new FileHelpers.RecordTypeSelector(this.RecordSelector),
                                                     typeof(BancoBradescoCob400HeaderRetornoC6),
                                                     typeof(BancoBradescoCob400Detalhe1RetornoC6),
                                                     typeof(BancoBradescoCob400TrailerRetornoC6));
        }

        private Type RecordSelector(FileHelpers.MultiRecordEngine engine, string recordString)
        {
            // Header and trailer are tested before details, so a line starting with "9" is always
            // a trailer. A line matching no test ends the read with an exception that quotes the
            // line.
            if (ValidaHeadersTrailers(recordString, out var type)) return type;
            if (ValidaDetalhes(recordString, out var type1)) return type1;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetornoC6);
                return true;
            }
            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetornoC6);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1RetornoC6);
                return true;
            }

            type1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // A header must start with "0", the integer value of EnumTipoDeArquivo.Retorno and
            // "RETORNO", and have "237" at characters 77-79. Because && short-circuits, Substring
            // runs only on lines that passed the prefix test, but it still throws if such a line
            // is shorter than 79 characters.
            return recordString.StartsWith($@"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO")
                    && recordString.Substring(76, 3).Equals("237");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // Any line starting with "9" is a trailer, whatever its length or content.
            return recordString.StartsWith("9");
        }

        private static bool SeForDetalhe1(string recordString)
        {
            // Only type-1 lines whose next two characters are "01" or "02" count as details; a
            // line starting "103" makes RecordSelector throw.
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first keeps a second conversion on the same instance from appending to
            // earlier results.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            // Only the first header is used; trailer records are never read.
            var header = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetornoC6)).Cast<BancoBradescoCob400HeaderRetornoC6>().FirstOrDefault();
            var listaDetalhes1 = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe1RetornoC6)).Cast<BancoBradescoCob400Detalhe1RetornoC6>().ToList();
            // Without a header, the file date and bank keep whatever values ContaCorrenteCobranca
            // already had.
            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Drops any directory from the stored name, keeping only its last path segment.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            var ocorrenciaBancarias = new TabelasDoBancoBradescoCob400().OcorrenciaBancarias();
            var indice = 0;
            var totalDeRegistros = listaDetalhes1.Count;

            foreach (var detalhe1Retorno in listaDetalhes1)
            {
                indice++;
                // Progress is reported only every 500 details, so with 1,200 details the callback
                // fires at 500 and 1,000 but not for the last 200.
                if (indice % 500 == 0)
                    progresso?.Invoke(indice, totalDeRegistros, $@"Realizando a leitura do arquivo, ocorrências lidas {indice} de {totalDeRegistros}");

                var motivos = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);
                // Null when the occurrence code is not in the table; then no motive matches, and
                // every motive other than "00" is kept with an empty description.
                var ocorrenciaBancaria = ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);
                var motivosOcorrencia = new List<MotivoOcorrencia>();
                foreach (var motivo in motivos)
                {
                    var motivoDoBanco = ocorrenciaBancaria?.Motivos?.FirstOrDefault(m => m.Codigo == motivo);

                    // A "00" entry that the occurrence does not define is dropped. Any other
                    // unmatched code is kept as is, for example "17" gives Codigo "17" and
                    // Descricao "".
                    if (motivoDoBanco == null && motivo == "00")
                        continue;

                    var motivoOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = motivoDoBanco?.Codigo ?? motivo,
                        Descricao = motivoDoBanco?.Descricao ?? "",
                    };
                    motivosOcorrencia.Add(motivoOcorrencia);
                }

                var dataDoCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");

                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");
                // Payment needs both a credit date other than DateTime.MinValue and a positive
                // credit value.
                var pagamento = dataDoCredito != DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0;
                // Fallback when the credit value is positive but the credit date is
                // DateTime.MinValue and the table marks the occurrence as Baixado: the occurrence
                // date becomes the credit date and the record counts as a payment. For example,
                // ValorDoCredito 150.00 with no credit date and a Baixado status gives Pagamento
                // true.
                if (!pagamento && ocorrenciaBancaria?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhe1Retorno.ValorDoCredito > 0)
                {
                    dataDoCredito = detalhe1Retorno.DataOcorrencia;
                    pagamento = true;
                }

                // NumeroControle strips leading zeros, then surrounding spaces, so "000123  "
                // becomes "123". An all-zero value becomes an empty string, and a null SeuNumero
                // stays null.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = detalhe1Retorno.Banco,
                    DataCredito = dataDoCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorDoCredito,
                    Carteira = detalhe1Retorno.CodigoCarteira,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.ContaCorrente,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = motivosOcorrencia,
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
                    ValorJurosPago = detalhe1Retorno.JurosPorAtraso,
                };
                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Fills ContaCorrenteCobranca in place and returns it; the progress callback may be
            // null.
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
