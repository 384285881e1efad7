/*
 * FileHelpers record for the segment W complementary-information line of a bank "269" CNAB 240
 * lot, with record type "3" and segment "W" preset. After the common leading fields, it holds two
 * 80-position text blocks, a 50-position tax block, filler and a return-occurrence field.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc269.CNAB240.Registros.Lote3
{
    /// <summary>
    /// Additional-information record. Its widths add up to 240 characters.
    /// </summary>
    [FixedLengthRecord]
    public class Hsbc269Cnab240DetalheSegmentoW
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "269";

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialDoRegistroNoLote;

        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "W";

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialDoRegistroComplementar;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string IdentificaUsoDasInformacoes;

        /// <summary>
        /// AlignMode.Right with ' ' right-justifies the text: "ABC" is written as 77 spaces
        /// followed by "ABC". InformacaoComplementar2 and InformacaoComplementarTributo behave the
        /// same way.
        /// </summary>
        [FieldFixedLength(80), FieldAlign(AlignMode.Right, ' ')]
        public string InformacaoComplementar1;

        [FieldFixedLength(80), FieldAlign(AlignMode.Right, ' ')]
        public string InformacaoComplementar2;

        [FieldFixedLength(50), FieldAlign(AlignMode.Right, ' ')]
        public string InformacaoComplementarTributo;

        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// These are the last ten positions, 231 to 240.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciaRetorno;
    }
}
