/*
 * Maps a 240-character segment Y line that carries the registration, name and address of the
 * Sacador; FileHelpers reads and writes the fields in declaration order and keeps them all as
 * text.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240SOF.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoItauCob240SegmentoY1Ixmevik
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

        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string Brancos;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional = "01";

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacador;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacador;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacador;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDoSacador;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string BairroSacador;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string CepSacador;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string CidadeSacador;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string UfSacador;

        [FieldFixedLength(85), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        
    }

}
