/*
 * Maps one 400-character detail line of a DDA return file, carrying settlement data for a payable,
 * onto public fields that FileHelpers fills strictly in declaration order. The widths add up to
 * exactly 400 (1+2+14+8+... ending with the six-column sequence number at 395–400), so inserting,
 * removing or resizing any field shifts every later column. Text fields are either right-aligned
 * with zeros or left-aligned with spaces, which sets how short values are padded when written;
 * dates and amounts go through converters instead.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSafra.Cnb400.Registros
{
    [FixedLengthRecord]
    public class DdaSafra400RetornoLiquidacao
    {
        /// <summary>
        /// Header, detail and trailer types all start with this one-column code and all span 400
        /// columns, and no attribute here restricts the value.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistro;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoInscricao;
        /// <summary>
        /// Identifiers are kept as strings, so leading zeros stay as read and non-digit content
        /// does not cause a conversion error.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumInscricao;
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        /// <summary>
        /// Filler columns are mapped as strings only to keep later positions aligned; when written
        /// they are padded with spaces.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodAgencia;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoExclusivo;
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoFornecedor;
        /// <summary>
        /// Unlike the text fields around it, this is converted to an int, so its three columns must
        /// hold something the int conversion accepts.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public int TipoDocumento;
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumCompromisso;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SequenciaCompromisso;
        /// <summary>
        /// These two dates take eight columns each as day, month and four-digit year, unlike the
        /// six-column ddMMyy dates further on.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataPagamentoComp;
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimentoComp;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NegociacaoCompromisso;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoOperacao;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;
        /// <summary>
        /// Only two year digits are present, so the century comes from the two-digit-year handling
        /// of the date parsing, not from the file.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;
        /// <summary>
        /// Left alignment with '0' pads a short value with zeros on the right when written, e.g.
        /// "123" becomes "1230000000", unlike NumCompromisso above, which pads with spaces.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NumeroCompromisso;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BcoDestino;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroLote;
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaLote;
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;
        /// <summary>
        /// Occupies columns 153–165; this and the five other 13-column decimal amounts below use
        /// TwoDecimalsConverter, while the Zeros field sitting between them stays plain text.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right , '0')]
        public decimal ValorCompromisso;
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMulta;
        /// <summary>
        /// Kept as a string, so its content is never checked; an empty value is written as thirteen
        /// zeros.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto;
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPago;
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAutorizado;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoPagamento;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoDestino;
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDestino;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CompDestino;
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrente;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeAgenciaDestino;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumChequeDoc;
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeFornecedor;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SacadorAvalista;
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroLancamento;
        /// <summary>
        /// Stored as text so all eight zero-padded digits survive a round trip.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoIspb;
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaPagamento;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataPagamento;
        /// <summary>
        /// Right alignment with a space means an empty value is written as one blank, not a zero.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right , ' ')]
        public string CodMoeda;
        /// <summary>
        /// Columns 395–400, parsed as an int and zero-padded to six digits on write, e.g. 42
        /// becomes 000042; the trailer record ends with the same field.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumSequencial;
    }
}
