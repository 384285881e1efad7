/*
 * Maps one 400-character detail line of a returned collection file onto public fields through
 * FileHelpers. FileHelpers reads the fields in declaration order, and with ExactLength it rejects
 * any line whose length differs from the sum of the widths. The widths here add up to exactly 400,
 * so changing a width or moving a field shifts every later column. Some dates and all money fields
 * go through converters, while codes, blanks and the other dates stay raw text.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanestes.Cnb400.Registros.Retorno {
  using FileHelpers;
  using MeldeVel.Infra.Arquivos.Conversores;
  using System;

  /// <summary>
  /// Detalhe Banestes CNAB - 400 - Retorno.
  /// </summary>
  [FixedLengthRecord(FixedMode.ExactLength)]
  public class BancoBanestesCob400Detalhe1Retorno {
    /// <summary>
    /// First column of the line. It defaults to "1", as in the remittance detail.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(1)]
    public string TipoDeRegistro = "1";

    #region public fields

    /// <summary>
    /// Columns 2-3; every column number below counts the TipoDeRegistro column as 1.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(2)]
    public string TipoInscricaoSacado;

    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(14)]
    public string NumeroInscricaoSacado;

    /// <summary>
    /// Gets or sets the conta corrente.
    /// </summary>
    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(11)]
    public string ContaCorrente;

    /// <summary>
    /// Gets or sets the brancos.
    /// </summary>
    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(9)]
    public string Brancos;

    /// <summary>
    /// Columns 38-62, after the account in 18-28 and the blanks in 29-37.
    /// </summary>
    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(25)]
    public string SeuNumero;

    /// <summary>
    /// Right-aligned but filled with spaces, unlike the zero-filled numeric fields.
    /// </summary>
    [FieldAlign(AlignMode.Right, ' ')]
    [FieldFixedLength(10)]
    public string NossoNumero;

    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(10)]
    public string Brancos2;

    /// <summary>
    /// Gets or sets the aviso.
    /// </summary>
    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(2)]
    public string AvisoLancamento;

    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(23)]
    public string Brancos3;

    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(1)]
    public string TipoCarteira;

    /// <summary>
    /// Columns 109-110, read as two raw digits.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(2)]
    public string CodigoOcorrencia;

    /// <summary>
    /// Columns 111-116: six digits read as day, month and two-digit year by the FileHelpers date
    /// converter; text in any other form makes the read fail.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(6)]
    [FieldConverter(ConverterKind.Date, "ddMMyy")]
    public System.DateTime DataOcorrencia;

    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(10)]
    public string NumeroDocumento;

    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(20)]
    public string Brancos5;

    /// <summary>
    /// Kept as raw six-character text, so blank or zero content here does not stop the line from
    /// being read, unlike DataOcorrencia.
    /// </summary>
    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(6)]
    public string DataVencimento;

    /// <summary>
    /// Read as a decimal without a converter attribute, unlike the money fields around it.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(3)]
    public decimal FatorVencimento;

    /// <summary>
    /// Columns 156-165; the value is parsed by TwoDecimalsConverter, as are the 13-column money
    /// fields below.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(10)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorTitulo;

    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(3)]
    public string Banco;

    /// <summary>
    /// Gets or sets the agencia.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(5)]
    public string Agencia;

    /// <summary>
    /// Gets or sets the tipoDocumento.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(2)]
    public string TipoDocumento;

    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(13)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorTarifa;

    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(13)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal OutrasDespesas;

    /// <summary>
    /// Gets or sets the zeros.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(13)]
    public string Zeros;

    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(13)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorIof;

    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(13)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorAbatimento;

    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(13)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorDesconto;

    /// <summary>
    /// Columns 254-266; they follow six 13-column blocks starting at column 176 (tarifa, despesas,
    /// zeros, IOF, abatimento, desconto).
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(13)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorPago;

    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(13)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorJuros;

    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(13)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorOutros;

    /// <summary>
    /// A single column at 293, left-aligned with zero fill.
    /// </summary>
    [FieldAlign(AlignMode.Left, '0')]
    [FieldFixedLength(1)]
    public string IndicaPagamentoCartorio;

    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(25)]
    public string Brancos6;

    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(10)]
    public string MotivoOcorrencia;

    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(48)]
    public string Brancos7;

    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(6)]
    public string NumeroRemessa;

    /// <summary>
    /// Eight columns of raw text, two more than the ddMMyy dates elsewhere in the line.
    /// </summary>
    [FieldAlign(AlignMode.Left, '0')]
    [FieldFixedLength(8)]
    public string DataRemessa;

    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(3)]
    public string SequenciaTransmissao;

    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(1)]
    public string CodigoMoeda;

    /// <summary>
    /// Columns 395-400 close the line; this is where the widths reach 400.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(6)]
    public string SequencialRegistro;
    #endregion
  }
}
