/*
 * Maps one 240-character CNAB return line of segment Y with optional record code 03 as a
 * FileHelpers fixed-length record. Fields are laid out in declaration order with the widths shown.
 * Numeric codes are right-aligned and zero-padded, and text is left-aligned and space-padded. The
 * payload is e-mail, DDD, mobile number, Pix key type, Pix key and txid.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoViacred.Cnab240.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoViacredCob240SegmentoY04Retorno
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Lote;

        /// <summary>
        /// The initializers "3", "Y" and "03" only serve as values when writing. On reading,
        /// FileHelpers replaces them with the line's content.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRegistro;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Segmento = "Y";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional = "03";

        /// <summary>
        /// At 50 characters, the e-mail starts at position 19 and runs through 68.
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Email;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDdd;
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroCelular;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoChave;
        /// <summary>
        /// The Pix key gets 77 characters, and txid takes the next 35. The 47 blanks then bring the
        /// total to 240.
        /// </summary>
        [FieldFixedLength(77)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ChavePix;
        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Txid;
        [FieldFixedLength(47)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
