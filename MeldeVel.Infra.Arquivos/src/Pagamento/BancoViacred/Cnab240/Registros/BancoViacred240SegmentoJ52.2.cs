/*
 * Maps the J-52 line of a Viacred CNAB 240 file. It matches the segment J layout up to the segment
 * letter and then adds the registration type, number and name of the payer, the beneficiary and
 * the drawer, filling 240 characters.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoViacred.Cnab240.Registros
{
    [FixedLengthRecord]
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

        /// <summary>
        /// Preset to 52; its two characters fill the field exactly, so no padding occurs.
        /// </summary>
        [FieldFixedLength(2)]
        public string CodigoDoRegistro = "52";

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigodeMovimentoDeRemessa;

        /// <summary>
        /// Single digit; an unassigned int is written as 0.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoPagador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoPagador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoPagador;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public int TipoDeInscricaoDoBeneficiario;

        /// <summary>
        /// Padded with spaces on the right, whereas the payer's number is zero-filled on the left.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDeInscricaoDoBeneficiario;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBeneficiario;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public int TipoDeInscricaoDoSacador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDeInscricaoDoSacador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacador;

        /// <summary>
        /// Fills the remaining 53 positions so the line reaches 240 characters.
        /// </summary>
        [FieldFixedLength(53)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
