/*
 * Reads a bank return file into the ContaCorrenteCobranca object held by the base reader. The
 * engine built in CrieEngineDeGeracaoDoArquivo passes each line to RecordSelector. RecordSelector
 * classifies the line by its leading characters as a header, a type-1 detail or a trailer, and
 * throws for anything else. ConvertaListaDeRegistrosEmOcorrenciaCobranca receives the parsed
 * records and hands them to PreencheListaDeRegistro. That method copies file-level data from the
 * header and trailer, then turns each detail into an OcorrenciaCobranca, resolving its occurrence
 * and reason codes against the table from TabelasDoBancoBradescoCob400.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400QUA.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400QUA
{
    public class RetornoBancoBradescoCob400Zenveren : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBradescoCob400Zenveren()
        {
            LayoutBancario = new BancoBradescoCob400LayoutZenveren();
        }

        /// <summary>
        /// RecordSelector returns only these three registered types.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
                typeof(BancoBradescoCob400HeaderRetornoZenveren),
                typeof(BancoBradescoCob400Detalhe1RetornoZenveren),
                typeof(BancoBradescoCob400TrailerRetornoZenveren));

        /// <summary>
        /// Tests the header and trailer patterns before the detail pattern, and throws with the raw
        /// line in the message rather than returning null when none matches.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var type))
                return type;

            if (ValidaDetalhes(recordString, out var type1))
                return type1;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetornoZenveren);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetornoZenveren);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1RetornoZenveren);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// A header starts with '0', then the integer form of EnumTipoDeArquivo.Retorno, then the
        /// literal 'RETORNO'.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
            => recordString.StartsWith($"0{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO");

        /// <summary>
        /// The substring at index 4 is read only after the prefix test passes, because &amp;&amp;
        /// stops early. A line that matches the prefix but is shorter than 7 characters makes
        /// Substring throw ArgumentOutOfRangeException.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString)
            => recordString.StartsWith($"9{EnumTipoDeArquivo.Retorno.To<int>()}") && recordString.Substring(4, 3).Equals("237");

        /// <summary>
        /// Lines starting with '101' or '102' count as details only when the two characters at
        /// index 21 are '00'. A qualifying prefix on a line shorter than 23 characters makes
        /// Substring throw.
        /// </summary>
        private static bool SeForDetalhe1(string recordString)
            => (recordString.StartsWith("101") || recordString.StartsWith("102")) && recordString.Substring(21, 2).Equals("00");

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first means each call rebuilds the list; without it, a second conversion on
            // the same reader would append to the previous file's occurrences.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            // Records are filtered by exact runtime type, so a subclass would not be picked up.
            // Only the first header and the first trailer are used, and either one is null when
            // the file has none.
            var header = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetornoZenveren)).Cast<BancoBradescoCob400HeaderRetornoZenveren>().FirstOrDefault();

            var detalhes1 = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe1RetornoZenveren)).Cast<BancoBradescoCob400Detalhe1RetornoZenveren>().ToList();

            var trailler = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400TrailerRetornoZenveren)).Cast<BancoBradescoCob400TrailerRetornoZenveren>().FirstOrDefault();

            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Keeps only the file name part, so dir/ret.txt becomes ret.txt.
                ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                // The trailer's Banco is used whenever the header's Banco differs from '237';
                // otherwise the header's value is kept.
                ContaCorrenteCobranca.Banco = header.Banco != "237" ? trailler.Banco : header.Banco;
            }

            // The occurrence table is built once per call and looked up for every detail below.
            var layoutBancarioOcorrencias = new TabelasDoBancoBradescoCob400();

            var ocorrenciasBancarias = layoutBancarioOcorrencias.OcorrenciaBancarias();

            int i = 0;
            var quantidade = detalhes1.Count();

            foreach (var detalhe1Retorno in detalhes1)
            {
                i++;

                // Progress is reported only on every 500th detail. With 1,200 details, the
                // callback fires at 500 and 1,000 and never for the final 200. A null callback is
                // not invoked.
                if (i % 500 == 0)
                {
                    var msg = $"Realizando a leitura do arquivo, ocorrências lidas {i} de {quantidade}";
                    progresso?.Invoke(i, quantidade, msg);
                }

                // MotivoRejeicao is split by ListaDeStringsPorGroupDe(2), and each piece is
                // matched as a reason code against the occurrence's Motivos.
                var motivos = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);

                // Yields null when the occurrence code is not in the table; every reason lookup
                // below then also yields null through the ?. operator.
                var ocorrencia = ocorrenciasBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                var motivosAChecar = new System.Collections.Generic.List<MotivoOcorrencia>();

                foreach (var motivo in motivos)
                {
                    var motivoCheck = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    // A '00' piece is dropped unless the table lists '00' for this occurrence,
                    // while any other code is kept even when unknown. Example: pieces '00' and
                    // '14', with neither in the table, produce one motivo with code '14' and an
                    // empty description.
                    if (motivoCheck == null && motivo == "00") continue;

                    var itemMotivo = new MotivoOcorrencia
                    {
                        Codigo = motivoCheck?.Codigo ?? motivo,
                        Descricao = motivoCheck?.Descricao ?? ""
                    };

                    motivosAChecar.Add(itemMotivo);
                }

                var dataCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");
                // Payment needs both a credit date other than DateTime.MinValue and a credit value
                // above zero. A date with a zero credit value does not count as a payment.
                var pagamento = dataCredito != DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0;

                // ValorPago takes the title value, while ValorCredito holds the credited value.
                // NumeroControle strips leading zeros before trimming, so '000123  ' becomes
                // '123', and ' 0012' keeps its zeros and becomes '0012'. A null SeuNumero stays
                // null.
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
                    MotivosOcorrencia = motivosAChecar,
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

        /// <summary>
        /// Returns the same ContaCorrenteCobranca instance on every call, after its occurrences
        /// have been cleared and refilled, so a result kept from an earlier call has its occurrence
        /// list replaced.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);

            return ContaCorrenteCobranca;
        }
    }
}
