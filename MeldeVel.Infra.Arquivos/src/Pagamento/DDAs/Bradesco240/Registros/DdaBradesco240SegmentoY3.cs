/*
 * Maps a 240-column segment Y line holding the payer's registration, name and address. After the
 * 19 shared columns, which end with IdentificacaoDeRegistro, come 136 columns of payer data and
 * then 85 of filler. Each text field is right-aligned and space-padded on write, so short values
 * sit at the right end of their column range.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.Bradesco240.Registros;

[FixedLengthRecord()]
public class DdaBradesco240SegmentoY3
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

  [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] 
  public int TipoInscricaoSacado;

  /// <summary>
  /// Columns 21-35, left-padded with zeros to 15 digits on write.
  /// </summary>
  [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')] 
  public string NumeroInscricaoSacado;

  [FieldFixedLength(40), FieldAlign(AlignMode.Right, ' ')] 
  public string NomeSacado;

  [FieldFixedLength(40), FieldAlign(AlignMode.Right, ' ')] 
  public string EnderecoSacado;

  [FieldFixedLength(15), FieldAlign(AlignMode.Right, ' ')] 
  public string BairroSacado;

  /// <summary>
  /// Columns 131-138, kept as text, so leading zeros in the postal code survive reading.
  /// </summary>
  [FieldFixedLength(8), FieldAlign(AlignMode.Right, ' ')] 
  public string CepSacado;

  [FieldFixedLength(15), FieldAlign(AlignMode.Right, ' ')] 
  public string CidadeSacado;

  [FieldFixedLength(2), FieldAlign(AlignMode.Right, ' ')] 
  public string UfSacado;

  /// <summary>
  /// Filler that pads the record to 240 columns.
  /// </summary>
  [FieldFixedLength(85), FieldAlign(AlignMode.Right, ' ')] 
  public string Brancos2;
}
