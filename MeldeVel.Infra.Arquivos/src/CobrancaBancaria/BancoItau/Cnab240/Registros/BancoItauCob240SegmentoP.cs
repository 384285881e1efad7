/*
 * Maps one segment P line of a CNAB 240 file to a FileHelpers fixed-length record whose field
 * widths add up to exactly 240 characters. FileHelpers reads and writes the public fields in
 * declaration order and pads each one to its width with the character given in its alignment. The
 * two DateTime fields use the ddMMyyyy date converter, and the amounts go through
 * TwoDecimalsConverter. With ExactLength, a line of any other length is rejected as this record.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240.Registros
{
    /// <summary>
    /// Segmento P
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoItauCob240SegmentoP
    {
        #region atributos
        
        /// <summary>
        /// Banco, LoteDeServico, TipoDeRegistro and SequencialRegistroLote fill columns 1 to 13, as
        /// in every other segment. Fields map in order, so resizing or moving any field here shifts
        /// every later column.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// The initializer sets "3", so a new instance can be written without assigning it. Reading
        /// a line overwrites it with the character found in the file.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// The segment letter, in column 14, tells P, Q and R lines apart.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "P";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string AcaoRemessa;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string ContaDigito;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaCarteira;

        /// <summary>
        /// Covers columns 41 to 49. A shorter value gets zeros on the left, so 123 becomes
        /// 000000123.
        /// </summary>
        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroComDigito;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos5;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Zeros3;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos6;

        /// <summary>
        /// Covers columns 78 to 85 as a two-digit day, a two-digit month and a four-digit year,
        /// with no separators. Because the field is a DateTime, the text must be a real date when
        /// read, and eight zeros will not convert.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// The converted amount is right-aligned with zeros inside 15 columns. ValorDoTitulo sits
        /// at columns 86 to 100.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobranca;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string EspecieTitulo;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Aceito;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataEmissao;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string Zeros6;

        /// <summary>
        /// DataJuros and DataDesconto1 stay as 8-character text, unlike DataVencimento and
        /// DataEmissao. Their content is never parsed, and an empty value is written as eight
        /// zeros.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataJuros;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal JurosDia;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string Zeros7;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto1;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto1;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorIof;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;

        /// <summary>
        /// SeuNumero, at columns 196 to 220, is left-aligned, so a short value is followed by
        /// spaces.
        /// </summary>
        [FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoProtesto;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string DiasProtesto;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoBaixaDevolucao;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string DiasParaBaixaDevolucao;

        /// <summary>
        /// The 13 zeros and the final blank fill columns 227 to 240 and close the line.
        /// </summary>
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        public string Zeros8;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos8;
        #endregion

        #region construtores
        /// <summary>
        /// The field initializers run through this constructor, so a new record already holds "3"
        /// and "P".
        /// </summary>
        public BancoItauCob240SegmentoP() { }
        #endregion
    }
}
