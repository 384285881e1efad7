/*
 * Maps the 240-column file trailer, with type "9" in column 8 and six-digit batch and record
 * counts in columns 18-23 and 24-29.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.Bradesco240.Registros;

[FixedLengthRecord()]
public class DdaBradesco240TrailerDoArquivo
{
  [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
  public string CodigoDoBanco;

  [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
  public string CodigoDeLote;

  [FieldFixedLength(1)][CampoObrigatorio]
  public string TipoDeRegistro = "9";

  [FieldFixedLength(9), FieldAlign(AlignMode.Right, ' ')]
  public string Brancos01;

  /// <summary>
  /// Zero-padded on write, so "12" becomes "000012".
  /// </summary>
  [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
  public string TotalLotes;

  [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
  public string TotalRegistros;

  [FieldFixedLength(211), FieldAlign(AlignMode.Right, ' ')]
  public string Brancos02;
}
