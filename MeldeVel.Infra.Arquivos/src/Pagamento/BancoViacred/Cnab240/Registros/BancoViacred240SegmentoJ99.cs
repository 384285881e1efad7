/*
 * Describes the J99 line that comes after a segment J and holds that payment's document number and
 * authentication code. RetornoBancoViacredCnab240 selects it for detail lines with segment "J" and
 * "99" at offsets 17-18. It then copies NumeroDocumento and CodigoAutenticacao into the payment
 * built from the nearest earlier J of the same batch.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoViacred.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    [IgnoreFirst]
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

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InstrucaoParaMovimento;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        [FieldFixedLength(98)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// This field sits at offsets 130-144, after the 98 characters of filler.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoAutenticacao;

        [FieldFixedLength(8)]
        public string Brancos2;
    }
}
