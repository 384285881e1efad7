/*
 * Describes a fixed-width sales batch line for FileHelpers: each field takes the next run of
 * characters in declaration order, text fields keep their raw digits, dates use yyyyMMdd and money
 * amounts go through Convert2Decimal. Sequencia is carried on the object but not on the line.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Equals.V41
{
    using System;
    using FileHelpers;
    using MeldeVel.Infra.Tipos.Extensoes;

    /// <summary>
    /// A plain FixedLengthRecord requires each line to have exactly the full width, 267 characters
    /// here, unlike the header, which tolerates a short line.
    /// </summary>
    [FixedLengthRecord()]
    public class Equals10LoteVendaV41
    {
        /// <summary>
        /// FieldHidden keeps this out of parsing and writing, so it stays 0 after a read unless
        /// other code sets it.
        /// </summary>
        [FieldHidden]
        public int Sequencia;

        /// <summary>
        /// Occupies columns 1–2; when the record is written, right alignment pads a shorter value
        /// on the left with '0', so "1" becomes "01".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Nsr;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Lote;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String LoteAdquirente;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataLote;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoOperadora;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NumeroDaFilial;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Bandeira;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Produto;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NumeroParcelas;

        /// <summary>
        /// The 15 raw characters are handed to Convert2Decimal; the same converter handles the
        /// other two amounts and the 5-character percentage below.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBruto;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorComissao;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal PercentualComissao;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataPagamento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Banco;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Agencia;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Conta;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String NomeAdquirente;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String NemeDaBandeira;

        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String DescricaoDoProduto;
    }
}
