using FileHelpers;

using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab240.Registros
{
    /// <summary>
    /// Partial-payment record, segment "Y". Its maximum and minimum limits each come as a pair: an
    /// amount with two decimals and a percentage with five.
    /// </summary>
    [FixedLengthRecord]
    public class BancoTornevioCob240SegmentoY53
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "Y";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional;

        /// <summary>
        /// Left-aligned with spaces, unlike the numeric codes beside it.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDePagamento;

        /// <summary>
        /// Two columns right-aligned with zeros. There is no converter on this field, unlike the
        /// amount fields.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal QuantidadePagamento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeValor;

        /// <summary>
        /// TipoDeValor sits just before this pair of fields and tells the reader which of the two
        /// applies.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMaximo;

        /// <summary>
        /// Same 15-column width as the amount above, but FiveDecimalsConverter gives the percentage
        /// more fractional places.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(FiveDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMaximoPercentual;

        /// <summary>
        /// This flag plays the same role for the minimum pair that follows.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeValorMinimo;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMinimo;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(FiveDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMinimoPercentual;

        [FieldFixedLength(185)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
