/*
 * Maps the J52 line that follows a segment J record, carrying the registration and names of the
 * payer, the beneficiary and a third party, as a 240-character FileHelpers fixed-width record. It
 * reuses the segment letter J, so the preset 52 in columns 18 and 19 is what tells it apart: in
 * Safra240SegmentoJ those columns begin the barcode.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240.Lote2
{
    [FixedLengthRecord]
    public class Safra240SegmentoJ52
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "422";

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "J";

        [FieldFixedLength(1), CampoObrigatorio, FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;

        /// <summary>
        /// Two-digit int padded with zeros: a movement code of 5 is written as 05.
        /// </summary>
        [FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int CodigodeMovimentoDeRemessa;

        [FieldFixedLength(2)]
        public string CodigoDoRegistro = "52";

        [FieldFixedLength(1)]
        public int TipoDeInscricaoDoPagador;

        /// <summary>
        /// Fifteen columns, one more than the registration fields of the headers and segment B,
        /// padded with leading zeros.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoPagador;

        [FieldFixedLength(40)]
        public string NomeDoPagador;

        [FieldFixedLength(1)]
        public int TipoDeInscricaoDoBeneficiario;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoBeneficiario;

        [FieldFixedLength(40)]
        public string NomeDoBeneficiario;

        [FieldFixedLength(1)]
        public int TipoDeInscricaoDoSacador;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoSacador;

        [FieldFixedLength(40)]
        public string NomeDoSacador;

        /// <summary>
        /// Fifty-three blank columns close the line at position 240.
        /// </summary>
        [FieldFixedLength(53), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
