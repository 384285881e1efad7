/*
 * Reads a statement file of 240-character records and turns it into an ExtratoArquivo. A
 * FileHelpers MultiRecordEngine calls RecordSelector for each line, and RecordSelector picks one
 * of five record classes from the line's leading characters or throws when none fits.
 * ConvertaListaDeRegistrosEmExtratoArquivo takes the parsed record array and fills
 * ExtratoTransacao items from the first file header and from every SegmentoE entry. Lot headers
 * and trailers are parsed but nothing from them is copied.
 */
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Dycoval.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

using System;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Dycoval.Cnab240
{
    public class ExtratoCnab240DycovalLeitorDeArquivo : ExtratoBaseLeitorDeArquivos
    {
        public ExtratoCnab240DycovalLeitorDeArquivo()
            : base()
        {
            // Assigns the layout whose bank code and category tables belong to these records.
            LayoutBancario = new ExtratoCnab240DycovalLayout();
        }

        /// <summary>
        /// The engine can only produce the five types listed here, so every type that
        /// RecordSelector returns has to be one of them.
        /// </summary>
        protected override FileHelpers.MultiRecordEngine CrieEngineDeGeracaoDoArquivo() =>
             new FileHelpers.MultiRecordEngine(
            new FileHelpers.RecordTypeSelector(this.RecordSelector),
            typeof(ExtratoCnab240DycovalHeaderArquivo),
            typeof(ExtratoCnab240DycovalHeaderLote),
            typeof(ExtratoCnab240DycovalSegmentoE),
            typeof(ExtratoCnab240DycovalTrailerLote),
            typeof(ExtratoCnab240DycovalTrailerArquivo));

        /// <summary>
        /// The file header and file trailer are tried first, then the lot header, the entry and the
        /// lot trailer. A line matching none of them raises an exception, which stops the parsing
        /// of the whole file.
        /// </summary>
        private Type RecordSelector(FileHelpers.MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var type)) return type;
            else if (ValidaDetalhes(recordString, out var type1)) return type1;
            else throw new Exception("Layout não identificado ou não suportado pelo sistema");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240DycovalHeaderArquivo);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(ExtratoCnab240DycovalTrailerArquivo);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForHeaderDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240DycovalHeaderLote);
                return true;
            }

            if (SeForLancamento(recordString))
            {
                type1 = typeof(ExtratoCnab240DycovalSegmentoE);
                return true;
            }

            if (SeForTrailerDoLote(recordString))
            {
                type1 = typeof(ExtratoCnab240DycovalTrailerLote);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// With the header widths 3, 4 and 1, the prefix 70700000 is bank 707, lot 0000 and record
        /// type 0. The trailer prefix 70799999 is read with the same widths as lot 9999 and record
        /// type 9.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("70700000");
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("70799999");
        /// <summary>
        /// Index 7 is the record type, index 8 the operation code and indexes 9 to 10 the service
        /// code, matching the ExtratoCnab240DycovalHeaderLote columns. For example, a line
        /// beginning 70700011E04 is taken as a lot header.
        /// </summary>
        private static bool SeForHeaderDoLote(string recordString) => recordString.StartsWith("707") && recordString.Substring(7, 1).Equals("1") && recordString.Substring(8, 1).Equals("E") && recordString.Substring(9, 2).Equals("04");
        /// <summary>
        /// An entry needs record type 3 at index 7 and an E at index 13, while a lot trailer only
        /// needs type 5 at index 7. None of these checks reads the lot number in indexes 3 to 6.
        /// </summary>
        private static bool SeForLancamento(string recordString) => recordString.StartsWith("707") && recordString.Substring(7, 1).Equals("3") && recordString.Substring(13, 1).Equals("E");
        private static bool SeForTrailerDoLote(string recordString) => recordString.StartsWith("707") && recordString.Substring(7, 1).Equals("5");

        /// <summary>
        /// Only the first file header is used, even if the array holds more than one. Without a
        /// header, DataDoArquivo, NomeArquivo and Banco keep their previous values, and every
        /// transaction gets null CnpjExtrato and Convenio.
        /// </summary>
        private void PreencheListaDeExtrato(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            var HeaderArq = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(ExtratoCnab240DycovalHeaderArquivo))
               .Cast<ExtratoCnab240DycovalHeaderArquivo>().FirstOrDefault();

            var lancamentos = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(ExtratoCnab240DycovalSegmentoE))
                .Cast<ExtratoCnab240DycovalSegmentoE>();

            if (HeaderArq != null)
            {
                ExtratoArquivo.DataDoArquivo = HeaderArq.DataGeracao;
                // Keeps only the file-name part of the stored name; for example, a stored
                // dir/extrato.ret becomes extrato.ret.
                ExtratoArquivo.NomeArquivo = Path.GetFileName(ExtratoArquivo.NomeArquivo);
                ExtratoArquivo.Banco = HeaderArq.Banco;
            }

            foreach (var lancamento in lancamentos)
            {
                // When the accounting date converts to DateTime.MinValue, the entry date is used
                // in its place.
                var dataContabil = lancamento.DataContabil.ConverteStringParaData();
                dataContabil = (dataContabil == DateTime.MinValue) ? lancamento.DataLancamento : dataContabil;

                // Bank, agency, account and registration come from the entry itself, while
                // CnpjExtrato and Convenio come from the file header. Historico and Ocorrencia
                // both receive DescricaoHistorico.
                ExtratoTransacao transacao = new ExtratoTransacao
                {
                    CnpjExtrato = (HeaderArq != null) ? HeaderArq.NumeroInscricao : null,
                    Convenio = (HeaderArq != null) ? HeaderArq.Convenio : null,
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

                // Appends to the list held by ExtratoArquivo, and this method does not clear that
                // list first.
                ExtratoArquivo.ListaExtratoTransacao.Add(transacao);
            }
        }

        /// <summary>
        /// Splits the 39-character document field into leading digits and the rest. Example:
        /// "123ABC" padded to 39 gives digits "123" and complement "ABC". Digits after the leading
        /// run stay in the complement.
        /// </summary>
        private string ObterComplemento(string numeroDocumento)
        {
            // Counts only the leading run of ASCII digits. The next step assumes the field is
            // exactly 39 characters; an all-digit field gives a count of 39, a zero-length
            // complement and so an empty string.
            var tamanhoNumero = numeroDocumento.TakeWhile(c => c >= '0' && c <= '9').Count();

            var tamanhoComplemento = 39 - tamanhoNumero;
            string complemento = numeroDocumento.Substring(tamanhoNumero, tamanhoComplemento);

            return complemento?.Trim();
        }

        /// <summary>
        /// When TipoComplemento is 01, the complement holds the origin bank in characters 0 to 2,
        /// the agency in 3 to 7 and the account in 8 to 19. For example, 12345678000000012345 gives
        /// bank 123, agency 45678 and account 000000012345. Any other type returns spaces of the
        /// same width: 12, 5 and 3.
        /// </summary>
        private string ObterContaOrigem(ExtratoCnab240DycovalSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(8, 12) : "".PadLeft(12);
        }

        private string ObterAgenciaOrigem(ExtratoCnab240DycovalSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(3, 5) : "".PadLeft(5);
        }

        private string ObterBancoOrigem(ExtratoCnab240DycovalSegmentoE lancamento)
        {
            return lancamento.TipoComplemento.Equals("01") ? lancamento.Complemento.Substring(0, 3) : "".PadLeft(3);
        }

        private int ObterTipoDeLancamento(ExtratoCnab240DycovalSegmentoE lancamento)
        {
            // A blank or whitespace-only type gives NaoInformado. Exactly D gives Debito, and any
            // other value, such as C or a lowercase d, gives Credito.
            if (string.IsNullOrEmpty(lancamento.TipoLancamento.Trim())) return ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>();

            return lancamento.TipoLancamento.Equals("D") ? ExtratoTipoDebitoCreditoEnum.Debito.To<int>() : ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
        }

        /// <summary>
        /// Returns the entry's own account unchanged, and ObterAgencia does the same for the
        /// agency.
        /// </summary>
        private static string ObterConta(ExtratoCnab240DycovalSegmentoE lancamento)
        {
            return lancamento.Conta;
        }

        private static string ObterAgencia(ExtratoCnab240DycovalSegmentoE lancamento)
        {
            return lancamento.Agencia;
        }

        /// <summary>
        /// Fills the ExtratoArquivo that the reader holds and returns that same instance.
        /// </summary>
        protected override ExtratoArquivo ConvertaListaDeRegistrosEmExtratoArquivo(object[] listaDeRegistrosDoArquivoDeExtrato)
        {
            PreencheListaDeExtrato(listaDeRegistrosDoArquivoDeExtrato);

            return ExtratoArquivo;
        }
    }
}
