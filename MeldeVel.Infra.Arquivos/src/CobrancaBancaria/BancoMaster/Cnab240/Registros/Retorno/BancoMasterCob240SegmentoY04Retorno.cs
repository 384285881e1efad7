/*
 * Maps a 240-character segment Y detail line read from return files for FileHelpers. Its
 * optional-record code defaults to "03". Instead of drawer data, it carries the e-mail, the phone
 * split into area code and number, the PIX key type, the PIX key and a transaction identifier.
 * Positions follow declaration order.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMaster.Cnab240.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoMasterCob240SegmentoY04Retorno
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Lote;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRegistro;

        /// <summary>
        /// Here the segment letter is left-aligned with a space. The remessa segment records leave
        /// the segment field without an alignment attribute.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Segmento = "Y";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimento;

        /// <summary>
        /// The default "03" sets this variant apart from BancoMasterCob240SegmentoY, whose code
        /// defaults to "01".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional = "03";

        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Email;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDdd;

        /// <summary>
        /// The phone number is stored as a 2-digit area code plus a 9-digit number, both padded
        /// with zeros. A 8-digit number gains one leading zero.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroCelular;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoChave;

        /// <summary>
        /// ChavePix is left-aligned in 77 characters, so a 36-character key gets 41 trailing
        /// spaces.
        /// </summary>
        [FieldFixedLength(77)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ChavePix;

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Txid;

        /// <summary>
        /// Fields up to Txid add up to 193 characters, and these 47 blanks bring the line to 240.
        /// </summary>
        [FieldFixedLength(47)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
