/*
 * Declares the fixed-width line layouts FileHelpers uses to parse the statement file: file header,
 * batch header, Segment E entry and file trailer. Each field's width, taken in declaration order,
 * fixes its character range. The widths of each class add up to 240, so a field starts at the sum
 * of the widths before it. The reader's selector tests characters at these same indexes, so
 * changing a width shifts the positions it relies on. Dates parse as ddMMyyyy, and amounts go
 * through Conversores.TwoDecimalsConverter.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Fibra.Cnab240.Registros
{
    /// <summary>
    /// File header, chosen for lines starting with 22400000. The reader copies DataGeracao, Banco,
    /// NumeroInscricao and Convenio from the first one found.
    /// </summary>
    [FixedLengthRecord]
    public class ExtratoCnab240FibraHeaderArquivo
    {
        /// <summary>
        /// FieldAlign sets the fill character used when a record is written out; reading splits the
        /// line by width alone.
        /// </summary>
        [FieldFixedLength(003)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(004)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(009)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        [FieldFixedLength(014)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        /// <summary>
        /// Copied to each transaction's Convenio, while NumeroInscricao becomes CnpjExtrato.
        /// </summary>
        [FieldFixedLength(020)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        [FieldFixedLength(005)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(012)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(030)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        [FieldFixedLength(030)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBanco;

        [FieldFixedLength(010)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRemessaRetorno;

        /// <summary>
        /// Text not in ddMMyyyy form fails the FileHelpers date conversion and raises an error
        /// instead of giving a default date.
        /// </summary>
        [FieldFixedLength(008)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(006)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraGeracao;

        [FieldFixedLength(006)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeqNsa;

        [FieldFixedLength(003)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LayoutArquivo;

        [FieldFixedLength(005)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Densidade;

        [FieldFixedLength(020)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ReservadoBanco;

        [FieldFixedLength(020)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoEmpresa;

        [FieldFixedLength(029)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }

    /// <summary>
    /// Batch header, selected when index 7 holds 1, index 8 holds E and indexes 9-10 hold 04.
    /// </summary>
    [FixedLengthRecord]
    public class ExtratoCnab240FibraHeaderLote
    {
        [FieldFixedLength(003)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(004)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;

        /// <summary>
        /// Index 8, which the selector checks for E.
        /// </summary>
        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoOperacao;

        /// <summary>
        /// Indexes 9-10, which must read 04 for the line to be taken as a batch header.
        /// </summary>
        [FieldFixedLength(002)]
        [FieldAlign(AlignMode.Left, '0')]
        public string TipoServico;

        [FieldFixedLength(002)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FormaLancamento;

        [FieldFixedLength(003)]
        [FieldAlign(AlignMode.Left, '0')]
        public string VersaoLote;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        [FieldFixedLength(014)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(020)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        [FieldFixedLength(005)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(012)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(030)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        [FieldFixedLength(040)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// The balance date and value occupy indexes 142-149 and 150-167; the value is parsed by
        /// Conversores.TwoDecimalsConverter rather than a built-in converter.
        /// </summary>
        [FieldFixedLength(008)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataSaldo;

        [FieldFixedLength(018)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorSaldo;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SituacaoSaldo;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string PosicaoSaldo;

        [FieldFixedLength(003)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoMoeda;

        [FieldFixedLength(005)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SequenciaExtrato;

        [FieldFixedLength(062)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }

    /// <summary>
    /// Segment E entry line; each parsed instance becomes one ExtratoTransacao.
    /// </summary>
    [FixedLengthRecord]
    public class ExtratoCnab240FibraSegmentoE
    {
        [FieldFixedLength(003)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(004)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;

        /// <summary>
        /// Five characters at indexes 8-12, which is why the selector reads the segment letter at
        /// index 13.
        /// </summary>
        [FieldFixedLength(005)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NumeroRegistro;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Segmento;

        [FieldFixedLength(003)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        [FieldFixedLength(014)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(020)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        [FieldFixedLength(005)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(012)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(030)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        [FieldFixedLength(006)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(003)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NaturezaLancamento;

        /// <summary>
        /// At indexes 111-112; only the value 01 makes the reader split Complemento into origin
        /// bank, branch and account.
        /// </summary>
        [FieldFixedLength(002)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoComplemento;

        /// <summary>
        /// Indexes 113-132. Its 3 + 5 + 12 characters line up with the Substring calls in the
        /// reader's origin helpers.
        /// </summary>
        [FieldFixedLength(020)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CpmfIsento;

        /// <summary>
        /// Kept as text rather than a DateTime, so a blank value does not stop parsing. The reader
        /// converts it and falls back to DataLancamento when the result is DateTime.MinValue.
        /// </summary>
        [FieldFixedLength(008)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataContabil;

        /// <summary>
        /// Parsed strictly as ddMMyyyy, unlike DataContabil.
        /// </summary>
        [FieldFixedLength(008)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataLancamento;

        [FieldFixedLength(018)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLancamento;

        /// <summary>
        /// One character: blank maps to not informed, D maps to debit, and any other value maps to
        /// credit.
        /// </summary>
        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoLancamento;

        [FieldFixedLength(003)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CategoriaLancamento;

        [FieldFixedLength(004)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoHistorico;

        [FieldFixedLength(025)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoHistorico;

        /// <summary>
        /// The last 39 characters, at indexes 201-239. The leading digits become Documento, and the
        /// trimmed remainder becomes ComplementoDocumento.
        /// </summary>
        [FieldFixedLength(039)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;
    }

    /// <summary>
    /// File trailer, chosen for lines starting with 22499999. Its counts are parsed as integers
    /// from zero-padded six-digit text, so 000042 becomes 42.
    /// </summary>
    [FixedLengthRecord]
    public class ExtratoCnab240FibraTrailerArquivo
    {
        [FieldFixedLength(003)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(004)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(009)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(006)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeLotesDoArquivo;

        [FieldFixedLength(006)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeRegistrosDoArquivo;

        [FieldFixedLength(006)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeContasConciliadas;

        /// <summary>
        /// 205 blanks fill the line out to 240 characters.
        /// </summary>
        [FieldFixedLength(205)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
