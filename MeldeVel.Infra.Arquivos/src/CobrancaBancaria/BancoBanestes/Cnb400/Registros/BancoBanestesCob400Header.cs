namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanestes.Cnb400.Registros {
  using FileHelpers;

  /// <summary>
  /// Header - Banestes - CNAB 400.
  /// </summary>
  [FixedLengthRecord(FixedMode.ExactLength)]
  public class BancoBanestesCob400Header {
    /// <summary>
    /// Defaults to "0" and is written as the first column, before the other fields.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(1)]
    public string TipoDeRegistro = "0";

    #region constructors and destructors

    /// <summary>
    /// Initializes a new instance of the <see cref="BancoBanestesCob400Header"/> class.
    /// </summary>
    public BancoBanestesCob400Header() {
    }

    #endregion

    #region public fields

    /// <summary>
    /// Gets or sets the operacao.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(1)]
    public string Operacao;

    /// <summary>
    /// Gets or sets the literal remessa.
    /// </summary>
    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(7)]
    public string LiteralRemessa;

    /// <summary>
    /// Two-digit service code, zero padded.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(2)]
    public string TipoDeServico;

    /// <summary>
    /// Gets or sets the literal servico.
    /// </summary>
    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(15)]
    public string LiteralServico;

    /// <summary>
    /// Gets or sets the conta corrente.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(11)]
    public string ContaCorrente;

    /// <summary>
    /// Gets or sets the brancos.
    /// </summary>
    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(9)]
    public string Brancos;

    /// <summary>
    /// Gets or sets the nome da empresa.
    /// </summary>
    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(30)]
    public string NomeDaEmpresa;

    /// <summary>
    /// Gets or sets the banco.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(3)]
    public string Banco;

    /// <summary>
    /// Gets or sets the nome banco.
    /// </summary>
    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(8)]
    public string NomeDoBanco;

    /// <summary>
    /// Gets or sets the brancos 02.
    /// </summary>
    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(7)]
    public string Brancos2;

    /// <summary>
    /// Generation date in ddMMyy form: 1 February 2024 becomes "010224".
    /// </summary>
    [FieldConverter(ConverterKind.Date, "ddMMyy")]
    [FieldFixedLength(6)]
    public System.DateTime DataGeracao;

    /// <summary>
    /// Gets or sets the brancos.
    /// </summary>
    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(294)]
    public string Brancos4;

    /// <summary>
    /// Gets or sets the sequencial arquivo.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(6)]
    public string SequencialArquivo;

    #endregion
  }
}
