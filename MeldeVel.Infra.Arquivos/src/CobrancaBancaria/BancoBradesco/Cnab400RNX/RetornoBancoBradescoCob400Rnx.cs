/*
 * Reads a Bradesco CNAB 400 return file and turns its lines into ContaCorrenteCobranca
 * occurrences. The engine built by CrieEngineDeGeracaoDoArquivo hands each line to RecordSelector,
 * which picks the header, type 1 detail or trailer type by prefix and fixed positions and throws
 * for anything else. ConvertaListaDeRegistrosEmOcorrenciaCobranca passes the parsed records to
 * PreencheListaDeRegistro. That method copies header data and maps each type 1 detail, with its
 * rejection motives resolved against the bank's occurrence table, into the shared
 * ContaCorrenteCobranca.
 */
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400RNX.Registros.Retorno;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400RNX
{
    public class RetornoBancoBradescoCob400Rnx : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBradescoCob400Rnx()
        {
            LayoutBancario = new BancoBradescoCob400LayoutRnx();
        }

        /// <summary>
        /// The engine knows only these three types, so RecordSelector must return one of them for a
        /// line to be parsed.
        /// </summary>
        protected override FileHelpers.MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new FileHelpers.MultiRecordEngine(new FileHelpers.RecordTypeSelector(RecordSelector), typeof(BancoBradescoCob400HeaderRetornoRnx), typeof(BancoBradescoCob400Detalhe1RetornoRnx), typeof(BancoBradescoCob400TrailerRetornoRnx));

        /// <summary>
        /// Header and trailer are tried before the detail, so a line matching both tests is read as
        /// header or trailer; this selector never returns null, and an unmatched line throws and
        /// aborts the read.
        /// </summary>
        private Type RecordSelector(FileHelpers.MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var type)) return type;
            if (ValidaDetalhes(recordString, out var type1)) return type1;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetornoRnx);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetornoRnx);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1RetornoRnx);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// A header starts with '0', the numeric value of EnumTipoDeArquivo.Retorno and the literal
        /// RETORNO, and has 237 in its 77th to 79th characters. A line that passes the prefix test
        /// but is shorter than 79 characters makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith($"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") && recordString.Substring(76, 3).Equals("237");

        /// <summary>
        /// The trailer needs 237 in its fifth to seventh characters; a matching prefix on a line
        /// shorter than seven characters makes Substring throw.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith($"{"9"}{EnumTipoDeArquivo.Retorno.To<int>()}") && recordString.Substring(4, 3).Equals("237");

        /// <summary>
        /// Only lines starting 101 or 102 with 00 in the 22nd and 23rd characters count as type 1
        /// details; a line starting 102 with 01 there matches nothing and throws in RecordSelector.
        /// </summary>
        private static bool SeForDetalhe1(string recordString) => (recordString.StartsWith("101") || recordString.StartsWith("102")) && recordString.Substring(21, 2).Equals("00");

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first makes each conversion replace, rather than add to, the occurrences
            // left by an earlier call on the same instance.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            BancoBradescoCob400HeaderRetornoRnx header = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetornoRnx)).Cast<BancoBradescoCob400HeaderRetornoRnx>().FirstOrDefault();
            List<BancoBradescoCob400Detalhe1RetornoRnx> detalhes1 = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe1RetornoRnx)).Cast<BancoBradescoCob400Detalhe1RetornoRnx>().ToList();

            // A missing header is tolerated: date, file name and bank are left untouched here, and
            // the details are still read.
            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Strips any directory part, so a full path is reduced to just the file name.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            List<OcorrenciaBancaria> ocorrenciasBancarias = new TabelasDoBancoBradescoCob400().OcorrenciaBancarias();

            int cont = 0;
            int qt = detalhes1.Count;
            foreach (var detalhe1Retorno in detalhes1)
            {
                cont = cont + 1;

                // Progress is reported only on multiples of 500, so with 1200 details the callback
                // runs at 500 and 1000 and never for the final count; a null callback is skipped.
                if (cont % 500 == 0)
                    progresso?.Invoke(cont, qt, $"Realizando a leitura do arquivo, ocorrências lidas {cont} de {qt}");

                List<string> motivos = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);

                OcorrenciaBancaria ocorrencia = ocorrenciasBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                List<MotivoOcorrencia> motivosPreenchidos = new List<MotivoOcorrencia>();
                foreach (var motivo in motivos)
                {
                    // A motive is looked up only among the motives of the occurrence whose code
                    // matches the detail; when that occurrence is not in the table, every motive
                    // stays unresolved.
                    var motivoObjeto = ocorrencia != null ? ocorrencia.Motivos.FirstOrDefault(m => m.Codigo == motivo) : null;
                    // An unresolved 00 is dropped as filler, while any other unresolved code is
                    // kept with an empty description; a 00 registered for the occurrence is kept.
                    if (motivoObjeto == null && motivo == "00") continue;

                    var novo = new MotivoOcorrencia
                    {
                        Codigo = motivoObjeto?.Codigo ?? motivo,
                        Descricao = motivoObjeto?.Descricao ?? ""
                    };

                    motivosPreenchidos.Add(novo);
                }

                DateTime dataCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                string dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");

                // A detail counts as a payment only when the credit date is not DateTime.MinValue
                // and the credited value is above zero; either condition alone is not enough.
                var pagamento = dataCredito != DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0;

                // NumeroControle strips leading zeros and then whitespace, so 000123 followed by
                // spaces becomes 123, and an all-zero value becomes empty; ValorPago takes the
                // title value, not the credited value.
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
                    MotivosOcorrencia = motivosPreenchidos,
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
        /// Returns the same ContaCorrenteCobranca instance that PreencheListaDeRegistro filled, so
        /// a caller still holding it from an earlier call sees its occurrences replaced.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);

            return ContaCorrenteCobranca;
        }
    }
}
