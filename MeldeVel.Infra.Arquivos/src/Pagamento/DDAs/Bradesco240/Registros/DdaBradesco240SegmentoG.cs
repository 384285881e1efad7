/*
 * Maps one 240-column segment G line of a DDA CNAB 240 file to fields that FileHelpers reads or
 * writes in declaration order, so each field's width fixes where the next one starts. The widths
 * add up to exactly 240, and changing any one of them shifts every later column. Dates and money
 * values go through converters, while the discount and protest dates stay as raw text.
 */
using System;

using FileHelpers;

using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.Bradesco240.Registros;

/// <summary>
/// Bill segment G; segment records share the first columns (bank, batch, type "3", sequence), and
/// only the segment letter in column 14, "G", tells them apart.
/// </summary>
[FixedLengthRecord()]
public class DdaBradesco240SegmentoG
{
  /// <summary>
  /// On write, FileHelpers right-aligns the value and left-pads it with '0' to the width, so "1"
  /// becomes "001"; every zero-aligned field below follows the same rule.
  /// </summary>
  [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
  public string CodigoDoBanco;

  [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
  public string CodigoDoLote;

  [FieldFixedLength(1)]
  [CampoObrigatorio]
  public string TipoDeRegistro = "3";

  [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')] 
  public string NumeroDoRegistroNoLote; //Número seqüenciado Registro no Lote

  [FieldFixedLength(1)]
  public string CodigoDoSegmento = "G";

  [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
  public string Brancos1;

  /// <summary>
  /// Columns 16-17, followed at once by the 44-digit barcode in columns 18-61.
  /// </summary>
  [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
  public string CodigoDeMovimento;
  [FieldFixedLength(44), FieldAlign(AlignMode.Right, '0')]
  public string CodigoDeBarras;

  [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
  public int TipoInscricaoCedente;

  [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
  public string NumeroInscricaoCedente;

  [FieldFixedLength(30), FieldAlign(AlignMode.Right, ' ')]
  public string NomeCedente;

  /// <summary>
  /// Columns 108-115, parsed with the ddMMyyyy pattern into a non-nullable DateTime.
  /// </summary>
  [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
  public DateTime DataVencimento;

  [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
  public decimal ValorNominalTitulo;

  [FieldFixedLength(15), FieldConverter(typeof(FiveDecimalsConverter))]
  public decimal QuantidadeMoeda;

  [FieldFixedLength(2),FieldAlign(AlignMode.Right,'0')]
  public int CodigoMoeda;

  [FieldFixedLength(15), FieldAlign(AlignMode.Right, ' ')]
  public string NumeroDocumentoCobranca;

  [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
  public string AgenciaCobranca; //Código da Agência onde o boleto será depositado.

  [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
  public string AgenciaCobrancaDigito;

  [FieldFixedLength(10), FieldAlign(AlignMode.Right, ' ')]
  public string PracaCobranca;

  [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
  public string CarteiraCobranca;

  [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
  public int EspecieTitulo;

  [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
  public DateTime EmissaoTitulo;

  [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
  public decimal JurosDeMora;

  [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
  public int? Codigo1Desconto; //»00» – sem desconto, «01» Valor fixo até a data informada, «02» Percentual até a data informada

  /// <summary>
  /// Kept as 8 raw characters in columns 206-213 rather than converted, so a blank or zero-filled
  /// date is read with no parse step; DataLimiteProtesto in columns 232-239 is handled the same
  /// way.
  /// </summary>
  [FieldFixedLength(8)]
  public string Data1Desconto;

  [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
  public decimal Valor1Desconto;

  [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
  public int CodigoProtesto;

  [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
  public int NumeroDiaProtesto;

  [FieldFixedLength(8)]
  public string DataLimiteProtesto;

  /// <summary>
  /// Single filler at column 240 that brings the record to full width.
  /// </summary>
  [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
  public string Brancos2;
}
