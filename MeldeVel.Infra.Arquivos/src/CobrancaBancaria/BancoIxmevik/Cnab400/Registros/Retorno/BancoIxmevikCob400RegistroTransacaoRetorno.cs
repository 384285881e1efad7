/*
 * Maps one fixed-width 400-column detail line of a bank collection return file to and from an
 * object through FileHelpers. FileHelpers reads and writes the fields in declaration order, and
 * each field takes exactly the columns its FieldFixedLength gives. The widths here sum to 400, so
 * field order and widths together fix every column position. Widening, narrowing, reordering or
 * removing any field shifts every field after it. Codes and identifiers stay as raw strings, dates
 * go through a ddMMyy converter, and amounts go through TwoDecimalsConverter.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIxmevik.Cnab400.Registros.Retorno
{
    /// <summary>
    /// Return detail line, 400 columns, ending in record code "1" after the sequence number.
    /// </summary>
    [FixedLengthRecord]
    public class BancoIxmevikCob400RegistroTransacaoRetorno
    {

        /// <summary>
        /// Columns 1 to 2. Each field begins where the one before it ends, so the next field starts
        /// at column 3.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoInscricaoEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoEmpresa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoEmpresa;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaEmpresa;

        /// <summary>
        /// No pad character is given, so FileHelpers pads with its default, a space, not a zero.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right)]
        public string NossoNumeroEmpresa;

        /// <summary>
        /// The filler fields (Brancos, Brancos2 and the later ones) carry no data but must stay
        /// declared, since dropping one would move every later field left by its width.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossaCarteira;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumeroDoCorrespondente;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Carteira;

        /// <summary>
        /// Occurrence code in columns 108 and 109, after 107 columns of company and title
        /// identifiers. It is right-aligned with zero fill, so a written value of "6" becomes "06".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        /// <summary>
        /// Each DateTime field in this class needs parseable ddMMyy text. An unparseable value
        /// makes reading the line fail.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataDaOcorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Due date in columns 146 to 151. For example, the text 150324 reads as 15 March of a year
        /// ending in 24 under ddMMyy.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Amounts on this line each take 13 columns through TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;

        /// <summary>
        /// Bank code, agency and agency digit take columns 165 to 172, each padded with zeros on
        /// the left when shorter than its width.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoAgencia;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Especie;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal TarifaDeCobranca;

        [FieldFixedLength(26)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoIof;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal Descontos;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPago;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal JurosMoraMulta;

        /// <summary>
        /// Thirteen zero-filled columns kept as text, with no conversion.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        /// <summary>
        /// Eighty-four filler columns, 292 to 375, between the last zero field and the currency
        /// code.
        /// </summary>
        [FieldFixedLength(84)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoeda;

        /// <summary>
        /// Eight columns of return error codes, kept as raw text.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ErrosRetorno;

        /// <summary>
        /// Credit date in ddMMyy; zero-filled or blank columns read as DateTime.MinValue.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(typeof(DataOuZerosConverter), "ddMMyy")]
        public DateTime DataDoCredito;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;


        /// <summary>
        /// Sequence number in columns 394 to 399, zero-filled on the left, so 12 is written as
        /// 000012.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;


        /// <summary>
        /// The initializer only sets the code for instances built in code before writing. When a
        /// line is read, column 400 replaces it with whatever the file holds.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistro = "1";

    }
}
