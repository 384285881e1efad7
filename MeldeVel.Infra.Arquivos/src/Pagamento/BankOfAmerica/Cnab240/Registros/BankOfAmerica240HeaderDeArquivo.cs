/*
 * Maps the file header onto public fields that FileHelpers reads and writes by position. No logic
 * runs here, so the record's shape rests wholly on attribute widths and field order. Values
 * shorter than their width are padded on the side, and with the character, that FieldAlign names.
 * The two DateTime fields go through date converters instead.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240.Registros
{
    /// <summary>
    /// One 240-column file header. FileHelpers writes the fields in declaration order, so widths
    /// here must total 240: 3+4+1+9+1+14+20+5+1+12+1+1+30+30+10+1+8+6+6+3+5+69, the record type in
    /// column 8 and the layout in 164-166.
    /// </summary>
    [FixedLengthRecord()]
    public class BankOfAmerica240HeaderDeArquivo
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoCompensacao;

        /// <summary>
        /// Columns 4 to 7, right-aligned with '0', so "1" would be written as "0001".
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;
        /// <summary>
        /// Column 8; moving it changes every later column.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoEmpresa;

        /// <summary>
        /// Columns 19 to 32, zero-filled on the left, so an 11-digit number gains three leading
        /// zeros.
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string InscricaoEmpresa;

        /// <summary>
        /// Columns 33 to 52, left-aligned, so a short value is followed by blanks rather than
        /// preceded by zeros.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Columns 59 to 70: "12345" comes out as "000000012345".
        /// </summary>
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string DigitoVerificador;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeBanco;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoArquivo;

        /// <summary>
        /// Columns 144 to 151 as day, month and four-digit year. Only the date part reaches the
        /// file and the time of day goes through the next field, so both fields can be given the
        /// same DateTime.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracaoArquivo;

        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "HHmmss")]
        public DateTime HoraGeracaoArquivo;

        /// <summary>
        /// Columns 158 to 163: "42" is written as "000042".
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
        /// <summary>
        /// Fills columns 164 to 166. Three characters already fill the width, so no padding is
        /// added.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string LayoutArquivo = "084";

        /// <summary>
        /// Columns 167 to 171, zero-filled from the left up to five characters.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        /// <summary>
        /// Columns 172 to 240 close the record. Widening any earlier field without shrinking this
        /// one pushes the record past 240 columns.
        /// </summary>
        [FieldFixedLength(69), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;


    }
}
