/*
 * Maps one fixed-length line of segment "J" with record code "52" for FileHelpers, laid out in
 * declaration order. It shares the first 14 characters with the plain segment J line, ending with
 * the letter "J", so a reader must check positions 15 and 16, where "52" sits, to tell the two
 * apart. The remaining fields hold the movement code and the type, number and name of the payer,
 * the beneficiary and the third party, followed by a 53-character filler. Together they make 240
 * characters.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Registros.Lote2
{
    [FixedLengthRecord]
    public class Tribanco240SegmentoJ52
    {
        #region Cabeçalho do Arquivo

        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "634";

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

        #endregion Cabeçalho do Arquivo

        /// <summary>
        /// Positions 15 and 16, where the other J layout places its movement type and instruction.
        /// </summary>
        [FieldFixedLength(2)]
        public string CodigoDoRegistro = "52";

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigodeMovimentoDeRemessa;

        [FieldFixedLength(1)]
        public string TipoDeInscricaoDoPagador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoPagador;

        [FieldFixedLength(40)]
        public string NomeDoPagador;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricaoDoBeneficiario;

        /// <summary>
        /// Unlike the payer's number, this one is left-aligned with spaces instead of being
        /// zero-padded.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDeInscricaoDoBeneficiario;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBeneficiario;

        /// <summary>
        /// An int one character wide with no padding rule, so only a single digit fits.
        /// </summary>
        [FieldFixedLength(1)]
        public int TipoDeInscricaoDoSacador;

        [FieldFixedLength(15)]
        public string NumeroDeInscricaoDoSacador;

        [FieldFixedLength(40)]
        public string NomeDoSacador;

        /// <summary>
        /// Fills positions 188 to 240: the 14-character block plus 173 characters of fields come
        /// before it.
        /// </summary>
        [FieldFixedLength(53)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

    }
}
