/*
 * Maps a 240-column segment Y line listing up to five invoices. Each invoice is a number, a value
 * and an issue date in the same 38-column group, repeated back to back. After the 19 shared
 * columns, invoices 1 to 5 start at columns 20, 58, 96, 134 and 172, and 31 filler columns close
 * the record.
 */
using FileHelpers;

using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.Bradesco240.Registros;

[FixedLengthRecord()]
public class DdaBradesco240SegmentoY51
{
  [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
  public string CodigoDoBanco;

  [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
  public string CodigoDoLote;

  [FieldFixedLength(1)][CampoObrigatorio]
  public string TipoDeRegistro = "3";

  [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')] 
  public string NumeroDoRegistroNoLote; //Número seqüenciado Registro no Lote

  [FieldFixedLength(1)]
  public string CodigoDoSegmento = "Y";

  [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
  public string Brancos1;

  [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')] 
  public string CodigoDeMovimento;

  [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')] 
  public string IdentificacaoDeRegistro;

  /// <summary>
  /// 15 columns kept as text and zero-padded on write, so "123" is written as "000000000000123".
  /// </summary>
  [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')] 
  public string Nota1Numero;

  /// <summary>
  /// Columns 35-49; only the value fields are converted, while the numbers and dates stay as text.
  /// </summary>
  [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')] 
  public decimal Nota1Valor;

  /// <summary>
  /// Kept as 8 raw characters in columns 50-57 and not parsed, so an all-zero or blank date is read
  /// without error.
  /// </summary>
  [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')] 
  public string Nota1Emissao;

  [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')] 
  public string Nota2Numero;

  [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')] 
  public decimal Nota2Valor;

  [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')] 
  public string Nota2Emissao;

  [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')] 
  public string Nota3Numero;

  [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')] 
  public decimal Nota3Valor;

  [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')] 
  public string Nota3Emissao;

  [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')] 
  public string Nota4Numero;

  [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')] 
  public decimal Nota4Valor;

  [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')] 
  public string Nota4Emissao;

  [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')] 
  public string Nota5Numero;

  [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')] 
  public decimal Nota5Valor;

  /// <summary>
  /// The fifth date ends at column 209, leaving the 31 filler columns below.
  /// </summary>
  [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')] 
  public string Nota5Emissao;

  /// <summary>
  /// Filler to the end of the 240 columns.
  /// </summary>
  [FieldFixedLength(31), FieldAlign(AlignMode.Right, ' ')] 
  public string Brancos2;
}
