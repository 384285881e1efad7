namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanestes.Cnb400.Registros {
  using FileHelpers;

  /// <summary>
  /// Trailler - Banestes - CNAB 400.
  /// </summary>
  [FixedLengthRecord(FixedMode.ExactLength)]
  public class BancoBanestesCob400Trailer {
    /// <summary>
    /// Defaults to "9" and closes the trailer line. The 393 blank columns before it leave only the
    /// sequence number and this type to be filled.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(1)]
    public string TipoDeRegistro = "9";

    #region constructors and destructors

    /// <summary>
    /// Initializes a new instance of the <see cref="BancoBanestesCob400Trailer"/> class.
    /// </summary>
    public BancoBanestesCob400Trailer() {
    }

    #endregion

    #region public fields

    /// <summary>
    /// Gets or sets the brancos 01.
    /// </summary>
    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(393)]
    public string Brancos;

    /// <summary>
    /// Gets or sets the sequencial arquivo.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(6)]
    public string SequencialArquivo;

    #endregion
  }
}
