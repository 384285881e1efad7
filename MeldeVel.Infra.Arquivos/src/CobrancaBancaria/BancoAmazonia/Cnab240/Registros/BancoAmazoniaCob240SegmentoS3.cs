/*
 * Maps the other 240-character segment S layout. Here five 40-character message fields replace the
 * single message, line number and font fields of BancoAmazoniaCob240SegmentoS1E2, with FileHelpers
 * laying out the columns in declaration order.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAmazonia.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoAmazoniaCob240SegmentoS3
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
        /// Same preset letter as the other S class, and the 18 leading columns match too. Choosing
        /// between the two classes has to depend on something beyond this letter.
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
        /// Mensagem5 to Mensagem9 occupy columns 19-218 in order, 40 characters each, padded with
        /// spaces on the right.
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
        /// 22 spaces in columns 219-240.
        /// </summary>
        [FieldFixedLength(22)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
