/*
 * Maps a Segmento J line carrying identificacao 52 in the Remessa layout, as a FileHelpers
 * fixed-length record written in declaration order with widths summing to 240. It holds the
 * pagador, beneficiario and sacador identification, each as a one-digit type, a 15-character
 * number and a 40-character name. The first 14 positions match Bnp240SegmentoJ, but here positions
 * 015 to 016 always start out as 52, which pushes TipoDaInstrucao and CodigodaInstrucao two places
 * later.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240.Remessa.Lote2
{
    [FixedLengthRecord]
    public class Bnp240SegmentoJ52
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

        [FieldFixedLength(2)] //Posição 015 à 016
        public string IdentificacaoDoRegistro = "52";

        /// <summary>
        /// TipoDaInstrucao is a one-character string here, at 017, where Bnp240SegmentoJ uses an
        /// int at 015.
        /// </summary>
        [FieldFixedLength(1)] //Posição 017 à 017
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDaInstrucao;

        [FieldFixedLength(2)] //Posição 018 à 019
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigodaInstrucao;

        /// <summary>
        /// The three TipoDeInscricao fields are single-character ints with no FieldAlign, so each
        /// value must be one digit.
        /// </summary>
        [FieldFixedLength(1)] //Posição 020 à 020
        public int TipoDeInscricaoDoPagador;

        [FieldFixedLength(15)] //Posição 021 à 035
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoPagador;

        [FieldFixedLength(40)] //Posição 036 à 075
        public string NomeDoPagador;

        [FieldFixedLength(1)] //Posição 076 à 076
        public int TipoDeInscricaoDoBeneficiario;

        [FieldFixedLength(15)] //Posição 077 à 091
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoBeneficiario;

        [FieldFixedLength(40)] //Posição 092 à 131
        public string NomeDoBeneficiario;

        [FieldFixedLength(1)] //Posição 132 à 132
        public int TipoDeInscricaoDoSacador;

        /// <summary>
        /// Unlike the pagador and beneficiario numbers, this one has no zero fill and takes the
        /// FileHelpers default of left alignment with spaces.
        /// </summary>
        [FieldFixedLength(15)] //Posição 133 à 147
        public string NumeroDeInscricaoDoSacador;

        [FieldFixedLength(40)] //Posição 148 à 187
        public string NomeDoSacador;

        /// <summary>
        /// 53 left-aligned spaces complete the line up to position 240.
        /// </summary>
        [FieldFixedLength(53)] //Posição 188 à 240
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoExclusivoFebraban;
    }
}
