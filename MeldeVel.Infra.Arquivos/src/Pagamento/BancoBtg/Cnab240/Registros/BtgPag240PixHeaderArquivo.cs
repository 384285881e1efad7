/*
 * Maps one header line of a CNAB 240 file to fields that FileHelpers reads and writes in
 * declaration order, with widths adding up to 240 characters
 * (3+4+1+9+1+14+20+5+1+12+1+1+30+30+10+1+8+6+6+3+5+20+20+29). On write, each field with FieldAlign
 * is padded to its width with the given character on the given side. For example, an Agencia of
 * "123" becomes "00123", and an empty Brancos7 becomes 29 spaces.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBtg.Cnab240.Registros
{
  [FixedLengthRecord()]
  public class BtgPag240PixHeaderArquivo
  {
    [FieldFixedLength(3)]
    [CampoObrigatorio]
    public string CodigoDoBanco;

    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoDoLote;

    [FieldFixedLength(1)]
    [CampoObrigatorio]
    public string TipoDeRegistro = "0";

    [FieldFixedLength(9)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos1;

    [FieldFixedLength(1)]
    [CampoObrigatorio]
    public int TipoDaInscricaoDaEmpresa;

    [FieldFixedLength(14)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroDaInscricaoDaEmpresa;

    [FieldFixedLength(20)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string CodigoDoConvenio;

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Agencia;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string DigitoDaAgencia;

    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Conta;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string DigitoDaConta;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string DigitoAgenciaEConta;

    [FieldFixedLength(30)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NomeDaEmpresa;

    [FieldFixedLength(30)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NomeDoBanco;

    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos2;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoDoArquivoRemessaRetorno;

    [FieldFixedLength(8)]
    [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
    public System.DateTime DataDeGeracao;

    /// <summary>
    /// Only hours, minutes and seconds on a 24-hour clock are stored here, so the date part of this
    /// value is never written; DataDeGeracao carries the date.
    /// </summary>
    [FieldFixedLength(6)]
    [FieldConverter(ConverterKind.Date, "HHmmss")]
    public System.DateTime HoraDaGeracao;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequenciaNsa;

    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string LayoutDoArquivo = "103";

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DesidadeDoArquivo;

    [FieldFixedLength(20)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string ResevadoBanco;

    [FieldFixedLength(20)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string ReservadoEmpresa;

    [FieldFixedLength(29)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos7;
  }
}
