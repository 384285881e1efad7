using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240.Registros.Lote3
{
    /// <summary>
    /// Complementary segment "W". The widths declared here add up to 240, matching an
    /// exact-length line of 240.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BankOfAmerica240SegmentoW
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoCompensacao;  // Número do Banco

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;                        // Número Sequencial do Lote inicia com 0001

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialLote;                // Número Sequencial deste registro no lote

        /// <summary>
        /// Same detail record type as the other lot 3 segments. Only the Segmento letter tells them
        /// apart.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "3";                          // 3

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Segmento = "W";                         // Segmento 'W'

        /// <summary>
        /// Kept as text, so a value such as "01" keeps its leading zero.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SegmentoComplementar;

        /// <summary>
        /// Holds up to 160 characters and is padded with spaces on the right. Longer text does not
        /// fit the column.
        /// </summary>
        [FieldFixedLength(160)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoComplementar;               

        [FieldFixedLength(52)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;                          

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;       
    }
}
