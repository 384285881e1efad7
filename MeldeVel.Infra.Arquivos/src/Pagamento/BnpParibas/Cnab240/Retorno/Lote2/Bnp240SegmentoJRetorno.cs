/*
 * Maps one Segmento J line of the Retorno layout as a FileHelpers fixed-length record, whose
 * fields are taken in declaration order with widths summing to 240. Up to position 224 its spans
 * match Bnp240SegmentoJ in the Remessa namespace, but several fields carry different names or
 * types for the same slot. The last ten characters, which Bnp240SegmentoJ leaves as filler, hold
 * five two-character return codes here.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240.Retorno.Lote2
{
    [FixedLengthRecord]
    public class Bnp240SegmentoJRetorno
    {
        [FieldFixedLength(3)] //Posição 001 à 003
        public string CodigoDoBanco = "752";

        [FieldFixedLength(4)] //Posição 004 à 007
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)] //Posição 008 à 008
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)] //Posição 009 à 013
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDoRegistroNoLote;

        [FieldFixedLength(1)] //Posição 014 à 014
        public string CodigoDoSegmento = "J";

        /// <summary>
        /// A one-character string here, where Bnp240SegmentoJ declares the same slot as an int.
        /// </summary>
        [FieldFixedLength(1)] //Posição 015 à 015
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDaInstrucao;

        [FieldFixedLength(2)] //Posição 016 à 017
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaInstrucao;

        [FieldFixedLength(2)] //Posição 018 à 019
        public string CodigoDaMoeda = "09";

        [FieldFixedLength(44)] //Posição 020 à 063
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeBarras;

        [FieldFixedLength(30)] //Posição 064 à 093
        public string NomeDoBeneficiario;

        /// <summary>
        /// Both dates, at 094 to 101 and 147 to 154, use the ddMMyyyy pattern, so those eight
        /// characters must form a valid day, month and year for the line to convert into DateTime.
        /// </summary>
        [FieldFixedLength(8)] //Posição 094 à 101
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;

        /// <summary>
        /// This ValorDoPagamento sits in the 102 to 116 slot that Bnp240SegmentoJ names
        /// ValorDoTitulo; the amount in 155 to 169 is ValorDoPagamento2.
        /// </summary>
        [FieldFixedLength(15)] //Posição 102 à 116
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(15)] //Posição 117 à 131
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeDesconto;

        /// <summary>
        /// ValorDeMulta holds the 132 to 146 slot that Bnp240SegmentoJ names ValorDeMultaEJuros.
        /// </summary>
        [FieldFixedLength(15)] //Posição 132 à 146
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeMulta;

        [FieldFixedLength(8)] //Posição 147 à 154
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15)] //Posição 155 à 169
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento2;

        [FieldFixedLength(15)] //Posição 170 à 184
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMoeda;

        /// <summary>
        /// NumeroDoDocumento and NossoNumero have no FieldAlign here, while Bnp240SegmentoJ
        /// zero-fills NossoNumero.
        /// </summary>
        [FieldFixedLength(16)] //Posição 185 à 200
        public string NumeroDoDocumento;

        [FieldFixedLength(4)] //Posição 201 à 204
        public string Filler;

        [FieldFixedLength(16)] //Posição 205 à 220
        public string NossoNumero;

        [FieldFixedLength(4)] //Posição 221 à 224
        public string Filler2;

        /// <summary>
        /// Six characters here against ten in Bnp240SegmentoJ, which leaves 231 to 240 for the
        /// return codes.
        /// </summary>
        [FieldFixedLength(6)] //Posição 225 à 230
        public string Filler3;

        /// <summary>
        /// CodigoDoRetorno1 to CodigoDoRetorno5 are plain two-character strings in the order they
        /// appear on the line.
        /// </summary>
        [FieldFixedLength(2)] //Posição 231 à 232
        public string CodigoDoRetorno1;

        [FieldFixedLength(2)] //Posição 233 à 234
        public string CodigoDoRetorno2;

        [FieldFixedLength(2)] //Posição 235 à 236
        public string CodigoDoRetorno3;

        [FieldFixedLength(2)] //Posição 237 à 238
        public string CodigoDoRetorno4;

        [FieldFixedLength(2)] //Posição 239 à 240
        public string CodigoDoRetorno5;
    }
}
