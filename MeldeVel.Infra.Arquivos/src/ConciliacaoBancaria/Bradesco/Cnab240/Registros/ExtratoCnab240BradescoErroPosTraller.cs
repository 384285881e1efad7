/*
 * Absorbs empty or short lines as up to 240 optional blank columns, so they parse as a record
 * instead of failing.
 */
using FileHelpers;

#pragma warning disable 1591

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Bradesco.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.AllowLessChars)]
    public class ExtratoCnab240BradescoErroPosTraller
    {
        //Posição: 001 – 240 - 	Brancos
        [FieldFixedLength(240)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string Brancos;
    }
}
