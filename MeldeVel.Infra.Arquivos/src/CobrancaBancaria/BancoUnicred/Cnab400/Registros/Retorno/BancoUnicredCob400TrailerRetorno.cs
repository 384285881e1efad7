/*
 * Maps the 400-character trailer line of a Unicred CNAB400 return file: the record type at
 * position 1, blanks at 2–394 and the sequence at 395–400.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUnicred.Cnab400.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoUnicredCob400TrailerRetorno
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Branco1;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
