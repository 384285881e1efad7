/*
 * Maps the type "9" line that closes an outgoing file: a 711-character blank run, then a total
 * amount and a count, for 1+711+17+15+6 = 750 characters.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Pix.Pix750.Registros
{
    [FixedLengthRecordAttribute(FixedMode.ExactLength)]
    public class BancoBradescoCobPix750Trailer
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(711), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTotal;

        /// <summary>
        /// Stored as an int but 15 characters wide, so 42 is written as "000000000000042". An int
        /// holds at most 10 digits, so reading a larger number fails conversion.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public int Quantidade;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

    }
}
