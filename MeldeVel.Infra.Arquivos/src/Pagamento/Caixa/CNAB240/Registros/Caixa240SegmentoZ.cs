/*
 * Maps a segment Z detail line (record type "3", segment "Z") for bank 104, holding payment
 * authentication, payment protocol and a return-occurrence column, whose widths total 240.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240.Registros
{
    /// <summary>
    /// AllowMoreChars lets lines longer than the record be read without error, unlike the
    /// exact-length mode of the other records.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowMoreChars)]
    public class Caixa240SegmentoZ
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "104";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroDoLote;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Segmento = "Z";

        /// <summary>
        /// Right alignment pads these text fields with leading spaces, unlike the left-aligned
        /// OcorrenciaRetorno.
        /// </summary>
        [FieldFixedLength(64)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string AutenticacaoDoPagamento;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ProtocoloDePagamento;

        [FieldFixedLength(137)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciaRetorno;
    }
}
