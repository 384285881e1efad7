/*
 * Maps the closing 400-character line of a returned collection file, which FileHelpers reads in
 * field order with ExactLength. The widths add up to 400, so any width change or reordering moves
 * the later columns and breaks reading. Counts stay as raw digit strings, while most totals pass
 * through TwoDecimalsConverter.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanestes.Cnb400.Registros.Retorno {
  using FileHelpers;
  using MeldeVel.Infra.Arquivos.Conversores;

  /// <summary>
  /// Trailler - Banestes - CNAB - 400 - Retorno.
  /// </summary>
  [FixedLengthRecord(FixedMode.ExactLength)]
  public class BancoBanestesCob400TrailerRetorno {
    /// <summary>
    /// Defaults to "9" as the first column of the returned trailer.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(1)]
    public string TipoDeRegistro = "9";

    #region public fields

    /// <summary>
    /// Gets or sets the brancos 01.
    /// </summary>
    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(16)]
    public string Brancos;

    /// <summary>
    /// Columns 18-25; the matching total follows in columns 26-39.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(8)]
    public string QuantidadeTituloCarteira;

    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(14)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorTotalCarteira;

    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(8)]
    public string NumeroSequencialArquivo;

    /// <summary>
    /// Gets or sets the brancos 02.
    /// </summary>
    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(1)]
    public string Brancos2;

    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(7)]
    public string QuantidadeRegistros;

    /// <summary>
    /// Columns 56-70: fifteen columns, one more than the carteira total.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorTotalRegistro;

    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(7)]
    public string QuantidadeTitulosLiquidado;

    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorTotaLiquidado;

    /// <summary>
    /// Gets or sets the brancos 03.
    /// </summary>
    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(269)]
    public string Brancos3;

    /// <summary>
    /// Columns 362-379, after a 269-column blank run that starts at column 93.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(18)]
    public string QuantidadeRateioEfetuado;

    /// <summary>
    /// Unlike the other totals, this one has no converter and is kept as raw text.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(15)]
    public string ValorTotaReteio;

    /// <summary>
    /// Columns 395-400 end the line.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(6)]
    public string SequencialRegistro;

    #endregion
  }
}
