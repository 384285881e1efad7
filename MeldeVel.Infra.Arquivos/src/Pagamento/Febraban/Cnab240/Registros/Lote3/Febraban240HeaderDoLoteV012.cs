/*
 * Describes the batch header line, record type "1" of layout "012", as FileHelpers fields that map
 * one-to-one onto column spans of a 240-character line. Reading fills the fields from those spans.
 * Writing pads each value to its width: zeros on the left for numeric and account fields, spaces
 * on the right for names, address and blanks. Only the record type, operation and layout fields
 * have initial values, so callers set the rest before writing.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros.Lote3
{
    /// <summary>
    /// FileHelpers lays these fields out in declaration order, so the order fixes each column's
    /// position. The widths add up to 240 (3+4+1+…+6+10), and changing any width or the order
    /// shifts every field after it.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Major Bug", "S3427:Method overloads with default parameter values should not overlap", Justification = "<Pending>")]
    [FixedLengthRecord()]
    public class Febraban240HeaderDoLoteV012
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;


        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "1";
        [FieldFixedLength(1)]
        public string TipoDeOperacao = "C";


        /// <summary>
        /// Two zero-padded digits in columns 10-11. If left unset, the int default is written as
        /// 00.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int FormaDePagamento;
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoLote = "012";


        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public int TipoDaInscricaoDaEmpresa;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        /// <summary>
        /// Columns 33-52, left-aligned with spaces, so a short CodigoDoConvenio value starts at
        /// column 33 and is followed by spaces.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoConvenio;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// One column (58), right-aligned with spaces, so an empty value is written as a single
        /// space rather than a zero.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string DigitoDaAgencia;

        /// <summary>
        /// Columns 59-70. A shorter account number is zero-filled on the left, so 12345 becomes
        /// 000000012345.
        /// </summary>
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDaConta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string DigitoAgenciaEConta;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Informacao1;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDaEmpresa;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Numero;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Estado;

        /// <summary>
        /// Columns 223-224, held as a string but zero-padded, so an empty value becomes 00.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string IndicativoDeFormaDePagamento;

        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Ends the record at column 240, so the last character of this span is the last character
        /// of the line.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}
