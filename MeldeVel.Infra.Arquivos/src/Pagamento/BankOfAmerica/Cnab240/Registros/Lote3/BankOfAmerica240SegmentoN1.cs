/*
 * Maps one N detail record onto positional fields for FileHelpers; this variant ends with a
 * month-year competence and three extra amounts. Money fields are formatted by
 * TwoDecimalsConverter, and its text is then zero-filled on the left to the field width. Dates use
 * fixed date formats. The lot number and the sequence within the lot place the record inside a lot
 * whose trailer counts and sums its details.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240.Registros.Lote3
{
    /// <summary>
    /// N segment with a six-column month-year competence and three extra amounts, 240 columns:
    /// 3+4+1+5+1+1+2+16+4+20+30+8+15+6+2+14+2+6+15+15+15+45+10.
    /// </summary>
    [FixedLengthRecord()]
    public class BankOfAmerica240SegmentoN1
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoCompensacao;
        
        /// <summary>
        /// Columns 4 to 7, matching the number of the lot header this record belongs to.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;
        
        /// <summary>
        /// Columns 8 and 14 hold "3" and "N" in every N variant; the layouts can only be told
        /// apart by the fields in between.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "3";

        /// <summary>
        /// Columns 9 to 13, the record's place within its lot: record 1 becomes "00001".
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialLote;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string Segmento = "N";

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoMovimento;

        /// <summary>
        /// Columns 16 to 17, left-aligned with blanks, unlike the zero-filled movement type in
        /// column 15.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoMovimento;

        [FieldFixedLength(16), FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeContribuinte;

        /// <summary>
        /// Columns 88 to 95 as day, month and four-digit year.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataPagamento;

        /// <summary>
        /// Columns 96 to 110. The converter's text is padded with leading zeros to 15 characters.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPagamento;

        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoReceita;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoContribuinte;

        /// <summary>
        /// Columns 119 to 132, zero-filled on the left, after the two-column inscription type in
        /// 117 to 118.
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoContribuinte;

        /// <summary>
        /// Columns 133 to 134. This int is left-aligned with blanks, so 3 comes out as "3" followed
        /// by a space, not as "03" like the inscription type.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public int IdentificacaoTributo;

        /// <summary>
        /// Columns 135 to 140 take the month then the four-digit year. The day of the month is not
        /// written.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "MMyyyy")]
        public DateTime DataCompetencia;

        /// <summary>
        /// Columns 141 to 155, then the other-entities amount in 156 to 170 and the monetary update
        /// in 171 to 185, all 15 wide.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTributo;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorOutrasEntidades;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal AtualizacaoMonetaria;

        /// <summary>
        /// Columns 186 to 230; with the ten occurrence columns this brings the record to 240.
        /// </summary>
        [FieldFixedLength(45), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
