/*
 * Describes the segment W complement line, a 240-character record. It holds a one-character
 * complement sequence number, a one-character usage flag and two 80-character blocks of free text,
 * all written by FileHelpers in declaration order.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros.Remessa.Lote3
{
    [FixedLengthRecord]
    public class Hsbc240DetalheSegmentoW
    {
        [CampoObrigatorio]
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "399";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [CampoObrigatorio]
        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        [CampoObrigatorio]
        [FieldFixedLength(1)]
        public string Segmento = "W";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialDoRegistroComplementar;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificaUsoDasInformacoes;

        /// <summary>
        /// Right alignment here pads with spaces on the left, so 70 characters of text are preceded
        /// by 10 spaces.
        /// </summary>
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string InformacaoComplementar1;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string InformacaoComplementar2;

        [FieldFixedLength(64)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
    }
}
