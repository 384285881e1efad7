/*
 * FileHelpers fixed-length record for type 2 lines. It holds four one-character instruction source
 * flags, four 60-character instruction texts, four blanks and the record type, giving 4 + 240 + 4
 * + 2 = 250 characters.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cbr454.Registros
{
    [FixedLengthRecord()]
    public class BancoDoBrasilCob250Registro2
    {
        /// <summary>
        /// The field is right-aligned with '1' as padding, so an empty flag is written as 1.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '1')]
        public string TipoFonteInstrucao1;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '1')]
        public string TipoFonteInstrucao2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '1')]
        public string TipoFonteInstrucao3;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '1')]
        public string TipoFonteInstrucao4;

        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Instrucao1;

        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Instrucao2;

        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Instrucao3;

        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Instrucao4;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// The value is zero-padded to two characters, so the default 2 is written as 02 at the end
        /// of the line.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "2";
    }
}
