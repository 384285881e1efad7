/*
 * Turns the lines of an Itaú "Guanabara" 400-position bank return file into billing occurrences on
 * the inherited ContaCorrenteCobranca. RecordSelector sorts each line into header, detail or
 * trailer by its leading characters, and the FileHelpers engine built here parses it into the
 * matching record class. ConvertaListaDeRegistrosEmOcorrenciaCobranca then hands the parsed
 * records to PreencheListaDeRegistro. That method clears the shared occurrence list and copies the
 * header's date and bank code. It maps each detail into an OcorrenciaCobranca, with reasons looked
 * up in the bank's occurrence table and a computed payment flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400Guanabara.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400Guanabara
{
    public class RetornoBancoItauCob400Guanabara : BaseLeitorDeArquivosCobranca
    {
        /// <summary>
        /// Kept as a typed field, besides being assigned to the base LayoutBancario, so
        /// PreencheListaDeRegistro can read PropriedadeDaLicenca without a cast.
        /// </summary>
        private readonly BancoItauCob400LayoutGuanabara _layoutCobranca;

        public RetornoBancoItauCob400Guanabara()
        {
            _layoutCobranca = new BancoItauCob400LayoutGuanabara();
            LayoutBancario = _layoutCobranca;
        }

        /// <summary>
        /// Registers exactly the three record classes that RecordSelector can return.
        /// </summary>
        protected override FileHelpers.MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new FileHelpers.MultiRecordEngine(RecordSelector, typeof(BancoItauCob400HeaderRetornoGuanabara),
                typeof(BancoItauCob400Detalhe1RetornoGuanabara), typeof(BancoItauCob400TrailerRetornoGuanabara));
        }

        /// <summary>
        /// Header and trailer tests run before the detail test. A line matching none of them
        /// throws, which stops the whole read.
        /// </summary>
        private Type RecordSelector(FileHelpers.MultiRecordEngine engine, string recordString)
        {
            Type type;

            if (ValidaHeadersTrailers(recordString, out type))
                return type;

            if (ValidaDetalhes(recordString, out type))
                return type;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoItauCob400HeaderRetornoGuanabara);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoItauCob400TrailerRetornoGuanabara);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type11)
        {
            if (SeForDetalhe1(recordString))
            {
                type11 = typeof(BancoItauCob400Detalhe1RetornoGuanabara);
                return true;
            }

            type11 = null;
            return false;
        }

        /// <summary>
        /// The upper-cased, accent-stripped line must start with "0", then the Retorno enum value
        /// as an int, then "RETORNO". It must also carry "612" at zero-based positions 76–78 or
        /// contain "GUANABARA". A line that passes the prefix test but is shorter than 79
        /// characters makes Substring throw.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return
                recordString.EmMaisculo().RemoverAcentos()
                            .StartsWith(string.Format("{0}{1}{2}", "0", EnumTipoDeArquivo.Retorno.To<int>(),
                                                      "RETORNO")) &&
                (recordString.Substring(76, 3).Equals("612") || recordString.Contains("GUANABARA"));
        }

        /// <summary>
        /// A trailer is "9" followed by the Retorno code. Unlike the header test, no case or accent
        /// normalisation is applied.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith(string.Format("{0}{1}", "9", EnumTipoDeArquivo.Retorno.To<int>()));
        }

        /// <summary>
        /// Only the "101" and "102" prefixes count as details. Any other line starting with "1"
        /// reaches the exception in RecordSelector.
        /// </summary>
        private static bool SeForDetalhe1(string recordString)
        {
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo,
                                             Action<int, int, string> progresso = null)
        {
            // Cleared first so that a second conversion on the same reader does not append to
            // occurrences left from an earlier file.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Only the first header is used. If none was parsed, the date, file name and bank keep
            // their previous values.
            var fileHeaderRetorno =
                listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoItauCob400HeaderRetornoGuanabara))
                                         .Cast<BancoItauCob400HeaderRetornoGuanabara>()
                                         .FirstOrDefault();

            var registrosDetalhes =
                listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoItauCob400Detalhe1RetornoGuanabara))
                                         .Cast<BancoItauCob400Detalhe1RetornoGuanabara>().ToList();

            if (fileHeaderRetorno != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = fileHeaderRetorno.DataArquivo.ConverteStringParaData("ddMMyy");
                // Reduces the stored name to its file-name part, dropping any directory path.
                ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = fileHeaderRetorno.CodigoBanco;
            }

            var ocorrencias = new TabelasDoBancoItauCob400Guanabara().OcorrenciaBancarias();
            int i = 0;
            int TotalCount = registrosDetalhes.Count();
            foreach (var detalhe1Retorno in registrosDetalhes)
            {
                i += 1;
                // Reports every 500th detail only. With 1,200 details the callback fires at 500
                // and 1,000, and not at the end.
                if (i % 500 == 0)
                    progresso?.Invoke(i, TotalCount, $"Realizando a leitura do arquivo, ocorrências lidas {i} de {TotalCount}");

                var situacao = detalhe1Retorno.Situação;

                // Splits the status field into 2-character chunks, each treated as one reason
                // code.
                List<string> itensSituação = situacao.ListaDeStringsPorGroupDe(2);

                var ocorrencia =
                    ocorrencias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                var motivos = new List<MotivoOcorrencia>();
                foreach (var motivo in itensSituação)
                {
                    // With no matching occurrence or reason, the raw code is still kept with an
                    // empty description. A blank chunk is dropped only when it is not found in the
                    // table.
                    var motivoBanco = ocorrencia == null
                                          ? null
                                          : ocorrencia.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    if (motivoBanco == null && string.IsNullOrEmpty(motivo?.Trim()))
                        continue;

                    var motivoOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = motivoBanco?.Codigo ?? motivo,
                        Descricao = motivoBanco?.Descricao ?? ""
                    };

                    motivos.Add(motivoOcorrencia);
                }

                // dataCredito stays a DateTime here, so the comparisons with DateTime.MinValue
                // below can be made before it is formatted.
                var dataCredito = detalhe1Retorno.DataPagamento.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");

                // A payment counts when the credit date differs from DateTime.MinValue and more
                // than zero was paid, or when the occurrence's status equals Baixado. For example,
                // ValorPago 0 with a Baixado occurrence still yields true.
                var pagamentoRealizado = (dataCredito != DateTime.MinValue && detalhe1Retorno.ValorPago > 0.0M)
                                         ||
                                         (ocorrencia?.StatusTitulo ==
                                          StatusDeBoletoEnum.Baixado.To<int>());

                if (!pagamentoRealizado &&
                    ocorrencia?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() &&
                    detalhe1Retorno.ValorPago > 0.0M)
                {
                    dataCredito = detalhe1Retorno.DataOcorrencia;
                    pagamentoRealizado = true;
                }
                else
                {
                    if (ocorrencia?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() &&
                        dataCredito != DateTime.MinValue)
                    {
                        pagamentoRealizado = true;
                    }
                }

                var propriedadeDaLicenca = _layoutCobranca.PropriedadeDaLicenca;

                // NossoNumero is trimmed, stripped of leading zeros and left-padded to the mask
                // length. With an 8-character mask, " 0001234" becomes "1234" and then "00001234".
                // A longer value is not truncated, and null stays null. Banco is always "612",
                // whatever the header says.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero =
                        detalhe1Retorno.NossoNumero?.Trim()
                                       ?.TrimStart('0')
                                       ?.PadLeft(propriedadeDaLicenca.NossoNumeroMascara.Length, '0'),
                    Banco = "612",
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorPago,
                    Carteira = detalhe1Retorno.Carteira,
                    Agencia = detalhe1Retorno.AgenciaCedente,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = motivos,
                    NumeroDocumento = detalhe1Retorno.SeuNumero,
                    ValorPago = detalhe1Retorno.ValorTitulo,
                    ValorJurosPago = detalhe1Retorno.ValorJurosMora,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorTaxaCobranca = detalhe1Retorno.ValorTarifaCobranca,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutrosCreditos,
                    ContaBancaria = detalhe1Retorno.ContaCorrenteCedente,
                    Pagamento = pagamentoRealizado
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Returns the same inherited instance that PreencheListaDeRegistro just refilled, not a
        /// new object.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(
            object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
