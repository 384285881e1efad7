/*
 * Maps a 750-character Pix return detail line whose 500-character EmvDoQrCode occupies columns
 * 124–623. Its widths 1+77+2+8+35+500+121+6 are identical to BancoItauCobPix750Detalhe2Retorno's,
 * so neither the widths nor the default record type separate the two.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Pix.Pix750.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoItauCobPix750Detalhe3Retorno
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro ="1";

        [FieldFixedLength(77)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ChavePix;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        /// <summary>
        /// Kept as text, so an empty or nonstandard date reads without a conversion error.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrencia;

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificadorDocumento;

        [FieldFixedLength(500)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EmvDoQrCode;

        [FieldFixedLength(121)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
