/*
 * Reads a Banco do Brasil CNAB 240 bank-statement file into an ExtratoArquivo. The FileHelpers
 * MultiRecordEngine built here calls RecordSelector for each line. The selector inspects fixed
 * character positions to choose one of five record classes, and throws on a line it cannot
 * classify. The parsed records then reach ConvertaListaDeRegistrosEmExtratoArquivo, which copies
 * the file header's date, bank and name, the first batch header's balance and one ExtratoTransacao
 * per segment E line into the inherited ExtratoArquivo.
 */
using System;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoDoBrasil.Cnab240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoDoBrasil.Cnab240
{
    public class ExtratoCnab240BancoDoBrasilLeitorDeArquivo : ExtratoBaseLeitorDeArquivos {

        public ExtratoCnab240BancoDoBrasilLeitorDeArquivo() {
            LayoutBancario = new ExtratoCnab240BancoDoBrasilLayout();
        }
        
        /// <summary>
        /// Registers the five record classes that RecordSelector can return, one for each line test
        /// below.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() {
            return new MultiRecordEngine(
                RecordSelector,
                typeof(ExtratoCnab240BbHeaderArquivo),
                typeof(ExtratoCnab240BbHeaderLote),
                typeof(ExtratoCnab240BbSegmentoE),
                typeof(ExtratoCnab240BbTrailerLote),
                typeof(ExtratoCnab240BbTrailerArquivo)
            );
        }

        /// <summary>
        /// Runs once per line. File header and trailer are tested before batch records. Their
        /// prefixes carry record type 0 or 9 at index 7, so they never overlap the batch tests,
        /// which need 1, 3 or 5 there. A line with another bank code, or of a type with no class
        /// here, falls through to the exception and stops the read.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out Type type))
                return type;
            if (ValidaDetalhes(recordString, out Type type1))
                return type1;
            throw new Exception("Layout não identificado ou não suportado pelo sistema");
        }
        
        private static bool ValidaHeadersTrailers(string recordString, out Type type) {
            
            if (SeForHeaderDoArquivo(recordString)) {
                type = typeof(ExtratoCnab240BbHeaderArquivo);
                return true;
            }
            if (SeForTrailerDoArquivo(recordString)) {
                type = typeof(ExtratoCnab240BbTrailerArquivo);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// The tests read by zero-based index. A line that passes the earlier conditions but is
        /// shorter than the index being read makes Substring throw instead of returning false. For
        /// example, a line shorter than 14 characters with record type 3 at index 7 fails this way,
        /// because the entry test reads index 13.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1) {
            if (SeForHeaderDoLote(recordString)) {
                type1 = typeof(ExtratoCnab240BbHeaderLote);
                return true;
            }
            
            if (SeForLancamento(recordString)) {
                type1 = typeof(ExtratoCnab240BbSegmentoE);
                return true;
            }
            
            if (SeForTrailerDoLote(recordString)) {
                type1 = typeof(ExtratoCnab240BbTrailerLote);
                return true;
            }

            type1 = null;
            return false;
        }

        #region validadores de linha
        
        /// <summary>
        /// Bank 001, service batch 0000 and record type 0 together form this eight-character
        /// prefix.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) {
            return recordString.StartsWith("00100000");
        }
        
        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // Bank 001, batch 9999 and record type 9.
            return recordString.StartsWith("00199999");
        }

        /// <summary>
        /// Index 7 is the record type (1), index 8 the operation (E) and indexes 9–10 the service
        /// type (04), matching the TipoRegistro, TipoOperacao and TipoServico columns of
        /// ExtratoCnab240BbHeaderLote.
        /// </summary>
        private static bool SeForHeaderDoLote(string recordString)
        {
            return 
                recordString.StartsWith("001") && 
                recordString.Substring(7,1).Equals("1") && 
                recordString.Substring(8,1).Equals("E") &&
                recordString.Substring(9,2).Equals("04");
        }
        
        /// <summary>
        /// Record type 3 at index 7 and segment letter E at index 13; indexes 8–12 hold the record
        /// number and are not checked.
        /// </summary>
        private static bool SeForLancamento(string recordString)
        {
            return  recordString.StartsWith("001") && 
                    recordString.Substring(7,1).Equals("3") && 
                    recordString.Substring(13,1).Equals("E");
        }

        /// <summary>
        /// Any bank 001 line with record type 5 counts as a batch trailer, with no further check.
        /// </summary>
        private static bool SeForTrailerDoLote(string recordString)
        {
            return  recordString.StartsWith("001") && 
                    recordString.Substring(7,1).Equals("5");
        }
        
        #endregion
        
        #region Preenche objeto extrato
       
        /// <summary>
        /// Filters the parsed records by exact runtime type, so subclasses of the record classes
        /// would not be picked up. Only the first file header and the first batch header are used;
        /// with several batches, SaldoInicial comes from the first. Each segment E record becomes
        /// one ExtratoTransacao, appended to ExtratoArquivo.ListaExtratoTransacao.
        /// </summary>
        private void PreencheListaDeExtrato(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            //listo somente o que tem a ver com extrato
            var headerArquivo =
                (from c 
                in listaDeRegistrosDoArquivoDeExtrato
                where c.GetType() == typeof(ExtratoCnab240BbHeaderArquivo) 
                select c).Cast<ExtratoCnab240BbHeaderArquivo>().FirstOrDefault();

            var headerLote =
                (from c 
                    in listaDeRegistrosDoArquivoDeExtrato
                    where c.GetType() == typeof(ExtratoCnab240BbHeaderLote) 
                    select c).Cast<ExtratoCnab240BbHeaderLote>().FirstOrDefault();

            var lancamentos =
                (from c
                    in listaDeRegistrosDoArquivoDeExtrato
                    where c.GetType() == typeof(ExtratoCnab240BbSegmentoE)
                    select c).Cast<ExtratoCnab240BbSegmentoE>();

            // Without a file header, the file date, bank and name keep their previous values, and
            // every transaction gets null CnpjExtrato and Convenio.
            if (headerArquivo != null)
            {
                ExtratoArquivo.DataDoArquivo = headerArquivo.DataGeracao;
                // Keeps only the file name, dropping any directory part of the value already
                // stored in NomeArquivo.
                ExtratoArquivo.NomeArquivo = Path.GetFileName(ExtratoArquivo.NomeArquivo);
                ExtratoArquivo.Banco = headerArquivo.Banco;
            }

            if (headerLote != null)
            {
                ExtratoArquivo.SaldoInicial = headerLote.ValorSaldo;
            }

            foreach (ExtratoCnab240BbSegmentoE lancamento in lancamentos)
            {
                // A DateTime.MinValue result is treated as no accounting date, and the entry date
                // is used in its place.
                var dataContabil = lancamento.DataContabil.ConverteStringParaData();
                dataContabil = dataContabil == DateTime.MinValue ? lancamento.DataLancamento : dataContabil;

                // CnpjExtrato and Convenio come from the file header and the rest from the entry.
                // Historico and Ocorrencia both receive the same DescricaoHistorico text.
                ExtratoTransacao transacao = new ExtratoTransacao {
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
                    ContaOrigem = ObterContaOrigem(lancamento),
                };

                ExtratoArquivo.ListaExtratoTransacao.Add(transacao);
            }
        }

        /// <summary>
        /// Counts the leading ASCII digits and returns the rest of the 39-character field, trimmed.
        /// Example: "12345ABC" padded with spaces to 39 gives tamanho 5 and sobra 34, so
        /// Substring(5, 34) is "ABC" plus spaces, trimmed to "ABC". An all-digit field gives sobra
        /// 0 and an empty result. A string shorter than 39 characters makes Substring throw.
        /// </summary>
        private string ObterComplemento(string numeroDocumento) {
            var tamanho = numeroDocumento.TakeWhile(c => c >= '0' && c <= '9').Count();
            var sobra = 39 - tamanho;
            var complemento = numeroDocumento.Substring(tamanho, sobra);
            return complemento?.Trim();
        }

        /// <summary>
        /// With complement type 01, the 20-character Complemento splits into bank (0–2), agency
        /// (3–7) and account (8–19); the two methods below take the other two slices. Any other
        /// type yields spaces of the same width, 12 here.
        /// </summary>
        private string ObterContaOrigem(ExtratoCnab240BbSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(8,12) : "".PadLeft(12);
        }
 
        private string ObterAgenciaOrigem(ExtratoCnab240BbSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(3,5) : "".PadLeft(5);
        }

        private string ObterBancoOrigem(ExtratoCnab240BbSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(0,3) : "".PadLeft(3);
        }

        /// <summary>
        /// A blank or whitespace-only type gives NaoInformado, exactly "D" gives Debito, and any
        /// other value, not only "C", gives Credito.
        /// </summary>
        private int ObterTipoDeLancamento(ExtratoCnab240BbSegmentoE lancamento)
        {
            if (string.IsNullOrEmpty(lancamento.TipoLancamento.Trim())) {
                return ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>();
            }
           return (lancamento.TipoLancamento.Equals("D") ? ExtratoTipoDebitoCreditoEnum.Debito.To<int>() : ExtratoTipoDebitoCreditoEnum.Credito.To<int>());
        }
        
        private static string ObterConta(ExtratoCnab240BbSegmentoE lancamento) {
            return lancamento.Conta;
        }
        
        private static string ObterAgencia(ExtratoCnab240BbSegmentoE lancamento) {
            return lancamento.Agencia;
        }

        #endregion

        /// <summary>
        /// Fills the inherited ExtratoArquivo from the parsed records and returns that same
        /// instance.
        /// </summary>
        protected override ExtratoArquivo ConvertaListaDeRegistrosEmExtratoArquivo(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            PreencheListaDeExtrato(listaDeRegistrosDoArquivoDeExtrato);
            return ExtratoArquivo;
        }
    }
}
