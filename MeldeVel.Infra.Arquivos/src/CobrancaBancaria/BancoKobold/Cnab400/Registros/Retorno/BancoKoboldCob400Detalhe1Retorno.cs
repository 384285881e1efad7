/*
 * Maps one 400-column detail line of a CNAB 400 return file onto fields that FileHelpers fills by
 * position. The due and issue dates become DateTime values and the amounts become decimals.
 * Identifiers, codes and the remaining dates stay as text.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoKobold.Cnab400.Registros.Retorno
{
    /// <summary>
    /// Return detail line of 400 columns; field order and widths must match the bank's layout
    /// exactly, since FileHelpers slices the line by position.
    /// </summary>
    [FixedLengthRecord]
    public class BancoKoboldCob400Detalhe1Retorno
    {
        /// <summary>
        /// Defaults to "1", the detail record type.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        #region Campos
        /// <summary>
        /// Columns 2 to 22, right after the one-column record type.
        /// </summary>
        [FieldFixedLength(21)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        /// <summary>
        /// Columns 23 to 30; right alignment with zero padding means a shorter agreement number is
        /// written with leading zeros.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;
        /// <summary>
        /// Columns 31 to 62.
        /// </summary>
        [FieldFixedLength(32)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;
        /// <summary>
        /// Columns 63 to 72, zero-padded on the left like the agreement number.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;
        [FieldFixedLength(36)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos3;
        /// <summary>
        /// Columns 109 to 110, holding the two-character occurrence code.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Ocorrencia;
        /// <summary>
        /// Columns 111 to 116, kept as text so it is never converted to a date.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrencia;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        /// <summary>
        /// Columns 120 to 125, converted with only two year digits.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public System.DateTime DataVencimento;
        /// <summary>
        /// Amounts use TwoDecimalsConverter, so the 13 digits hold the value in cents.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;
        /// <summary>
        /// Columns 139 to 148.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NumeroDocumento;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos4;
        /// <summary>
        /// Columns 150 to 155.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public System.DateTime DataEmissao;
        [FieldFixedLength(71)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos5;
        /// <summary>
        /// Columns 227 to 278 hold four amounts in a row, 13 columns each, all in cents.
        /// </summary>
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
        public decimal ValorPago;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJuros;

        /// <summary>
        /// Kept as text rather than a date, so an all-zero or blank payment date does not fail
        /// parsing.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataPagamento;
        /// <summary>
        /// Columns 285 to 301.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos6;
        /// <summary>
        /// Columns 302 to 305, holding four characters of rejection reason.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MotivoRejeicao;
        [FieldFixedLength(89)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

        /// <summary>
        /// Columns 395 to 400 close the line, so the widths above must total exactly 394.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
        #endregion
    }
}
