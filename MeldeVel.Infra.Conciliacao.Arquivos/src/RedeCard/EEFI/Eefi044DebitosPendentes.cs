/*
 * Binds one pending-debit line to twenty-seven fixed-width fields. The twenty-five required fields
 * cover 286 characters, and two optional ones extend the line to 291. FileHelpers takes widths
 * strictly in declaration order, so every column position depends on all the fields above it.
 * Unlike the credit-adjustment record, every date here stays as raw eight-character text and is
 * never parsed. A malformed date therefore passes through the read, and interpreting it is left to
 * whatever consumes the record. Amounts are the only converted values, and all of them go through
 * Convert2Decimal.
 */
using FileHelpers;


namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEFI
{
    /// <summary>
    /// Eefi044DebitosPendentes no formato CMP 
    /// </summary>
    [FixedLengthRecord]
    public class Eefi044DebitosPendentes
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPv;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaOrdemDeDebito;

        /// <summary>
        /// Kept as an eight-character string with no date conversion, so its content is not
        /// validated on read.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDaOrdemDeDebito;

        /// <summary>
        /// A 15-character amount converted by the custom Convert2Decimal converter; the scale
        /// depends on that converter.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Tipos.Extensoes.Convert2Decimal))]
        public decimal ValorDaOd;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MovitoDoAjuste;

        [FieldFixedLength(28)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DescricaoDoAjuste;

        /// <summary>
        /// Kept as a 16-character string so that leading zeros and the exact text are preserved.
        /// </summary>
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoCartao;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoNsu;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDaTransacaoCv;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAutorizacao;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Tipos.Extensoes.Convert2Decimal))]
        public decimal ValorDaTransacaoOriginal;

        /// <summary>
        /// The only integer column here: nine digits, at most 999999999, which fits in an int.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDoRvOriginal;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoRvOriginal;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPvOriginal;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaCarta;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDaCarta;

        /// <summary>
        /// Alphanumeric process number, left-aligned and padded with spaces when written.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NrProcessoChargeback;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MesDeReferencia;

        /// <summary>
        /// The paid amount is followed by its date and then the pending amount, each of them
        /// required.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Tipos.Extensoes.Convert2Decimal))]
        public decimal ValorPago;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoPagamento;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Tipos.Extensoes.Convert2Decimal))]
        public decimal ValorPendente;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NrProcessoRentencao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoMeioDeRentencao;

        [FieldFixedLength(28)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MeioDeCompensacao;

        /// <summary>
        /// Optional: lines that end at column 286 still parse, leaving Bandeira and MotivoAjuste
        /// unset. Both must stay last for that to work.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, '0')]
        [FieldOptional()]
        public string Bandeira;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional()]
        public string MotivoAjuste;
    }
}
