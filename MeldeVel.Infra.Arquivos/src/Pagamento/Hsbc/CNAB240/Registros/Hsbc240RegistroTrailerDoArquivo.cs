/*
 * Maps the 240-character file trailer line of an HSBC CNAB 240 file for FileHelpers. Record type 9
 * and batch 9999 are preset, so a caller only fills the two counters, and the 211-character filler
 * pads the line to full length.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Hsbc240RegistroTrailerDoArquivo
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "399";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico = "9999";

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos1;

        /// <summary>
        /// Counts are written as six zero-padded digits, so 3 batches becomes 000003.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeLotesDoArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeRegistrosDoArquivo;

        [FieldFixedLength(211)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos3;
    }
}
