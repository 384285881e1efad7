/*
 * Type-9 trailer that closes a remittance: the record type, 393 blank columns and the six-digit
 * sequence number, 400 columns in all.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400ATH.Registros
{
    [FixedLengthRecord]
    public class BancoBradescoCob400TrailerObmelor
    {
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(393)] [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
