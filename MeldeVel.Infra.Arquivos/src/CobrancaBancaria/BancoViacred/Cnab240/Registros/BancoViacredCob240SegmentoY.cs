/*
 * Describes one 240-column Y segment record for FileHelpers. Declaration order fixes each column,
 * and the attributes set width and fill. Every field is a plain string with no converter, so
 * values are written as set and then padded.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoViacred.Cnab240.Registros
{
    /// <summary>
    /// Payer e-mail and SMS segment; the two-column optional record code stands in columns 18 and
    /// 19.
    /// </summary>
    [FixedLengthRecord]
    public class BancoViacredCob240SegmentoY
    {
        /// <summary>
        /// Columns 1 to 15 repeat the prefix shared with the other segments; here the letter "Y"
        /// lands in column 14 and a blank in column 15.
        /// </summary>
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(3)]
        public string Banco;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(4)]
        public string LoteDeServico;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(5)]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "Y";

        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(1)]
        public string Brancos;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(2)]
        public string AcaoRemessa;

        /// <summary>
        /// Defaults to "01".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional = "01";

        /// <summary>
        /// Columns 20 to 69, left-aligned, so a short address gets trailing spaces.
        /// </summary>
        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(50)]
        public string EnderecoEmail;

        /// <summary>
        /// Zero-padded on the left, so a 10-digit number gains one leading "0" to reach 11 columns.
        /// </summary>
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(11)]
        public string NumeroTelefone;

        /// <summary>
        /// The four one-column SMS flags fill columns 81 to 84; zero fill writes an empty flag as
        /// "0".
        /// </summary>
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(1)]
        public string CodigoSms;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(1)]
        public string SmsAntesVencimento;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(1)]
        public string SmsNoVencimento;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(1)]
        public string SmsAposVencimento;

        /// <summary>
        /// 156 blanks run from column 85 to 240.
        /// </summary>
        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(156)]
        public string Brancos2;
    }
}
