/*
 * Describes the trailer line of a fixed-width return file as a FileHelpers record. Its fields are
 * read and written in declaration order, each starting where the widths above it end. Only
 * Operacao and TipoDeServico are parsed as int, so a non-digit in columns 2 to 4 rejects the line.
 * Most count columns are 5 wide and most value columns 12 wide, with right and left zero alignment
 * mixed among them.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBMP.Cnab400.Registros.Retorno
{
    /// <summary>
    /// Trailer layout. The widths add up to 400 columns, including the 235-column filler.
    /// </summary>
    [FileHelpers.FixedLengthRecord()]
    public class BancoBmpCob400TrailerRetorno
    {
        /// <summary>
        /// Reading replaces the "9" default with the value in column 1, so the default matters only
        /// for instances built in code.
        /// </summary>
        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        /// <summary>
        /// Column 2 only. With a width of 1, the parsed value is a single digit from 0 to 9.
        /// </summary>
        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public int Operacao;

        /// <summary>
        /// Columns 3 and 4. Two spaces here cannot be parsed as int, and the line fails.
        /// </summary>
        [FileHelpers.FieldFixedLength(2)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public int TipoDeServico;

        [FileHelpers.FieldFixedLength(3)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string Banco;

        [FileHelpers.FieldFixedLength(10)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Counts and totals stay as unconverted digit strings. Any implied decimals must be
        /// applied by the caller.
        /// </summary>
        [FileHelpers.FieldFixedLength(8)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string TitulosCobrancaSimples;

        /// <summary>
        /// Starts at column 26, after the 1+1+2+3+10+8 = 25 columns before it.
        /// </summary>
        [FileHelpers.FieldFixedLength(14)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string TotalCobrancaSimples;

        [FileHelpers.FieldFixedLength(18)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Brancos2;

        [FileHelpers.FieldFixedLength(5)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string QuantidadeEntrada;

        /// <summary>
        /// Columns 63 to 74: the 57 columns through Brancos2 and QuantidadeEntrada's 5 come first.
        /// </summary>
        [FileHelpers.FieldFixedLength(12)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string ValorTituloEntrada;

        /// <summary>
        /// Left alignment with '0' fill pads on the right when written, unlike the right-aligned
        /// totals around it.
        /// </summary>
        [FileHelpers.FieldFixedLength(12)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, '0')]
        public string ValorRegistroLiquidacao;

        /// <summary>
        /// When written from "7", this left-aligned count becomes "70000". The right-aligned
        /// QuantidadeEntrada would become "00007" instead.
        /// </summary>
        [FileHelpers.FieldFixedLength(5)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, '0')]
        public string QuantidadeLiquidacao;

        [FileHelpers.FieldFixedLength(12)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, '0')]
        public string ValorRegistroOcorrencia;

        [FileHelpers.FieldFixedLength(5)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string QuantidadeBaixas;

        /// <summary>
        /// Columns 109 to 120, after QuantidadeBaixas ends at column 108.
        /// </summary>
        [FileHelpers.FieldFixedLength(12)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string ValorRegistroBaixa;

        [FileHelpers.FieldFixedLength(5)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, '0')]
        public string QuantidadeTituloCancelado;

        [FileHelpers.FieldFixedLength(12)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, '0')]
        public string ValorTitulosCancelados;

        [FileHelpers.FieldFixedLength(5)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, '0')]
        public string QuantidadeTituloAlterado;

        [FileHelpers.FieldFixedLength(12)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, '0')]
        public string ValorTitulosAlterado;

        /// <summary>
        /// Ends at column 159, so the filler after it takes columns 160 to 394.
        /// </summary>
        [FileHelpers.FieldFixedLength(5)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, '0')]
        public string QuantidadeTituloAbatimento;

        /// <summary>
        /// Right-aligned with space fill, the only filler here with that alignment. This matters
        /// only when writing.
        /// </summary>
        [FileHelpers.FieldFixedLength(235)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, ' ')]
        public string Brancos5;

        /// <summary>
        /// Columns 395 to 400, the last six of the line.
        /// </summary>
        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
