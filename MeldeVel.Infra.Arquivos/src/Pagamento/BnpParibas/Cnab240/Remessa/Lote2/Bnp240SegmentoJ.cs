using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240.Remessa.Lote2
{
    /// <summary>
    /// One outgoing bill-payment line. Its columns match the segment J return up to position 224.
    /// </summary>
    [FixedLengthRecord]
    public class Bnp240SegmentoJ
    {
        [FieldFixedLength(3)] //posição 001 a 003
        public string CodigoDoBanco = "752";

        [FieldFixedLength(4)] //posição 004 a 007
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)] //posição 008 a 008
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)] //posição 009 a 013
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDoRegistroNoLote;

        [FieldFixedLength(1)] //posição 014 a 014
        [CampoObrigatorio]
        public string CodigoDoSegmento = "J";

        [FieldFixedLength(1)] //Posição 015 à 015
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInstrucao;

        /// <summary>
        /// Required together with TipoDaInstrucao. These two fields select the instruction that the
        /// bank carries out for this line.
        /// </summary>
        [FieldFixedLength(2)] //posição 016 a 017
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaInstrucao;

        [FieldFixedLength(2)] //posição 018 a 019
        public string CodigoDaMoeda = "09";

        /// <summary>
        /// The barcode digits are right-aligned and padded on the left with zeros up to 44
        /// characters.
        /// </summary>
        [FieldFixedLength(44)] //posição 020 a 063
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeBarras;

        [FieldFixedLength(30)] //posição 064 a 093
        public string NomeDoBeneficiario;

        [FieldFixedLength(8)] //posição 094 a 101 
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;

        /// <summary>
        /// The amounts are written with two implied decimals, so 99.90 becomes 9990 padded to
        /// fifteen digits.
        /// </summary>
        [FieldFixedLength(15)] //posição 102 a 116
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;

        [FieldFixedLength(15)] //posição 117 a 131
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeDesconto;

        [FieldFixedLength(15)] //posição 132 a 146
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeMultaEJuros;

        [FieldFixedLength(8)] //posição 147 a 154 
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15)] //posição 155 à 169
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(15)] //posição 170 a 184
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMoeda;

        [FieldFixedLength(16)] // seria para ser usado quando multa ou juros <> 0 -- posição 185 a 200
        public string NumeroDoDocumento;// o mesmo a ser enviado no seemento A 

        [FieldFixedLength(4)] //posição 201 a 204
        public string Filler;

        [FieldFixedLength(16)] //posição 205 a 220
        [FieldAlign (AlignMode.Right,'0')]
        public string NossoNumero;

        [FieldFixedLength(4)] //posição 221 a 224 
        public string Filler2;

        /// <summary>
        /// Ten characters here where the return record has four and six. The total still comes to
        /// 234 before the last field.
        /// </summary>
        [FieldFixedLength(10)] //posição 225 a 234    
        public string Filler3;

        /// <summary>
        /// A string field with zero padding, so an empty value is written as six zeros.
        /// </summary>
        [FieldFixedLength(6)] //posição 235 a 240    
        [FieldAlign(AlignMode.Right, '0')]
        public string Filler4;
    }
}
