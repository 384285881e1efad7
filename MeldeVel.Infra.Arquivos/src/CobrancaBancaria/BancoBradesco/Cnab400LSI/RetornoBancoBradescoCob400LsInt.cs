/*
 * Reads a bank return file into the inherited ContaCorrenteCobranca. The engine parses each line,
 * and RecordSelector picks the header, type-1 detail or trailer type by the line's leading
 * characters and fixed positions. PreencheListaDeRegistro then clears earlier occurrences and
 * copies date and bank from the header. It turns each detail into an OcorrenciaCobranca, with
 * reason codes described from the Bradesco occurrence table. Both overrides are hooks of
 * BaseLeitorDeArquivosCobranca.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400LSI.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400LSI
{
    public class RetornoBancoBradescoCob400LsInt : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBradescoCob400LsInt()
        {
            LayoutBancario = new BancoBradescoCob400LayoutLsInt();
        }
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            var engine = new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
                typeof(BancoBradescoCob400HeaderRetornoLsInt),
                typeof(BancoBradescoCob400Detalhe1RetornoLsInt),
                typeof(BancoBradescoCob400TrailerRetornoLsInt)
                );
            return engine;
        }
        /// <summary>
        /// Header and trailer tests run before the detail test; a line matching none, such as a
        /// type-2 line starting with "2", raises an exception carrying the line text.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out Type type)) return type;
            if (ValidaDetalhes(recordString, out Type type1)) return type1;
            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }
        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetornoLsInt);
                return true;
            }
            else if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetornoLsInt);
                return true;
            }
            type = null;
            return false;
        }
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1RetornoLsInt);
                return true;
            }
            type1 = null;
            return false;
        }
        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // The line must begin with "0", then the integer value of EnumTipoDeArquivo.Retorno,
            // then RETORNO, and positions 77 to 79 must hold "237". A line that passes the prefix
            // but has fewer than 79 characters makes Substring throw.
            return recordString.StartsWith(string.Format("{0}{1}{2}", "0", EnumTipoDeArquivo.Retorno.To<int>(), "RETORNO"))
                && recordString.Substring(76, 3).Equals("237");
        }
        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("9");
        }
        private static bool SeForDetalhe1(string recordString)
        {
            // Matches lines beginning "101" or "102" whose positions 22 and 23 read "00"; the
            // prefix test short-circuits, so Substring(21, 2) runs only on such lines and throws
            // if one has fewer than 23 characters.
            return (recordString.StartsWith("101") || recordString.StartsWith("102"))
                && recordString.Substring(21, 2).Equals("00");
        }
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first keeps a second call on the same reader from appending to the
            // occurrences of an earlier file.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            // GetType() equality selects only the exact type, and only the first header is used;
            // with no header, the file date, name and bank keep their previous values.
            var headerRegistroRetornoCnab400Lsi = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetornoLsInt)).Cast<BancoBradescoCob400HeaderRetornoLsInt>().FirstOrDefault();
            var detalhe1RetornoCnab400Lsis = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe1RetornoLsInt)).Cast<BancoBradescoCob400Detalhe1RetornoLsInt>().ToList();
            if (headerRegistroRetornoCnab400Lsi != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerRegistroRetornoCnab400Lsi.DataGeracao;
                // Strips any directory from the stored name, so a name such as dir/ret.txt becomes
                // ret.txt.
                ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerRegistroRetornoCnab400Lsi.Banco;
            }
            var ocorrenciaBancarias = new TabelasDoBancoBradescoCob400().OcorrenciaBancarias();
            var contador = 0;
            var contadorDetalhes = detalhe1RetornoCnab400Lsis.Count;
            foreach (var detalhe1Retorno in detalhe1RetornoCnab400Lsis)
            {
                contador++;
                // Progress is reported only on every 500th detail: with 1,200 details the callback
                // fires at 500 and 1,000, not at the end; a null callback is skipped.
                if (contador % 500 == 0)
                    progresso?.Invoke(contador, contadorDetalhes, string.Format("Realizando a leitura do arquivo, ocorrências lidas {0} de {1}", contador, contadorDetalhes));
                var motivos = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);
                // An occurrence code missing from the table leaves ocorrenciaBancaria null, so
                // every reason is then kept with its raw code and an empty description.
                var ocorrenciaBancaria = ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);
                var motivoOcorrencia = new System.Collections.Generic.List<MotivoOcorrencia>();
                foreach (var motivo in motivos)
                {
                    var ocorrenciaCodigoMotivoDetalheRetorno = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // "00" is dropped only when the table has no entry for it; a listed "00" is
                    // kept with its description, and any other unknown code is kept raw.
                    if (ocorrenciaCodigoMotivoDetalheRetorno == null && motivo == "00")
                        continue;
                    var motivoItem = new MotivoOcorrencia
                    {
                        Codigo = ocorrenciaCodigoMotivoDetalheRetorno?.Codigo ?? motivo,
                        Descricao = ocorrenciaCodigoMotivoDetalheRetorno?.Descricao ?? string.Empty
                    };
                    motivoOcorrencia.Add(motivoItem);
                }
                var dataCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");
                // Counts as a payment only when the credit date is not DateTime.MinValue and the
                // credited amount is above zero; a zero credit leaves it false even when a date is
                // present.
                var pagamento = dataCredito != DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0;
                // NumeroControle strips leading zeros and then surrounding spaces, so "000123 "
                // gives "123", and an all-zero SeuNumero gives an empty string; a null SeuNumero
                // stays null.
                var ocorrencia = new OcorrenciaCobranca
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
                    MotivosOcorrencia = motivoOcorrencia,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0')?.Trim(),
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
                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrencia);
            }
        }
        /// <summary>
        /// Returns the same inherited instance it filled, so a later read on this reader clears and
        /// refills the object the caller already holds.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
