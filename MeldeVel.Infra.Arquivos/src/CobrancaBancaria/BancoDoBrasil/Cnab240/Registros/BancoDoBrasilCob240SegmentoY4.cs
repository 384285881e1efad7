/*
 * Maps a segment Y record of 240 characters that holds an e-mail address, a phone area code and
 * number, a Pix link and a Pix transaction id. These follow the shared 17-character prefix and a
 * two-character optional-record code. Segmento defaults to "Y" and TipoDeRegistro to "3".
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoDoBrasilCob240SegmentoY4
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "Y";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional;

        [FieldFixedLength(50), FieldAlign(AlignMode.Left, ' ')]
        public string Email;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string DddCelular;

        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroCelular;

        /// <summary>
        /// The link gets 77 characters at positions 81 to 157 and the txid gets 25 at 158 to 182.
        /// Both are left-aligned and space-padded, and 58 blanks close the record.
        /// </summary>
        [FieldFixedLength(77), FieldAlign(AlignMode.Left, ' ')]
        public string LinkUrlPix;

        [FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')]
        public string TxIdPix;

        [FieldFixedLength(58), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
