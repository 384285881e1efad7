/*
 * Maps the return file's type "4" line. Its layout is identical to the type "3" record except that
 * the 500-character column holds EmvQrCode instead of PixLink, for 750 characters in total.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Pix.Pix750.Registros.Retorno
{
    [FixedLengthRecordAttribute(FixedMode.ExactLength)]
    public class BancoBradescoCobPix750Detalhe4Retorno
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "4";

        [FieldFixedLength(77), FieldAlign(AlignMode.Left, ' ')]
        public string ChavePix;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        /// <summary>
        /// Text rather than a date, so no format is enforced when reading.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrencia;

        [FieldFixedLength(35), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificadorDocumento;

        /// <summary>
        /// Spans positions 124-623, the same range as PixLink in the type "3" record.
        /// </summary>
        [FieldFixedLength(500), FieldAlign(AlignMode.Left, ' ')]
        public string EmvQrCode;

        [FieldFixedLength(77), FieldAlign(AlignMode.Left, ' ')]
        public string PixUrl;

        [FieldFixedLength(44), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

    }
}
