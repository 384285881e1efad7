namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanestes.Cnb400.Registros.Retorno {
  using FileHelpers;
  using System;

  /// <summary>
  /// Header - Banestes - CNAB - 400 - Retorno.
  /// </summary>
  [FixedLengthRecord(FixedMode.ExactLength)]
  public class BancoBanestesCob400HeaderRetorno {
    #region public fields

    /// <summary>
    /// Gets or sets the tipo de registro.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(1)]
    public string TipoDeRegistro;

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
    /// Two-digit service code. In this return header, TipoDeRegistro is the first field, not the
    /// last as in the remittance header.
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
    /// Recording date parsed as ddMMyy. Text in any other form fails the conversion.
    /// </summary>
    [FieldConverter(ConverterKind.Date, "ddMMyy")]
    [FieldFixedLength(6)]
    public System.DateTime DataGravacao;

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
