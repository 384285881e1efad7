/*
 * Reads a CNAB 240 Febraban statement file and turns its entry lines into ExtratoTransacao items.
 * CrieEngineDeGeracaoDoArquivo supplies a FileHelpers MultiRecordEngine. Its selector sorts each
 * text line by fixed character positions into file header, batch header, segment E entry, batch
 * trailer or file trailer. ConvertaListaDeRegistrosEmExtratoArquivo then receives the parsed
 * records, copies file-level data from the first file header into the inherited ExtratoArquivo,
 * and appends one transaction per segment E record. Batch headers and trailers are parsed but not
 * read; direction, document complement and origin details come from small helper methods.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Febraban.Cnab240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Febraban.Cnab240
{
    public class ExtratoCnab240FebrabanLeitorDeArquivo : ExtratoBaseLeitorDeArquivos
    {
        /// <summary>
        /// These are the values of the segment's TipoLancamento field that PreencherTipoLancamento
        /// matches after trimming.
        /// </summary>
        private const string CodigoLancamentoFuturo = "5";
        private const string CodigoLancamentoDebito = "D";
        private const string CodigoLancamentoCredito = "C";
        
        public ExtratoCnab240FebrabanLeitorDeArquivo()
        {
            // Sets the inherited LayoutBancario to the Febraban table of category codes and banks.
            LayoutBancario = new ExtratoCnab240FebrabanLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The selector delegate picks the record type for each line. The five types listed are
            // the only ones it can return, and each of them must be registered here for the engine
            // to parse it.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                typeof(ExtratoCnab240FebrabanHeaderArquivo),
                typeof(ExtratoCnab240FebrabanHeaderLote),
                typeof(ExtratoCnab240FebrabanSegmentoE),
                typeof(ExtratoCnab240FebrabanTrailerLote),
                typeof(ExtratoCnab240FebrabanTrailerArquivo));
        }
        /// <summary>
        /// Tries the file header and trailer first, then the batch header, entry and batch trailer.
        /// A line matching none of them throws and stops the whole read. Each check reads fixed
        /// indexes with Substring, so a line too short for an index a check reaches throws
        /// ArgumentOutOfRangeException instead of the layout exception.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var headersTrailers)) return headersTrailers;
            if (ValidaDetalhes(recordString, out var detalhes)) return detalhes;

            throw new Exception("Layout não identificado ou não suportado pelo sistema");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240FebrabanHeaderArquivo);
                return true;
            }
            else if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240FebrabanTrailerArquivo);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForHeaderDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240FebrabanHeaderLote);
                return true;
            }
            else if (SeForLancamento(recordString))
            {
                type1 = typeof(ExtratoCnab240FebrabanSegmentoE);
                return true;
            }
            else if (SeForTrailerDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240FebrabanTrailerLote);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// Index 7 is 0 here and 9 in the file trailer, so neither kind of line can also pass the
        /// batch checks, which need 1, 3 or 5 at that index.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.Substring(3, 5).Equals("00000");

        private static bool SeForTrailerDoArquivo(string recordString) => recordString.Substring(3, 5).Equals("99999");

        /// <summary>
        /// Example: a line whose characters 7 to 10 are "1E04" or "1C04" selects
        /// ExtratoCnab240FebrabanHeaderLote. With "1E05", no check matches and RecordSelector
        /// throws.
        /// </summary>
        private static bool SeForHeaderDoLote(string recordString) => recordString.Substring(7, 1).Equals("1") &&
                                                                      (recordString.Substring(8, 1).Equals("E") ||
                                                                          recordString.Substring(8, 1).Equals("C")) &&
                                                                      recordString.Substring(9, 2).Equals("04");

        /// <summary>
        /// A type 3 line with any letter other than E at index 13 is rejected, and RecordSelector
        /// throws for it.
        /// </summary>
        private static bool SeForLancamento(string recordString) => recordString.Substring(7, 1).Equals("3") &&
            recordString.Substring(13, 1).Equals("E");

        /// <summary>
        /// Matches any line with 5 at index 7 that was not already taken as a file header or
        /// trailer.
        /// </summary>
        private static bool SeForTrailerDoLote(string recordString) => recordString.Substring(7, 1).Equals("5");

        private void PreencheListaDeExtrato(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            // Only the first file header is used. Without one, the file-level fields stay as they
            // were, and CnpjExtrato and Convenio below become null through ?..
            var headerArquivo = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(ExtratoCnab240FebrabanHeaderArquivo)).Cast<ExtratoCnab240FebrabanHeaderArquivo>().FirstOrDefault();
            // The exact type match means only segment E records become transactions. The filter is
            // deferred and runs in the foreach.
            var lancamentos = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(ExtratoCnab240FebrabanSegmentoE)).Cast<ExtratoCnab240FebrabanSegmentoE>();

            if (headerArquivo != null)
            {
                ExtratoArquivo.DataDoArquivo = headerArquivo.DataGeracao;
                // Reduces the stored name to its file-name part and drops any directory; this
                // happens only when a header exists.
                ExtratoArquivo.NomeArquivo = Path.GetFileName(ExtratoArquivo.NomeArquivo);
                ExtratoArquivo.Banco = headerArquivo.Banco;
            }


            foreach (var lancamento in lancamentos)
            {
                var dataLancamento = Tipos.Extensoes.ExtensoesDeString.ConverteStringParaData(lancamento.DataLancamento);
                var dataContabil = Tipos.Extensoes.ExtensoesDeString.ConverteStringParaData(lancamento.DataContabil);

                // A contábil date that comes back as DateTime.MinValue falls back to the entry
                // date.
                dataContabil = dataContabil == DateTime.MinValue ? dataLancamento : dataContabil;

                // An entry is skipped only when its date is DateTime.MinValue and its value is
                // zero or less. An undated entry with a positive value, or a dated one with zero,
                // is still added.
                if (dataLancamento == DateTime.MinValue && lancamento.ValorLancamento <= 0)
                {
                    continue;
                }

                // Historico and Ocorrencia both take DescricaoHistorico. Origin bank, agency and
                // account hold data only for complement type 01 and are blank otherwise.
                var transacao = new ExtratoTransacao
                {
                    CnpjExtrato = headerArquivo?.NumeroInscricao,
                    Convenio = headerArquivo?.Convenio,
                    DataLancamento = dataLancamento,
                    DataContabil = dataContabil,
                    Banco = lancamento.Banco,
                    Agencia = ObterAgencia(lancamento),
                    Conta = ObterConta(lancamento),
                    TipoInscricao = lancamento.TipoDeInscricao.To<int>(),
                    Inscricao = lancamento.NumeroInscricao,
                    Documento = lancamento.NumeroDocumento.SomenteNumeros(),
                    ComplementoDocumento = ObterComplemento(lancamento.NumeroDocumento),
                    NumeroLancamento = lancamento.CodigoHistorico,
                    TipoOcorrencia = lancamento.CategoriaLancamento,
                    Historico = lancamento.DescricaoHistorico,
                    Ocorrencia = lancamento.DescricaoHistorico,
                    ValorLancamento = lancamento.ValorLancamento,
                    BancoOrigem = ObterBancoOrigem(lancamento),
                    AgenciaOrigem = ObterAgenciaOrigem(lancamento),
                    ContaOrigem = ObterContaOrigem(lancamento)
                };

                // Runs after the transaction is built, because it sets the direction and the
                // from-file flag on that object.
                PreencherTipoLancamento(lancamento, transacao);
                ExtratoArquivo.ListaExtratoTransacao.Add(transacao);
            }
        }

        private void PreencherTipoLancamento(ExtratoCnab240FebrabanSegmentoE lancamento, ExtratoTransacao transacao)
        {
            // "5" yields NaoInformado like an unknown value does, but unlike the default case it
            // sets TipoOperacaoVemDoArquivo to true. The default case leaves that flag untouched.
            switch (lancamento.TipoLancamento.Trim())
            {
                case CodigoLancamentoDebito:
                    transacao.TipoLancamento = ExtratoTipoDebitoCreditoEnum.Debito.To<int>();
                    transacao.TipoOperacaoVemDoArquivo = true;
                    break;

                case CodigoLancamentoCredito:
                    transacao.TipoLancamento = ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
                    transacao.TipoOperacaoVemDoArquivo = true;
                    break;

                case CodigoLancamentoFuturo:
                    transacao.TipoLancamento = ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>();
                    transacao.TipoOperacaoVemDoArquivo = true;
                    break;

                default:
                    transacao.TipoLancamento = ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>();
                    break;
            }
        }

        private string ObterComplemento(string numeroDocumento)
        {
            // Counts the run of leading digits, then takes the rest as the complement, assuming a
            // 39-character field; Substring(n, 39 - n) throws if the string is shorter. Example:
            // "12345ABC" padded with spaces to 39 gives n = 5, then 34 characters from index 5,
            // trimmed to "ABC". With no leading digits, the whole field is trimmed and returned.
            int tamanhoDoNumero = numeroDocumento.TakeWhile(c => c >= '0' && c <= '9').Count();
            int tamanhoDijitos = 39 - tamanhoDoNumero;

            string digitos = numeroDocumento.Substring(tamanhoDoNumero, tamanhoDijitos);
            return digitos.Trim();

        }

        private string ObterContaOrigem(ExtratoCnab240FebrabanSegmentoE lancamento)
        {
            // For complement type 01, a complement laid out as AAABBBBBCCCCCCCCCCCC gives bank AAA
            // (indexes 0-2), agency BBBBB (3-7) and account CCCCCCCCCCCC (8-19), so it needs at
            // least 20 characters. Any other type gets 12 spaces here.
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(8, 12) : "".PadLeft(12);
        }
        private string ObterAgenciaOrigem(ExtratoCnab240FebrabanSegmentoE lancamento)
        {
            // Uses the same type 01 rule; otherwise returns 5 spaces.
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(3, 5) : "".PadLeft(5);
        }
        private string ObterBancoOrigem(ExtratoCnab240FebrabanSegmentoE lancamento)
        {
            // Uses the same type 01 rule; otherwise returns 3 spaces.
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(0, 3) : "".PadLeft(3);
        }

        private static string ObterConta(ExtratoCnab240FebrabanSegmentoE lancamento)
        {
            // For bank 047, leading zeros are removed and then the first remaining character is
            // dropped; any other bank gets Conta unchanged, zeros kept. Example: Conta
            // "000001234567" at 047 becomes "1234567", then "234567".
            var conta = lancamento.Conta.TrimStart('0');
            return lancamento.Banco == "047" ? conta.Substring(1, conta.Length - 1) : lancamento.Conta;
        }
        private static string ObterAgencia(ExtratoCnab240FebrabanSegmentoE lancamento)
        {
            // Returns the agency text exactly as parsed.
            return lancamento.Agencia;
        }

        protected override ExtratoArquivo ConvertaListaDeRegistrosEmExtratoArquivo(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            // Appends to the inherited ExtratoArquivo instead of a new one and returns that same
            // instance. Converting twice with the same reader therefore adds the transactions
            // twice.
            PreencheListaDeExtrato(listaDeRegistrosDoArquivoDeExtrato);

            return ExtratoArquivo;
        }
    }
}
