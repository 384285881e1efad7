/*
 * Maps the N detail variant that carries an assessment period, a reference number, and principal,
 * fine and interest amounts onto FileHelpers positional fields. Its first 134 columns match the
 * other N records field for field, so code that fills the common part of one variant can fill the
 * others. Only the fields after column 134 differ in kind and width, and they alone tell this
 * variant apart.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240.Registros.Lote3
{
    /// <summary>
    /// N segment with a full-date period, a reference number and principal, fine and interest, 240
    /// columns: up to column 134 it matches N1, then 8+17+15+15+15+8+18+10 (the record type and
    /// segment letter are in columns 8 and 14).
    /// </summary>
    [FixedLengthRecord()]
    public class BankOfAmerica240SegmentoN2
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoCompensacao;
        
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;
        
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "3";

        /// <summary>
        /// Columns 9 to 13, zero-filled: the third record of a lot becomes "00003".
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialLote;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string Segmento = "N";

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoMovimento;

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
        /// Columns 88 to 95 as day, month and four-digit year, the same as in every N variant.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataPagamento;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPagamento;

        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoReceita;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoContribuinte;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoContribuinte;

        /// <summary>
        /// Left-aligned int, so a single digit is followed by a blank rather than preceded by a
        /// zero.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public int IdentificacaoTributo;
        
        /// <summary>
        /// Columns 135 to 142, written in full as ddMMyyyy, unlike the six-column month-year
        /// competence that N1 keeps at the same place.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime PeriodoApuracao;

        /// <summary>
        /// Columns 143 to 159, zero-filled on the left: "123" gains 14 leading zeros.
        /// </summary>
        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0')]
        public string NumeroReferencia;

        /// <summary>
        /// Columns 160 to 174. Each of the three amounts is 15 wide and zero-filled after
        /// TwoDecimalsConverter formats it.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPrincipal;

        /// <summary>
        /// Columns 175 to 189. The fine comes before interest here while N4 puts interest first, so
        /// copying between variants must match fields by name, not by position.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMulta;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorJuros;

        /// <summary>
        /// Columns 205 to 212, after the three amounts. The 18 blanks that follow fill columns 213
        /// to 230.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;

        [FieldFixedLength(18), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
