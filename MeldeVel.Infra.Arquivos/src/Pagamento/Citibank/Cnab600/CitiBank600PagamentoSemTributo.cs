/*
 * Maps one 600-character payment line of a fixed-width file to public fields, which FileHelpers
 * lays out in declaration order. The widths add up to exactly 600 (3 + 10 + 3 + … + 39). Each
 * field is padded to its width: codes and numbers are right-aligned on zeros, and free text is
 * left-aligned on spaces. Some fields are preset, so a newly created record already carries those
 * values.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab600
{
    /// <summary>
    /// Each field starts at the running sum of the widths before it, so reordering, adding or
    /// resizing a field shifts every field after it; for example, the amount sits at characters 73
    /// to 87.
    /// </summary>
    [FixedLengthRecord]
    public class CitiBank600PagamentoSemTributo
    {
        /// <summary>
        /// Preset to a three-letter tag that fills the whole width, so a new record needs no
        /// padding here.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Left, ' ')]
        public string TipoRegistro = "PAY";

        /// <summary>
        /// Right-aligned on zeros, so an account "12345" is written as "0000012345".
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Right, '0')]
        public string NumeroContaCliente;

        [FieldFixedLength(3)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Right, '0')]
        public string NumeroPaisCliente = "076";

        /// <summary>
        /// The yyMMdd converter always produces two-digit year, month and day, exactly six
        /// characters, so the zero padding here never applies.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Right, '0')]
        [FieldConverter(FileHelpers.ConverterKind.Date, "yyMMdd")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(3)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Right, '0')]
        public string TipoDoPagamento;

        /// <summary>
        /// Left-aligned on spaces, so "ABC" is followed by twelve spaces to reach 15 characters.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Left, ' ')]
        public string ReferenciaDoCliente;

        /// <summary>
        /// An int padded with zeros on the left, so 42 is written as "00000042".
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Right, '0')]
        public int SeguenciaDoPagamento;

        [FieldFixedLength(14)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Left, ' ')]
        public string CnpjCpfBeneficiario;

        [FieldFixedLength(10)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Left, ' ')]
        public string CodigoBeneficiario;

        /// <summary>
        /// The amount goes through TwoDecimalsConverter instead of the default decimal text, and
        /// the result is right-aligned on zeros within 15 characters at positions 73 to 87.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlignAttribute(FileHelpers.AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(3)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Left, ' ')]
        public string CodigoMoeda = "GALTAVEX";

        [FieldFixedLength(6)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Right, '0')]
        public string Reservado1;

        [FieldFixedLength(30)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Left, ' ')]
        public string Descricao1;

        /// <summary>
        /// Preset to a two-character code that fills its width exactly.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Right, '0')]
        public string TipoContaDebito = "01";

        [FieldFixedLength(14)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Left, ' ')]
        public string CnpjCpfPagador;

        [FieldFixedLength(1)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Left, ' ')]
        public string TipoDocumentoPagador;

        [FieldFixedLength(15)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Left, ' ')]
        public string NomeDoPagador;

        [FieldFixedLength(6)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Right, '0')]
        public string Reservado2;

        [FieldFixedLength(2)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Right, '0')]
        public string HistoricoPagamento;

        /// <summary>
        /// The widest field in the record, 80 characters, starting at position 167 after the 166
        /// characters of the fields above.
        /// </summary>
        [FieldFixedLength(80)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Left, ' ')]
        public string NomeBeneficiario;

        [FieldFixedLength(30)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Left, ' ')]
        public string EnderecoBeneficiario;

        [FieldFixedLength(15)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Left, ' ')]
        public string CidadeBeneficiario;

        [FieldFixedLength(2)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Left, ' ')]
        public string EstadoBeneficiario;

        /// <summary>
        /// A string right-aligned on zeros, so a seven-digit value gains one leading zero to fill
        /// eight characters.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Right, '0')]
        public string CepBeneficiario;

        [FieldFixedLength(11)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Right, '0')]
        public string TelefoneBeneficiario;

        [FieldFixedLength(3)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Right, '0')]
        public string BancoBeneficiario;

        [FieldFixedLength(4)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Right, '0')]
        public string AgenciaBeneficiario;

        [FieldFixedLength(4)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Left, ' ')]
        public string Reservado3;

        [FieldFixedLength(15)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Right, '0')]
        public string ContaBeneficiario;

        [FieldFixedLength(1)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Left, ' ')]
        public string Reservado4;

        [FieldFixedLength(2)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Right, '0')]
        public string TipoContaBeneficiario;

        [FieldFixedLength(30)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Left, ' ')]
        public string EnderecoBancoBeneficiario;

        [FieldFixedLength(15)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Left, ' ')]
        public string CidadeBancoBeneficiario;

        [FieldFixedLength(2)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Left, ' ')]
        public string EstadoBancoBeneficiario;

        [FieldFixedLength(10)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Right, '0')]
        public string NumeroFaxBeneficiario;

        [FieldFixedLength(20)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Left, ' ')]
        public string NotificacaoFax;

        [FieldFixedLength(15)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Left, ' ')]
        public string DepartamentoFax;

        [FieldFixedLength(10)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Right, '0')]
        public string NumeroContaBeneficiarioCitiBanck;

        [FieldFixedLength(2)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Right, '0')]
        public string TipoContaBeneficiarioCitiBanck;

        [FieldFixedLength(3)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Right, '0')]
        public string NumeroFilialDestino;

        /// <summary>
        /// Fifty characters left-aligned on spaces, at positions 449 to 498.
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Left, ' ')]
        public string CodigoDeBarras;

        [FieldFixedLength(5)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Left, ' ')]
        public string Reservado5;

        [FieldFixedLength(50)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Left, ' ')]
        public string EmailBeneficiario;

        [FieldFixedLength(8)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Left, ' ')]
        public string Reservado6;

        /// <summary>
        /// Closes the record at character 600, since its 39 characters follow the 561 taken by all
        /// earlier fields.
        /// </summary>
        [FieldFixedLength(39)]
        [FieldAlignAttribute(FileHelpers.AlignMode.Left, ' ')]
        public string Reservado7;
    }
}
