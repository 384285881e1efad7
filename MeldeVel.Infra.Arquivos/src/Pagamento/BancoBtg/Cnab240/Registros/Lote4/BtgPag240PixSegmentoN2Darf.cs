/*
 * Maps the 240-character segment "N" detail line for DARF, laid out as
 * 3+4+1+5+1+1+2+20+20+30+8+15+6+2+14+2+8+17+15+15+15+8+18+10. Its first 134 characters match the
 * GPS and DARF Simples layouts, including the preset TipoDeRegistro "3" and Segmento "N". After
 * that it carries PeriodoDeApuracao, NumeroDeReferencia, three amounts and DataVencimento.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBtg.Cnab240.Registros.Lote4
{
  [FixedLengthRecord]
  public class BtgPag240PixSegmentoN2Darf
  {
    /// <summary>
    /// Hidden from FileHelpers, so this counter takes no space in the 240 characters and is not
    /// filled when a line is read.
    /// </summary>
    [FieldHidden()]
    public int Sequencia;

    [FieldFixedLength(3)]
    [CampoObrigatorio()]
    public string CodigoDoBanco;

    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public int CodigoDoLote;

    [FieldFixedLength(1)]
    [CampoObrigatorio()]
    public string TipoDeRegistro = "3";

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public int NumeroSequencialDoRegistro;

    [FieldFixedLength(1)]
    [CampoObrigatorio()]
    public string Segmento = "N";

    [FieldFixedLength(1)]
    [CampoObrigatorio()]
    [FieldAlign(AlignMode.Right, '0')]
    public int TipoDeMovimento;

    /// <summary>
    /// Held as a string here, so the zero padding acts on text: "5" is written as "05", the same
    /// result the int version of this field gives in the other N records.
    /// </summary>
    [FieldFixedLength(2)]
    [CampoObrigatorio()]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoDeInstrucaoParaMovimento;

    [FieldFixedLength(20)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NumeroDocAtribuidoPelaEmpresa;

    [FieldFixedLength(20)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NumeroaDocAtribuidoPeloBanco;

    [FieldFixedLength(30)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Contribuinte;

    [FieldFixedLength(8)]
    [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
    public System.DateTime DataDoPagamento;

    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorDoPagamento;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string CodigoDaReceita;

    [FieldFixedLength(2)]
    [CampoObrigatorio()]
    [FieldAlign(AlignMode.Right, '0')]
    public int TipoDaInscricaoDaEmpresa;

    [FieldFixedLength(14)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroDaInscricaoDaEmpresa;

    [FieldFixedLength(2)]
    [CampoObrigatorio()]
    [FieldAlign(AlignMode.Right, '0')]
    public int Tributo;

    /// <summary>
    /// Both PeriodoDeApuracao and DataVencimento use day, month and four-digit year in 8
    /// characters, unlike the month-and-year Competencia of the GPS record.
    /// </summary>
    [FieldFixedLength(8)]
    [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
    public System.DateTime PeriodoDeApuracao;

    /// <summary>
    /// Any text assigned is kept as is and left-padded with zeros to 17 characters, filling
    /// characters 143 to 159.
    /// </summary>
    [FieldFixedLength(17)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroDeReferencia;

    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorPrincipal;

    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorDeMulta;

    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorDeJuros;

    [FieldFixedLength(8)]
    [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
    public System.DateTime DataVencimento;

    [FieldFixedLength(18)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos;

    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string OcorrenciasDeRetorno;
  }
}
