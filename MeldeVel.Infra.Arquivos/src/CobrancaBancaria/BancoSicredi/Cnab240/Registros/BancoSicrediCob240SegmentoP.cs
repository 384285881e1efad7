/*
 * Maps one 240-character segment P detail line onto public fields that FileHelpers reads and
 * writes in declaration order, each field taking exactly the width in its attribute.
 * Numeric-looking text is zero-filled from the left, free text is space-filled on the right, and
 * two dates use the day, month, four-digit year pattern. Money amounts pass through
 * TwoDecimalsConverter. Because columns come only from field order and widths, moving, adding or
 * resizing a field shifts every later column.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab240.Registros
{
    /// <summary>
    /// FixedLengthRecord makes the engine cut lines by width alone, with no separators. The widths
    /// here add up to exactly 240, so any change must be balanced elsewhere to keep that length.
    /// </summary>
    [FixedLengthRecord]
    public class BancoSicrediCob240SegmentoP
    {
        /// <summary>
        /// The common header of every detail segment is bank (3), batch (4), record type (1),
        /// sequence in batch (5), segment letter (1) and blank (1), covering columns 1 to 15.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right,'0')]
        public string Banco;
        /// <summary>
        /// As an int, the batch number is formatted by the engine and then zero-filled to four
        /// columns, so batch 1 is written as 0001.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;
        /// <summary>
        /// A new instance already holds 3, so code that builds this segment does not have to set
        /// the record type.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string SequencialLote;
        /// <summary>
        /// A one-character value fills the field, so the pad letter P comes into play only for an
        /// empty value, and then it matches the default.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, 'P')]
        public string Segmento = "P";
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        /// <summary>
        /// Zero-filled on the left, so a one-digit movement code such as 1 is written as 01.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimento;
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;
        /// <summary>
        /// The account takes columns 24 to 35 and is zero-filled on the left, so 12345 becomes
        /// 000000012345.
        /// </summary>
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaConta;
        /// <summary>
        /// Columns 38 to 57 are left-aligned and space-filled, so the number starts at column 38
        /// with blanks after it. Segment T aligns the same field to the right.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoCarteira;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string FormaDeCadastroTitulo;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDocumento;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string EmissaoBoleto;//Registrada
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DistribuicaoBoleto;
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;
        /// <summary>
        /// Written as eight digits in columns 78 to 85. Because the field is a DateTime it cannot
        /// be blank, unlike the string date fields below.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0'), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;
        /// <summary>
        /// Columns 86 to 100 hold whatever text TwoDecimalsConverter produces, with zeros filling
        /// it out to 15 characters.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTitulo;
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaCobradora;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string EpecieDocumento;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Aceite;
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0'), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataEmissao;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoJuros;
        /// <summary>
        /// Unlike the due and issue dates, this date is plain text, so the caller supplies the
        /// eight characters. An empty value is written as eight zeros.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataJuros;
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJuros;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto1;
        /// <summary>
        /// Columns 143 to 150 use the same plain-text date handling as the interest date.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto1;
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto1;
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;
        /// <summary>
        /// This field is right-aligned but padded with spaces, so a short control number ends at
        /// column 220 with blanks in front of it.
        /// </summary>
        [FieldFixedLength(25), FieldAlign(AlignMode.Right, ' ')]
        public string NumeroControle;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoProtesto;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string DiasProtesto;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDevolucao;
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string DiasDevolucao;
        /// <summary>
        /// Currency in columns 228 and 229 is left-aligned with spaces rather than zero-filled like
        /// the other codes. Segment T zero-fills it.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Moeda;
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string NumeroContrato;
        /// <summary>
        /// This blank at column 240 closes the line. Alignment makes no difference for one
        /// character.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;
    }
}
