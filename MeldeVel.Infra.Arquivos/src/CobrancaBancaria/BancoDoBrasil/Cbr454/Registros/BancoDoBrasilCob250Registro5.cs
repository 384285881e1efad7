/*
 * Fixed-length FileHelpers record with the same 250-character field layout as the type 2 record;
 * only the TipoDeRegistro default differs.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cbr454.Registros
{
    [FixedLengthRecord()]
    public class BancoDoBrasilCob250Registro5
    {
        /// <summary>
        /// Padding with '1' makes an empty flag come out as 1 in its single position.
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

        /// <summary>
        /// Four space-padded positions sit between the last instruction and the record type.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// The default 5 is zero-padded to 05 as the last two characters.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "5";
    }
}
