/*
 * Maps a segment S record that carries five 40-character message lines instead of one long
 * message. Its first 18 characters, including the defaults "3" and "S", match the 140-character
 * variant, so the two records differ only after TipoImpressao. The field widths sum to 240.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoDoBrasilCob240SegmentoS3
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
        public string Segmento = "S";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoImpressao;

        /// <summary>
        /// Messages 5 to 9 sit back to back at positions 19 to 218. Each is left-aligned and
        /// space-padded to exactly 40 characters, and the 22 blanks after them complete the 240.
        /// </summary>
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem5;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem6;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem7;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem8;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem9;

        [FieldFixedLength(22), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
