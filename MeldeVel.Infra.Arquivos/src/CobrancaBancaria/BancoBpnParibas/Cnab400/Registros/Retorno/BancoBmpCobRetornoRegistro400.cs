/*
 * FileHelpers record layouts for reading a 400-column CNAB return file: a header line, detail
 * lines and a trailer line. FileHelpers maps columns by field declaration order, with
 * FieldFixedLength giving each width, so each class must keep its widths summing to 400; all three
 * do now, and inserting, removing or resizing a field shifts every later column. The first column
 * holds the record type, 0, 1 or 9, which tells the three kinds of line apart. FieldAlign only
 * sets the side and padding character used when a record is written.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBpnParibas.Cnab400.Registros.Retorno
{
  /// <summary>
  /// One detail line per reported title; its widths total 400 columns, with SeuNumero in columns 38
  /// to 62 and NossoNumero in 71 to 82.
  /// </summary>
  [FixedLengthRecord()]
  public class BancoBpnParibasCob400Detalhe1Retorno
  {
    /// <summary>
    /// The initializer matters only for records built in code; on read, the value from column 1
    /// replaces it.
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeRegistro = "1";

    /// <summary>
    /// Parsed as an integer, so non-numeric text in these two columns makes the line fail to read.
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public int TipoInscricao;//CPF = 1, CNPJ = 2 se NumeroInscricao tiver o maior não haverá conversão

    [FieldFixedLength(14)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NumeroInscricao;

    /// <summary>
    /// The zero and blank fillers are strings, so their content is not checked on read.
    /// </summary>
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Left, '0')]
    public string Zeros1; //= 000

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Agencia;

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string RazaoDaContaCorrente; //= 00000

    [FieldFixedLength(7)]
    [FieldAlign(AlignMode.Right, '0')]
    public string ContaCorrente;

    [FieldFixedLength(25)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string SeuNumero;
    //mascara por convenio '*****.*******.***' , '1******.*******.***', '2******.*******.***', '9******.*******.***'  o asterisco é a carteira

    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Left, '0')]
    public string Zeros2; //= 00000000

    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NossoNumero;//no layout até a posição 11, não sei de onde vem o último dígito dele mas não tem na lista de retorno

    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Zeros3; //= 0000000000

    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Zeros4; //= 000000000000

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string IndicadorRateio;//= ' '

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string PagamentoParcial; // = '00'

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoCarteira;//convênio 1=0, convênio 2=0, convênio 9= 0, convênio 1-2-3= 1

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Ocorrencia;

    /// <summary>
    /// Read as a date in day, month, two-digit-year order; text that is not a valid date fails the
    /// line, while DataVencimento and DataCredito stay strings and are never parsed.
    /// </summary>
    [FieldFixedLength(6)]
    [FieldConverter(ConverterKind.Date, "ddMMyy")]
    public DateTime DataOcorrencia;

    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NumeroDocumento;
    //mascara '999999/A' 6 posições para o número do boleto e uma para o número da parcela no convênio 3

    [FieldFixedLength(20)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NossoNumeroBanco;//ocorrência 7, sem 13 e 16 vão vazios

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataVencimento;

    /// <summary>
    /// Each money field is 13 columns converted to decimal by TwoDecimalsConverter; the nine after
    /// Especie sit back to back in columns 176 to 292.
    /// </summary>
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorDoTitulo;

    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Banco;//765 = 077 outro banco e  393 = compensação eletrônica

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string AgenciaCobradora;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Especie;//"97" CESSÃO, "98" BORDERO, "99" FOLHA PAGTO

    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal TarifaCobranca;

    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal OutrasDespesas;

    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal JurosPorAtraso;

    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorIof;

    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorAbatimento;

    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorDesconto;

    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorDoCredito;

    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorMoraMulta;

    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorOutroCredito;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos6;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Aceito;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataCredito;

    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string OrigemPagamento;

    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos7;

    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public string BancoCheque;

    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string MotivoRejeicao;

    [FieldFixedLength(40)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos8;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NumeroCartorio;

    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NumeroProtocolo;

    [FieldFixedLength(14)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos9;

    /// <summary>
    /// Last six columns, 395 to 400; any field added before it pushes this past the end of the
    /// line.
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequencialRegistro;
  }

  /// <summary>
  /// Header line, record type 0; its sixteen fields total 400 columns, with the company name in 47
  /// to 76 and the generation date in 95 to 100.
  /// </summary>
  [FixedLengthRecord()]
  public class BancoBpnParibasCob400HeaderRetorno
  {
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeRegistro = "0";

    /// <summary>
    /// Operacao and TipoDeServico are parsed as integers, so they must hold digits.
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public int Operacao;

    [FieldFixedLength(7)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string LiteralRetorno;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public int TipoDeServico;

    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string LiteralServico;

    /// <summary>
    /// Twenty columns, 27 to 46, kept as text so leading zeros survive.
    /// </summary>
    [FieldFixedLength(20)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Convenio;

    [FieldFixedLength(30)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NomeDaEmpresa;

    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Banco;

    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NomeDoBanco;

    [FieldFixedLength(6)]
    [FieldConverter(ConverterKind.Date, "ddMMyy")]
    public DateTime DataGeracao;

    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Densidade;

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string AvisoBancario;

    /// <summary>
    /// A 266-column filler, 114 to 379, that keeps DataDeCredito at columns 380 to 385.
    /// </summary>
    [FieldFixedLength(266)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataDeCredito;

    [FieldFixedLength(9)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Branco2;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequencialRegistro;
  }

  /// <summary>
  /// Trailer line, record type 9, carrying quantity and value totals; they stay strings and nothing
  /// here sums them or checks them against the detail lines.
  /// </summary>
  [FixedLengthRecord()]
  public class BancoBpnParibasCob400TrailerRetorno
  {
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeRegistro = "9";

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public int Operacao;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public int TipoDeServico;

    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Banco;

    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string
      Brancos1;

    /// <summary>
    /// Columns 18 to 25 and 26 to 39 hold the simple-collection count and total.
    /// </summary>
    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TitulosCobrancaSimples;

    [FieldFixedLength(14)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TotalCobrancaSimples;

    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string AvisoBancario1;

    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos2;

    /// <summary>
    /// QuantidadeEntrada starts at column 58, and the run of 5-column quantities and 12-column
    /// values that follows ends at column 188.
    /// </summary>
    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string QuantidadeEntrada;

    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Right, '0')]
    public string ValorTituloEntrada;

    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Left, '0')]
    public string ValorRegistroLiquidacao;

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Left, '0')]
    public string QuantidadeLiquidacao;

    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Left, '0')]
    public string ValorRegistroOcorrencia;

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string QuantidadeBaixas;

    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Right, '0')]
    public string ValorRegistroBaixa;

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Left, '0')]
    public string QuantidadeTituloCancelado;

    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Left, '0')]
    public string ValorTitulosCancelados;

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Left, '0')]
    public string QuantidadeTituloAlterado;

    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Left, '0')]
    public string ValorTitulosAlterado;

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Left, '0')]
    public string QuantidadeTituloAbatimento;

    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Left, '0')]
    public string ValorTitulosAbatimento;

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Left, '0')]
    public string QuantidadeTituloProtesto;

    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Left, '0')]
    public string ValorTitulosProtesto;

    /// <summary>
    /// A 174-column filler, 189 to 362, ahead of the rateio value and count in columns 363 to 385.
    /// </summary>
    [FieldFixedLength(174)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos4;

    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Right, '0')]
    public string ValorTitulosRateio;

    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string QuantidadeTituloRateio;

    [FieldFixedLength(9)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string Brancos5;

    /// <summary>
    /// Columns 395 to 400, the same place as in the header and detail lines.
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequencialRegistro;
  }
}
