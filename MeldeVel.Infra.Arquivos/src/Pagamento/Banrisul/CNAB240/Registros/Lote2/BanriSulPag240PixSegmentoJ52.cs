/*
 * Describes a 240-character segment "J" line that FileHelpers writes in declaration order. The
 * constant "52" at offsets 14-15, together with Segmento "J", sets it apart from the main J
 * layout. Three party blocks follow, for sacado, cedente and sacador, each made of a one-digit
 * inscription type, a 15-wide number and a 40-wide name, and the line ends with 53 blank columns.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros.Lote2
{
    /// <summary>
    /// There is no hidden Sequencia field here, so every declared field is part of the line. Only
    /// the sacado block has explicit alignment. The cedente and sacador numbers have no FieldAlign,
    /// so FileHelpers left-aligns them with spaces instead of zero-filling: NumeroDoCedente "123"
    /// is written as 123 followed by twelve spaces, while NumeroDaInscricaoDoSacado "123" becomes
    /// twelve zeros followed by 123.
    /// </summary>
    [FixedLengthRecord()]
    public class BanriSulPag240PixSegmentoJ52
    {
        //000-002
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "041";

        //003-006
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio]
        public int LoteDeServico;

        //007-007
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        //008-012
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio]
        public int NumeroSequencialDoRegistroSequencialDoLote;

        //013-013
        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "J";

        //014-015
        [FieldFixedLength(2), CampoObrigatorio]
        public string IdentificacaoDoRegistroOpcional = "52";

        //016-016
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string Branco;

        //017-018
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeMovimentoRemessa;

        //019-019
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoSacado;

        //020-034
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDoSacado;

        //035-074
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacado;

        //075-075
        [FieldFixedLength(1)]
        public int TipoDeCedenteDoTitulo;

        //076-090
        [FieldFixedLength(15)]
        public string NumeroDoCedente;

        //091-130
        [FieldFixedLength(40)]
        public string NomeDoCedente;

        //131-131
        [FieldFixedLength(1)]
        public int TipoDeInscricaoDoSacador;

        //132-146
        [FieldFixedLength(15)]
        public string NumeroDaInscricaoDoSacador;

        //147-186
        [FieldFixedLength(40)]
        public string NomeDoSacador;

        //187-239
        [FieldFixedLength(53), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;
    }
}
