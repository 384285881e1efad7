/*
 * Maps the 240-character segment "N" detail line for DARF Simples, laid out as
 * 3+4+1+5+1+1+2+20+20+30+8+15+6+2+14+2+8+15+7+15+15+15+21+10 and handled by FileHelpers in
 * declaration order. Its first 142 characters, up to and including PeriodoDeApuracao, match the
 * DARF layout. Where DARF has NumeroDeReferencia, this record holds ReceitaBruta and its
 * percentage. It has no DataVencimento.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBtg.Cnab240.Registros.Lote4
{
  [FixedLengthRecord]
  public class BtgPag240PixSegmentoN3DarfSimples
  {
    [FieldFixedLength(3)]
    [CampoObrigatorio()]
    public string CodigoDoBanco;

    /// <summary>
    /// Written zero-padded to four digits, so lote 1 becomes "0001".
    /// </summary>
    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public int CodigoDoLote;

    /// <summary>
    /// Preset so new instances need no assignment; reading a line replaces it with the 8th
    /// character, and Segmento likewise with the 14th.
    /// </summary>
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

    /// <summary>
    /// Unlike the Tributo fields of the GPS and DARF records, this one has no CampoObrigatorio
    /// attribute.
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public int Tributo;

    [FieldFixedLength(8)]
    [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
    public System.DateTime PeriodoDeApuracao;

    /// <summary>
    /// Starts at character 143, right after PeriodoDeApuracao.
    /// </summary>
    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ReceitaBruta;

    /// <summary>
    /// Only 7 characters wide, against 15 for the other amounts; its text also comes from
    /// TwoDecimalsConverter and is zero-padded on the left.
    /// </summary>
    [FieldFixedLength(7)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal PercencualReceitaBruta;

    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorPrincipal;

    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorMulta;

    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorDeJuros;

    /// <summary>
    /// These 21 blanks fill the line up to character 230, leaving the last 10 characters for
    /// OcorrenciasDeRetorno.
    /// </summary>
    [FieldFixedLength(21)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos;

    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string OcorrenciasDeRetorno;
  }
}
