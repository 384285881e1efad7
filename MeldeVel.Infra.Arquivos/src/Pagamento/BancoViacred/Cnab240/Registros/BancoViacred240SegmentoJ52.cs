/*
 * Describes the J52 detail line, which names the drawee and the drawer of a bill together with
 * their inscription type and number. The field widths total 164, and AllowVariableLength lets
 * FileHelpers read a longer or shorter line against them. RetornoBancoViacredCnab240 picks this
 * type when a detail line with segment "J" has "52" at offsets 17-18.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoViacred.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class BancoViacred240SegmentoJ52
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

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoSacado;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoSacado;

        /// <summary>
        /// When the record is written, the name is padded with spaces on the right to 40
        /// characters.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacado;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoSacadora;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoSacadora;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacador;

        /// <summary>
        /// These last 35 characters of filler bring the field widths to their total of 164.
        /// </summary>
        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

    }
}
