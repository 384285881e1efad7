/*
 * Maps one detail line of a return file onto typed fields whose widths sum to exactly 400. Money
 * columns go through TwoDecimalsConverter into decimals, and DataOcorrencia goes through the
 * ddMMyy date converter. The other date columns, JurosPorAtraso and the filler blocks stay as raw
 * text for later code to interpret. When the record is written, the alignment and pad character of
 * each field decide how short values are filled.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PREM.Registros.Retorno
{
    using FileHelpers;
    using Conversores;

    /// <summary>
    /// Each field is a column in declaration order, and the type code sits at the start of the line.
    /// Reordering or resizing fields moves every column after it.
    /// </summary>
    [FixedLengthRecordAttribute]
    public class BancoBradescoCob400Detalhe1RetornoPrem
    {
        /// <summary>
        /// Defaults to "1", the detail type code, so a newly built record writes the right marker
        /// without setting it.
        /// </summary>
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Parsed as an integer from two digits, so a value such as "02" reads as 2.
        /// </summary>
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroInscricao;

        /// <summary>
        /// Left alignment with a zero pad means a short value is filled with zeros on its right
        /// when written.
        /// </summary>
        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Zeros1;

        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public string RazaoDaContaCorrente;

        [FieldFixedLength(07)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(08)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Zeros2;

        /// <summary>
        /// Right-aligned with zero padding, so on write a value of 123 becomes 000000000123 in
        /// these 12 columns.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Zeros3;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Zeros4;

        /// <summary>
        /// A single character right-aligned with a blank pad, so an empty value writes as one
        /// space.
        /// </summary>
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string IndicadorRateio;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PagamentoParcial;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        /// <summary>
        /// Columns 111 to 116, read as day, month and two-digit year, so 150324 reads as day 15 of
        /// March.
        /// </summary>
        [FieldFixedLength(06)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public System.DateTime DataOcorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        [FieldFixedLength(020)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroBanco;

        /// <summary>
        /// Left as six raw characters with no date conversion, so any parsing of the due date
        /// happens outside this record.
        /// </summary>
        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// Columns 153 to 165, converted by TwoDecimalsConverter rather than by the default decimal
        /// parsing of FileHelpers.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Especie;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal TarifaCobranca;

        /// <summary>
        /// The digits are read with the two-decimal conversion.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal OutrasDespesas;

        /// <summary>
        /// Has no converter, so its 13 characters arrive as text rather than as a decimal like the
        /// neighbouring amounts.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string JurosPorAtraso;

        /// <summary>
        /// The digits are read with the two-decimal conversion.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoCredito;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMoraMulta;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOutroCredito;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceito;

        /// <summary>
        /// Raw six-character text, like DataVencimento, with no ddMMyy conversion.
        /// </summary>
        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public string OrigemPagamento;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCheque;

        /// <summary>
        /// Ten characters of rejection reason text, padded with blanks on the right when written.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MotivoRejeicao;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos8;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroCartorio;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroProtocolo;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos9;

        /// <summary>
        /// The last six columns, 395 to 400, since every earlier width adds up to 394.
        /// </summary>
        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
