/*
 * Defines the type-1 detail line of a CNAB 400 file as a FileHelpers fixed-width record. Fields
 * are laid out in declaration order, and each field's width sets its columns, so reordering or
 * resizing any field shifts every later column. The widths add up to exactly 400. Numeric text is
 * padded with zeros on the left, free text with spaces on the right, and money values pass through
 * TwoDecimalsConverter.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBS2.Cnab400.Registros
{
    [FixedLengthRecord]
    public class BancoBS2Cob400Detalhe1
    {
        /// <summary>
        /// The default "1" puts the record type in column 1 of every new instance without the
        /// caller setting it.
        /// </summary>
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "1";
        /// <summary>
        /// Columns 2-11. Left at its default of 0, this is written as ten zeros.
        /// </summary>
        [FieldFixedLength(10)] [FieldAlign(AlignMode.Right, '0')] public int Zeros;
        [FieldFixedLength(5)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos;
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public int TipoDocumentoSacador;
        [FieldFixedLength(14)] [FieldAlign(AlignMode.Right, '0')] public string DocumentoSacador;
        [FieldFixedLength(3)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos2;
        [FieldFixedLength(25)] [FieldAlign(AlignMode.Left, ' ')] public string UsoEmpresa;
        /// <summary>
        /// Columns 60-70. This field is padded with spaces, not zeros, so a short value gets
        /// leading blanks.
        /// </summary>
        [FieldFixedLength(11)] [FieldAlign(AlignMode.Right, ' ')] public string NossoNumero;
        [FieldFixedLength(10)] [FieldAlign(AlignMode.Right, '0')] public string NumeroContrato;
        [FieldFixedLength(10)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos3;
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public int TipoMulta;

        /// <summary>
        /// Columns 92-103. The money text comes from TwoDecimalsConverter and must fit the declared
        /// width.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMultaFixo;

        /// <summary>
        /// Only four columns (104-107), so the converted percentage must fit in four characters.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMultaPercentual;

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string CodigoCarteira;
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string CodigoServico;
        [FieldFixedLength(10)] [FieldAlign(AlignMode.Left, ' ')] public string SeuNumero;
        /// <summary>
        /// Columns 122-129, written as day, month and four-digit year with no separators. An unset
        /// field still writes the DateTime default.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTitulo;

        [FieldFixedLength(5)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos4;
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string TipoEmissao;
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string EspecieDocumento;
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string Aceite;
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataEmissao;

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos5;
        /// <summary>
        /// Column 161. Unlike the other single-digit type fields, this one pads with a space
        /// instead of a zero.
        /// </summary>
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, ' ')] public int TipoMora;

        [FieldFixedLength(12)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMora;

        /// <summary>
        /// Columns 174-181. This is a plain string with no date converter, so the caller formats
        /// it. Left alignment with '0' appends zeros on the right of a short value.
        /// </summary>
        [FieldFixedLength(8)] [FieldAlign(AlignMode.Left, '0')] public string DataLimiteDesconto;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto;

        [FieldFixedLength(11)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos6;
        
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;

        /// <summary>
        /// Two columns (219-220), while the matching type field for the sacador uses only one.
        /// </summary>
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public int TipoDocumentoSacado;
        [FieldFixedLength(14)] [FieldAlign(AlignMode.Right, '0')] public string DocumentoSacado;
        [FieldFixedLength(40)] [FieldAlign(AlignMode.Left, ' ')] public string NomeSacado;
        [FieldFixedLength(40)] [FieldAlign(AlignMode.Left, ' ')] public string EnderecoSacado;
        [FieldFixedLength(12)] [FieldAlign(AlignMode.Left, ' ')] public string BairroSacado;
        [FieldFixedLength(8)] [FieldAlign(AlignMode.Right, '0')] public string CepSacado;
        [FieldFixedLength(15)] [FieldAlign(AlignMode.Left, ' ')] public string CidadeSacado;
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Left, ' ')] public string EstadoSacado;
        [FieldFixedLength(40)] [FieldAlign(AlignMode.Left, ' ')] public string Mensagem;
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string PrazoProtesto;
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string CodigoMoeda;
        /// <summary>
        /// Columns 395-400 close the 400-character line. For example, 7 is written as "000007".
        /// </summary>
        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public int SequencialArquivo;
    }
}
