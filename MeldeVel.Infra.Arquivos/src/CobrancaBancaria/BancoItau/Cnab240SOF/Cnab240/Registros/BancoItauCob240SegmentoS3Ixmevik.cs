/*
 * Maps a 240-character segment S line that carries five 40-character message fields in place of
 * one long numbered line; FileHelpers reads and writes the fields in declaration order.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240SOF.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoItauCob240SegmentoS3Ixmevik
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

        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string Brancos;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoImpressao;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left)]
        public string Mensagem5;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left)]
        public string Mensagem6;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left)]
        public string Mensagem7;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left)]
        public string Mensagem8;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left)]
        public string Mensagem9;

        [FieldFixedLength(22), FieldAlign(AlignMode.Left)]
        public string Brancos2;



    }


}
