/*
 * Semicolon-delimited FileHelpers record types for the three line kinds of a bank payment return
 * CSV: header, detail and trailer. FileHelpers fills each class's fields in declaration order from
 * the columns of one line. The reader picks which class parses a line by looking at its first
 * column.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBS2.Pag_Csv.Registros
{
    [DelimitedRecord(";")]
    public class BancoBs2PagCsvHeader
    {
        /// <summary>
        /// First column, the line kind; the reader maps a value of "H" to this class only when the
        /// third column also matches.
        /// </summary>
        public string IdentificacaoDeLinha;
        public string IdArquivo;
        /// <summary>
        /// Third column; a header is recognised only when this is "218".
        /// </summary>
        public string CodigoBancario;

        /// <summary>
        /// Parsed from eight digits in year, month, day order; text in any other shape fails
        /// parsing of the whole line.
        /// </summary>
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDeCriacao;

        public int NumeroSequencial;
        public string IdRemetente;
        public string NomeRemetente;
        public decimal ValorTotalDoPagamento;
        public int NumeroTotalDePagamentos;
        public string CodigoDeRetorno;

        /// <summary>
        /// Optional last column, so lines with or without a final extra column both parse.
        /// </summary>
        [FieldOptional] public string Branco;
    }

    [DelimitedRecord(";")]
    public class BancoBs2PagCsvDetalhe1
    {
        public string IdentificacaoDeLinha;
        /// <summary>
        /// Parsed as int, so a non-numeric value fails the line.
        /// </summary>
        public int NumeroInicioDetalhe;

        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDeOperacao;

        public string OrigemRemetente;
        public string CodigoAgenciaDebito;
        public string NumeroContaDebito;

        public decimal ValorPagamento;
        public string CodigoBanco;
        public string AgenciaCredito;
        public string NumeroContaCredito;
        public string IdBeneficiario;
        public string NomeBeneficiario;
        public string CodigoFinalidade;
        public string CodigoRetorno;
        public int NumeroFinalDetalhe;
        public string CodigoCredenciadora;
        public string TipoConta;
        public string Filler;
        /// <summary>
        /// Same optional last column as the header.
        /// </summary>
        [FieldOptional] public string Branco;
    }

    [DelimitedRecord(";")]
    public class BancoBs2PagCsvTrailer
    {
        public string IdentificacaoDeLinha;

        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDeCriacao;

        public decimal ValorPagamento;
        public int NumeroDePagamentos;

        /// <summary>
        /// Same optional last column as the header.
        /// </summary>
        [FieldOptional] public string Branco;
    }
}
