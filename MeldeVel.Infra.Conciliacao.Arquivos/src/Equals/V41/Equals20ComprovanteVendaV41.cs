/*
 * Describes a fixed-width sales receipt line for FileHelpers, holding the sale's identifiers, its
 * totals, first-installment and remaining-installment amounts, and then conciliation text fields.
 * Fields are cut in declaration order, so each width fixes the start of every later field.
 * Sequencia lives only on the object.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Equals.V41
{
    using System;
    using FileHelpers;
    using MeldeVel.Infra.Tipos.Extensoes;

    /// <summary>
    /// The full width is 604 characters; AllowLessChars lets a line end early within its last
    /// field, here CampoLivre.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowLessChars)]
    public class Equals20ComprovanteVendaV41
    {
        /// <summary>
        /// Hidden from FileHelpers, so reading leaves it at 0.
        /// </summary>
        [FieldHidden]
        public int Sequencia;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Nsr;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDaVenda;

        /// <summary>
        /// Kept as 6 raw characters rather than parsed, so no time validation happens here, and
        /// DataDaVenda, parsed from yyyyMMdd, carries no time of day.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public String HoraDaVenda;

        /// <summary>
        /// Identifier fields such as this one are strings with right zero alignment, so a written
        /// value shorter than 50 characters is padded on the left with zeros, e.g. "123" becomes 47
        /// zeros followed by 123.
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Cupom;

        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Pedido;

        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Right, '0')]
        public String IdContabil;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NumeroAutorizacao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NumeroNsu;

        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NumeroTid;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NumeroTerminal;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NumeroDeParcelas;

        /// <summary>
        /// Each 15-character amount, and the 5-character percentage, is converted by
        /// Convert2Decimal in the same way.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBruto;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorComissao;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal PercentualComissao;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;

        /// <summary>
        /// The first-installment and remaining-installment groups are three 15-character amounts
        /// each, occupying columns 334–423 of the same line.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoParcela1;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorComissaoParcela1;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoParcela1;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoDemaisParcela;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorComissaoDemaisParcela;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoDemaisParcela;

        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Obervacao;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String SituacaoConciliacao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String DocumentoCliente;

        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String MotivoDaJustificativa;

        /// <summary>
        /// OptionalField is the serialization attribute from System.Runtime.Serialization, not a
        /// FileHelpers one; its 60 characters still count toward the 604-character width.
        /// </summary>
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldFixedLength(60)]
        [System.Runtime.Serialization.OptionalField()]
        public String CampoLivre;
    }
}
