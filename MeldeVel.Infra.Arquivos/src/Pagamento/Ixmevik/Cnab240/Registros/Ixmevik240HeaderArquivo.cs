/*
 * Describes, through FileHelpers attributes, the fixed-width header line that opens the file,
 * tagged with record type "0" by default. FileHelpers places fields in declaration order, so each
 * field's columns follow from the widths before it. The widths here add up to 240, and ExactLength
 * makes a line of any other length an error when reading. FieldAlign sets the side and fill
 * character used to pad a value shorter than its width.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Ixmevik.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Ixmevik240HeaderArquivo
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;

        /// <summary>
        /// Unlike the later records, the batch code here is a string, so the caller supplies the
        /// text; "1" is written as "0001".
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public int TipoDaInscricaoDaEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenio;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDaAgencia;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDaConta;

        /// <summary>
        /// Zero-padded, so an empty value is written as "0". The batch headers pad this field with
        /// a blank instead.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoAgenciaEConta;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(1)]
        public int CodigoDoArquivoRemessaRetorno;

        /// <summary>
        /// The generation date and time are separate fields with separate converters:
        /// day-month-year here, hour-minute-second in the next field. Both must be set for columns
        /// 144-157 to be complete.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public System.DateTime DataDeGeracao;

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "HHmmss")]
        public System.DateTime HoraDaGeracao;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;

        /// <summary>
        /// Padded with leading spaces rather than zeros, unlike the numeric fields around it.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DesidadeDoArquivo;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;
    }
}
