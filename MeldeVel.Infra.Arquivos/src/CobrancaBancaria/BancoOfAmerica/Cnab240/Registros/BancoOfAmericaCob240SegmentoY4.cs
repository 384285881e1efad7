/*
 * Maps the optional Y record that carries a 50-character e-mail address, followed by 11 zeros and
 * 160 blanks, giving one 240-character line in FileHelpers declaration order.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOfAmerica.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoOfAmericaCob240SegmentoY4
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

        [FieldFixedLength(1)]
        public string Segmento = "Y";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        /// <summary>
        /// Unlike in Y1, this code has no preset, so whoever builds the record sets it. It is the
        /// field that tells this layout apart from Y1, which uses the same segment letter.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional;

        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left)]
        public string Email;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(160)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos2;
    }
}
