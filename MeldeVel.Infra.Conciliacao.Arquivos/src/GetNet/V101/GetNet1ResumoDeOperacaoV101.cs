/*
 * Reads one summary line of the file into typed fields through FileHelpers, where attribute order
 * gives column order. With ExactLength, a line must match the summed widths of 400 columns or
 * FileHelpers rejects it. Most money fields go through the Convert2Decimal converter from the
 * imported extensions namespace, counts are read as int, and dates stay as text.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V101
{
    [FixedLengthRecord(FixedMode.ExactLength)]

    public class GetNet1ResumoDeOperacaoV101
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDaFilial;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Produto;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FormaDeCaptura;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoRv;

        /// <summary>
        /// DataRv, DataDoPagamento and DataOriginalRv stay as eight-character strings, unlike the
        /// header and sale records, which parse their dates, so no date check happens while this
        /// record is read.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataRv;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoPagamento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Zeros and Zeros2 to Zeros6 are filler columns that still need their widths so the fields
        /// after them land at the right offsets; for example, Zeros takes columns 56 to 66, which
        /// puts NumeroCvsAceitos at column 67.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        /// <summary>
        /// Read with the default int conversion rather than a custom converter, so the nine digits
        /// become a plain count.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroCvsAceitos;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroCvsRejeitados;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBruto;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTarifa; 

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaDesconto;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorRejeicao;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorCredito;

        /// <summary>
        /// Unlike the other twelve-column amounts, this one has no FieldConverter and is read with
        /// the default decimal conversion.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal Zeros2;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoPagamento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroParcelaRv;

        /// <summary>
        /// QuantidadeParcelaRv is an int while NumeroParcelaRv above stays text, so only the count
        /// is converted.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeParcelaRv;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoPv;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Zeros3;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOriginalRv;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal Zeros4;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal Zeros5;
        
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroControleCobranca;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoAluguelEServico;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros6;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Moeda;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificadorBaixaCobrancaServico;

        /// <summary>
        /// A one-character sign kept as text; the amounts above are parsed without it, so applying
        /// the sign is left to whoever uses the record.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SinalTransacaoOuAjuste;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoContaPagamento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ChaveUR;

        /// <summary>
        /// The last 67 columns, 334 to 400, closing the 400-column line.
        /// </summary>
        [FieldFixedLength(67)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string UsoGetNet;
    }
}
