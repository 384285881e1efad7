/*
 * Lays out the 240-character segment "Z" line for FileHelpers, made up mostly of left-aligned,
 * space-filled text. It holds a 40-column electronic authentication and two protocol fields of 18
 * and 15 columns separated by blank fillers. These are followed by a 127-wide reserved block and a
 * 10-wide Ocorrrencia field, and the widths add up to 240.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros.Lote3
{
    /// <summary>
    /// Here even CodigoDoBanco and TipoDeRegistro carry right alignment with zero fill. Because
    /// their initial values already fill their widths ("041" in 3 columns, "3" in 1), the padding
    /// only matters if they are reassigned with shorter text; for example, "41" would be written as
    /// "041".
    /// </summary>
    [FixedLengthRecord()]
    public class BanriSulPag240PixSegmentoZ
    {
        /// <summary>
        /// Sequencia is FieldHidden and not part of the 240 columns, so CodigoDoBanco starts at
        /// offset 0.
        /// </summary>
        [FieldHidden()]
        public int Sequencia;
        //000-002
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "041";

        //003-006
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        //007-007
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        //008-012
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        //013-013
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Segmento = "Z";

        //014-053
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string AutenticacaoEletronicaDoPagamento;

        //054-054
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        //055-072
        [FieldFixedLength(18), FieldAlign(AlignMode.Left, ' ')]
        public string AutenticacaoBancariaProtocolo;

        //073-077
        [FieldFixedLength(5), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        //078-092
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string AutenticacaoBancariaProtocolo2;

        //093-102
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        //103-229
        [FieldFixedLength(127), FieldAlign(AlignMode.Left, ' ')]
        public string Reservado;

        //230-239
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrrencia;
    }
}
