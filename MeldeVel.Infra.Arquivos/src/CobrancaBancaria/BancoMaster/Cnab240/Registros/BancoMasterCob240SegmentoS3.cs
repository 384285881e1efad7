/*
 * Maps one 240-character segment S detail line for the FileHelpers engine. Fields are read and
 * written in declaration order. Fields with zero fill are right-aligned and padded with '0', and
 * text fields are left-aligned and padded with spaces. TipoDeRegistro defaults to "3" and Segmento
 * to "S", so a new instance is already marked as this segment. The line carries five 40-character
 * message slots.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMaster.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoMasterCob240SegmentoS3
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

        /// <summary>
        /// Segmento has no FieldAlign attribute. Its single character comes from the default "S".
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "S";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoImpressao;

        /// <summary>
        /// Mensagem5 through Mensagem9 each take 40 characters and are padded on the right with
        /// spaces. For example, a 10-character text gets 30 trailing spaces.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem5;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem6;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem7;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem8;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem9;

        /// <summary>
        /// The header fields take 18 characters and the messages take 200 (5 × 40), so these 22
        /// blanks bring the line to 240.
        /// </summary>
        [FieldFixedLength(22)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
