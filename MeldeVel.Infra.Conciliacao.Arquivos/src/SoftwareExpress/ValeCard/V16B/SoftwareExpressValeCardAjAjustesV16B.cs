/*
 * Describes one fixed-width adjustment line of 168 characters, which FileHelpers fills field by
 * field in declaration order, so the widths here
 * (2+15+12+8+2+12+8+6+1+8+1+1+3+30+11+11+11+3+6+11+6) fix every offset. Reordering, adding or
 * resizing a field shifts all the columns after it, and in the attribute's default exact-length
 * mode a line of any other length is rejected.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.ValeCard.V16B
{
    [FixedLengthRecord]
    public class SoftwareExpressValeCardAjAjustesV16B
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroPv;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        /// <summary>
        /// DataTransacaoOriginal refers back to the original sale, while DataTransacao and
        /// HoraTransacao below hold the adjustment's own moment; both dates stay as raw
        /// eight-character text.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataTransacaoOriginal;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroParcela;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsuAjuste;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataTransacao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraTransacao;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoLancamento;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLancamento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeioCaptura;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoAjuste;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoAjuste;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoMotivoAjuste;

        /// <summary>
        /// The three amounts sit at columns 110–120, 121–131 and 132–142, and each one is turned
        /// into a Decimal by Convert2Decimal instead of being kept as text.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public Decimal ValorBrutoAjuste;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public Decimal ValorDescontoAjuste;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public Decimal ValorLiquidoAjuste;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Unlike the numeric fields around it, the account is left-aligned and padded with spaces
        /// when written.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaCorrente;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
