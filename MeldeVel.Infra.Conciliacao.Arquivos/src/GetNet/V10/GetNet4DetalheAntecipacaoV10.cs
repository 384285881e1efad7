using MeldeVel.Infra.Tipos.Extensoes;
using System;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V10
{
    //Tamanho do registro Header do arquivo 400 bytes e Registro tipo 4 Detalhe antecipação.
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class GetNet4DetalheAntecipacaoV10
    {
        /// <summary>
        /// Widths sum to 400; lines may be shorter since the last field is optional.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;                       //Tamanho sempre 4

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroDaFilial;           //PV GetNet que está enviando as vendas

        /// <summary>
        /// Both dates use the strict converter; blank dates on this record make the read fail.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataOperacao;  //Formato DDMMAAAA. Data do dia da Antecipação

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoCredito;    //Formato DDMMAAAA. Data do crédito da Antecipação

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDocAntecipacao;

        /// <summary>
        /// Gross, fee and net amounts use two implied decimals via Convert2Decimal.
        /// </summary>
        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorBrutoAntecipacao;

        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTaxaAntecipacao;

        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLiquidoAntecipacao;

        /// <summary>
        /// Monthly rate uses Convert7Decimal instead of two decimals; if it keeps seven implied
        /// places, "000000123456" reads as 0.0123456. Do not swap it with the amount converter.
        /// </summary>
        [FieldConverter(typeof(Convert7Decimal))]
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal TaxaAoMesOperacao;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroPv;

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
        /// The channel code tells which kind of prepayment this line describes.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left)]
        public string CanalAntecipacao; //AFD = Antecipação de função débito / ARC = Antecipação de recebíveis / ARP = Antecipação de RV Parcelado         / ASR = Antecipação de serviços.

        /// <summary>
        /// Blanks mean paid, "AG" awaiting; compare without trimming, or treat empty as paid.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string StatusPagamento; // "  " = pagamento realizado       "AG" = Aguardando pagamento

        [FieldFixedLength(266)]
        [FieldAlign(AlignMode.Left)]
        [FieldOptional] //Informação adicional que a adquirente queira adicionar.
        public string UsoGetNet;

    }
}
