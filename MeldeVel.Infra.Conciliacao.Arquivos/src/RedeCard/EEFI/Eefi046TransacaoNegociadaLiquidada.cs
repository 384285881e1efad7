/*
 * Binds one settled negotiated-transaction line to twenty-four fixed-width fields. Twenty required
 * fields span 173 characters. Four optional trailing fields extend the line up to 204 characters,
 * and shorter lines simply leave them unset. Widths are applied in declaration order, so every
 * offset depends on all earlier fields. The two amounts are 17 characters wide rather than the 15
 * used by the other records, and both go through Convert2Decimal. Every date, identifier and code
 * is kept as a string, so leading zeros survive and no date parsing happens.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEFI
{
    /// <summary>
    /// Eefi046TransacaoNegociadaLiquidada no formato CMP 
    /// </summary>
    [FixedLengthRecordAttribute()]
    public class Eefi046TransacaoNegociadaLiquidada
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPv;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DocReferencia;

        /// <summary>
        /// 17-character amount, two wider than the amounts in the other records, converted by
        /// Convert2Decimal.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Tipos.Extensoes.Convert2Decimal))]
        public decimal ValorOrigemC;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOrigemC;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPvOriginal;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRvOriginal;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataRvOriginal;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoTransacao;

        /// <summary>
        /// Here Bandeira is a required single character padded with a space on write, not an
        /// optional trailing field.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Bandeira;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoNegociacao;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContratoNegociacao;

        /// <summary>
        /// Kept as a 15-character string so that leading zeros are preserved.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CnpjParceiro;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DocumentoNegociacao;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Tipos.Extensoes.Convert2Decimal))]
        public decimal ValorNegociacao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataNegociacao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLiquidacao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Left-aligned with zero padding, so a shorter account value written back is filled with
        /// zeros on its right.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Conta;

        /// <summary>
        /// First of four optional trailing fields: a line ending at column 173 still parses. Each
        /// later optional field is filled only if the line reaches it.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        [FieldOptional()]
        public string StatusCredito;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        [FieldOptional()]
        public string NumeroParcela;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, '0')]
        [FieldOptional()]
        public string DataOriginalContrato;

        /// <summary>
        /// Last field, 19 characters at columns 186 to 204, present only on full-length lines.
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Left, '0')]
        [FieldOptional()]
        public string NumeroDoContratoCip;
    }
}
