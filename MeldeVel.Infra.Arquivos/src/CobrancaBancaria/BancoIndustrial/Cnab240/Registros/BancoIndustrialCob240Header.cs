/*
 * Maps the header that opens a CNAB 240 collection file onto a FileHelpers fixed-length record,
 * which FileHelpers reads and writes field by field in declaration order. Each width fixes a
 * field's columns. Each FieldAlign sets which side is padded, and with what character, when a
 * value is shorter than its width.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab240.Registros
{
    /// <summary>
    /// File header, record type "0". The field widths add up to 240
    /// (3+4+1+9+1+14+20+20+30+30+10+1+8+6+6+20+20+11+3+3+12+3+5). Changing any width shifts every
    /// later column and breaks that total.
    /// </summary>
    [FixedLengthRecord]
    public class BancoIndustrialCob240Header
    {
        /// <summary>
        /// Right alignment with '0' pads on the left, so a bank code of "1" is written as "001".
        /// The batch header and the P, Q and R segments also declare the bank, batch and
        /// record-type columns first, with these same widths.
        /// </summary>
        [FieldFixedLength(003)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(09)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenio;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenio2;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Declared as an int of width 1, so only a single-digit value fits the column.
        /// </summary>
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessaRetorno;

        /// <summary>
        /// Columns 144–151. The date converter writes day, month and four-digit year with no
        /// separators. Because the field is a non-nullable DateTime, an unset value is still
        /// formatted as a date rather than left blank.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;

        /// <summary>
        /// Plain text that is only zero-padded on the left, so the caller supplies the six
        /// characters already formatted.
        /// </summary>
        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraGeracao;

        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ReservadoBanco;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ReservadoEmpresa;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        /// <summary>
        /// Left alignment with '0' pads on the right, so an empty value becomes "000".
        /// </summary>
        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Zeros;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        /// <summary>
        /// These last two fields, in columns 233–235 and 236–240, carry defaults that every new
        /// instance writes unless they are overwritten.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutArquivo = "101";
       
        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Densidade = "01600";
    }
}
