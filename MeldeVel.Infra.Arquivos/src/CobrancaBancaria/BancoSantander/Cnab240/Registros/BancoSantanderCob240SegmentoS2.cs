/*
 * Maps one Santander CNAB 240 segment S line for FileHelpers. Each public field is a fixed-width
 * slice taken in declaration order, so moving or resizing a field shifts every field after it. The
 * widths add up to 240 characters, one full line. Codes are right-aligned and zero-padded, while
 * the five 40-character message fields are left-aligned and space-padded when written.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoSantanderCob240SegmentoS2
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public String Banco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public String LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public String SequencialRegistroLote;

        [FieldFixedLength(1)]
        public String Segmento = "S";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public String Brancos;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public String CodigoMovimentoRemessa;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public String TipoImpressao;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem5;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem6;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem7;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem8;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem9;

        [FieldFixedLength(22), FieldAlign(AlignMode.Left, ' ')]
        public String Brancos2;
    }
}
