/*
 * Maps the trailer record of a Bradesco PIX 750 return file as a FileHelpers fixed-width record.
 * The field widths add up to 750 characters: 1+1+2+8+5+15+712+6. Numeric fields are right-aligned
 * and padded with zeros, and the filler is padded with spaces.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Pix.Pix750.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoBradescoCobPix750TrailerRetorno
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string Ispb;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string ControleDoArquivo;

        /// <summary>
        /// Fifteen-digit count of records, kept as text so leading zeros survive.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistro;

        /// <summary>
        /// 712 blank characters that pad the record out to its fixed length.
        /// </summary>
        [FieldFixedLength(712), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Six-digit sequence number at the end of the record.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
