/*
 * Reads fixed-length statement lines with FileHelpers and turns them into the inherited
 * ExtratoArquivo. The engine from CrieEngineDeGeracaoDoArquivo hands each line to RecordSelector,
 * which picks one of five record classes by a fixed prefix and a few character offsets, or throws
 * when none fit. ConvertaListaDeRegistrosEmExtratoArquivo then passes the parsed objects to
 * PreencheListaDeExtrato. That method copies data from the first file header onto the statement
 * and adds one ExtratoTransacao for each segment E record it keeps.
 */
using System;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Industrial.Cnab240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Industrial.Cnab240
{
    public class ExtratoCnab240IndustrialLeitorDeArquivo : ExtratoBaseLeitorDeArquivos
    {
        public ExtratoCnab240IndustrialLeitorDeArquivo()
        {
            // The layout object goes into the inherited LayoutBancario when the reader is built,
            // before any file is read.
            LayoutBancario = new ExtratoCnab240IndustrialLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every type RecordSelector can return is registered here, so adding a record kind
            // means changing both this list and the selector.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                        typeof(ExtratoCnab240IndustrialHeaderArquivo),
                        typeof(ExtratoCnab240IndustrialHeaderLote),
                        typeof(ExtratoCnab240IndustrialSegmentoE),
                        typeof(ExtratoCnab240IndustrialTrailerArquivo),
                        typeof(ExtratoCnab240IndustrialTrailerLote));
        }

        #region seletores

        /// <summary>
        /// File-level header and trailer are tried first, then the batch-level records; a line
        /// matching neither raises an exception instead of being skipped.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var type)) 
                return type;
            if (ValidaDetalhes(recordString, out var type1)) 
                return type1;
            throw new Exception("Layout não identificado ou não suportado pelo sistema");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString)) {
                type = typeof(ExtratoCnab240IndustrialHeaderArquivo);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString)) {
                type = typeof(ExtratoCnab240IndustrialTrailerArquivo);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForHeaderDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240IndustrialHeaderLote);
                return true;
            }
            
            if (SeForLancamento(recordString)) {
                type1 = typeof(ExtratoCnab240IndustrialSegmentoE);
                return true;
            }

            if (SeForTrailerDoLote(recordString)) {
                type1 = typeof(ExtratoCnab240IndustrialTrailerLote);
                return true;
            }

            type1 = null;
            return false;
        }

        #endregion

        #region valida layout

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // The eight-character prefix fills Banco with 604, LoteDeServico with 0000 and
            // TipoDeRegistro with 0, as laid out in ExtratoCnab240IndustrialHeaderArquivo.
            return recordString.StartsWith("60400000");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // Here the lote is 9999 and offset 7 is '9', so this never overlaps the batch checks,
            // which look for '1', '3' or '5' at that offset.
            return recordString.StartsWith("60499999");
        }

        private static bool SeForHeaderDoLote(string recordString)
        {
            // Offsets follow ExtratoCnab240IndustrialHeaderLote: 7 is TipoRegistro '1', 8 is
            // TipoOperacao 'E', and 9-10 is TipoServico "04". A line that starts with 604 but is
            // shorter than 11 characters makes Substring throw.
            return recordString.StartsWith("604") && recordString.Substring(7, 1).Equals("1") &&
                   recordString.Substring(8, 1).Equals("E") && recordString.Substring(9, 2).Equals("04");
        }

        private static bool SeForLancamento(string recordString)
        {
            // Offset 13 is the Segmento field of ExtratoCnab240IndustrialSegmentoE. A type 3 line
            // with any other segment letter matches nothing and ends in the selector's exception.
            return recordString.StartsWith("604") && recordString.Substring(7, 1).Equals("3") &&
                   recordString.Substring(13, 1).Equals("E");
        }

        private static bool SeForTrailerDoLote(string recordString)
        {
            // Only the prefix and record type 5 are checked, so any batch trailer under the 604
            // prefix is accepted whatever its other fields hold.
            return recordString.StartsWith("604") && recordString.Substring(7, 1).Equals("5");
        }

        #endregion

        #region preenche lista de extrato

        /// <summary>
        /// GetType equality matches exact classes, and only the first file header is used. Without
        /// a file header, the file date, name and bank stay as they were, and every transaction
        /// gets null CnpjExtrato and Convenio.
        /// </summary>
        private void PreencheListaDeExtrato(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            var headerArquivo = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(ExtratoCnab240IndustrialHeaderArquivo))
                .Cast<ExtratoCnab240IndustrialHeaderArquivo>()
                .FirstOrDefault();

            var listaLancamentos = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(ExtratoCnab240IndustrialSegmentoE))
                .Cast<ExtratoCnab240IndustrialSegmentoE>();

            if (headerArquivo != null)
            {
                ExtratoArquivo.DataDoArquivo = headerArquivo.DataGeracao;
                // Drops any directory part of the stored name, and only when a file header exists.
                ExtratoArquivo.NomeArquivo = Path.GetFileName(ExtratoArquivo.NomeArquivo);
                ExtratoArquivo.Banco = headerArquivo.Banco;
            }
                

            foreach (var lancamento in listaLancamentos)
            {
                var DataLancamento = lancamento.DataLancamento.ConverteStringParaData(); ;
                var DataContabil = lancamento.DataContabil.ConverteStringParaData();
                // Whenever the contábil date converts to DateTime.MinValue, the lançamento date
                // takes its place.
                DataContabil = (DataContabil == DateTime.MinValue) ? DataLancamento : DataContabil;

                // A record is dropped only when both conditions hold. For example, a lançamento
                // date of MinValue with a value of 10.00 is still added, and both its dates are
                // then MinValue.
                if (DataLancamento == DateTime.MinValue && lancamento.ValorLancamento <= 0) continue;

                // Documento and ComplementoDocumento both come from NumeroDocumento, and Historico
                // and Ocorrencia both carry DescricaoHistorico. The origin bank, branch and
                // account are cut out of Complemento by the Obter helpers below.
                var transacao = new ExtratoTransacao
                {
                    CnpjExtrato = headerArquivo?.NumeroInscricao,
                    Convenio = headerArquivo?.Convenio,
                    DataLancamento = DataLancamento,
                    DataContabil = DataContabil,
                    Banco = lancamento.Banco,
                    Agencia = lancamento.Agencia,
                    Conta = lancamento.Conta,

                    TipoInscricao = lancamento.TipoDeInscricao.To<int>(),
                    Inscricao = lancamento.NumeroInscricao,

                    Documento = lancamento.NumeroDocumento?.SomenteNumeros(),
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

        private string ObterComplemento(string numeroDocumento)
        {
            // Only the leading digit run counts; digits further along stay in the complement.
            var qtdNumeros = numeroDocumento.TakeWhile(c => c >= '0' && c <= '9').Count();
            // Relies on the string being the full 39-character field: "000123NF 45" padded to 39
            // gives 6 leading digits, Substring(6, 33), and "NF 45" after trimming. A shorter
            // string makes Substring throw.
            var qtdComplemento = 39 - qtdNumeros;
            var complemento = numeroDocumento.Substring(qtdNumeros, qtdComplemento);
            return complemento?.Trim();
        }

        /// <summary>
        /// These three helpers share one split of the 20-character Complemento when TipoComplemento
        /// is "01": bank at 0-2, branch at 3-7, account at 8-19. For example,
        /// "12300045000000067890" gives 123, 00045 and 000000067890. Any other type gives spaces of
        /// widths 3, 5 and 12.
        /// </summary>
        private string ObterContaOrigem(ExtratoCnab240IndustrialSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(8, 12) : "".PadLeft(12);            
        }

        private string ObterAgenciaOrigem(ExtratoCnab240IndustrialSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(3, 5) : "".PadLeft(5);            
        }

        private string ObterBancoOrigem(ExtratoCnab240IndustrialSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(0, 3) : "".PadLeft(3);            
        }

        /// <summary>
        /// Blank or whitespace TipoLancamento gives NaoInformado, exactly "D" gives Debito, and any
        /// other value, not only "C", counts as Credito.
        /// </summary>
        private int ObterTipoDeLancamento(ExtratoCnab240IndustrialSegmentoE lancamento)
        {
            if (string.IsNullOrEmpty(lancamento.TipoLancamento.Trim()))
            {
                return ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>();
            }            

            return lancamento.TipoLancamento.Equals("D") ? ExtratoTipoDebitoCreditoEnum.Debito.To<int>() : ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
        }

        #endregion

        /// <summary>
        /// Fills the inherited ExtratoArquivo from the parsed records, then returns that same
        /// property.
        /// </summary>
        protected override ExtratoArquivo ConvertaListaDeRegistrosEmExtratoArquivo(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            PreencheListaDeExtrato(listaDeRegistrosDoArquivoDeExtrato);
            return ExtratoArquivo;
        }
    }
}
