/*
 * Maps the closing record of the CNAB444 FRTS file: marker 9, 437 positions of filler and a
 * six-digit sequence number, 444 positions in all like the header and detail lines.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab444FRTS.Registros
{
    [FixedLengthRecord()]
    public class BancoItauCob444FrtsTrailer
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoRegistro = "9";

        [FieldFixedLength(437), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Occupies positions 439 to 444, the same place as in the header and detail records.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
