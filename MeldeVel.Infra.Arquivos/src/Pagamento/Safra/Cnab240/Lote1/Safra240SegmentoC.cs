/*
 * Describes one fixed-width segment C detail line of a Safra CNAB 240 payment batch for
 * FileHelpers, which writes and reads the fields in declaration order, using each field's set
 * width and padding. Initialized fields preset the bank code, record type and segment letter.
 * Callers fill in the lot and sequence numbers, the tax and deduction amounts, and the payee's
 * branch and account.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240.Lote1
{
    [FixedLengthRecord]
    public class Safra240SegmentoC
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "422";

        /// <summary>
        /// Right-aligned with zero fill, so lot 1 is written as 0001.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "C";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Each amount passes through TwoDecimalsConverter, then is zero-padded on the left to 15
        /// characters.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDeIrrf;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDeIss;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDeIof;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDeOutrasDeducoes;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDeOutrosAcrescimos;

        /// <summary>
        /// Branch and account are strings but are zero-filled on the left, so branch 123 becomes
        /// 00123. Their check digits are padded with spaces instead.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaFavorecido;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string AgenciaFavorecidoDigito;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaFavorecido;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ContaFavorecidoDigito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string AgenciaContaFavorecidoDigito;

        /// <summary>
        /// Sits after the payee account rather than with the other amounts, and its place in the
        /// line comes from this declaration order.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDeInss;

        [FieldFixedLength(113)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
