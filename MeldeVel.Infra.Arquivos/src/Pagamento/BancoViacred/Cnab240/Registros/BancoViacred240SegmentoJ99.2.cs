/*
 * Maps the J-99 line of a Viacred CNAB 240 file for FileHelpers. It holds the shared bank, batch,
 * sequence and segment J fields, then the remittance code, authentication code, document number,
 * payment date and time, and payment protocol, all as text.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoViacred.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoViacred240SegmentoJ99
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;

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
        public string Segmento = "J";

        /// <summary>
        /// Preset to 99 and exactly two characters wide, so no padding applies.
        /// </summary>
        [FieldFixedLength(2)]
        public string CodigoDoRegistro = "99";

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigodeMovimentoDeRemessa;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoAutenticacao;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDocumento;

        /// <summary>
        /// Stored as text rather than DateTime, so the caller supplies the eight characters already
        /// formatted; shorter values gain leading zeros.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataPagamento;

        /// <summary>
        /// Six positions, zero-filled on the left like the date.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraPagamento;

        [FieldFixedLength(70)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ProtocoloPagamento;

        [FieldFixedLength(101)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
