/*
 * Reads a CNAB 400 bank-collection return file into a ContaCorrenteCobranca. The engine built here
 * sends each text line through RecordSelector, which classifies it as header, detail or trailer
 * and picks the matching record type to parse it into.
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca then takes the parsed records and, through
 * PreencheListaDeRegistro, clears and refills the OcorrenciasCobranca list of the shared
 * ContaCorrenteCobranca. It adds one entry per detail record, with descriptions taken from the
 * bank's occurrence table. Trailer records are recognised but play no part in the conversion.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PLU.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PLU
{
    public class RetornoBancoBradescoCob400Plu : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBradescoCob400Plu()
        {
            LayoutBancario = new BancoBradescoCob400LayoutPlu();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Only these three record types can be produced; RecordSelector decides for each line
            // which one applies.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                 typeof(BancoBradescoCob400HeaderRetornoPlu),
                 typeof(BancoBradescoCob400Detalhe1RetornoPlu),                 
                 typeof(BancoBradescoCob400TrailerRetornoPlu));
        }

        /// <summary>
        /// Header and trailer tests run before the detail test, but their prefixes ("0", "9",
        /// "101"/"102") cannot overlap, so the order does not change the result. Any line matching
        /// none of them aborts the read with an exception quoting that line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var type)) return type;

            if (ValidaDetalhes(recordString, out var type1)) return type1;

            throw new Exception($@"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }


        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetornoPlu);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetornoPlu);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1RetornoPlu);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// A header needs "0", then the integer value of EnumTipoDeArquivo.Retorno, then the text
        /// RETORNO, plus "237" at zero-based positions 76 to 78. The &amp;&amp; keeps Substring
        /// from running on lines that fail the prefix.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith($@"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") &&
            recordString.Substring(76, 3).Equals("237");

        /// <summary>
        /// A trailer needs "9" followed by the same enum value, plus "237" at zero-based positions
        /// 4 to 6.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith($@"{"9"}{EnumTipoDeArquivo.Retorno.To<int>()}") &&
            recordString.Substring(4, 3).Equals("237");

        /// <summary>
        /// Detail lines are recognised solely by their first three characters.
        /// </summary>
        private static bool SeForDetalhe1(string recordString) => recordString.StartsWith("101") || recordString.StartsWith("102");

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first means a second conversion on the same instance replaces the earlier
            // occurrences instead of appending to them.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Records are filtered by exact type. If several headers exist only the first is used;
            // with none, the account's date, bank and name stay as they were.
            var cabecalho = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetornoPlu))
                .Cast<BancoBradescoCob400HeaderRetornoPlu>()
                .FirstOrDefault();

            var detalhes = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe1RetornoPlu))
                .Cast<BancoBradescoCob400Detalhe1RetornoPlu>()
                .ToList();

            if (cabecalho != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = cabecalho.DataGeracao;
                // Keeps just the file name, so a stored path such as C:\ret\arq.ret becomes
                // arq.ret.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = cabecalho.Banco;
            }

            // Ler as Tabelas do Banco
            var tabelaBanco = new TabelasDoBancoBradescoCob400Plu();
            var tabelaBancariaOcorrencias = tabelaBanco.OcorrenciaBancarias();

            // Preencher a lista
            int item = 0;
            var qtdeRegistros = detalhes.Count;
            foreach (var detalhe1Retorno in detalhes)
            {
                item++;
                // Progress is reported on every 500th detail only. With 1,200 details the callback
                // fires at 500 and 1,000 and not at the end; a null callback is allowed.
                if (item % 500 == 0)
                {
                    string strProgresso = $@"Realizando a leitura do arquivo, ocorrências lidas {item} de {qtdeRegistros}";
                    progresso?.Invoke(item, qtdeRegistros, strProgresso);
                }

                // The rejection-motive field is split by ListaDeStringsPorGroupDe(2), and each
                // resulting code is looked up among the motives of the matched occurrence.
                var codigoMotivo = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);

                // The occurrence is matched by code against the bank table. With no match this is
                // null, and each motive below keeps its raw code with an empty description.
                var tabBcoOcorrencia = tabelaBancariaOcorrencias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);
                List<MotivoOcorrencia> listaMotivoOcorrencia = new List<MotivoOcorrencia>();

                foreach (var motivo in codigoMotivo)
                {
                    // Unknown non-zero codes are still kept with an empty Descricao, and a "00"
                    // that the table does list is kept as well.
                    var motivoNoBanco = tabBcoOcorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // Caso o banco não retorne um motivo que retorne mais um motivo zerado.
                    if (motivoNoBanco == null && motivo == "00") continue;

                    var motivoOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = motivoNoBanco?.Codigo ?? motivo,
                        Descricao = motivoNoBanco?.Descricao ?? ""
                    };
                    listaMotivoOcorrencia.Add(motivoOcorrencia);
                }

                var dataCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");

                // A detail counts as credited when its converted credit date differs from
                // DateTime.MinValue and its credit value is positive.
                var creditoEmConta = dataCredito != DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0;

                // This is the fallback for an occurrence whose table status equals
                // StatusDeBoletoEnum.Baixado and whose credit value is positive. For example,
                // value 150.00 with a credit date converting to DateTime.MinValue gives
                // DataCredito = DataOcorrencia and Pagamento = true.
                if (!creditoEmConta && tabBcoOcorrencia?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhe1Retorno.ValorDoCredito > 0)
                {
                    dataCredito = detalhe1Retorno.DataOcorrencia;
                    creditoEmConta = true;
                }

                // SeuNumero loses its leading zeros and then surrounding spaces, so "000123 "
                // becomes "123" and "0000" becomes an empty string. Note that ValorDoTitulo is
                // stored as ValorPago.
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
                    MotivosOcorrencia = listaMotivoOcorrencia,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.ValorMoraMulta,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutroCredito,
                    Pagamento = creditoEmConta
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Returns the same ContaCorrenteCobranca instance that PreencheListaDeRegistro has just
        /// refilled, not a new object.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato,
            Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
