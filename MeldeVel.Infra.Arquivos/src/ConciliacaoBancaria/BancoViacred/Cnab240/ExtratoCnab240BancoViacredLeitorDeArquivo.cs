/*
 * Reads a CNAB 240 statement file for bank code 085 and turns its detail lines into statement
 * transactions. The engine hands each raw line to RecordSelector, which picks one of five record
 * types from fixed character positions and throws for any line it cannot place. The parsed records
 * then reach PreencheListaDeExtrato. It copies file-level data from the first file header and
 * builds one ExtratoTransacao per segment E line, taking the origin bank, agency and account from
 * the complement when its type is 01.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoViacred.Cnab240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoViacred.Cnab240
{
    public class ExtratoCnab240BancoViacredLeitorDeArquivo : ExtratoBaseLeitorDeArquivos
    {
        /// <summary>
        /// Assigns the bank 085 layout as LayoutBancario at construction, before any engine or
        /// conversion method runs.
        /// </summary>
        public ExtratoCnab240BancoViacredLeitorDeArquivo() : base()
        {
            LayoutBancario = new ExtratoCnab240BancoViacredLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            var engine = new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                                               typeof(ExtratoCnab240BancoViacredHeaderArquivo),
                                               typeof(ExtratoCnab240BancoViacredHeaderLote), 
                                               typeof(ExtratoCnab240BancoViacredSegmentoE),
                                               typeof(ExtratoCnab240BancoViacredTrailerLote),
                                               typeof(ExtratoCnab240BancoViacredTrailerArquivo));
            return engine;
        }

        /// <summary>
        /// Called by the engine for each line. File header and trailer are tried first, then the
        /// batch-level checks. A line matching none of them stops the read with an Exception that
        /// quotes the whole line. A line shorter than 8 characters throws
        /// ArgumentOutOfRangeException from Substring before that message is reached.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if(ValidaHeadersTrailers(recordString, out Type resultadoHeader))
                return resultadoHeader;

            if (ValidaDetalhes(recordString, out Type resultado))
                return resultado;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240BancoViacredHeaderArquivo);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240BancoViacredTrailerArquivo);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForHeaderDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240BancoViacredHeaderLote);
                return true;
            }

            if (SeForLancamento(recordString))
            {
                type1 = typeof(ExtratoCnab240BancoViacredSegmentoE);
                return true;
            }

            if (SeForTrailerDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240BancoViacredTrailerLote);
                return true;
            }
            
            type1 = null;
            return false;
        }

        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Positions 3 to 7 hold the four-digit batch number together with the record type, so
        /// "00000" is batch 0000 with type 0, and "99999" is batch 9999 with type 9.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.Substring(3, 5).Equals("00000");

        private static bool SeForTrailerDoArquivo(string recordString) => recordString.Substring(3, 5).Equals("99999");

        /// <summary>
        /// A batch header has record type 1 at index 7, E at index 8 and 04 at indexes 9 and 10.
        /// The &amp;&amp; chain stops at the first mismatch.
        /// </summary>
        private static bool SeForHeaderDoLote(string recordString) => recordString.Substring(7, 1).Equals("1") && recordString.Substring(8, 1).Equals("E") && recordString.Substring(9, 2).Equals("04");

        /// <summary>
        /// A detail line has record type 3 and segment letter E at index 13. A type-3 line with any
        /// other segment letter matches nothing and makes RecordSelector throw.
        /// </summary>
        private static bool SeForLancamento(string recordString) => recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("E");

        private static bool SeForTrailerDoLote(string recordString) => recordString.Substring(7, 1).Equals("5");

        /// <summary>
        /// Uses only the first file header and the segment E records; batch headers and trailers
        /// and the file trailer are ignored. Transactions are appended to
        /// ExtratoArquivo.ListaExtratoTransacao.
        /// </summary>
        private void PreencheListaDeExtrato(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            var headerArquivo = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(ExtratoCnab240BancoViacredHeaderArquivo)).Cast<ExtratoCnab240BancoViacredHeaderArquivo>().FirstOrDefault();
            var lancamentos = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(ExtratoCnab240BancoViacredSegmentoE)).Cast<ExtratoCnab240BancoViacredSegmentoE>();
            // Without a file header, the file date, name and bank stay as they were, and each
            // transaction gets null CnpjExtrato and Convenio.
            if (headerArquivo != null)
            {
                ExtratoArquivo.DataDoArquivo = headerArquivo.DataGeracao;
                ExtratoArquivo.NomeArquivo = Path.GetFileName(ExtratoArquivo.NomeArquivo);
                ExtratoArquivo.Banco = headerArquivo.Banco;
            }

            foreach (var lancamento in lancamentos)
            {
                // When the accounting date string converts to DateTime.MinValue, the entry date is
                // used in its place.
                var dataContabil = ExtensoesDeString.ConverteStringParaData(lancamento.DataContabil);
                dataContabil = dataContabil == DateTime.MinValue ? lancamento.DataLancamento : dataContabil;
                // Documento is NumeroDocumento passed through SomenteNumeros, and
                // ComplementoDocumento is what follows its leading digits. Historico and
                // Ocorrencia both receive DescricaoHistorico.
                var transacao = new ExtratoTransacao
                {
                    CnpjExtrato = headerArquivo != null ? headerArquivo.NumeroInscricao : null,
                    Convenio = headerArquivo != null ? headerArquivo.Convenio : null,
                    DataLancamento = lancamento.DataLancamento,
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
                    TipoLancamento = ObterTipoDeLancamento(lancamento),
                    ValorLancamento = lancamento.ValorLancamento,
                    BancoOrigem = ObterBancoOrigem(lancamento),
                    AgenciaOrigem = ObterAgenciaOrigem(lancamento),
                    ContaOrigem = ObterContaOrigem(lancamento)
                };
                ExtratoArquivo.ListaExtratoTransacao.Add(transacao);
            }
        }

        /// <summary>
        /// The document field is treated as 39 characters, with the leading digits as the document
        /// and the rest as the complement. Example: "123ABC" followed by 33 spaces gives document
        /// length 3, so Substring(3, 36) gives "ABC" after Trim. Only the leading digit run is
        /// counted; a field shorter than 39 characters throws.
        /// </summary>
        private string ObterComplemento(string numeroDocumento)
        {
            var tamanhoDoDocumento = numeroDocumento.TakeWhile(c => c >= '0' && c <= '9').Count();
            var tamanhoDoComplemento = 39 - tamanhoDoDocumento;
            var complemento = numeroDocumento.Substring(tamanhoDoDocumento, tamanhoDoComplemento);
            return complemento?.Trim();
        }


        /// <summary>
        /// With complement type 01, the complement holds the bank at 0 to 2, the agency at 3 to 7
        /// and the account at 8 to 19. For example, "001" + "01234" + "000000056789" gives account
        /// 000000056789. Other types get blanks of the same width. A type-01 complement shorter
        /// than 20 characters throws.
        /// </summary>
        private string ObterContaOrigem(ExtratoCnab240BancoViacredSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(8, 12) : "".PadLeft(12);
        }

        private string ObterAgenciaOrigem(ExtratoCnab240BancoViacredSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(3, 5) : "".PadLeft(5);
        }

        private string ObterBancoOrigem(ExtratoCnab240BancoViacredSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(0, 3) : "".PadLeft(3);
        }

        /// <summary>
        /// A blank or whitespace type gives NaoInformado. Only an exact "D" gives Debito; anything
        /// else, including lowercase "d", gives Credito.
        /// </summary>
        private int ObterTipoDeLancamento(ExtratoCnab240BancoViacredSegmentoE lancamento)
        {
            if (string.IsNullOrEmpty(lancamento.TipoLancamento.Trim()))
                return ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>();
            return lancamento.TipoLancamento.Equals("D") ? ExtratoTipoDebitoCreditoEnum.Debito.To<int>() : ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
        }

        /// <summary>
        /// Strips leading zeros: "000000012345" becomes "12345", and an all-zero account becomes an
        /// empty string. The agency below is returned unchanged, zeros included.
        /// </summary>
        private static string ObterConta(ExtratoCnab240BancoViacredSegmentoE lancamento)
        {
            return lancamento.Conta.TrimStart('0') ;
        }

        private static string ObterAgencia(ExtratoCnab240BancoViacredSegmentoE lancamento)
        {
            return lancamento.Agencia;
        }

        /// <summary>
        /// Fills the shared ExtratoArquivo and returns that same instance rather than a new one.
        /// </summary>
        protected override ExtratoArquivo ConvertaListaDeRegistrosEmExtratoArquivo(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            PreencheListaDeExtrato(listaDeRegistrosDoArquivoDeExtrato);
            return ExtratoArquivo;
        }

    }
}
