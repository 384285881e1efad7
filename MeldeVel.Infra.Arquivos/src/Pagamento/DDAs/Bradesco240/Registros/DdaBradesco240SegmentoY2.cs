/*
 * Maps a 240-column segment Y line that carries an occurrence code and 150 columns of complement
 * text. Column 14 holds "Y" here just as in the other Y layouts, so that column alone can't tell
 * them apart. They differ after the movement code, starting with IdentificacaoDeRegistro in
 * columns 18-19.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.Bradesco240.Registros;

[FixedLengthRecord()]
public class DdaBradesco240SegmentoY2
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

  [FieldFixedLength(44), FieldAlign(AlignMode.Right, '0')] 
  public int CodigoDeBarras;

  [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')] 
  public string CodigoPadrao;

  /// <summary>
  /// Columns 66-69, with the complement following in columns 70-219.
  /// </summary>
  [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')] 
  public string CodigoDaOcorrencia;

  [FieldFixedLength(150), FieldAlign(AlignMode.Right, ' ')] 
  public string ComplementoOcorrencia;

  [FieldFixedLength(11), FieldAlign(AlignMode.Right, ' ')] 
  public string Brancos2;

  /// <summary>
  /// Final 10 columns, 231-240, after 11 blank columns.
  /// </summary>
  [FieldFixedLength(10), FieldAlign(AlignMode.Right, ' ')] 
  public string Ocorrencia;
}
