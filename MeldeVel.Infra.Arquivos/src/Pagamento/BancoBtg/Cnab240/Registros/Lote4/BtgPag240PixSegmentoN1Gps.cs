/*
 * Maps a 240-character segment "N" detail line for GPS, laid out as
 * 3+4+1+5+1+1+2+20+20+30+8+15+6+2+14+2+6+15+15+15+45+10 and handled by FileHelpers in declaration
 * order. TipoDeRegistro "3" and Segmento "N" are preset and are the same in the DARF and DARF
 * Simples records. All three share the same widths for their first 134 characters, so those
 * leading fields alone do not tell the layouts apart. From character 135 on, this record carries
 * Competencia and its three amounts.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBtg.Cnab240.Registros.Lote4
{
  [FixedLengthRecord]
  public class BtgPag240PixSegmentoN1Gps
  {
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

    [FieldFixedLength(2)]
    [CampoObrigatorio()]
    [FieldAlign(AlignMode.Right, '0')]
    public int CodigoDeInstrucaoParaMovimento;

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

    /// <summary>
    /// The text of every decimal amount in this record comes from TwoDecimalsConverter, not from
    /// FileHelpers' default number formatting, and is zero-padded on the left to 15 characters.
    /// </summary>
    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorDoPagamento;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string CodigoDaReceita;

    /// <summary>
    /// Two characters wide here, against one in the file header, so a value of 2 is written as
    /// "02".
    /// </summary>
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
    /// Only the month and four-digit year are stored, so the day of this DateTime is not written to
    /// the file.
    /// </summary>
    [FieldFixedLength(6)]
    [FieldConverter(ConverterKind.Date, "MMyyyy")]
    public System.DateTime Competencia;

    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorDoTributo;

    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorOutraEntidade;

    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorAtualizacaoMonetaria;

    [FieldFixedLength(45)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos;

    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string OcorrenciasDeRetorno;
  }
}
