/*
 * Defines a 400-character type-7 line. It puts the values for NomeDoParceiro, ValorDocumento,
 * DataDocumento and NumeroPn at positions 5–91, then fixed text slots and the numbered markers
 * "10", "11" and "12" at 92–93, 263–264 and 393–394. Every constant text is a field initializer,
 * so a new instance already holds it. Only those four fields, the code and the sequence are left
 * to fill.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400.Registros.Flash_LUT
{
    [FixedLengthRecord]
    public class BancoItauCob400RegistroTipo7LutFrente3
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "7";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoFlash;

        [FieldFixedLength(31)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoParceiro;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ValorDocumento;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DataDocumento;

        [FieldFixedLength(38)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroPn;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDaLinha1ASerImpressa = "10";

        /// <summary>
        /// A ten-character slot at 94–103; the 8-character preset leaves two trailing spaces.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ConteudoDaLinha1 = "02209300";

        /// <summary>
        /// "MENSALIDADE" is 11 characters, so four spaces follow it within positions 104–118.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EventoMensalidade = "MENSALIDADE";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CampoValor = "VI:R$";

        /// <summary>
        /// Brancos2 and Brancos3 have no preset value; as 128-character left-aligned slots, they
        /// become all spaces when empty.
        /// </summary>
        [FieldFixedLength(128)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DataRefencia = "Dt.Ref:";

        /// <summary>
        /// "PN:" fills 3 of the 4 characters at 259–262, and the fourth is written as a space.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string RefPn = "PN:";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDaLinha2ASerImpressa = "11";

        [FieldFixedLength(128)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDaLinha3ASerImpressa = "12";

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
