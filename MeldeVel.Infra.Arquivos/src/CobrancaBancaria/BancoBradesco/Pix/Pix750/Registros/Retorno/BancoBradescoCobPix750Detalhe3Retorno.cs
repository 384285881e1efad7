/*
 * Maps the return file's type "3" line, which pairs a Pix key, an occurrence, its date and a
 * document identifier with a 500-character PixLink and a PixUrl. The widths sum to
 * 1+77+2+8+35+500+77+44+6 = 750. Position for position, the layout matches the type "4" record.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Pix.Pix750.Registros.Retorno
{
    [FixedLengthRecordAttribute(FixedMode.ExactLength)]
    public class BancoBradescoCobPix750Detalhe3Retorno
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(77), FieldAlign(AlignMode.Left, ' ')]
        public string ChavePix;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        /// <summary>
        /// Kept as text, unlike DataOcorrencia in the type "1" return record, so no date conversion
        /// runs here and all zeros reads without error.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrencia;

        [FieldFixedLength(35), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificadorDocumento;

        /// <summary>
        /// Occupies positions 124-623, after 1+77+2+8+35 = 123 leading characters.
        /// </summary>
        [FieldFixedLength(500), FieldAlign(AlignMode.Left, ' ')]
        public string PixLink;

        [FieldFixedLength(77), FieldAlign(AlignMode.Left, ' ')]
        public string PixUrl;

        [FieldFixedLength(44), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
