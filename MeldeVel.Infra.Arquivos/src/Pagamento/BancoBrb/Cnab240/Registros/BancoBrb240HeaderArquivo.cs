/*
 * Maps the file header line of the return file onto fields for FileHelpers. The return reader
 * selects this type when a line starts with "07000000". It then copies the company, agreement and
 * account data from it into the account object. ExactLength makes FileHelpers require every line
 * to match the summed field widths, here 240 characters, so changing a width or adding a field
 * shifts every field after it.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBrb.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBrb240HeaderArquivo
    {

        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "070";
        /// <summary>
        /// Together with the bank code and TipoDeRegistro, this fills the first eight characters
        /// the selector checks, so a file header line carries "0000" here.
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
        /// <summary>
        /// Read as a one-digit integer and cast by the reader to the generic inscription-type enum;
        /// a non-digit character makes the parse fail.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public int TipoDaInscricaoDaEmpresa;
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoConvenio;
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoDaAgencia;
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDaConta;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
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
        /// <summary>
        /// One digit, copied by the reader into CodigoDeOrigemDoArquivo.
        /// </summary>
        [FieldFixedLength(1)]
        public int CodigoDoArquivoRemessaRetorno;
        /// <summary>
        /// Parsed with the "ddMMyyyy" pattern: eight characters with no separators.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public System.DateTime DataDeGeracao;
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "HHmmss")]
        public System.DateTime HoraDaGeracao;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaNsa;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoArquivo = "089";
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ResevadoBanco;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoEmpresa;
        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

    }
}
