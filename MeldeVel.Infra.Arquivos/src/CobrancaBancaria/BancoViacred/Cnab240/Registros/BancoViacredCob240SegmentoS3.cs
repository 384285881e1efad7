/*
 * Lays out a 240-character segment S line that holds five 40-character messages, Mensagem5 to
 * Mensagem9, for fixed-length reading and writing with FileHelpers. The first 18 characters match
 * BancoViacredCob240SegmentoS1E2. After them come 5 × 40 = 200 message characters and 22 blanks,
 * which fill the line.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoViacred.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoViacredCob240SegmentoS3
    {
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(3)]
        public string Banco;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(4)]
        public string LoteDeServico;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(5)]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "S";

        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(1)]
        public string Brancos;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(2)]
        public string CodigoMovimentoRemessa;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(1)]
        public string TipoImpressao;

        /// <summary>
        /// Each message column is left-aligned and space-padded. For example, a 12-character
        /// message is written as those 12 characters followed by 28 spaces.
        /// </summary>
        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(40)]
        public string Mensagem5;

        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(40)]
        public string Mensagem6;

        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(40)]
        public string Mensagem7;

        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(40)]
        public string Mensagem8;

        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(40)]
        public string Mensagem9;

        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(22)]
        public string Brancos2;
    }
}
