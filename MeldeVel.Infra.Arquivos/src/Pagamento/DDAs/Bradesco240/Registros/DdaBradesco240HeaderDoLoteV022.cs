using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.Bradesco240.Registros;

/// <summary>
/// Fixed-width batch header; FileHelpers reads and writes fields in declaration order, so
/// reordering fields or changing a width shifts every later column.
/// </summary>
[FixedLengthRecord()]
public class DdaBradesco240HeaderDoLoteV022
{
  [FieldFixedLength(3),FieldAlign(AlignMode.Right, '0')] 
  public string CodigoDoBanco;

  [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')] 
  public string CodigoDoLote;

  [CampoObrigatorio] [FieldFixedLength(1)] 
  public string TipoDeRegistro = "1";

  [FieldFixedLength(1)] 
  public string TipoOperacao = "I";

  [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')] 
  public int TipoDeServico;

  [FieldFixedLength(2), FieldAlign(AlignMode.Right, ' ')]
  public string Brancos1;

  /// <summary>
  /// The default "22" is zero-padded to three columns, so it is written as "022".
  /// </summary>
  [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')] 
  public string LayoutDoArquivo = "22";

  [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
  public string Brancos2;

  /// <summary>
  /// Parsed as a single digit; a blank column in this position fails integer conversion unless the
  /// record allows empty values.
  /// </summary>
  [FieldFixedLength(1)][CampoObrigatorio]
  public int TipoDaInscricaoDaEmpresa;

  [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')] 
  public string NumeroDaInscricaoDaEmpresa;

  [FieldFixedLength(20), FieldAlign(AlignMode.Right, ' ')]
  public string CodigoConvenioNoBanco;

  [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')] 
  public string Agencia; //Código da Agência onde o cedente saca e/ou deposita os boletos

  [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
  public string DigitoAgencia; //Dígito verificador da Agência, zero (0) ou em branco caso não exista Dígito de Agencia 237

  [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')] 
  public string ContaCorrente; //Número da Conta Corrente onde o cedente saca e/ou deposita os boletos 

  [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
  public string DigitoContaCorrente;

  [FieldFixedLength(1),FieldAlign(AlignMode.Right,'0')]
  public string Dac;

  [FieldFixedLength(30)]
  public string NomeDaEmpresa;

  /// <summary>
  /// Trailing filler that pads the record out to its full line width.
  /// </summary>
  [FieldFixedLength(137), FieldAlign(AlignMode.Right, ' ')]
  public string Brancos3;
}
