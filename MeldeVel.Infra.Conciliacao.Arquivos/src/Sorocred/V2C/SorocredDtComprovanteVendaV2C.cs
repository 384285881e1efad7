/*
 * Maps one detail record of the V2C fixed-width layout onto fields that FileHelpers fills by
 * position, each field starting where the previous one ends. The widths add up to 180 characters,
 * matching the header and trailer layouts. The four amount fields are typed decimal and pass
 * through Convert2Decimal. Every other value, including dates, times and the instalment count,
 * stays a raw string for callers to interpret.
 */
using FileHelpers;

using MeldeVel.Infra.Tipos.Extensoes;




namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sorocred.V2C
{
    /// <summary>
    /// FileHelpers takes fields in declaration order, so reordering a field or changing its width
    /// shifts every later one; the sum has to stay at 180.
    /// </summary>
    [FixedLengthRecord]
    public class SorocredDtComprovanteVendaV2C
    {
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroPv;

        [FieldFixedLength(14), FieldAlign(AlignMode.Left, ' ')]
        public string CnpjEstabelecimento;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left, ' ')]
        public string Contrato;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataTransacao;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string HoraTransacao;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string NrParcelas;

        /// <summary>
        /// These ten characters go through Convert2Decimal, not a plain decimal parse; the two
        /// instalment amounts below use the same converter on eight characters.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal VendaBruta;

        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal VendaLiquida;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Produto;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataLancamento;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoLancamento;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoParcela;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoParcela;

        /// <summary>
        /// Kept as a 16-character string so leading zeros survive, which an integer type would
        /// drop.
        /// </summary>
        [FieldFixedLength(16), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoCartao;

        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string Autorizacao;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string MeioCaptura;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string NumeroBordero;

        /// <summary>
        /// Twelve filler characters padded with spaces, kept so SequencialRegistro still starts at
        /// offset 174 (162 + 12).
        /// </summary>
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, ' ')]
        public string Reservado;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
