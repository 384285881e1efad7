/*
 * Maps one 400-column detail line of the Bradesco CNAB 400 return file onto a FileHelpers record.
 * Columns are consumed left to right by width. String fields keep the column text, while int,
 * DateTime and decimal fields are converted, so text that cannot convert fails the whole line.
 * Fill characters only take effect when a record is written back out.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BBM.Registros.Retorno
{
    /// <summary>
    /// FileHelpers maps fields in declaration order with no offsets, so reordering, adding or
    /// resizing any field shifts every column after it; the widths here sum to 400.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400Detalhe1RetornoBbm
    {
        /// <summary>
        /// The initializer only sets the value on records created in code; on read, the first column
        /// of the line overwrites it.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Parsed as int, so a non-numeric value in these two columns fails the line instead of
        /// being kept as text.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricao;

        [FieldFixedLength(14), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroInscricao;

        /// <summary>
        /// Columns 18–20. Left alignment with zero fill means a short value gets zeros appended on
        /// write, e.g. "1" becomes "100".
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, '0')]
        public string Zeros1;

        /// <summary>
        /// Columns 21–25. Right zero fill writes "123" as "00123", and keeping it a string
        /// preserves those leading zeros on read.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string RazaoDaContaCorrente;

        /// <summary>
        /// Columns 31–37, right after RazaoDaContaCorrente at 26–30.
        /// </summary>
        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(8), FieldAlign(AlignMode.Left, '0')]
        public string Zeros2;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>
        /// Columns 83–92. Despite the zero-style name, it is declared with space fill, so written
        /// values are padded with spaces.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Zeros3;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left, ' ')]
        public string Zeros4;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string IndicadorRateio;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string PagamentoParcial;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;

        /// <summary>
        /// Columns 109–110. The field holds the raw two characters from the file, e.g. "06", so
        /// comparisons must use zero-padded codes.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        /// <summary>
        /// A six-digit ddMMyy value that is not a valid date makes FileHelpers fail the whole line,
        /// unlike DataVencimento and DataCredito, which stay raw strings.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public System.DateTime DataOcorrencia;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        [FieldFixedLength(20), FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroBanco;

        /// <summary>
        /// Columns 147–152. The ddMMyy text is not converted here, so a blank or all-zero date
        /// reads without error and callers must parse it.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// Amounts are 13 digits with implied cents, converted by TwoDecimalsConverter; for example
        /// 0000000012345 is read as 123.45.
        /// </summary>
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        /// <summary>
        /// Columns 166–168, immediately after the 13-column ValorDoTitulo at 153–165.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Especie;

        /// <summary>
        /// Starts at column 176. The nine consecutive 13-column amounts through ValorOutroCredito
        /// end at column 292.
        /// </summary>
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        public decimal TarifaCobranca;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        public decimal OutrasDespesas;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        public decimal JurosPorAtraso;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        public decimal ValorIof;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        public decimal ValorDesconto;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        public decimal ValorDoCredito;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        public decimal ValorMoraMulta;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        public decimal ValorOutroCredito;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Aceito;

        /// <summary>
        /// Columns 296–301. Like DataVencimento, this is a raw ddMMyy string rather than a
        /// converted date.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string OrigemPagamento;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string BancoCheque;

        /// <summary>
        /// Columns 319–328. The text is left-aligned, so shorter values are space-padded on the
        /// right when written.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string MotivoRejeicao;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos8;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroCartorio;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroProtocolo;

        [FieldFixedLength(14), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos9;

        /// <summary>
        /// The last six columns, 395–400. It is a string, so a value such as "000001" keeps its
        /// leading zeros.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
