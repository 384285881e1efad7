/*
 * Describes one 74-character fixed-width header line that FileHelpers splits into fields in
 * declaration order. The sum of the FieldFixedLength values sets that width, so resizing or
 * reordering any field shifts every field after it.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.CredSystem.V16B
{
    [FixedLengthRecord()]

    public class SoftwareExpressCredSystemA0HeaderV16B  
    {        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string VersaoDoLayout;
        /// <summary>
        /// These eight characters are parsed with the yyyyMMdd pattern into a DateTime, so year,
        /// month and day must appear as digits in that order.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public System.DateTime DataArquivo;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraDoArquivo;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdMovimento;
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaAdministradora;
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoAdministradora;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCliente;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;

    }
}
