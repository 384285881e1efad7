/*
 * Describes the type-9 trailer line, made of the type character, 393 blanks and a six-digit
 * sequence, 400 characters in all, with no totals carried.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOriginal.Cnab400.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoOriginalCob400Trailer
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
