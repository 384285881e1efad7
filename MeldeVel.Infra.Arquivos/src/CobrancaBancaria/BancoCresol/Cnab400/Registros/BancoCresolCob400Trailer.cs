/*
 * Describes the trailer, the last line of the remittance file: record type 9, then 393 spaces,
 * then a six-digit sequence number, 400 characters in all.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCresol.Cnab400.Registros
{
    [FixedLengthRecord]
    public class BancoCresolCob400Trailer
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
