using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V10
{
    //Tamanho do registro Header do arquivo 400 bytes e Registro tipo 1 Resumo de operação 400 bytes.
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class GetNet1ResumoDeOperacaoV10
    {
        /// <summary>
        /// Exact-length record: widths sum to 400, and any line of another length is rejected, not
        /// padded.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;                       //Tamanho sempre 1

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroDaFilial;           //PV GetNet que está enviando as vendas

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string Produto; //Tipo de credito e outros.

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left)]
        public string FormaDeCaptura; //ECM = E-commerce CTB = Captura pela própria Ralnodex PST = Captura por terceiro Captura LIO viva = Captura por terceiro com Balance control

        /// <summary>
        /// Text, not a number, so leading zeros survive and match the same key in type 2 and type 3
        /// records.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoRv;

        /// <summary>
        /// Both dates use the strict ddMMyyyy converter; an all-blank date on a pending line would
        /// throw.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataRv;  //Formato DDMMAAAA. Data do RV quando o mesmo passou por conciliação da GETNET

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;    //Formato DDMMAAAA

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;          //Banco que a adquirente irá efetuar o pagamento

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;        //Agência que a adquirente irá efetuar o pagamento

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;      //Conta corrente que a adquirente irá efetuar o pagamento

        /// <summary>
        /// Parsed as int; nine digits always fit, but a blank field would fail conversion.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroCvsAceitos;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroCvsRejeitados;

        /// <summary>
        /// Convert2Decimal is applied to every 12-digit amount in this record; assuming it places
        /// two implied decimals, "000000012345" reads as 123.45. The amounts carry no sign of their
        /// own.
        /// </summary>
        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorBruto;

        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLiquido;

        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTarifa;

        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTaxaDesconto;

        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorCredito;

        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorRejeicao;

        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorEncargos;

        /// <summary>
        /// Two characters: blanks mean paid and "AG" means awaiting payment, so trimming before
        /// comparing treats the paid value as empty.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string StatusPagamento; // "  " = pagamento realizado       "AG" = Aguardando pagamento

        /// <summary>
        /// Installment number is text while the total below is an int; compare them only after
        /// converting one side.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroParcelaRv; //Numero da parcela do recebivel 

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeParcelaRv; //Total de parcelas do recebivel

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroDoPv;  //Número do pedido;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroOrdemAntecipacao;  //Informação da Antecipação de RV: 

        /// <summary>
        /// Kept as text, unlike the other dates, so a blank value for RVs that were not prepaid
        /// does not break parsing.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOriginalRv; //Informação da Antecipação de RV: Data Original RV

        /// <summary>
        /// Prepayment fee and net value are only meaningful when the prepayment order number is
        /// filled.
        /// </summary>
        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal CustoOperacao; //Informação da Antecipação de RV: Tarifa

        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLiquidoRvAntecipacao; //Informação da Antecipação de RV: Valor liquido RV Antecipacao

        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroControleCobranca; //Informação da Antecipação de Serviço: Número Controle de Cobranca

        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLiquidoAluguelEServico; //Informação da Antecipação de Serviço: *Valor Liquido Aluguel e Serviço 

        /// <summary>
        /// Width 15 right-aligned with zeros; leading zeros belong to the value.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdCompensacao; //Número que identifica que uma transação ECMMPI

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Moeda; //986 = Real 840 = Dólar   978 = Euro

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string IdentificadorBaixaCobrancaServico; //Indicador para baixa do recebível de serviços Y= Baixado      Em branco=Não se aplica 

        /// <summary>
        /// Direction of the amounts: "+" is a sale, "-" an adjustment; the value fields themselves
        /// are unsigned.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string SinalTransacaoOuAjuste; //Sinal: “+” = Transação de venda      “-” = Ajuste

        /// <summary>
        /// Marked optional, but the record mode is exact length, so the line still has to be 400
        /// characters.
        /// </summary>
        [FieldFixedLength(114)]
        [FieldAlign(AlignMode.Left)]
        [FieldOptional] //Informação adicional que a adquirente queira adicionar.
        public string UsoGetNet;
    }
}
