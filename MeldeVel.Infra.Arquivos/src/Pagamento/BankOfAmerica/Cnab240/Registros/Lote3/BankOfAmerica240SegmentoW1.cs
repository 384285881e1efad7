/*
 * Maps a 240-character W line to FileHelpers fields in declaration order. A 160-character
 * free-text block at 17-176 comes first. It is followed by IdentificadorDoTributo,
 * CodigoDaReceita, the contributor inscription type and number, IdentificadorFgts, Lacre and
 * DigitoLacre, with the occurrences slice at 229-240. The widths sum to 240 for ExactLength.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240.Registros.Lote3
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BankOfAmerica240SegmentoW1
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoCompensacao;  // Número do Banco

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;                        // Número Sequencial do Lote inicia com 0001
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "3";                          // 3

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialLote;                // Número Sequencial deste registro no lote
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Segmento = "W";                         // Segmento 'W'



        /// <summary>
        /// Two digits zero-filled at positions 15-16, so 1 is written as 01.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialComplementar;

        /// <summary>
        /// Filled with trailing spaces, as in the W layout.
        /// </summary>
        [FieldFixedLength(160)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoComplementar;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public int IdentificadorDoTributo;

        /// <summary>
        /// Positions 179-184, after the two-character IdentificadorDoTributo at 177-178.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public int TipoInscricaoContribuinte;

        /// <summary>
        /// Positions 187-200, left-aligned with trailing spaces rather than zero-filled.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroInscricaoContribuinte;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificadorFgts;

        /// <summary>
        /// Lacre takes 217-225, and its two-character digit takes 226-227.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Lacre;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoLacre;

        /// <summary>
        /// A single space at 228, ahead of Ocorrencias at 229-240.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
