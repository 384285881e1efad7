/*
 * Maps the N detail variant for state or municipal taxes onto FileHelpers positional fields. It
 * starts with the same 134 columns as the other N records, then adds a due date, a municipality,
 * an active debt, a reference month, an installment and three amounts. The amounts use two widths:
 * 15 for the revenue and 14 for interest and fine. Each is zero-filled on the left to its own
 * width after TwoDecimalsConverter formats it, so a value that fits the revenue field can still
 * overflow interest.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240.Registros.Lote3
{
    /// <summary>
    /// N segment for state or municipal taxes, 240 columns: up to column 134 it matches N1, then
    /// 8+12+13+6+13+15+14+14+1+10 (the record type
    /// and segment letter are in columns 8 and 14).
    /// </summary>
    [FixedLengthRecord()]
    public class BankOfAmerica240SegmentoN4
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoCompensacao;
        
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;
        
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "3";

        /// <summary>
        /// Columns 9 to 13, this record's place within its lot, zero-filled to five digits.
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
        /// Columns 133 to 134, left-aligned with blanks, so a one-digit code is followed by a
        /// space.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public int IdentificacaoTributo;

        /// <summary>
        /// Columns 135 to 142, the due date as day, month and four-digit year. N2 puts its
        /// assessment period here instead.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Columns 143 to 154, zero-filled on the left, so a seven-digit code gains five leading
        /// zeros.
        /// </summary>
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMunicipio;

        /// <summary>
        /// Columns 155 to 167, zero-filled to 13 characters.
        /// </summary>
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        public string DividaAtiva;

        /// <summary>
        /// Columns 168 to 173, month then four-digit year with no day.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "MMyyyy")]
        public DateTime DataReferencia;

        /// <summary>
        /// Columns 174 to 186, zero-filled on the left like the other identifying numbers.
        /// </summary>
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        public string ParcelaNotificacao;

        /// <summary>
        /// Columns 187 to 201, 15 wide like the shared payment amount.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorReceita;

        /// <summary>
        /// Columns 202 to 215, one column narrower than the revenue. Interest precedes fine here,
        /// the reverse of N2.
        /// </summary>
        [FieldFixedLength(14), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorJuros;
        
        /// <summary>
        /// Columns 216 to 229. Widening this or the interest field without shrinking another pushes
        /// the occurrences past column 240.
        /// </summary>
        [FieldFixedLength(14), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMulta;

        /// <summary>
        /// A single blank closes the record at column 230, before the occurrences.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Columns 231 to 240, the same occurrences area used by the other N variants and by the
        /// lot header.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
