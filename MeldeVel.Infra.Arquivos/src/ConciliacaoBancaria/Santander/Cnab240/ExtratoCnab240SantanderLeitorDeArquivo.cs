/*
 * Reads a CNAB 240 bank statement into the inherited ExtratoArquivo through a FileHelpers
 * MultiRecordEngine. The engine calls RecordSelector for every line, and RecordSelector picks one
 * of five record classes by testing fixed character positions. The conversion override then
 * receives the parsed object array. It takes file data from the first file header and the opening
 * balance from the first batch header, and adds one ExtratoTransacao per segment E record to
 * ExtratoArquivo.ListaExtratoTransacao. ExtratoArquivo.NomeArquivo must already be set before
 * conversion, because conversion cuts it down to the bare file name.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Santander.Cnab240.Registros;
using System;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Santander.Cnab240
{
    public class ExtratoCnab240SantanderLeitorDeArquivo : ExtratoBaseLeitorDeArquivos
    {
        /// <summary>
        /// Binds this reader to the matching layout through the inherited LayoutBancario property.
        /// </summary>
        public ExtratoCnab240SantanderLeitorDeArquivo()
        {
            LayoutBancario = new ExtratoCnab240SantanderLayout();
        }
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every type that RecordSelector can return has to appear in this list, so a new
            // record class needs an entry both here and in the selector.
            return new MultiRecordEngine(RecordSelector,
                                                typeof(ExtratoCnab240SantanderHeaderArquivo),
                                                typeof(ExtratoCnab240SantanderHeaderLote),
                                                typeof(ExtratoCnab240SantanderSegmentoE),
                                                typeof(ExtratoCnab240SantanderTrailerLote),
                                                typeof(ExtratoCnab240SantanderTrailerArquivo)
                                                );
        }

        /// <summary>
        /// Tries the file header and trailer first, then the batch-level records. Any line that no
        /// check recognises throws, so one unexpected line stops the read.
        /// </summary>
        Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out Type? type))
                return type;

            if (ValidaDetalhes(recordString, out Type? type1))
                return type1;

            throw new Exception("Layout não identificado ou não suportado pelo sistema");
        }

        /// <summary>
        /// Matches on the first eight characters alone. For example, "03300000…" is a file header
        /// and "03399999…" is a file trailer.
        /// </summary>
        private static bool ValidaHeadersTrailers(string recordString, out Type? type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240SantanderHeaderArquivo);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240SantanderTrailerArquivo);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// The three checks need different characters at index 7 ('1', '3' or '5'), so they cannot
        /// overlap and their order does not change the result.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type? type1)
        {
            if (SeForHeaderDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240SantanderHeaderLote);
                return true;
            }

            if (SeForLancamento(recordString))
            {
                type1 = typeof(ExtratoCnab240SantanderSegmentoE);
                return true;
            }

            if (SeForTrailerDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240SantanderTrailerLote);
                return true;
            }
            
            type1 = null;
            return false;
        }

        /// <summary>
        /// Character 7 of this prefix is '0', so a file header can never be taken for one of the
        /// batch records tested later.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("03300000");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("03399999");
        }

        /// <summary>
        /// Requires "033", then '1' at index 7, 'E' at index 8 and "04" at indexes 9 to 10. A line
        /// of 8 to 10 characters that starts with "033" makes Substring throw
        /// ArgumentOutOfRangeException instead of returning false.
        /// </summary>
        private static bool SeForHeaderDoLote(string recordString)
        {
            return recordString.StartsWith("033") &&
                   recordString.Substring(7, 1).Equals("1") &&
                   recordString.Substring(8, 1).Equals("E") &&
                   recordString.Substring(9, 2).Equals("04");
        }

        /// <summary>
        /// A statement entry needs '3' at index 7 and 'E' at index 13. For example,
        /// "0330001300001E…" matches, with index 13 holding the 'E'.
        /// </summary>
        private static bool SeForLancamento(string recordString)
        {
            return recordString.StartsWith("033") &&
                   recordString.Substring(7, 1).Equals("3") &&
                   recordString.Substring(13, 1).Equals("E");
        }

        /// <summary>
        /// Checks only the bank prefix and '5' at index 7. No other position is examined.
        /// </summary>
        private static bool SeForTrailerDoLote(string recordString)
        {
            return recordString.StartsWith("033") &&
                   recordString.Substring(7, 1).Equals("5");
        }

        /// <summary>
        /// Uses only the first file header and the first batch header found. In a file with several
        /// batches, the opening balance comes from the first one, while entries from every batch
        /// are added. Matching uses exact GetType equality, so subclasses of the record types are
        /// skipped. Nothing here clears ListaExtratoTransacao, so converting twice on one instance
        /// adds the entries twice.
        /// </summary>
        private void PreencheListaDeExtrato(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            var headerArquivo =
                (from c in listaDeRegistrosDoArquivoDeExtrato
                 where c.GetType() == typeof(ExtratoCnab240SantanderHeaderArquivo)
                 select c).Cast<ExtratoCnab240SantanderHeaderArquivo>().FirstOrDefault();

            var headerLote =
                (from c in listaDeRegistrosDoArquivoDeExtrato
                 where c.GetType() == typeof(ExtratoCnab240SantanderHeaderLote)
                 select c).Cast<ExtratoCnab240SantanderHeaderLote>().FirstOrDefault();

            // This query is deferred and runs once, when the foreach below enumerates it.
            var segmentoE =
                (from c in listaDeRegistrosDoArquivoDeExtrato
                 where c.GetType() == typeof(ExtratoCnab240SantanderSegmentoE)
                 select c).Cast<ExtratoCnab240SantanderSegmentoE>();

            if (headerArquivo != null)
            {
                ExtratoArquivo.DataDoArquivo = headerArquivo.DataGeracao;
                // Replaces any directory part of the name already stored, leaving only the file
                // name.
                ExtratoArquivo.NomeArquivo = Path.GetFileName(ExtratoArquivo.NomeArquivo);
                ExtratoArquivo.Banco = headerArquivo.Banco;
            }
            

            if (headerLote != null)
            {
                ExtratoArquivo.SaldoInicial = headerLote.ValorSaldo;
            }
            
            foreach (var segmento in segmentoE)
            {
                // When the ledger-date text converts to DateTime.MinValue, the entry date is used
                // in its place, so DataContabil always has a usable value.
                var dataContabil = segmento.DataContabil.ConverteStringParaData();

                dataContabil = dataContabil == DateTime.MinValue ? segmento.DataLancamento : dataContabil;

                // The CNPJ and agreement fields use null-conditional access and stay null when the
                // file has no header. The document number is split in two: Documento holds the
                // SomenteNumeros result, and ComplementoDocumento holds the text after the leading
                // digits.
                var extratoTransacaoAdd = new ExtratoTransacao
                {
                    CnpjExtrato = headerArquivo?.NumeroInscricao, 
                    Convenio = headerArquivo?.Convenio,

                    DataLancamento = segmento.DataLancamento,
                    DataContabil = dataContabil,
                    Banco = segmento.Banco,
                    Agencia = ObterAgencia(segmento),
                    Conta = ObterConta(segmento),
                    TipoInscricao = segmento.TipoDeInscricao.To<int>(),
                    Inscricao = segmento.NumeroInscricao,
                    Documento = segmento.NumeroDocumento?.SomenteNumeros(),
                    ComplementoDocumento = ObterComplemento(segmento.NumeroDocumento),
                    NumeroLancamento = segmento.CodigoHistorico,
                    TipoOcorrencia = segmento.CategoriaLancamento, 
                    Historico = segmento.DescricaoHistorico,
                    Ocorrencia = segmento.DescricaoHistorico,
                    TipoLancamento = ObterTipoDeLancamento(segmento), 
                    ValorLancamento = segmento.ValorLancamento,
                    BancoOrigem = ObterBancoOrigem(segmento),
                    AgenciaOrigem = ObterAgenciaOrigem(segmento), 
                    ContaOrigem = ObterContaOrigem(segmento)
                };

                ExtratoArquivo.ListaExtratoTransacao.Add(extratoTransacaoAdd);
            }
        }

        /// <summary>
        /// Counts the leading digits and returns the rest of the first 39 characters, trimmed. For
        /// example, with 6 leading digits it takes Substring(6, 33). A null value throws on
        /// enumeration, and a value shorter than 39 characters makes Substring throw.
        /// </summary>
        private string ObterComplemento(string numeroDocumento)
        {
            var somenteNumeros = numeroDocumento.TakeWhile(c => c >= '0' && c <= '9').Count();

            var complemento = 39 - somenteNumeros;

            var retorno = numeroDocumento.Substring(somenteNumeros, complemento);

            return retorno?.Trim();
        }

        /// <summary>
        /// When TipoComplemento is "01", characters 8 to 19 of Complemento hold the origin account.
        /// Otherwise the result is 12 spaces.
        /// </summary>
        private string ObterContaOrigem(ExtratoCnab240SantanderSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(8, 12) : "".PadLeft(12);
        }

        /// <summary>
        /// When TipoComplemento is "01", characters 3 to 7 of Complemento hold the origin agency.
        /// Otherwise the result is 5 spaces.
        /// </summary>
        private string ObterAgenciaOrigem(ExtratoCnab240SantanderSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(3, 5) : "".PadLeft(5);
        }

        /// <summary>
        /// When TipoComplemento is "01", the first three characters of Complemento hold the origin
        /// bank. Otherwise the result is 3 spaces, so all three origin fields keep fixed widths.
        /// </summary>
        private string ObterBancoOrigem(ExtratoCnab240SantanderSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(0, 3) : "".PadLeft(3);
        }

        /// <summary>
        /// A blank value gives NaoInformado and exactly "D" gives Debito. Any other non-blank
        /// value, including a lowercase "d", gives Credito. A null value throws when Trim is
        /// called.
        /// </summary>
        private int ObterTipoDeLancamento(ExtratoCnab240SantanderSegmentoE lancamento)
        {
            if (string.IsNullOrEmpty(lancamento.TipoLancamento.Trim()))
            {
                return ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>();
            }
            return lancamento.TipoLancamento.Equals("D") ? ExtratoTipoDebitoCreditoEnum.Debito.To<int>() : ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
        }

        /// <summary>
        /// Joins the check digit with a hyphen when one is present. For example, Conta
        /// "000012345678" with DigitoConta "9" gives "000012345678-9", and a blank digit returns
        /// Conta unchanged.
        /// </summary>
        private static string ObterConta(ExtratoCnab240SantanderSegmentoE lancamento)
        {
            return string.IsNullOrEmpty(lancamento.DigitoConta.Trim()) ? lancamento.Conta : $"{lancamento.Conta}-{lancamento.DigitoConta}";
        }

        private static string ObterAgencia(ExtratoCnab240SantanderSegmentoE lancamento)
        {
            return lancamento.Agencia;
        }

        /// <summary>
        /// Fills the inherited ExtratoArquivo and returns that same instance rather than a new
        /// object.
        /// </summary>
        protected override ExtratoArquivo ConvertaListaDeRegistrosEmExtratoArquivo(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            PreencheListaDeExtrato(listaDeRegistrosDoArquivoDeExtrato);

            return ExtratoArquivo;
        }
    }
}
