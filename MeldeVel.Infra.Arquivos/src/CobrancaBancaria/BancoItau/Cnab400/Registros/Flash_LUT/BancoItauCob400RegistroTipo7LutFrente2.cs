/*
 * Lays out a 400-character type-7 line that holds three numbered print lines. The preset numbers
 * "07", "08" and "09" each come before a text slot of 128, 128 and 127 characters. A one-character
 * destination flag follows at 394, then the 6-digit sequence at 395–400.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400.Registros.Flash_LUT
{
    [FixedLengthRecord]
    public class BancoItauCob400RegistroTipo7LutFrente2
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "7";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoFlash;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDaLinha1ASerImpressa = "07";

        [FieldFixedLength(128)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ConteudoDaLinha1;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDaLinha2ASerImpressa = "08";

        [FieldFixedLength(128)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ConteudoDaLinha2;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDaLinha3ASerImpressa = "09";

        /// <summary>
        /// This slot is one character shorter than the other two, which leaves position 394 for
        /// IdentificaDestinoBoleto within the 400 total.
        /// </summary>
        [FieldFixedLength(127)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ConteudoDaLinha3;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificaDestinoBoleto;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
