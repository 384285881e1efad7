/*
 * Describes the C line layout by column position; the reader registers this class with the engine
 * but copies none of its fields into the result.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Cnab150DebitoCc.Registros
{
    /// <summary>
    /// Occurrence record with two 40-column texts. Its widths add up to 1+25+4+14+40+40+25+1 = 150.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Cnab150SegmentoC
    {

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "C";

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdClienteNaEmpresa;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdClienteNoBanco;

        /// <summary>
        /// Each occurrence text is kept as the 40 columns read; the right alignment with spaces
        /// only governs padding when a record is written.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Ocorrencia1;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Ocorrencia2;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        /// <summary>
        /// Single-column movement code parsed as an int, so only one digit fits.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoMovimento;


    }
}
