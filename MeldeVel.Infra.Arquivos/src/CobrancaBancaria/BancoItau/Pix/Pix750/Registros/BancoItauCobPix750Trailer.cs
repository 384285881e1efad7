/*
 * Maps the last line of the Pix remittance file: record type "9", 743 filler characters and the
 * six-digit sequence at columns 745–750, for 750 in total.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Pix.Pix750.Registros
{
    [FixedLengthRecord]
    public class BancoItauCobPix750Trailer
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro ="9";

        [FieldFixedLength(743)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
