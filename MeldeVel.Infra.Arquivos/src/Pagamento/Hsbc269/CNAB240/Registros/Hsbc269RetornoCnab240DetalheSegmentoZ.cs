/*
 * Maps a 240-character fixed-width line with record type "3" and segment "Z" for bank "269". It
 * holds an authentication text and a protocol text between the record's leading fields and 127
 * characters of padding.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc269.CNAB240.Registros
{
    [FixedLengthRecord]
    public class Hsbc269RetornoCnab240DetalheSegmentoZ
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "269";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// The sequence number within the batch, kept as text; 7 is written as "00007".
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "Z";

        /// <summary>
        /// Both texts are left-aligned and space-padded, so their values start at columns 15 and
        /// 79.
        /// </summary>
        [FieldFixedLength(64)]
        [FieldAlign(AlignMode.Left, ' ')]
        [CampoObrigatorio]
        public string AutenticacaoPagamento;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        [CampoObrigatorio]
        public string ProtocoloPagamento;

        [FieldFixedLength(127)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
