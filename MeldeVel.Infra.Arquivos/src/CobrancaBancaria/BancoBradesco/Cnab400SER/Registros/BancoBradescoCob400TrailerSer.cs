using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SER.Registros
{
    /// <summary>
    /// Field widths sum to 400, and only the sequence and type carry data. The blanks come first,
    /// so the sequence sits in columns 394–399.
    /// </summary>
    [FixedLengthRecord(FileHelpers.FixedMode.ExactLength)]
    public class BancoBradescoCob400TrailerSer
    {
        /// <summary>
        ///  ‘9’ Identificação do registro trailer
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        /// <summary>
        /// A width of 393 leaves 7 columns for the sequence (6) and the type (1), keeping the line
        /// at 400.
        /// </summary>
        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// N° Sequencial do registro no arquivo 
        /// (único e seqüencial no arquivo, 
        /// números não necessariamente seguidos, 
        /// sendo o primeiro registro do arquivo com 000001).
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
