/*
 * Maps a 240-column segment H line that shares segment G's first 17 columns: bank, batch, type
 * "3", sequence, letter, filler and movement code. It carries the guarantor, the second and third
 * discounts, the fine, the rebate, NossoNumero and free text. Together with G's first discount,
 * this gives three discount code/date/value groups.
 */
using FileHelpers;

using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.Bradesco240.Registros;

[FixedLengthRecord()]
public class DdaBradesco240SegmentoH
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
  public string CodigoDoSegmento = "H";

  [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
  public string Brancos1;
  
  [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')] 
  public string CodigoDeMovimento;

  [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] 
  public string TipoInscricaoSacadorAvalista; //0 - Sem inf. 1 - CPF 2 - CNPJ

  [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')] 
  public string NumeroInscricaoSacadorAvalista;

  [FieldFixedLength(40), FieldAlign(AlignMode.Right, ' ')] 
  public string NomeSacadorAvalista;

  /// <summary>
  /// Each discount group is 24 columns: a 1-column code, an 8-column date kept as text and a
  /// 15-column value. The second group spans columns 74-97 and the third spans 98-121.
  /// </summary>
  [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
  public int? Codigo2Desconto; //»00» – sem desconto, «01» Valor fixo até a data informada, «02» Percentual até a data informada

  [FieldFixedLength(8)]
  public string Data2Desconto;

  [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
  public decimal Valor2Desconto;

  [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
  public int? Codigo3Desconto; //»00» – sem desconto, «01» Valor fixo até a data informada, «02» Percentual até a data informada

  [FieldFixedLength(8)]
  public string Data3Desconto;

  [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
  public decimal Valor3Desconto;

  [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
  public string CodigoMulta; //0 - sem multa / 1 - Valor Fixo / 2 - Percentual

  /// <summary>
  /// Like the discount dates, kept as raw text, here in columns 123-130.
  /// </summary>
  [FieldFixedLength(8)]
  public string DataMulta;

  [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
  public decimal ValorMulta;

  [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
  public decimal ValorAbatimento;

  /// <summary>
  /// Columns 161-180, left-padded with spaces on write, so short values end at column 180.
  /// </summary>
  [FieldFixedLength(20), FieldAlign(AlignMode.Right, ' ')]
  public string NossoNumero;

  [FieldFixedLength(20), FieldAlign(AlignMode.Right, ' ')]
  public string Reservado;

  [FieldFixedLength(40), FieldAlign(AlignMode.Right, ' ')]
  public string Informacao;
}
