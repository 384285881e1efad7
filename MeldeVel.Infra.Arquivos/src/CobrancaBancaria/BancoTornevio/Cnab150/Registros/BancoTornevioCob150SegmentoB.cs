/*
 * Describes one 150-character fixed-width line for FileHelpers. The fields fill consecutive
 * columns in declaration order, so their widths (1+25+4+14+8+97+1) must keep summing to 150, and
 * reordering a field shifts every column after it.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab150.Registros
{
    [FixedLengthRecord]
    public class BancoTornevioCob150SegmentoB
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "B";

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
        /// The yyyyMMdd pattern produces exactly the eight characters this width reserves, both
        /// when reading and when writing.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public System.DateTime DataMovimento;

        [FieldFixedLength(97)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoMovimento;
    }
}
