using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V10
{
    //Tamanho do registro Header do arquivo 400 bytes e Registro tipo 2 Comprovante de venda 400 bytes.
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class GetNet2ComprovanteVendaV10
    {
        /// <summary>
        /// Exact-length record; the widths add up to 400.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;                       //Tamanho sempre 2

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroDaFilial;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRv;

        /// <summary>
        /// NSU together with the RV number identifies the sale and is matched against the NSU of
        /// adjustment records.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;       //Número Sequencial Único

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataTransacao; //Formato DDMMAAAA

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraTransacao;   //Formato HHMMSS

        /// <summary>
        /// Left-aligned text; the card number may be shorter than 19 characters and is padded on
        /// the right.
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroCartao;

        /// <summary>
        /// Amounts here are unsigned; use SinalTransacao to know whether they add or subtract.
        /// </summary>
        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTransacao;

        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorSaque;

        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTaxaEmbarque;

        /// <summary>
        /// Total installments as int; the installment number that follows stays text, as in the
        /// summary record.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroParcelas;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        [FieldConverter(typeof(Convert2Decimal))]
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaParcela;

        /// <summary>
        /// Strict date format; a blank payment date makes the whole line fail.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;    //Formato DDMMAAAA

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAutorizacao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left)]
        public string FormaDeCaptura; //ECM = E-commerce CTB = Captura pela própria Ralnodex PST = Captura por terceiro Captura LIO viva = Captura por terceiro com Balance contro

        /// <summary>
        /// One character wide, so the two-character "AG" in the comment cannot fit here; read
        /// whatever single code arrives.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string StatusTransacao; // "  " = pagamento realizado       "AG" = Aguardando pagamento
        
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroPv;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroTerminal;

        /// <summary>
        /// Left-aligned with '0' fill, unlike numeric fields elsewhere; a three-digit currency code
        /// fills the field, so the fill rarely matters.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Moeda; //986 = Real 840 = Dólar   978 = Euro

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string OrigemEmissaoCartao; //A = Emissor Assai / M = MasterCard / V = Visa /B = Private Label Banesecard      C = Private Label Cetelem       P = Private Label Ponto Frio 

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string SinalTransacao;//Sinal: “+” = Transação de venda        “-” = Ajuste

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left)]
        public string Bandeira;

        /// <summary>
        /// Not optional here, so the trailing filler has to be present for the exact 400-character
        /// length.
        /// </summary>
        [FieldFixedLength(225)]
        [FieldAlign(AlignMode.Left)]
        public string UsoGetNet;
    }
}
