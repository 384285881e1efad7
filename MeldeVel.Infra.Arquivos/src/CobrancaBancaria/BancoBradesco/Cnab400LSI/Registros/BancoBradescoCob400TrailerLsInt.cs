/*
 * Maps the 400-position trailer line: type "9" in position 1, then 393 positions of filler, then
 * the six-position sequence number. The default on TipoDeRegistro writes the marker without the
 * caller setting it.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400LSI.Registros
{
    [FixedLengthRecord]
    public class BancoBradescoCob400TrailerLsInt
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
