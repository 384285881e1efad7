using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SOF.Registros
{
    /// <summary>
    /// One 400-column trailer line: 393 blanks, then a 6-digit file sequence, then the record type.
    /// FileHelpers reads and writes the fields in declaration order, so the widths must keep adding
    /// up to 400.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400TrailerIxmevik
    {
        /// <summary>
        /// The record type sits in the first column. "9" marks this line as the
        /// trailer.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// The sequence is right-aligned and zero-padded, so 12 becomes "000012".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
