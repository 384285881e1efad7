/*
 * Maps a 400-character type-7 line for FileHelpers, with slots in field declaration order: a
 * preset "7", a 3-character code, a run of text and blank slots from 5 to 390, and a 6-digit
 * sequence at 395–400. Three 2-character slots hold preset values "01", "03" and "05", at 5–6,
 * 391–392 and 393–394. The widths add up to exactly 400, so changing a width or reordering fields
 * moves every later slot.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400.Registros.Flash_LUT
{
    [FixedLengthRecord]
    public class BancoItauCob400RegistroTipo7LutFrente1
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "7";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoFlash;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDaLinha1ASerImpressa = "01";

        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ConteudoDaLinha1;

        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CnpjDaEmpresa;

        /// <summary>
        /// Right-aligned with space fill, so a 10-character value takes positions 86–95 and leaves
        /// one leading space at 85.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DataVencimento;

        /// <summary>
        /// Brancos1 to Brancos7 have no preset value; they are left-aligned with space fill, so an
        /// empty string writes the whole slot as spaces.
        /// </summary>
        [FieldFixedLength(39)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Carteira;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Moeda;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(21)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ValorDoTitulo;

        /// <summary>
        /// AgenciaEConta, Especie, Aceite and DataDocumento2 are right-aligned, so short values sit
        /// at the end of their slots; for example, an 8-character value here fills 220–227 after
        /// four spaces.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string AgenciaEConta;

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DataDocumento;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoBoleto;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Especie;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Aceite;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DataDocumento2;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

        [FieldFixedLength(48)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ValorDoDocumento;

        /// <summary>
        /// A 2-character slot at 391–392 preset to "03", like the numbered slots at 5–6 and
        /// 393–394.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ConteudoDaLinha2 = "03";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDaLinha3ASerImpressa = "05";

        /// <summary>
        /// Zero-filled on the left, so sequence 12 is written as 000012 in positions 395–400.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
