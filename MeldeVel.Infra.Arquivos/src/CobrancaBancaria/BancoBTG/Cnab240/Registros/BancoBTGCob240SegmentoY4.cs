/*
 * Lays out one optional Y record of a BTG CNAB 240 file, holding an e-mail and a mobile phone
 * number, as a FileHelpers fixed-length record. The fields are written in declaration order, and
 * their widths add up to exactly 240 characters. Reordering or resizing fields shifts every column
 * after them. TipoDeRegistro and Segmento start as "3" and "Y", so callers only need to fill in
 * the data fields. Numeric-looking fields are right-aligned with zeros, and text fields are
 * left-aligned with spaces.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBTG.Cnab240.Registros
{
    using FileHelpers;

    [FixedLengthRecord()]
    public class BancoBTGCob240SegmentoY4
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "Y";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional;

        /// <summary>
        /// A longer e-mail does not fit the 50 columns. Shorter ones are padded with spaces on the
        /// right.
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Email;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DddCelular;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroCelular;

        /// <summary>
        /// Fills the record from column 81 to 240.
        /// </summary>
        [FieldFixedLength(160)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
