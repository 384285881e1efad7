/*
 * Lays out one 240-character fixed-width detail line, segment "C", of a Banrisul CNAB 240 file,
 * for FileHelpers, which maps the fields to positions in declaration order. Bank code, record type
 * and segment letter have defaults, so a caller mainly sets the lot, the sequence number and the
 * payee's branch and account. Every other field is filler padded with blanks or zeros. Adding,
 * removing or reordering a field moves every later position and breaks the 240-character total.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos;

namespace MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros.Lote1
{
    [FixedLengthRecord]
    public class BanriSulPag240PixSegmentoC
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "041";

        /// <summary>
        /// Right-aligned with zero fill, so lot 1 is written as "0001".
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequenciaDoRegistroNoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string CodigoDoSegmento = "C";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        /// <summary>
        /// Five 15-position zero fields in a row fill 75 positions, from 18 to 92.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros3;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros4;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NovaAgenciaFavorecido;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;

        /// <summary>
        /// Thirteen digits with zero fill on the left; account 12345 becomes "0000000012345".
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrenteFavorecido;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros5;

        /// <summary>
        /// The fields before this one add up to 127 characters, and these 113 blanks bring the line
        /// to 240.
        /// </summary>
        [FieldFixedLength(113)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos3;
    }
}
