/*
 * Describes the type-"3" segment-"Q" line for FileHelpers: 240 fixed columns holding the payer's
 * inscription, name and address, then a second party's inscription and name. All fields are
 * strings: numeric codes are zero-filled and text is space-padded. Bank "084", type "3" and
 * segment "Q" come from initializers.
 */
using FileHelpers;


namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoUniprimeCob240SegmentoQ
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco = "084";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;

        /// <summary>
        /// Preset to "3", the same as the P and R lines. Segment "Q" in column 14 distinguishes it.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string tipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Segmento = "Q";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Columns 16–17, zero-filled, so "1" becomes "01".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRemessa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoPagador;

        /// <summary>
        /// Columns 19–33. Digits are right-aligned with leading zeros.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoPagador;

        /// <summary>
        /// Name and address take 40 columns each (34–73, 74–113). Longer text doesn't fit the fixed
        /// width.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoPagador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Bairro;

        /// <summary>
        /// Columns 129–136, zero-filled. Eight plain digits fill it exactly, while a formatted code
        /// with a hyphen would be nine characters.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        /// <summary>
        /// Columns 152–153.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Uf;

        /// <summary>
        /// Column 154 begins a second inscription/name block, which ends at 209. Brancos2 fills
        /// 210–240.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoCooperado;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoCooperado;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoCooperado;

        [FieldFixedLength(31)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
