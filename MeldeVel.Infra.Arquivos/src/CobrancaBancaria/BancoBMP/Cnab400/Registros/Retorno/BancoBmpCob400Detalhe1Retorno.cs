/*
 * Maps one type-1 detail line of a CNAB 400 return file onto public fields using FileHelpers
 * fixed-length attributes. The engine fills fields in declaration order, so each field's width
 * fixes where the next one starts, and the widths here add up to 400 columns. Most money fields go
 * through TwoDecimalsConverter and the occurrence date goes through a ddMMyy date converter. The
 * remaining codes, dates and fillers stay as raw text for callers to interpret.
 */
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBMP.Cnab400.Registros.Retorno
{
    /// <summary>
    /// With this attribute's default mode, FileHelpers expects each line to be exactly as long as
    /// the summed widths, 400 here, and rejects any other length. Because fields map strictly in
    /// declaration order, inserting, removing or reordering a field shifts every later column.
    /// </summary>
    [FileHelpers.FixedLengthRecord()]
    public class BancoBmpCob400Detalhe1Retorno
    {
        /// <summary>
        /// The "1" initializer only applies to instances built in code. When reading, FileHelpers
        /// overwrites it with the file's first column.
        /// </summary>
        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Columns 2–3 are parsed as int rather than kept as text, so a non-digit there makes the
        /// read of the whole line fail.
        /// </summary>
        [FileHelpers.FieldFixedLength(2)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public int TipoInscricao;

        /// <summary>
        /// Columns 4–17. It is kept as a string so leading zeros in the 14 digits survive.
        /// </summary>
        [FileHelpers.FieldFixedLength(14)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FileHelpers.FieldFixedLength(3)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Brancos1;

        [FileHelpers.FieldFixedLength(17)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string EmpresaBeneficiaria;

        [FileHelpers.FieldFixedLength(25)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string NumeroDeControle;

        [FileHelpers.FieldFixedLength(8)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Brancos2;

        [FileHelpers.FieldFixedLength(12)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, '0')]
        public string NossoNumeroBanco;

        [FileHelpers.FieldFixedLength(10)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string Zeros1;

        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Branco3;

        [FileHelpers.FieldFixedLength(3)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string Zeros2;

        /// <summary>
        /// Columns 109–110. It is a string, so a code such as "02" keeps its leading zero for
        /// comparison.
        /// </summary>
        [FileHelpers.FieldFixedLength(2)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string Ocorrencia;

        /// <summary>
        /// Columns 111–116. The two-digit year is resolved by the culture's calendar, so "150324"
        /// becomes 15 March 2024 under the default cutoff. Blanks or an impossible date such as
        /// "000000" fail the parse of the line.
        /// </summary>
        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldConverter(FileHelpers.ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;

        [FileHelpers.FieldFixedLength(10)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string NumeroDocumento;

        [FileHelpers.FieldFixedLength(20)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, '0')]
        public string NumeroBanco;

        /// <summary>
        /// Columns 147–152 are kept as raw text with no date converter. A zero or blank due date
        /// therefore does not stop the line from loading, and callers must parse it themselves.
        /// </summary>
        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, '0')]
        public string DataVencimento;

        /// <summary>
        /// Columns 153–165 go through TwoDecimalsConverter, as do the tariff, cost, rebate,
        /// discount, paid, late-interest and other-credit amounts below.
        /// </summary>
        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FileHelpers.FieldFixedLength(3)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string BancoCobrador;

        [FileHelpers.FieldFixedLength(5)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string AgenciaCobradora;

        [FileHelpers.FieldFixedLength(2)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string EspecieTitulo;

        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        public decimal TarifaCobranca;

        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        public decimal ValorCusta;

        /// <summary>
        /// Columns 202–214 have the same width as the neighbouring amounts but no converter. The
        /// value stays a digit string and is not scaled the way the decimal fields are.
        /// </summary>
        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string JurosAtraso;

        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string Brancos3;

        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        public decimal ValorDesconto;

        /// <summary>
        /// Columns 254–266.
        /// </summary>
        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        public decimal ValorPago;

        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        public decimal JurosDeMora;

        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        public decimal ValorOutroCredito;

        [FileHelpers.FieldFixedLength(3)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// Columns 296–301 are raw text and are not date-converted, unlike DataOcorrencia.
        /// </summary>
        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string DataCredito;

        [FileHelpers.FieldFixedLength(3)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string OrigemPagamento;

        [FileHelpers.FieldFixedLength(14)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Brancos5;

        /// <summary>
        /// Columns 319–328 are kept as ten raw characters. Any splitting into individual codes is
        /// left to the caller.
        /// </summary>
        [FileHelpers.FieldFixedLength(10)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string MotivoRejeicao;

        [FileHelpers.FieldFixedLength(66)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Brancos6;

        /// <summary>
        /// Columns 395–400 close the record. Any width change above must be offset elsewhere so
        /// this still ends at column 400.
        /// </summary>
        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
