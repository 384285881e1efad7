/*
 * Maps the type-9 trailer line, which carries only its code, 393 characters of filler and the
 * six-digit sequence, for 400 characters in total.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400Vnd.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoItauCob400VndTrailer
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
