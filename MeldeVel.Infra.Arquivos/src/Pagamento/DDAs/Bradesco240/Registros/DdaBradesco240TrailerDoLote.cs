/*
 * Maps the 240-column batch trailer with type "5", a default bank code of "237" and the batch
 * record count in columns 18-23.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.Bradesco240.Registros;

[FixedLengthRecord()]
public class DdaBradesco240TrailerDoLote
{
  [FieldFixedLength(3)][CampoObrigatorio]
  public string CodigoDoBanco = "237";

  /// <summary>
  /// Held as an int and zero-padded to 4 digits on write, so batch 1 becomes "0001".
  /// </summary>
  [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
  public int CodigoDoLote;

  [FieldFixedLength(1)][CampoObrigatorio]
  public string TipoDeRegistro = "5";

  [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
  public string Brancos1;

  [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
  public int TotalDaQuantidadeDeRegistrosDoLote;

  [FieldFixedLength(217), FieldAlign(AlignMode.Left, ' ')]
  public string Brancos2;

}
