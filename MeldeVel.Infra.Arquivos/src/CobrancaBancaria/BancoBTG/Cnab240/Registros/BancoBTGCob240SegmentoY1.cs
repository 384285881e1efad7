/*
 * Maps one 240-character CNAB 240 segment Y line carrying the Sacador's inscription type and
 * number, name, address, district, city and state, plus a postal code split into a 5-digit part
 * and a 3-digit suffix. The widths, taken in declaration order, sum to 240. The layout matches
 * BancoBTGCob240SegmentoY3 column for column. The two differ only in field names and in this class
 * presetting CodigoRegistroOpcional.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBTG.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoBTGCob240SegmentoY1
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
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;//CNAB 04

        /// <summary>
        /// Written as "01" unless the caller replaces it, so a new instance produces that code
        /// without any assignment.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional = "01";//CNAB 05 a 06

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacador;// cnab07

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDoSacador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroSacador;

        /// <summary>
        /// Positions 131-135, with the suffix at 136-138. Both are zero-padded, so the caller must
        /// split a full postal code into the two parts before assigning it.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepSacador;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SufixoCepSacador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeSacador;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UfSacador;

        /// <summary>
        /// Fills positions 156-240 with 85 characters of space padding.
        /// </summary>
        [FieldFixedLength(85)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
