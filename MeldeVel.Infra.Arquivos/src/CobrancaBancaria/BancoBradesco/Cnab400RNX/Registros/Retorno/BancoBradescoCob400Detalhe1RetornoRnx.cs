/*
 * Describes one detail line (record type "1") of a fixed-width return file that FileHelpers reads
 * and writes. The engine maps the fields in declaration order to consecutive runs of characters
 * whose widths add up to 400, so the position comments hold only while the order and the widths
 * stay unchanged. Most values stay strings. The occurrence date is parsed as a DateTime, the
 * two-digit inscription type as an int, and the money amounts go through TwoDecimalsConverter. The
 * header ("0") and trailer ("9") classes beside it share the 400-character width and the closing
 * sequence field.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400RNX.Registros.Retorno
{
    /// <summary>
    /// FixedLengthRecord makes the engine cut each line only by field widths. The widths here sum
    /// to exactly 400, since the last field ends at 395 + 6 - 1 = 400, so inserting, removing or
    /// resizing any field shifts every later position.
    /// </summary>
    [FileHelpers.FixedLengthRecord()]
    public class BancoBradescoCob400Detalhe1RetornoRnx
    {
        /// <summary>
        /// The initializer only matters for instances built in code before writing; when a line is
        /// read, the first character of the line replaces it.
        /// </summary>
        [FileHelpers.FieldFixedLength(1)]/*001-001*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Parsed as an integer, so a non-numeric pair fails the read. On writing, right alignment
        /// with '0' turns 2 into "02".
        /// </summary>
        [FileHelpers.FieldFixedLength(2)]/*002-003*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public int TipoInscricao;

        /// <summary>
        /// FieldAlign governs writing. Free-text fields like this one are padded on the right with
        /// spaces, while the numeric codes around them are right-aligned and zero-filled.
        /// </summary>
        [FileHelpers.FieldFixedLength(14)]/*004-017*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string NumeroInscricao;

        [FileHelpers.FieldFixedLength(3)]/*018-020*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, '0')]
        public string Zeros1;

        [FileHelpers.FieldFixedLength(5)]/*021-025*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string Agencia;

        [FileHelpers.FieldFixedLength(5)]/*026-030*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string RazaoDaContaCorrente;

        [FileHelpers.FieldFixedLength(7)]/*031-037*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string ContaCorrente;

        [FileHelpers.FieldFixedLength(25)]/*038-062*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string SeuNumero;

        [FileHelpers.FieldFixedLength(8)]/*063-070*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, '0')]
        public string Zeros2;

        [FileHelpers.FieldFixedLength(12)]/*071-082*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string NossoNumero;

        [FileHelpers.FieldFixedLength(10)]/*083-092*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Zeros3;

        [FileHelpers.FieldFixedLength(12)]/*093-104*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Zeros4;

        [FileHelpers.FieldFixedLength(1)]/*105-105*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, ' ')]
        public string IndicadorRateio;

        [FileHelpers.FieldFixedLength(2)]/*106-107*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string PagamentoParcial;

        [FileHelpers.FieldFixedLength(1)]/*108-108*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string CodigoCarteira;

        [FileHelpers.FieldFixedLength(2)]/*109-110*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string Ocorrencia;

        /// <summary>
        /// The "ddMMyy" converter turns six digits into a DateTime with a two-digit year. A blank
        /// or all-zero value cannot be parsed and fails the read. The due date and the credit date
        /// are different: they are kept as raw six-character strings and are never parsed.
        /// </summary>
        [FileHelpers.FieldFixedLength(6)]/*111-116*/
        [FileHelpers.FieldConverter(FileHelpers.ConverterKind.Date, "ddMMyy")]
        public System.DateTime DataOcorrencia;

        [FileHelpers.FieldFixedLength(10)]/*117-126*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string NumeroDocumento;

        /// <summary>
        /// Twenty characters here, against twelve in NossoNumero; nothing in this class ties the
        /// two values together.
        /// </summary>
        [FileHelpers.FieldFixedLength(20)]/*127-146*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string NossoNumeroBanco;

        [FileHelpers.FieldFixedLength(6)]/*147-152*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// The amount goes through TwoDecimalsConverter rather than plain decimal parsing, so that
        /// converter decides how the 13 digits become a decimal.
        /// </summary>
        [FileHelpers.FieldFixedLength(13)]/*153-165*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FileHelpers.FieldFixedLength(3)]/*166-168*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string Banco;

        [FileHelpers.FieldFixedLength(5)]/*169-173*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string AgenciaCobradora;

        [FileHelpers.FieldFixedLength(2)]/*174-175*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string Especie;

        /// <summary>
        /// This amount starts a run of nine 13-character amounts that all use the same converter
        /// and sit back to back from 176 to 292 (9 × 13 = 117 characters).
        /// </summary>
        [FileHelpers.FieldFixedLength(13)]/*176-188*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        public decimal TarifaCobranca;

        [FileHelpers.FieldFixedLength(13)]/*189-201*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        public decimal OutrasDespesas;

        [FileHelpers.FieldFixedLength(13)]/*202-214*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        public decimal JurosPorAtraso;

        [FileHelpers.FieldFixedLength(13)]/*215-227*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        public decimal ValorIof;

        [FileHelpers.FieldFixedLength(13)]/*228-240*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        [FileHelpers.FieldFixedLength(13)]/*241-253*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        public decimal ValorDesconto;

        [FileHelpers.FieldFixedLength(13)]/*254-266*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        public decimal ValorDoCredito;

        [FileHelpers.FieldFixedLength(13)]/*267-279*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        public decimal ValorMoraMulta;

        [FileHelpers.FieldFixedLength(13)]/*280-292*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        public decimal ValorOutroCredito;

        [FileHelpers.FieldFixedLength(2)]/*293-294*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Brancos6;

        [FileHelpers.FieldFixedLength(1)]/*295-295*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Aceito;

        /// <summary>
        /// Kept as text, so an unfilled credit date passes through without failing the read. A
        /// caller that needs a date must convert it.
        /// </summary>
        [FileHelpers.FieldFixedLength(6)]/*296-301*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string DataCredito;

        [FileHelpers.FieldFixedLength(3)]/*302-304*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string OrigemPagamento;

        [FileHelpers.FieldFixedLength(10)]/*305-314*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Brancos7;

        [FileHelpers.FieldFixedLength(4)]/*315-318*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string BancoCheque;

        [FileHelpers.FieldFixedLength(10)]/*319-328*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string MotivoRejeicao;

        [FileHelpers.FieldFixedLength(40)]/*329-368*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Brancos8;

        [FileHelpers.FieldFixedLength(2)]/*369-370*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string NumeroCartorio;

        [FileHelpers.FieldFixedLength(10)]/*371-380*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string NumeroProtocolo;

        [FileHelpers.FieldFixedLength(14)]/*381-394*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Brancos9;

        /// <summary>
        /// Closes the line; the header and trailer end with a field of the same width at the same
        /// positions.
        /// </summary>
        [FileHelpers.FieldFixedLength(6)]/*395-400*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
