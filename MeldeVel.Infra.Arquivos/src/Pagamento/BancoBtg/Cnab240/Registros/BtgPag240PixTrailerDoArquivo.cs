/*
 * Maps the 240-character closing line of the file (3+4+1+9+6+6+6+205), with TipoDeRegistro preset
 * to "9"; FileHelpers handles the fields in declaration order.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBtg.Cnab240.Registros
{
  [FixedLengthRecord]
  public class BtgPag240PixTrailerDoArquivo
  {
    [FieldFixedLength(3)]
    [CampoObrigatorio]
    public string CodigoDoBanco;

    /// <summary>
    /// Padded on the left with '9' rather than '0', so a value of "9" is written as "9999" and an
    /// empty value as four nines.
    /// </summary>
    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '9')]
    public string CodigoDoLote;

    [FieldFixedLength(1)]
    [CampoObrigatorio()]
    public string TipoDeRegistro = "9";

    [FieldFixedLength(9)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos1;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public int TotalDaQuantidadeDeLotes;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TotalDaQuantidadeDeRegistros;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TotalDeRegistroConciliacao;

    [FieldFixedLength(205)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos2;
  }
}
