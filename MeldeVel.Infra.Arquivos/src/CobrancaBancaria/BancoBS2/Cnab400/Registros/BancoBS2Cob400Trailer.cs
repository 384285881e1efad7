/*
 * Defines the type-9 closing line: a record type, 393 blank columns and a six-digit counter fill
 * the 400 columns.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBS2.Cnab400.Registros
{
    [FixedLengthRecord]
    public class BancoBS2Cob400Trailer
    {
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "9";

        [FieldFixedLength(393)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos;
        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public int SequencialArquivo;
    }
}
