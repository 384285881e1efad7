/*
 * Maps one 240-character CNAB 240 segment S line carrying five 40-character message lines after
 * the common 17-character prefix and TipoImpressao. The widths, taken in declaration order, sum to
 * 240. From position 19 on, the layout differs from BancoBTGCob240SegmentoS1E2, which also writes
 * "S" at position 14. Choosing between the two classes therefore cannot rest on the segment
 * letter.
 */
using FileHelpers;

using MeldeVel.Infra.Arquivos.Conversores;

using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBTG.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoBTGCob240SegmentoS3
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public String LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public String SequencialRegistroLote;

        [FieldFixedLength(1)]
        public String Segmento = "S";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoMovimentoRemessa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoImpressao;

        /// <summary>
        /// Each message has its own 40-character slot (19-58, 59-98, 99-138, 139-178, 179-218),
        /// padded separately with spaces, so text never flows from one slot into the next.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem5;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem6;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem7;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem8;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem9;

        [FieldFixedLength(22)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos2;
    }
}
