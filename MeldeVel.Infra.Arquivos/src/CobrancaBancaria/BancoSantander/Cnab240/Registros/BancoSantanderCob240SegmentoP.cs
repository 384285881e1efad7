/*
 * Lays out the detail line with record type "3" and segment letter "P" as 44 fields totalling 240
 * columns for FileHelpers. Columns follow declaration order, and FieldAlign pads each value to its
 * width. The four decimal amounts are turned into text by Conversores.TwoDecimalsConverter and
 * DataVencimento and DataEmissao by the ddMMyyyy date converter. DataJuros, JurosDia and the
 * discount date are plain strings that the caller must already have formatted.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoSantanderCob240SegmentoP
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// Record type "3" in column 8 is shared by segments P, Q, R and S, and the letter in
        /// column 14 tells them apart.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Five digits, zero-filled, so "12" is written "00012".
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// Has no FieldAlign, so the letter is written as is; keeping the default is what marks the
        /// line as segment P.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "P";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Check-digit fields align right with spaces, so an empty value writes a blank rather than
        /// "0".
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string AgenciaDigito;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoContaCorrente;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCobranca;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoContaCobranca;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

        /// <summary>
        /// Thirteen digits, zero-filled on the left, so "4567" is written "0000000004567".
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string TipoCobranca;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FormaDeCadastramento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string TipoDocumento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// Left-aligned text, so it gets trailing spaces rather than the leading zeros of the
        /// numeric fields.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        /// <summary>
        /// A DateTime, so FileHelpers formats it as ddMMyyyy, unlike DataJuros and DataDesconto1,
        /// which arrive as text.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Conversores.TwoDecimalsConverter produces the 15-column text here and for
        /// ValorDesconto1, ValorIof and ValorAbatimento, so changing that converter changes all
        /// four columns.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo; 

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobranca;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobrancaDac;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EspecieTitulo;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceito;

        /// <summary>
        /// DateTime cannot be null, so an unset DataEmissao still writes its default, "01010001".
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataEmissao;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoJuros;

        /// <summary>
        /// A date kept as text, so the caller must supply the eight digits already in order; an
        /// empty value becomes "00000000".
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataJuros;

        /// <summary>
        /// An amount kept as text, so no converter or decimal rounding applies, and the digits
        /// supplied are zero-filled to 15.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string JurosDia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto1;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto1;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto1;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorIof;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;

        /// <summary>
        /// Free text in 25 columns, left-aligned and filled with trailing spaces.
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoProtesto;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasProtesto;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBaixaDevolucao;

        /// <summary>
        /// Three digits, zero-filled, so "30" becomes "030".
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasParaBaixaDevolucao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoeda;

        /// <summary>
        /// The last eleven columns, 230–240, written as spaces when empty.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string UsoDoBanco;
    }
}
