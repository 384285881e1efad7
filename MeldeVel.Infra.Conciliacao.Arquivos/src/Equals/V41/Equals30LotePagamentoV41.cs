/*
 * Describes a fixed-width payment batch line for FileHelpers. It repeats the first 97 columns of
 * the sales batch layout, then adds the payment date, installment number, bank details, three
 * settlement amounts and text fields. Fields are cut in declaration order; Sequencia is declared
 * last but hidden, so it takes no columns.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Equals.V41
{
    /// <summary>
    /// The full width is 364 characters; AllowLessChars accepts a line that ends early in its last
    /// field, DescricaoDoProduto.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowLessChars)]
    public class Equals30LotePagamentoV41
    {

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
        /// This and the other 15-character amounts, plus the 5-character percentage, are converted
        /// by Convert2Decimal.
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

        /// <summary>
        /// Sits between DataPagamento and Banco in columns 156–157, so the bank details start at
        /// column 158 rather than at 156 as in the sales batch line.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NumeroDaParcela;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Banco;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Agencia;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Conta;

        /// <summary>
        /// The three settlement amounts occupy columns 180–224, right after the 14-character
        /// account.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoLiquidacao;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorComissaoLiquidacao;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoLiquidacao;

        /// <summary>
        /// Unlike IdContabil on the receipt line, this one is left-aligned, so writing pads it with
        /// trailing spaces.
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String IdContabil;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String NomeAdquirente;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String NemeDaBandeira;

        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String DescricaoDoProduto;

        /// <summary>
        /// FieldHidden keeps it out of the 364 columns whatever its position in the class; reading
        /// leaves it at 0.
        /// </summary>
        [FieldHidden]
        public int Sequencia;
    }
}
