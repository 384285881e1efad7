/*
 * Maps a 750-character Pix return detail line that holds a 500-character PixLink at columns
 * 124–623, after ChavePix, Ocorrencia, a text DataOcorrencia and IdentificadorDocumento. It
 * matches BancoItauCobPix750Detalhe3Retorno column for column, and both default TipoDeRegistro to
 * "1".
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Pix.Pix750.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoItauCobPix750Detalhe2Retorno
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(77)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ChavePix;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        /// <summary>
        /// DataOcorrencia is kept as text here, unlike the DateTime in Detalhe1Retorno, so an empty
        /// date reads without a conversion error.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrencia;

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificadorDocumento;

        [FieldFixedLength(500)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string PixLink;

        [FieldFixedLength(121)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
