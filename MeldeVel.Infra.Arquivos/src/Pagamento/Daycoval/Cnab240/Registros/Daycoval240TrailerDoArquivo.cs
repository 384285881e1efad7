/*
 * Maps the file trailer record (type "9") to and from text with FileHelpers in declaration order:
 * bank (3), batch (4), type (1), 9 blanks, batch count (6), record count (6) and 211 blanks, 240
 * columns in all. Both counts are right-aligned and zero-filled, so 3 batches is written as
 * "000003".
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240.Registros
{
    /// <summary>
    /// CodigoDoLote is padded on the left with '9' rather than '0', so a value of "1" is written as
    /// "9991". ExactLength requires each line to be exactly 240 characters on read.
    /// </summary>
    [FixedLengthRecord(FileHelpers.FixedMode.ExactLength)]
    public class Daycoval240TrailerDoArquivo
    {

        /// <summary>
        /// Numérico
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;

        /// <summary>
        /// Numérico
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '9')]
        public string CodigoDoLote;
        /// <summary>
        /// Numérico
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "9";

        /// <summary>
        /// Branco
        /// </summary>
        /// <example>' '</example>
        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Numérico
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int TotalDaQuantidadeDeLotes;

        /// <summary>
        /// Numérico
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string TotalDaQuantidadeDeRegistros;

        /// <summary>
        /// Brancos
        /// </summary>
        [FieldFixedLength(211), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
