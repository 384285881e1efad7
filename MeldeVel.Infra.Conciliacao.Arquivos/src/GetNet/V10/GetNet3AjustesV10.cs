using MeldeVel.Infra.Tipos.Extensoes;
using System;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V10
{
    //Tamanho do registro Header do arquivo 400 bytes e Registro tipo 3 Ajustes 400 bytes.
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class GetNet3AjustesV10
    {
        /// <summary>
        /// Widths sum to 400; variable length is allowed, so a line may end before the optional
        /// filler.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;                       //Tamanho sempre 3

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroDaFilial;           //PV GetNet que está enviando as vendas

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRv;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataRv;  //Formato DDMMAAAA. Data do RV quando o mesmo passou por conciliação da GETNET

        /// <summary>
        /// Strict ddMMyyyy date; for adjustments it matches the RV date.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataPagamento;    //Formato DDMMAAAA. Nos casos de ajuste será a mesma data do RV

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDocAjuste;

        /// <summary>
        /// Single filler column; it keeps later offsets aligned and must not be removed.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos;

        /// <summary>
        /// Decides whether ValorAjuste is a credit or a debit; the amount is unsigned.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string SinalAjuste; //Sinal: “+” = Transação de venda      “-” = Ajuste

        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAjuste;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string MotivoAjuste; //Motivo do ajuste

        /// <summary>
        /// Dates of the original sale are text, so blanks or zeros never fail parsing; convert them
        /// only after checking.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDaCarta;

        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoCartao;

        /// <summary>
        /// Together with NumeroNsu this points back to the sale record being adjusted.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRvOriginal;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataTrnasacaoOriginal;

        /// <summary>
        /// Unlike the other records, this status is numeric: 00 paid, 02 awaiting.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string StatusPagamento; // 00 = pagamento realizado       02 = Aguardando pagamento

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroTerminal;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataPagamentoOriginal;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Moeda; //986 = Real 840 = Dólar   978 = Euro

        /// <summary>
        /// Optional filler, so shorter lines still parse.
        /// </summary>
        [FieldFixedLength(246)]
        [FieldAlign(AlignMode.Left)]
        [FieldOptional] //Informação adicional que a adquirente queira adicionar.
        public string UsoGetNet;

    }
}
