/*
 * Maps the optional Y record with code 01, which holds the inscription type and number, name,
 * address, district, postal code, city and state fields of the party named Sacador. FileHelpers
 * lays these out in declaration order as one 240-character line.
 */
using FileHelpers;

using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOfAmerica.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoOfAmericaCob240SegmentoY1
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
        /// Preset to 01. This is the only value that separates this layout from
        /// BancoOfAmericaCob240SegmentoY4, which shares the segment letter Y and the same first 19
        /// characters.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional = "01";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left)]
        public string NomeDoSacador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left)]
        public string EnderecoDoSacador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string BairroSacador;

        /// <summary>
        /// The postal code is split into a 5-digit base and a 3-digit suffix, each zero-padded on
        /// the left; a base of "1234" is written as "01234".
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepSacador;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SufixoCepSacador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string CidadeSacador;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string UfSacador;

        /// <summary>
        /// Filler: 155 characters of data plus these 85 make 240.
        /// </summary>
        [FieldFixedLength(85)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos2;
    }
}
