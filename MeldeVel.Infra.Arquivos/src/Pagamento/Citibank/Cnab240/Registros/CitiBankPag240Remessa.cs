/*
 * Defines the fixed-width records that FileHelpers writes or reads for a CNAB 240 payment
 * remittance: a file header, two batch-header variants, a batch trailer and a file trailer.
 * FileHelpers lays the fields out in declaration order, and each class's widths add up to exactly
 * 240 characters, so reordering, adding or resizing a field shifts every later column. Every
 * record starts with "745" in its first three columns. The one-character record type in column
 * eight, "0", "1", "5" or "9", tells the kinds apart. Batch numbers, counts and totals are plain
 * fields, so the caller keeps them consistent across the header, detail and trailer records.
 */
using FileHelpers;
using System;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240.Registros
{
    /// <summary>
    /// File header, record type "0": 3+4+1+9+1+14+20+5+1+12+1+1+30+30+10+1+8+6+6+3+5+20+20+29
    /// columns give 240.
    /// </summary>
    [FixedLengthRecord]
    public class CitiBankPag240HeaderArquivo
    {
        /// <summary>
        /// No FieldAlign here, so FileHelpers' default left alignment with spaces applies; the
        /// default "745" already fills all three columns.
        /// </summary>
        [FieldFixedLength(03)] [CampoObrigatorio] public string CodigoDoBanco = "745";
        /// <summary>
        /// Kept as a string but zero-filled on the left, so "1" is written as "0001".
        /// </summary>
        [FieldFixedLength(04)][FieldAlign(AlignMode.Right, '0')] public string LoteServico;
        [FieldFixedLength(01)][CampoObrigatorio] public string TipoDeRegistro = "0";
        [FieldFixedLength(09)][FieldAlign(AlignMode.Left, ' ')] public string UsoFebraban;
        /// <summary>
        /// An int in a single column, so only values 0 to 9 fit the width.
        /// </summary>
        [FieldFixedLength(01)][CampoObrigatorio] public int TipoDeInscricaoDoCliente;
        [FieldFixedLength(14)][FieldAlign(AlignMode.Right, '0')] public string NumeroDeInscricaoDoCliente;
        [FieldFixedLength(20)][FieldAlign(AlignMode.Left, ' ')] public string CodigoDoConvenioNoBanco;
        [FieldFixedLength(05)][FieldAlign(AlignMode.Right, '0')]public string AgenciaDoCliente;
        [FieldFixedLength(01)][FieldAlign(AlignMode.Left, ' ')] public string DigitoAgenciaDoCliente;
        [FieldFixedLength(12)][FieldAlign(AlignMode.Right, '0')]public string ContaDoCliente;
        [FieldFixedLength(01)][FieldAlign(AlignMode.Left, ' ')] public string DigitoContaDoCliente;
        [FieldFixedLength(01)][FieldAlign(AlignMode.Left, ' ')] public string Dac;
        [FieldFixedLength(30)][FieldAlign(AlignMode.Left, ' ')] public string NomeDoCliente;
        [FieldFixedLength(30)][FieldAlign(AlignMode.Left, ' ')] public string NomeDoBanco;
        [FieldFixedLength(10)][FieldAlign(AlignMode.Left, ' ')] public string UsoFebraban2;
        /// <summary>
        /// One-digit int; a value such as 1 is written as "1" with no padding needed.
        /// </summary>
        [FieldFixedLength(01)][FieldAlign(AlignMode.Right, '0')] public int CodigoDoArquivo;
        /// <summary>
        /// Written as two-digit day, two-digit month and four-digit year with no separators, which
        /// fills the eight columns exactly.
        /// </summary>
        [FieldFixedLength(08)][FieldConverter(ConverterKind.Date, "ddMMyyyy")] public DateTime DataDeGeracao;
        /// <summary>
        /// A string, so the caller supplies the time digits; shorter input is zero-filled on the
        /// left, e.g. "93000" becomes "093000".
        /// </summary>
        [FieldFixedLength(06)][FieldAlign(AlignMode.Right, '0')] public string HoraDaGeracao;
        /// <summary>
        /// Remittance counter padded to six digits, e.g. 42 is written "000042".
        /// </summary>
        [FieldFixedLength(06)][FieldAlign(AlignMode.Right, '0')] public int NumeroRemessa;
        [FieldFixedLength(03)][FieldAlign(AlignMode.Right, '0')] public string LayoutDoArquivo;
        [FieldFixedLength(05)][FieldAlign(AlignMode.Right, '0')] public string DensidadeDoArquivo;
        [FieldFixedLength(20)][FieldAlign(AlignMode.Left, ' ')] public string UsoBanco;
        [FieldFixedLength(20)][FieldAlign(AlignMode.Left, ' ')] public string UsoCliente;
        [FieldFixedLength(29)][FieldAlign(AlignMode.Left, ' ')] public string UsoFebraban3;
    }

    /// <summary>
    /// Batch header for layout "031"; column for column it matches CitiBankPag240HeaderDoLoteV46,
    /// and the two differ only in the LayoutDoLote default, with widths again summing to 240.
    /// </summary>
    [FixedLengthRecord]
    public class CitiBankPag240HeaderDoLoteV31
    {
        [FieldFixedLength(03)][FieldAlign(AlignMode.Right, '0')] public string CodigoBanco = "745";
        /// <summary>
        /// Unlike the file header's string LoteServico, the batch number here is an int; 1 is
        /// written "0001", the same width as the batch trailer's LoteServico.
        /// </summary>
        [FieldFixedLength(04)][FieldAlign(AlignMode.Right, '0')] public int LoteServico;
        [FieldFixedLength(01)][FieldAlign(AlignMode.Right, '0')] public string TipoRegistro = "1";
        /// <summary>
        /// One column, defaulting to "C" for every batch unless the caller overrides it.
        /// </summary>
        [FieldFixedLength(01)][FieldAlign(AlignMode.Left, ' ')] public string TipoOperacao = "C";
        /// <summary>
        /// Two-column int padded with zeros, e.g. 5 is written "05" and 20 stays "20".
        /// </summary>
        [FieldFixedLength(02)][FieldAlign(AlignMode.Right, '0')] public int TipoServico;
        /// <summary>
        /// A string here, while the layout "012" header types the same two columns as an int.
        /// </summary>
        [FieldFixedLength(02)][FieldAlign(AlignMode.Right, '0')] public string FormaLancamento;
        [FieldFixedLength(03)][FieldAlign(AlignMode.Right, '0')] public string LayoutDoLote = "031";
        [FieldFixedLength(01)][FieldAlign(AlignMode.Left, ' ')] public string UsoFebraban;
        [FieldFixedLength(01)][FieldAlign(AlignMode.Right, '0')] public int TipoInscricaoCliente;
        [FieldFixedLength(14)][FieldAlign(AlignMode.Right, '0')] public string NumeroInscricaoCliente;
        [FieldFixedLength(20)][FieldAlign(AlignMode.Left, ' ')] public string CodigoCliente;
        [FieldFixedLength(05)][FieldAlign(AlignMode.Right, '0')] public string AgenciaCliente;
        [FieldFixedLength(01)][FieldAlign(AlignMode.Left, ' ')] public string DigitoAgenciaDoCliente;
        [FieldFixedLength(12)][FieldAlign(AlignMode.Right, '0')] public string ContaCliente;
        [FieldFixedLength(01)][FieldAlign(AlignMode.Left, ' ')] public string DigitoContaDoCliente;
        [FieldFixedLength(01)][FieldAlign(AlignMode.Left, ' ')] public string DigitoAgenciaConta;
        [FieldFixedLength(30)][FieldAlign(AlignMode.Left, ' ')] public string NomeCliente;
        /// <summary>
        /// At 40 columns this is the widest field of the record; longer text does not fit the
        /// layout.
        /// </summary>
        [FieldFixedLength(40)][FieldAlign(AlignMode.Left, ' ')] public string Informacao1;
        [FieldFixedLength(30)][FieldAlign(AlignMode.Left, ' ')] public string EnderecoClienteLogradouro;
        [FieldFixedLength(05)][FieldAlign(AlignMode.Right, '0')] public string EnderecoClienteNumero;
        [FieldFixedLength(15)][FieldAlign(AlignMode.Left, ' ')] public string EnderecoClienteComplemento;
        [FieldFixedLength(20)][FieldAlign(AlignMode.Left, ' ')] public string CidadeCliente;
        [FieldFixedLength(08)][FieldAlign(AlignMode.Right, '0')] public string CepCliente;
        [FieldFixedLength(02)][FieldAlign(AlignMode.Left, ' ')] public string SiglaEstadoCliente;
        [FieldFixedLength(06)][FieldAlign(AlignMode.Left, ' ')] public string UsoFebraban2;
        [FieldFixedLength(02)][FieldAlign(AlignMode.Left, ' ')] public string IndicativoFormaPagamento = "01"; // 01 = Ordens de Pagamento / Crédito em Conta corrente
        [FieldFixedLength(10)][FieldAlign(AlignMode.Left, ' ')] public string CodigosOcorrencias;
    }

    /// <summary>
    /// Batch header for layout "046", identical to the "031" variant field for field.
    /// </summary>
    [FixedLengthRecord]
    public class CitiBankPag240HeaderDoLoteV46
    {
        [FieldFixedLength(03)][FieldAlign(AlignMode.Right, '0')] public string CodigoBanco = "745";
        [FieldFixedLength(04)][FieldAlign(AlignMode.Right, '0')] public int LoteServico;
        [FieldFixedLength(01)][FieldAlign(AlignMode.Right, '0')] public string TipoRegistro = "1";
        [FieldFixedLength(01)][FieldAlign(AlignMode.Left, ' ')] public string TipoOperacao = "C";
        [FieldFixedLength(02)][FieldAlign(AlignMode.Right, '0')] public int TipoServico;
        [FieldFixedLength(02)][FieldAlign(AlignMode.Right, '0')] public string FormaLancamento;
        /// <summary>
        /// The only default that sets this class apart from CitiBankPag240HeaderDoLoteV31.
        /// </summary>
        [FieldFixedLength(03)][FieldAlign(AlignMode.Right, '0')] public string LayoutDoLote = "046";
        [FieldFixedLength(01)][FieldAlign(AlignMode.Left, ' ')] public string UsoFebraban;
        [FieldFixedLength(01)][FieldAlign(AlignMode.Right, '0')] public int TipoInscricaoCliente;
        [FieldFixedLength(14)][FieldAlign(AlignMode.Right, '0')] public string NumeroInscricaoCliente;
        [FieldFixedLength(20)][FieldAlign(AlignMode.Left, ' ')] public string CodigoCliente;
        [FieldFixedLength(05)][FieldAlign(AlignMode.Right, '0')] public string AgenciaCliente;
        [FieldFixedLength(01)][FieldAlign(AlignMode.Left, ' ')] public string DigitoAgenciaDoCliente;
        [FieldFixedLength(12)][FieldAlign(AlignMode.Right, '0')] public string ContaCliente;
        [FieldFixedLength(01)][FieldAlign(AlignMode.Left, ' ')] public string DigitoContaDoCliente;
        [FieldFixedLength(01)][FieldAlign(AlignMode.Left, ' ')] public string DigitoAgenciaConta;
        [FieldFixedLength(30)][FieldAlign(AlignMode.Left, ' ')] public string NomeCliente;
        [FieldFixedLength(40)][FieldAlign(AlignMode.Left, ' ')] public string Informacao1;
        [FieldFixedLength(30)][FieldAlign(AlignMode.Left, ' ')] public string EnderecoClienteLogradouro;
        [FieldFixedLength(05)][FieldAlign(AlignMode.Right, '0')] public string EnderecoClienteNumero;
        [FieldFixedLength(15)][FieldAlign(AlignMode.Left, ' ')] public string EnderecoClienteComplemento;
        [FieldFixedLength(20)][FieldAlign(AlignMode.Left, ' ')] public string CidadeCliente;
        [FieldFixedLength(08)][FieldAlign(AlignMode.Right, '0')] public string CepCliente;
        [FieldFixedLength(02)][FieldAlign(AlignMode.Left, ' ')] public string SiglaEstadoCliente;
        [FieldFixedLength(06)][FieldAlign(AlignMode.Left, ' ')] public string UsoFebraban2;
        [FieldFixedLength(02)][FieldAlign(AlignMode.Left, ' ')] public string IndicativoFormaPagamento = "01"; // 01 = Ordens de Pagamento / Crédito em Conta corrente
        [FieldFixedLength(10)][FieldAlign(AlignMode.Left, ' ')] public string CodigosOcorrencias;
    }

    /// <summary>
    /// File trailer, record type "9", closing the file: 3+4+1+9+6+6+6+205 columns make 240.
    /// </summary>
    [FixedLengthRecord]
    public class CitiBankPag240TrailerDoArquivo
    {
        [FieldFixedLength(03)] [CampoObrigatorio] public string CodigoDoBanco = "745";
        /// <summary>
        /// The batch column holds the fixed "9999" rather than a real batch number.
        /// </summary>
        [FieldFixedLength(04)][FieldAlign(AlignMode.Right, '0')] public string CodigoDoLote = "9999";
        [FieldFixedLength(01)] [CampoObrigatorio] public string TipoDeRegistro = "9";
        [FieldFixedLength(09)][FieldAlign(AlignMode.Left, ' ')] public string UsoFebraban;
        /// <summary>
        /// Batch count supplied by the caller, zero-padded to six digits, e.g. 2 becomes "000002".
        /// </summary>
        [FieldFixedLength(06)][FieldAlign(AlignMode.Right, '0')] public int QuantidadeDeLotes;
        /// <summary>
        /// Record count, also six zero-padded digits, so at most 999999 fits.
        /// </summary>
        [FieldFixedLength(06)][FieldAlign(AlignMode.Right, '0')] public int QuantidadeDeRegistros;
        /// <summary>
        /// A string, zero-filled on the left like the numeric counts beside it.
        /// </summary>
        [FieldFixedLength(06)][FieldAlign(AlignMode.Right, '0')] public string QuantidadeContasConciliacao;
        /// <summary>
        /// Blank filler of 205 columns that brings the record to 240.
        /// </summary>
        [FieldFixedLength(205)][FieldAlign(AlignMode.Left, ' ')] public string UsoFebraban2;
    }

    /// <summary>
    /// Batch trailer, record type "5": 3+4+1+9+6+18+18+6+165+10 columns make 240.
    /// </summary>
    [FixedLengthRecord]
    public class CitiBankPag240TrailerDoLote
    {
        [FieldFixedLength(03)][FieldAlign(AlignMode.Right, '0')] public string CodigoDoBanco = "745";
        /// <summary>
        /// Same four-column int as the batch header's LoteServico, so the header's number can be
        /// copied here unchanged.
        /// </summary>
        [FieldFixedLength(04)][FieldAlign(AlignMode.Right, '0')] public int LoteServico;
        [FieldFixedLength(01)][FieldAlign(AlignMode.Right, '0')] public string TipoRegistro = "5";
        [FieldFixedLength(09)][FieldAlign(AlignMode.Left, ' ')] public string UsoFebraban;
        /// <summary>
        /// Number of records in the batch, six zero-padded digits.
        /// </summary>
        [FieldFixedLength(06)][FieldAlign(AlignMode.Right, '0')] public int RegistrosDoLote;
        /// <summary>
        /// The decimal passes through TwoDecimalsConverter first, and the resulting text is
        /// zero-filled on the left to 18 columns.
        /// </summary>
        [FieldFixedLength(18)][FieldAlign(AlignMode.Right, '0')][FieldConverter(typeof(TwoDecimalsConverter))] public decimal SomatoriaDosValores;
        /// <summary>
        /// Carries no converter, unlike SomatoriaDosValores, so FileHelpers' default decimal
        /// formatting runs before the zero padding.
        /// </summary>
        [FieldFixedLength(18)][FieldAlign(AlignMode.Right, '0')] public decimal SomatoriaQuantidadeMoedas;
        [FieldFixedLength(06)][FieldAlign(AlignMode.Right, '0')] public string NumeroAvisoDebito;
        [FieldFixedLength(165)][FieldAlign(AlignMode.Left, ' ')] public string UsoFebraban2;
        /// <summary>
        /// Ten trailing columns, left-aligned and space-padded, ending the record at column 240.
        /// </summary>
        [FieldFixedLength(10)][FieldAlign(AlignMode.Left, ' ')] public string Ocorrencias;
    }
}
