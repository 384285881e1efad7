/*
 * Describes the lot header line of a CNAB 240 payment file as a FileHelpers fixed-length record.
 * FileHelpers reads and writes the public fields in declaration order, and each field takes
 * exactly the width given by FieldFixedLength. The widths add up to 240 columns, so adding,
 * removing, reordering or resizing any field shifts every later column. Record type "1", operation
 * "C" and layout "046" have default values and are written as-is unless a caller overwrites them.
 * The other strings start as null and the numbers as zero.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros.Lote1
{
    [FixedLengthRecord]
    public class Febraban240HeaderDoLoteV046
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco; //3

        /// <summary>
        /// Written as four zero-padded digits, so lot 1 becomes "0001". Any value above 9999 does
        /// not fit the four columns.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote; //4

        /// <summary>
        /// Record type "1" marks this line as a lot header. The segment records next to it use "3"
        /// in the same column.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "1"; //1

        [FieldFixedLength(1)]
        public string TipoDeOperacao = "C"; //1

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico; //2

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int FormaDePagamento; //2

        /// <summary>
        /// Padded with zeros on the left, so a shortened value such as "46" still comes out as
        /// "046".
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoLote = "046"; //3

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1; //1

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public int TipoDaInscricaoDaEmpresa; //1

        /// <summary>
        /// Fourteen zero-padded columns, so an 11-digit number is written with three leading zeros.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa; //14

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoConvenio; //20

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia; //5

        /// <summary>
        /// Right-aligned with spaces, so a missing check digit still takes one blank column and
        /// keeps every later field in place.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoDaAgencia; //1

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta; //12

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDaConta; //1

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoAgenciaEConta; //1

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa; //30

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Informacao1; //40

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDaEmpresa; //30

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Numero; //5

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Complemento; //15

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade; //20

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep; //8

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Estado; //2

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IndicativoDeFormaDePagamento; //2

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2; //6

        /// <summary>
        /// Closes the record at columns 231–240. It is left-aligned with spaces, so an empty value
        /// writes ten blanks.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno; //10

    }
}
