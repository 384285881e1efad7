namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanestes.Cnb400.Registros {
  using FileHelpers;
  using MeldeVel.Infra.Arquivos.Conversores;
  using System;

  /// <summary>
  /// Detalhe - Banestes - CNAB 400.
  /// </summary>
  [FixedLengthRecord(FixedMode.ExactLength)]
  public class BancoBanestesCob400Detalhe1 {
    /// <summary>
    /// Record type is the first column of the detail line. It defaults to "1", which separates
    /// detail lines from the header "0" and the trailer "9".
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(1)]
    public string TipoDeRegistro = "1";

    #region constructors and destructors

    /// <summary>
    /// Initializes a new instance of the <see cref="BancoBanestesCob400Detalhe1"/> class.
    /// </summary>
    public BancoBanestesCob400Detalhe1() {
    }

    #endregion

    #region public fields

    /// <summary>
    /// FileHelpers maps fields to columns in declaration order, so moving or resizing any field
    /// shifts every column after it. Right alignment with '0' pads on the left, so "1" becomes
    /// "01".
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(2)]
    public string TipoDeInscricaoEmpresa;

    /// <summary>
    /// Padded with leading zeros to 14 digits, so a shorter number such as "12345678" is written as
    /// "00000012345678".
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(14)]
    public string InscricaoEmpresa;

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
    public string Brancos1;

    /// <summary>
    /// Gets or sets the seu numero.
    /// </summary>
    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(25)]
    public string SeuNumero;

    /// <summary>
    /// Gets or sets the nosso numero.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(10)]
    public string NossoNumero;

    /// <summary>
    /// Single-column code. A longer value does not fit this field's one-character width.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(1)]
    public string CodigoMulta;

    /// <summary>
    /// Gets or sets the valor multa.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(9)]
    public string ValorMulta;

    /// <summary>
    /// Left aligned with space padding, so "AB" is written as "AB    ".
    /// </summary>
    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(6)]
    public string IdentificacaoCarnet;

    /// <summary>
    /// Two-digit parcel number, zero padded: 3 becomes "03".
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(2)]
    public string NumeroParcelaCarnet;

    /// <summary>
    /// Two-digit parcel count, zero padded like the parcel number.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(2)]
    public string QuantidadeParcelaCarnet;

    /// <summary>
    /// One-column code. Its width differs from the two-column TipoDeInscricaoEmpresa.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(1)]
    public string TipoInscricaoSacador;

    /// <summary>
    /// 14 columns, zero padded on the left.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(14)]
    public string InscricaoSacador;

    /// <summary>
    /// Single-column code.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(1)]
    public string CodigoCarteira;

    /// <summary>
    /// Two-digit occurrence code, zero padded: "2" is written as "02".
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(2)]
    public string CodigoOcorrencia;

    /// <summary>
    /// Gets or sets the numero do documento.
    /// </summary>
    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(10)]
    public string NumeroDoDocumento;

    /// <summary>
    /// Written as day, month and two-digit year: 5 March 2024 becomes "050324". A default DateTime
    /// is still written in this format.
    /// </summary>
    [FieldConverter(ConverterKind.Date, "ddMMyy")]
    [FieldFixedLength(6)]
    public System.DateTime DataVencimento;

    /// <summary>
    /// Gets or sets the zeros 01.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(3)]
    public string Zeros1;

    /// <summary>
    /// Gets or sets the valor nominal.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(10)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorDoTitulo;

    /// <summary>
    /// Gets or sets the codigo do banco.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(3)]
    public string CodigoDoBanco;

    /// <summary>
    /// Gets or sets the agencia cobranca.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(5)]
    public string AgenciaCobranca;

    /// <summary>
    /// Gets or sets the especie.
    /// </summary>
    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(2)]
    public string Especie;

    /// <summary>
    /// Gets or sets a value indicating whether aceite.
    /// </summary>
    [FieldAlign(AlignMode.Left, 'N')]
    [FieldFixedLength(1)]
    public string Aceite;

    /// <summary>
    /// Same ddMMyy layout as DataVencimento.
    /// </summary>
    [FieldConverter(ConverterKind.Date, "ddMMyy")]
    [FieldFixedLength(6)]
    public System.DateTime DataEmissao;

    /// <summary>
    /// Gets or sets the instr 01.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(2)]
    public string Instrucao1;

    /// <summary>
    /// Gets or sets the instr 02.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(2)]
    public string Instrucao2;

    /// <summary>
    /// Single-column code that precedes ValorJuros.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(1)]
    public string CodigoJuros;

    /// <summary>
    /// Gets or sets the valor juros.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(12)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorJuros;

    /// <summary>
    /// Kept as a string, so any text already in ddMMyy form is written as given and padded with
    /// leading zeros to 6 columns.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(6)]
    public string DataLimiteDesconto;

    /// <summary>
    /// Gets or sets the valor desconto.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(13)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorDesconto;

    /// <summary>
    /// Gets or sets the valor iof.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(13)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorIof;

    /// <summary>
    /// Gets or sets the valor abatimento.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(13)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorAbatimento;

    /// <summary>
    /// Gets or sets the tipo insc sacado.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(2)]
    public string TipoInscricaoSacado;

    /// <summary>
    /// Gets or sets the num insc sacado.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(14)]
    public string InscricaoSacado;

    /// <summary>
    /// Gets or sets the nome sacado.
    /// </summary>
    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(40)]
    public string NomeSacado;

    /// <summary>
    /// Gets or sets the endereco sacado.
    /// </summary>
    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(40)]
    public string EnderecoSacado;

    /// <summary>
    /// Gets or sets the bairro sacado.
    /// </summary>
    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(12)]
    public string BairroSacado;

    /// <summary>
    /// Gets or sets the cep sacado.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(8)]
    public string CepSacado;

    /// <summary>
    /// Gets or sets the cidade sacado.
    /// </summary>
    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(15)]
    public string CidadeSacado;

    /// <summary>
    /// Gets or sets the uf sacado.
    /// </summary>
    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(2)]
    public string UfSacado;

    /// <summary>
    /// Gets or sets the sacador avalista.
    /// </summary>
    [FieldAlign(AlignMode.Left, ' ')]
    [FieldFixedLength(40)]
    public string SacadorAvalistaEComplemento;

    /// <summary>
    /// Gets or sets the zeros 02.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(2)]
    public string Zeros2;

    /// <summary>
    /// Single-column code written just before the sequence number.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(1)]
    public string Moeda;

    /// <summary>
    /// Gets or sets the sequencial arquivo.
    /// </summary>
    [FieldAlign(AlignMode.Right, '0')]
    [FieldFixedLength(6)]
    public string SequencialArquivo;

    #endregion
  }
}
