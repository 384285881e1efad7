/*
 * Describes the 240-character trailer line of a CNAB 240 file, with record type "9", holding the
 * batch and record counts. FileHelpers maps it in declaration order with FixedMode.ExactLength.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoVotorantimCob240Trailer
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco; //3

        /// <summary>
        /// Padding here uses '9' instead of '0', so a shorter batch value is filled with nines on
        /// the left, and an empty value becomes "9999".
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '9')]
        public string LoteDeServico; //4

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '9')]
        public string TipoDeRegistro = @"9"; //1

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos; //9

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeLote; //6

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistro; //6

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QtdeContasConcil; //6

        [FieldFixedLength(205)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2; //205
    }
}
