/*
 * Maps a 240-column segment Y line that holds an e-mail address and a mobile number after the
 * 19-column prefix shared by the Y segments. FileHelpers reads and writes the fields in
 * declaration order.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAmazonia.Cnab240.Registros
{
    [FixedLengthRecord()]
    public class BancoAmazoniaCob240SegmentoY3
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
        /// The e-mail field is left-aligned with space padding. A short address is
        /// therefore written with trailing spaces, like the left-aligned name fields.
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Email;

        /// <summary>
        /// The area code is zero-padded on the left, but the 9-column number after it is
        /// space-padded on the right. An 8-digit number is therefore written with one trailing
        /// space, not a leading zero.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DddCelular;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroCelular;

        /// <summary>
        /// 160 blanks fill columns 81 to 240.
        /// </summary>
        [FieldFixedLength(160)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
