/*
 * Reads a statement file of fixed-width lines and turns it into an ExtratoArquivo holding one
 * ExtratoTransacao per posting. FileHelpers' MultiRecordEngine calls RecordSelector for each line,
 * and the selector picks one of five record classes from the line's leading characters, throwing
 * when none matches. The parsed records then reach ConvertaListaDeRegistrosEmExtratoArquivo. It
 * takes file-level data from the file header and maps each segment E record field by field. The
 * origin bank, agency and account are read from a complement field only when its type is "01".
 * Results are written into the ExtratoArquivo inherited from the base reader.
 */
using System;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoTokio.Cnab240.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoTokio.Cnab240
{
    public class ExtratoCnab240BancoTokioLeitorDeArquivo : ExtratoBaseLeitorDeArquivos
    {

        public ExtratoCnab240BancoTokioLeitorDeArquivo()
        {
            // Sets LayoutBancario at construction, so the layout is in place before any file is
            // processed.
            LayoutBancario = new ExtratoCnab240BancoTokioLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine knows only these five types, so RecordSelector has to return one of them
            // for every line.
            return new MultiRecordEngine(RecordSelector,
                                         typeof(ExtratoCnab240BancoTokioHeaderArquivo),
                                         typeof(ExtratoCnab240BancoTokioHeaderLote),
                                         typeof(ExtratoCnab240BancoTokioSegmentoE),
                                         typeof(ExtratoCnab240BancoTokioTrailerLote),
                                         typeof(ExtratoCnab240BancoTokioTrailerDoArquivo));
        }

        /// <summary>
        /// Checks the file header and trailer first, then the batch header, posting and batch
        /// trailer, and the first test that matches decides the type. A line that matches none of
        /// them stops reading with a plain Exception.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type tipo;

            if (ValidaHeadersTrailers(recordString, out tipo))
                return tipo;

            Type tipo1;

            if (ValidaDetalhes(recordString, out tipo1))
                return tipo1;

            throw new Exception("Layout não identificado ou não suportado pelo sistema");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            // A file header starts with "45600000": bank code "456", batch "0000" and record type
            // "0". A file trailer starts with "45699999": batch "9999" and record type "9".
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240BancoTokioHeaderArquivo);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240BancoTokioTrailerDoArquivo);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForHeaderDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240BancoTokioHeaderLote);
                return true;
            }

            if (SeForLancamento(recordString))
            {
                type1 = typeof(ExtratoCnab240BancoTokioSegmentoE);
                return true;
            }

            if (SeForTrailerDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240BancoTokioTrailerLote);
                return true;
            }

            type1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("45600000");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("45699999");
        }

        private static bool SeForHeaderDoLote(string recordString)
        {
            // Index 7 holds the record type, index 8 the operation and indexes 9 and 10 the
            // service, following the batch header layout, and a line passes only with "1", "E" and
            // "04". Because && short-circuits, a line without the "456" prefix never reaches
            // Substring. A line with the prefix but shorter than 11 characters throws
            // ArgumentOutOfRangeException.
            return recordString.StartsWith("456") && recordString.Substring(7, 1).Equals("1") &&
                   recordString.Substring(8, 1).Equals("E") && recordString.Substring(9, 2).Equals("04");
        }

        private static bool SeForLancamento(string recordString)
        {
            // Record type "3" at index 7 with "E" at index 13 marks a posting, so a line with the
            // "456" prefix needs at least 14 characters here.
            return recordString.StartsWith("456") && recordString.Substring(7, 1).Equals("3") &&
                   recordString.Substring(13, 1).Equals("E");
        }

        private static bool SeForTrailerDoLote(string recordString)
        {
            // Any "456" line with record type "5" counts as a batch trailer, whatever follows it.
            return recordString.StartsWith("456") && recordString.Substring(7, 1).Equals("5");
        }

        /// <summary>
        /// Takes the first file header and every segment E record from the parsed array; batch
        /// headers and trailers are parsed but not used here.
        /// </summary>
        private void PreencheListaDeExtrato(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            var headerDoArquivo = listaDeRegistrosDoArquivoDeExtrato
                                                   .Where(c => c.GetType() == typeof(ExtratoCnab240BancoTokioHeaderArquivo))
                                                   .Cast<ExtratoCnab240BancoTokioHeaderArquivo>()
                                                   .FirstOrDefault();

            var lancamentos = listaDeRegistrosDoArquivoDeExtrato
                                          .Where(c => c.GetType() == typeof(ExtratoCnab240BancoTokioSegmentoE))
                                          .Cast<ExtratoCnab240BancoTokioSegmentoE>();

            // Without a header, the file-level fields keep their previous values and every
            // transaction gets null CnpjExtrato and Convenio. With one, NomeArquivo is cut down to
            // its last path segment.
            if (headerDoArquivo != null)
            {
                ExtratoArquivo.DataDoArquivo = headerDoArquivo.DataDeGeracao;
                ExtratoArquivo.NomeArquivo = Path.GetFileName(ExtratoArquivo.NomeArquivo);
                ExtratoArquivo.Banco = headerDoArquivo.CodigoDoBanco;
            }

            foreach (var lancamento in lancamentos)
            {
                // If the accounting date text does not convert and DateTime.MinValue comes back,
                // the posting date is used instead.
                var dataContabil = lancamento.DataContabil.ConverteStringParaData();
                dataContabil = dataContabil != DateTime.MinValue ? dataContabil : lancamento.DataLancamento;

                // Historico and Ocorrencia both receive DescricaoHistorico. TipoOcorrencia
                // receives the category code, which is the key used by the layout's two tables.
                var extratoTransacao = new ExtratoTransacao
                {
                    CnpjExtrato = headerDoArquivo != null ? headerDoArquivo.NumeroDaInscricaoDaEmpresa : null,
                    Convenio = headerDoArquivo != null ? headerDoArquivo.CodigoDoConvenio : null,
                    DataLancamento = lancamento.DataLancamento,
                    DataContabil = dataContabil,
                    Banco = lancamento.Banco,
                    Agencia = ObterAgencia(lancamento),
                    Conta = ObterConta(lancamento),
                    TipoInscricao =  lancamento.TipoDeInscricao.To<int>(),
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

                ExtratoArquivo.ListaExtratoTransacao.Add(extratoTransacao);
            }
        }

        /// <summary>
        /// Splits the 39-character document field into a leading run of digits and the rest. With
        /// "123ABC" padded to 39, the digits have length 3 and the slice is Substring(3, 36), which
        /// gives "ABC". This assumes the field is exactly 39 long; otherwise Substring throws.
        /// </summary>
        private string ObterComplemento(string numeroDocumento)
        {
            var padRightNumeroDoDocumento = numeroDocumento.TakeWhile(c => c >= '0' && c <= '9').Count();
            var qtdeDePaddRight = 39 - padRightNumeroDoDocumento;
            var complemento = numeroDocumento.Substring(padRightNumeroDoDocumento, qtdeDePaddRight);
            // When the whole field is digits, the slice is empty and the result is an empty
            // string.
            return complemento?.Trim();
        }

        /// <summary>
        /// With TipoComplemento "01", Complemento is read as bank (characters 0 to 2), agency (3 to
        /// 7) and account (8 to 19), so it must hold at least 20 characters. Any other type yields
        /// blanks of widths 3, 5 and 12.
        /// </summary>
        private string ObterContaOrigem(ExtratoCnab240BancoTokioSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(8, 12) : "".PadLeft(12);
        }

        private string ObterAgenciaOrigem(ExtratoCnab240BancoTokioSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(3, 5) : "".PadLeft(5);
        }

        private string ObterBancoOrigem(ExtratoCnab240BancoTokioSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(0, 3) : "".PadLeft(3);
        }

        /// <summary>
        /// A blank or whitespace-only type gives NaoInformado and "D" gives Debito. Any other
        /// value, including lowercase "d", gives Credito.
        /// </summary>
        private int ObterTipoDeLancamento(ExtratoCnab240BancoTokioSegmentoE lancamento)
        {
            if (string.IsNullOrEmpty(lancamento.TipoLancamento.Trim()))
                return
                    ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int
                    >();

            return lancamento.TipoLancamento.Equals("D")
                       ? ExtratoTipoDebitoCreditoEnum.Debito.To<int>()
                       : ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
        }

        private static string ObterConta(ExtratoCnab240BancoTokioSegmentoE lancamento)
        {
            return lancamento.Conta;
        }

        private static string ObterAgencia(ExtratoCnab240BancoTokioSegmentoE lancamento)
        {
            return lancamento.Agencia;
        }

        /// <summary>
        /// Fills the inherited ExtratoArquivo and returns that same instance, with the new
        /// transactions appended to its existing list.
        /// </summary>
        protected override ExtratoArquivo ConvertaListaDeRegistrosEmExtratoArquivo(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            PreencheListaDeExtrato(listaDeRegistrosDoArquivoDeExtrato);
            return ExtratoArquivo;
        }

    }
}
