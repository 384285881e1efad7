/*
 * Maps one 466-character fixed-width sale line onto fields through FileHelpers, parsing dates with
 * yyyyMMdd, amounts through Convert2Decimal and everything else as text. Fields are read and
 * written in declaration order, so inserting, removing or resizing one shifts every later field,
 * and the widths here must add up to the length of the lines being read.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V17e
{
    [FixedLengthRecord]
    public class LinxPayCvComprovanteVendaV17E
    {
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPv;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        /// <summary>
        /// DataDaTransacao and DataDoLancamento both use the yyyyMMdd pattern; eight characters
        /// that don't match it make the read of the line fail.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public System.DateTime DataDaTransacao;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string HoraDaTransacao;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeLancamento;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public System.DateTime DataDoLancamento;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeProduto;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string MeioDeCaptura;

        /// <summary>
        /// Each 11-character amount field here and below is handed to Convert2Decimal to become a
        /// decimal; the Right/'0' alignment only governs writing, where a shorter value is
        /// left-padded with zeros to the full 11 characters.
        /// </summary>
        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBruto;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDoDesconto;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;

        [FieldFixedLength(19), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoCartao;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        /// <summary>
        /// Unlike NumeroDaParcela just above, this is an int with no converter, so FileHelpers'
        /// default integer parsing applies and the two characters must form a number; on write, 3
        /// becomes "03".
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int NumeroParcelas;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsuDaParcela;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoParcela;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDoDescontoParcela;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoParcela;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(11), FieldAlign(AlignMode.Left, ' ')]
        public string Conta;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoAutorizacao;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Bandeira;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Produto;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaInterchange;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAdministracao;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaInterchangePacela;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAdministracaoParcela;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorRedutorMFronteira;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAntecipacao;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoAntecipacao;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeTransacao;

        /// <summary>
        /// Thirty characters wide here, where the cancellation record gives this field 19.
        /// </summary>
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoPedido;

        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string SiglaPais;

        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroTerminal;

        /// <summary>
        /// Filler of 43 characters that must stay declared: dropping it would move TransacaoId from
        /// zero-based offset 356 to 313 and misread every field after it.
        /// </summary>
        [FieldFixedLength(43), FieldAlign(AlignMode.Left, ' ')]
        public string Reservado;

        [FieldFixedLength(68), FieldAlign(AlignMode.Left, ' ')]
        public string TransacaoId;

        [FieldFixedLength(36), FieldAlign(AlignMode.Left, ' ')]
        public string PagamentoId;

        /// <summary>
        /// Last six characters of the line, at zero-based offsets 460 to 465, which close the
        /// 466-character layout.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequenciaRegistro;
    }
}
