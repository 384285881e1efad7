/*
 * Maps a 240-character segment S line that has a numbered print line, one 140-character message
 * and a font code; FileHelpers reads and writes the fields in declaration order.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240SOF.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoItauCob240SegmentoS1E2Ixmevik
    {

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// BancoItauCob240SegmentoS3Ixmevik uses the same "S". Only the content of TipoImpressao
        /// and the layout after it tell the two apart.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "S";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string Brancos;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoImpressao;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string NrLinhaImpressao;

        [FieldFixedLength(140), FieldAlign(AlignMode.Left)]
        public string Mensagem;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoFonte;

        [FieldFixedLength(78), FieldAlign(AlignMode.Left)]
        public string Brancos2;



    }


}
