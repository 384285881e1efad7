/*
 * Maps an adjustment line onto typed fields with FileHelpers. AllowVariableLength lets lines
 * differ from the summed width, and UsoGetNet is optional, so a line that ends after
 * ConteudoDinamico at column 286 still reads. Amounts go through Convert2Decimal, while every date
 * column stays as text.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V101
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]

    public class GetNet3AjustesV101
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDaFilial;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRv;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataRv;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataPagamento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDocAjuste;

        [FieldFixedLength(1)] //Preenchido com brancos
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// The sign is a separate column, and ValorAjuste is read without it, so a debit and a
        /// credit of the same amount parse to the same decimal.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SinalAjuste; 

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorAjuste;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MotivoAjuste;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDaCarta;

        /// <summary>
        /// The card number is kept as text in 19 columns, so leading zeros survive reading.
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoCartao;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRvOriginal;

        /// <summary>
        /// Same 12-column width as NumeroNsu in the sale record, so the two can be compared as
        /// strings of equal length.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataTrnasacaoOriginal; 

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string StatusPagamento;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroTerminal;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataPagamentoOriginal;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Moeda;

        /// <summary>
        /// Read as a decimal through Convert2Decimal, whereas the sale record keeps its commission
        /// column as a string.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorComissaoVenca;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificadorProximoProduto;

        [FieldFixedLength(118)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ConteudoDinamico;

        [FieldFixedLength(246)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string UsoGetNet;

    }
}
