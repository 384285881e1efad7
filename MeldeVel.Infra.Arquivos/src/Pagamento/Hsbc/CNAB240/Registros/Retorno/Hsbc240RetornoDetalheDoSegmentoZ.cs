/*
 * Maps a segment Z detail line, record type 3, from an HSBC CNAB 240 return file; it holds two
 * 64-character authentication strings for a record in the batch, and with the position fields and
 * the 98-character filler the line comes to exactly 240 characters.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros.Retorno
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Hsbc240RetornoDetalheDoSegmentoZ
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "399";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "Z";

        /// <summary>
        /// Both authentication fields are strings, so their digits are not parsed, and shorter
        /// values are zero-padded on the left to 64 characters when written.
        /// </summary>
        [FieldFixedLength(64)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string AutenticacaoLegislacao;

        [FieldFixedLength(64)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string AutenticacaoBanco;

        [FieldFixedLength(98)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos1;
    }
}
